namespace elmeVio.CarRental.Views
{
    partial class DefaultView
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
            this.welcomeLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // welcomeLabelControl
            // 
            this.welcomeLabelControl.Name = "welcomeLabelControl";
            this.welcomeLabelControl.Text = "Vitajte v aplikácii elmeVio Autopožičovňa.";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.welcomeLabelControl);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            var layoutItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem1.Control = this.welcomeLabelControl;
            layoutItem1.Location = new System.Drawing.Point(0, 0);
            layoutItem1.Name = "layoutItem1";
            layoutItem1.Size = new System.Drawing.Size(900, 26);
            layoutItem1.TextVisible = false;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutItem1 });
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(900, 100);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // DefaultView
            // 
            this.Controls.Add(this.layoutControl1);
            this.DetailModeCaption = "Úvod";
            this.EditModeEnabled = false;
            this.RefreshEnabled = false;
            this.Size = new System.Drawing.Size(900, 600);
            this.Name = "DefaultView";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl welcomeLabelControl;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    }
}
