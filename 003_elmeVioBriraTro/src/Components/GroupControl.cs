/*
 * Group box that applies a 12-pixel padding on all sides when constructed, inside a begin/end
 * initialization with layout suspended.
 */
using elmeVio.BriraTro.Models;
using elmeVio.BriraTro.Shared.Enums;
using Microsoft.Practices.Unity;
using System.ComponentModel;

namespace elmeVio.BriraTro.Components
{
    [ToolboxItem(true)]
    internal class GroupControl : DevExpress.XtraEditors.GroupControl, IISWComponent
    {
        private void InitializeComponent()
        {
            ((ISupportInitialize)(this)).BeginInit();
            base.SuspendLayout();
            // GroupControl
            this.Padding = new System.Windows.Forms.Padding(12);
            ((ISupportInitialize)(this)).EndInit();
            base.ResumeLayout(false);

        }

        public GroupControl()
        {
            InitializeComponent();
        }
    }
}
