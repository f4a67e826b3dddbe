namespace elmeVio.CarRental.Views
{
    partial class ClientCarPriceView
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
            this.nameTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.daysSpinEdit = new elmeVio.CarRental.Components.SpinEdit();
            this.catalogPriceSpinEdit = new elmeVio.CarRental.Components.SpinEdit();
            this.clientPriceSpinEdit = new elmeVio.CarRental.Components.SpinEdit();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // nameTextEdit
            // 
            this.nameTextEdit.Name = "nameTextEdit";
            this.nameTextEdit.StyleController = this.layoutControl1;
            // 
            // daysSpinEdit
            // 
            this.daysSpinEdit.Name = "daysSpinEdit";
            this.daysSpinEdit.StyleController = this.layoutControl1;
            // 
            // catalogPriceSpinEdit
            // 
            this.catalogPriceSpinEdit.Name = "catalogPriceSpinEdit";
            this.catalogPriceSpinEdit.StyleController = this.layoutControl1;
            // 
            // clientPriceSpinEdit
            // 
            this.clientPriceSpinEdit.Name = "clientPriceSpinEdit";
            this.clientPriceSpinEdit.StyleController = this.layoutControl1;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.nameTextEdit);
            this.layoutControl1.Controls.Add(this.daysSpinEdit);
            this.layoutControl1.Controls.Add(this.catalogPriceSpinEdit);
            this.layoutControl1.Controls.Add(this.clientPriceSpinEdit);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            var layoutItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem1.Control = this.nameTextEdit;
            layoutItem1.Location = new System.Drawing.Point(0, 0);
            layoutItem1.Name = "layoutItem1";
            layoutItem1.Size = new System.Drawing.Size(450, 26);
            layoutItem1.Text = "Názov";
            var layoutItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem2.Control = this.daysSpinEdit;
            layoutItem2.Location = new System.Drawing.Point(450, 0);
            layoutItem2.Name = "layoutItem2";
            layoutItem2.Size = new System.Drawing.Size(450, 26);
            layoutItem2.Text = "Počet dní";
            var layoutItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem3.Control = this.catalogPriceSpinEdit;
            layoutItem3.Location = new System.Drawing.Point(0, 26);
            layoutItem3.Name = "layoutItem3";
            layoutItem3.Size = new System.Drawing.Size(450, 26);
            layoutItem3.Text = "Cenníková cena";
            var layoutItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem4.Control = this.clientPriceSpinEdit;
            layoutItem4.Location = new System.Drawing.Point(450, 26);
            layoutItem4.Name = "layoutItem4";
            layoutItem4.Size = new System.Drawing.Size(450, 26);
            layoutItem4.Text = "Cena zákazníka";
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutItem1, layoutItem2, layoutItem3, layoutItem4 });
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(900, 100);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // ClientCarPriceView
            // 
            this.Controls.Add(this.layoutControl1);
            this.DetailModeCaption = "Cena vozidla";
            this.NewModeCaption = "Cena vozidla";
            this.EditModeCaption = "Zmena ceny vozidla";
            this.Size = new System.Drawing.Size(900, 600);
            this.Name = "ClientCarPriceView";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private elmeVio.CarRental.Components.TextEdit nameTextEdit;
        private elmeVio.CarRental.Components.SpinEdit daysSpinEdit;
        private elmeVio.CarRental.Components.SpinEdit catalogPriceSpinEdit;
        private elmeVio.CarRental.Components.SpinEdit clientPriceSpinEdit;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    }
}
