namespace elmeVio.CarRental.Views
{
    partial class ExportXLSView
    {
        /// <summary>
        /// Vyžaduje sa premenná návrhára.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Metóda vyžadovaná pre podporu dizajnéra - neupravujte obsah tejto metódy v editore kódu.
        /// </summary>
        private void InitializeComponent()
        {
            this.progressLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // progressLabelControl
            // 
            this.progressLabelControl.Name = "progressLabelControl";
            this.progressLabelControl.Text = "Export sa pripravuje, počkajte prosím...";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.progressLabelControl);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            var layoutItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem1.Control = this.progressLabelControl;
            layoutItem1.Location = new System.Drawing.Point(0, 0);
            layoutItem1.Name = "layoutItem1";
            layoutItem1.Size = new System.Drawing.Size(900, 26);
            layoutItem1.Text = "Export sa pripravuje, počkajte prosím...";
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutItem1 });
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(900, 100);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // ExportXLSView
            // 
            this.Controls.Add(this.layoutControl1);
            this.DetailModeCaption = "Export do XLS";
            this.Size = new System.Drawing.Size(420, 120);
            this.Name = "ExportXLSView";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl progressLabelControl;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private System.Timers.Timer exportTimer;
    }
}
