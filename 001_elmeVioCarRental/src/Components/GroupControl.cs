/*
 * A toolbox group box that only adds 12-pixel padding on every side to the DevExpress group
 * control, set from the constructor.
 */
using DevExpress.XtraEditors;
using elmeVio.CarRental.Models;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace elmeVio.CarRental.Components
{
    [ToolboxItem(true)]
    class GroupControl : DevExpress.XtraEditors.GroupControl, IISWComponent
    {
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // GroupControl
            // 
            this.Padding = new System.Windows.Forms.Padding(12);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        public GroupControl()
            : base()
        {
            InitializeComponent();
            
        }
    }
}
