using System;
using System.Collections.Generic;
using System.Windows.Forms;
using elmeVio.CarRental.Components;
using elmeVio.CarRental.Models;
using elmeVio.BriraTro.Shared.Enums;
using Microsoft.Practices.Unity;

namespace elmeVio.CarRental.Views
{
    /// <summary>
    /// Dialog opened with an export's id: polls the export every two seconds and, once it has
    /// finished, lets the user save the file (BaseView.Check_exportXLS) and closes.
    /// </summary>
    public partial class ExportXLSView : BaseView
    {
        public ExportXLSView()
        {
            InitializeComponent();
            exportTimer = new System.Timers.Timer(2000) { AutoReset = false };
            exportTimer.Elapsed += exportTimer_Elapsed;
            Disposed += (s, e) => exportTimer.Dispose();
        }

        public override void RefreshView()
        {
            base.RefreshView();
            if (Id.HasValue)
            {
                exportTimer.Start();
            }
        }

        /// <summary>
        /// Check_exportXLS restarts the timer while the export is still running.
        /// </summary>
        private void exportTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (!IsDisposed && Check_exportXLS(Id, this, exportTimer))
            {
                BeginInvoke(new Action(() =>
                {
                    Form form = FindForm();
                    if (form != null && form.Modal)
                    {
                        form.DialogResult = DialogResult.OK;
                    }
                }));
            }
        }
    }
}
