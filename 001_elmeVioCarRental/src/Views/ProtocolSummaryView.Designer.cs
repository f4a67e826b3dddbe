namespace elmeVio.CarRental.Views
{
    partial class ProtocolSummaryView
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
            this.orderIdTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.plateNumberTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.protocolTypeComboBoxEdit = new elmeVio.CarRental.Components.ComboBoxEdit();
            this.statusComboBoxEdit = new elmeVio.CarRental.Components.ComboBoxEdit();
            this.dateFromDateEdit = new elmeVio.CarRental.Components.DateEdit();
            this.dateToDateEdit = new elmeVio.CarRental.Components.DateEdit();
            this.useFilterSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.eraseFilterSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.detailSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.protocolSummaryGrid = new elmeVio.CarRental.Components.Grid();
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
            // orderIdTextEdit
            // 
            this.orderIdTextEdit.Name = "orderIdTextEdit";
            this.orderIdTextEdit.StyleController = this.layoutControl1;
            // 
            // plateNumberTextEdit
            // 
            this.plateNumberTextEdit.Name = "plateNumberTextEdit";
            this.plateNumberTextEdit.StyleController = this.layoutControl1;
            // 
            // protocolTypeComboBoxEdit
            // 
            this.protocolTypeComboBoxEdit.Name = "protocolTypeComboBoxEdit";
            this.protocolTypeComboBoxEdit.StyleController = this.layoutControl1;
            this.protocolTypeComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            // 
            // statusComboBoxEdit
            // 
            this.statusComboBoxEdit.Name = "statusComboBoxEdit";
            this.statusComboBoxEdit.StyleController = this.layoutControl1;
            this.statusComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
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
            // useFilterSimpleButton
            // 
            this.useFilterSimpleButton.Name = "useFilterSimpleButton";
            this.useFilterSimpleButton.StyleController = this.layoutControl1;
            this.useFilterSimpleButton.Click += new System.EventHandler(this.useFilterSimpleButton_Click);
            this.useFilterSimpleButton.Text = "Použiť filter";
            // 
            // eraseFilterSimpleButton
            // 
            this.eraseFilterSimpleButton.Name = "eraseFilterSimpleButton";
            this.eraseFilterSimpleButton.StyleController = this.layoutControl1;
            this.eraseFilterSimpleButton.Click += new System.EventHandler(this.eraseFilterSimpleButton_Click);
            this.eraseFilterSimpleButton.Text = "Zrušiť filter";
            // 
            // detailSimpleButton
            // 
            this.detailSimpleButton.Name = "detailSimpleButton";
            this.detailSimpleButton.StyleController = this.layoutControl1;
            this.detailSimpleButton.Click += new System.EventHandler(this.detailSimpleButton_Click);
            this.detailSimpleButton.Text = "Detail";
            // 
            // protocolSummaryGrid
            // 
            this.protocolSummaryGrid.Name = "protocolSummaryGrid";
            this.protocolSummaryGrid.Pagging = true;
            this.protocolSummaryGrid.DataSourceCountsEnabled = true;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.idTextEdit);
            this.layoutControl1.Controls.Add(this.orderIdTextEdit);
            this.layoutControl1.Controls.Add(this.plateNumberTextEdit);
            this.layoutControl1.Controls.Add(this.protocolTypeComboBoxEdit);
            this.layoutControl1.Controls.Add(this.statusComboBoxEdit);
            this.layoutControl1.Controls.Add(this.dateFromDateEdit);
            this.layoutControl1.Controls.Add(this.dateToDateEdit);
            this.layoutControl1.Controls.Add(this.useFilterSimpleButton);
            this.layoutControl1.Controls.Add(this.eraseFilterSimpleButton);
            this.layoutControl1.Controls.Add(this.detailSimpleButton);
            this.layoutControl1.Controls.Add(this.protocolSummaryGrid);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            var layoutItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem1.Control = this.idTextEdit;
            layoutItem1.Location = new System.Drawing.Point(0, 0);
            layoutItem1.Name = "layoutItem1";
            layoutItem1.Size = new System.Drawing.Size(450, 26);
            layoutItem1.Text = "ID protokolu";
            var layoutItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem2.Control = this.orderIdTextEdit;
            layoutItem2.Location = new System.Drawing.Point(450, 0);
            layoutItem2.Name = "layoutItem2";
            layoutItem2.Size = new System.Drawing.Size(450, 26);
            layoutItem2.Text = "ID objednávky";
            var layoutItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem3.Control = this.plateNumberTextEdit;
            layoutItem3.Location = new System.Drawing.Point(0, 26);
            layoutItem3.Name = "layoutItem3";
            layoutItem3.Size = new System.Drawing.Size(450, 26);
            layoutItem3.Text = "EČV";
            var layoutItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem4.Control = this.protocolTypeComboBoxEdit;
            layoutItem4.Location = new System.Drawing.Point(450, 26);
            layoutItem4.Name = "layoutItem4";
            layoutItem4.Size = new System.Drawing.Size(450, 26);
            layoutItem4.Text = "Typ";
            var layoutItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem5.Control = this.statusComboBoxEdit;
            layoutItem5.Location = new System.Drawing.Point(0, 52);
            layoutItem5.Name = "layoutItem5";
            layoutItem5.Size = new System.Drawing.Size(450, 26);
            layoutItem5.Text = "Stav";
            var layoutItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem6.Control = this.dateFromDateEdit;
            layoutItem6.Location = new System.Drawing.Point(450, 52);
            layoutItem6.Name = "layoutItem6";
            layoutItem6.Size = new System.Drawing.Size(450, 26);
            layoutItem6.Text = "Od";
            var layoutItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem7.Control = this.dateToDateEdit;
            layoutItem7.Location = new System.Drawing.Point(0, 78);
            layoutItem7.Name = "layoutItem7";
            layoutItem7.Size = new System.Drawing.Size(900, 26);
            layoutItem7.Text = "Do";
            var layoutItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem8.Control = this.useFilterSimpleButton;
            layoutItem8.Location = new System.Drawing.Point(0, 104);
            layoutItem8.Name = "layoutItem8";
            layoutItem8.Size = new System.Drawing.Size(150, 26);
            layoutItem8.TextVisible = false;
            var layoutItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem9.Control = this.eraseFilterSimpleButton;
            layoutItem9.Location = new System.Drawing.Point(150, 104);
            layoutItem9.Name = "layoutItem9";
            layoutItem9.Size = new System.Drawing.Size(150, 26);
            layoutItem9.TextVisible = false;
            var layoutItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem10.Control = this.detailSimpleButton;
            layoutItem10.Location = new System.Drawing.Point(300, 104);
            layoutItem10.Name = "layoutItem10";
            layoutItem10.Size = new System.Drawing.Size(150, 26);
            layoutItem10.TextVisible = false;
            var layoutItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem11.Control = this.protocolSummaryGrid;
            layoutItem11.Location = new System.Drawing.Point(0, 130);
            layoutItem11.Name = "layoutItem11";
            layoutItem11.Size = new System.Drawing.Size(900, 240);
            layoutItem11.TextVisible = false;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutItem1, layoutItem2, layoutItem3, layoutItem4, layoutItem5, layoutItem6, layoutItem7, layoutItem8, layoutItem9, layoutItem10, layoutItem11 });
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(900, 370);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // ProtocolSummaryView
            // 
            this.Controls.Add(this.layoutControl1);
            this.DetailModeCaption = "Prehľad protokolov";
            this.NewModeCaption = "Prehľad protokolov";
            this.EditModeCaption = "Prehľad protokolov";
            this.CustomModeCaption = "Prehľad protokolov";
            this.Size = new System.Drawing.Size(900, 600);
            this.Name = "ProtocolSummaryView";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private elmeVio.CarRental.Components.TextEdit idTextEdit;
        private elmeVio.CarRental.Components.TextEdit orderIdTextEdit;
        private elmeVio.CarRental.Components.TextEdit plateNumberTextEdit;
        private elmeVio.CarRental.Components.ComboBoxEdit protocolTypeComboBoxEdit;
        private elmeVio.CarRental.Components.ComboBoxEdit statusComboBoxEdit;
        private elmeVio.CarRental.Components.DateEdit dateFromDateEdit;
        private elmeVio.CarRental.Components.DateEdit dateToDateEdit;
        private elmeVio.CarRental.Components.SimpleButton useFilterSimpleButton;
        private elmeVio.CarRental.Components.SimpleButton eraseFilterSimpleButton;
        private elmeVio.CarRental.Components.SimpleButton detailSimpleButton;
        private elmeVio.CarRental.Components.Grid protocolSummaryGrid;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    }
}
