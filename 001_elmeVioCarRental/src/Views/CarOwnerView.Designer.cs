namespace elmeVio.CarRental.Views
{
    partial class CarOwnerView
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
            this.idTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.carComboBoxEdit = new elmeVio.CarRental.Components.ComboBoxEdit();
            this.dateFromDateEdit = new elmeVio.CarRental.Components.DateEdit();
            this.dateToDateEdit = new elmeVio.CarRental.Components.DateEdit();
            this.noteMemoEdit = new elmeVio.CarRental.Components.MemoEdit();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // idTextEdit
            // 
            this.idTextEdit.Name = "idTextEdit";
            this.idTextEdit.StyleController = this.layoutControl1;
            // 
            // carComboBoxEdit
            // 
            this.carComboBoxEdit.Name = "carComboBoxEdit";
            this.carComboBoxEdit.StyleController = this.layoutControl1;
            this.carComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            // 
            // dateFromDateEdit
            // 
            this.dateFromDateEdit.Name = "dateFromDateEdit";
            this.dateFromDateEdit.StyleController = this.layoutControl1;
            // 
            // dateToDateEdit
            // 
            this.dateToDateEdit.Name = "dateToDateEdit";
            this.dateToDateEdit.StyleController = this.layoutControl1;
            // 
            // noteMemoEdit
            // 
            this.noteMemoEdit.Name = "noteMemoEdit";
            this.noteMemoEdit.StyleController = this.layoutControl1;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.idTextEdit);
            this.layoutControl1.Controls.Add(this.carComboBoxEdit);
            this.layoutControl1.Controls.Add(this.dateFromDateEdit);
            this.layoutControl1.Controls.Add(this.dateToDateEdit);
            this.layoutControl1.Controls.Add(this.noteMemoEdit);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            var layoutItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem1.Control = this.idTextEdit;
            layoutItem1.Location = new System.Drawing.Point(0, 0);
            layoutItem1.Name = "layoutItem1";
            layoutItem1.Size = new System.Drawing.Size(450, 26);
            layoutItem1.Text = "ID";
            var layoutItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem2.Control = this.carComboBoxEdit;
            layoutItem2.Location = new System.Drawing.Point(450, 0);
            layoutItem2.Name = "layoutItem2";
            layoutItem2.Size = new System.Drawing.Size(450, 26);
            layoutItem2.Text = "Vozidlo";
            var layoutItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem3.Control = this.dateFromDateEdit;
            layoutItem3.Location = new System.Drawing.Point(0, 26);
            layoutItem3.Name = "layoutItem3";
            layoutItem3.Size = new System.Drawing.Size(450, 26);
            layoutItem3.Text = "Od";
            var layoutItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem4.Control = this.dateToDateEdit;
            layoutItem4.Location = new System.Drawing.Point(450, 26);
            layoutItem4.Name = "layoutItem4";
            layoutItem4.Size = new System.Drawing.Size(450, 26);
            layoutItem4.Text = "Do";
            var layoutItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem5.Control = this.noteMemoEdit;
            layoutItem5.Location = new System.Drawing.Point(0, 52);
            layoutItem5.Name = "layoutItem5";
            layoutItem5.Size = new System.Drawing.Size(900, 60);
            layoutItem5.Text = "Poznámka";
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutItem1, layoutItem2, layoutItem3, layoutItem4, layoutItem5 });
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(900, 112);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // CarOwnerView
            // 
            this.Controls.Add(this.layoutControl1);
            this.DetailModeCaption = "Detail vlastníka";
            this.NewModeCaption = "Nový záznam vlastníka";
            this.EditModeCaption = "Zmena vlastníka";
            this.Size = new System.Drawing.Size(900, 600);
            this.Name = "CarOwnerView";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private elmeVio.CarRental.Components.TextEdit idTextEdit;
        private elmeVio.CarRental.Components.ComboBoxEdit carComboBoxEdit;
        private elmeVio.CarRental.Components.DateEdit dateFromDateEdit;
        private elmeVio.CarRental.Components.DateEdit dateToDateEdit;
        private elmeVio.CarRental.Components.MemoEdit noteMemoEdit;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    }
}
