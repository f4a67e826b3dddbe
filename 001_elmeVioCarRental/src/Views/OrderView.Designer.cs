namespace elmeVio.CarRental.Views
{
    partial class OrderView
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
            this.requirementIdTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.clientTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.statusComboBoxEdit = new elmeVio.CarRental.Components.ComboBoxEdit();
            this.dateFromDateEdit = new elmeVio.CarRental.Components.DateEdit();
            this.dateToDateEdit = new elmeVio.CarRental.Components.DateEdit();
            this.noteMemoEdit = new elmeVio.CarRental.Components.MemoEdit();
            this.orderItemsGridControl = new elmeVio.CarRental.Components.ClientOrderEditableGrid.ClientOrderEditableGridControl();
            this.invoiceBaseViewButton = new elmeVio.CarRental.Components.BaseViewButton();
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
            // requirementIdTextEdit
            // 
            this.requirementIdTextEdit.Name = "requirementIdTextEdit";
            this.requirementIdTextEdit.StyleController = this.layoutControl1;
            // 
            // clientTextEdit
            // 
            this.clientTextEdit.Name = "clientTextEdit";
            this.clientTextEdit.StyleController = this.layoutControl1;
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
            // noteMemoEdit
            // 
            this.noteMemoEdit.Name = "noteMemoEdit";
            this.noteMemoEdit.StyleController = this.layoutControl1;
            // 
            // orderItemsGridControl
            // 
            this.orderItemsGridControl.Name = "orderItemsGridControl";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.idTextEdit);
            this.layoutControl1.Controls.Add(this.requirementIdTextEdit);
            this.layoutControl1.Controls.Add(this.clientTextEdit);
            this.layoutControl1.Controls.Add(this.statusComboBoxEdit);
            this.layoutControl1.Controls.Add(this.dateFromDateEdit);
            this.layoutControl1.Controls.Add(this.dateToDateEdit);
            this.layoutControl1.Controls.Add(this.noteMemoEdit);
            this.layoutControl1.Controls.Add(this.orderItemsGridControl);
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
            layoutItem2.Control = this.requirementIdTextEdit;
            layoutItem2.Location = new System.Drawing.Point(450, 0);
            layoutItem2.Name = "layoutItem2";
            layoutItem2.Size = new System.Drawing.Size(450, 26);
            layoutItem2.Text = "Požiadavka";
            var layoutItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem3.Control = this.clientTextEdit;
            layoutItem3.Location = new System.Drawing.Point(0, 26);
            layoutItem3.Name = "layoutItem3";
            layoutItem3.Size = new System.Drawing.Size(450, 26);
            layoutItem3.Text = "Zákazník";
            var layoutItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem4.Control = this.statusComboBoxEdit;
            layoutItem4.Location = new System.Drawing.Point(450, 26);
            layoutItem4.Name = "layoutItem4";
            layoutItem4.Size = new System.Drawing.Size(450, 26);
            layoutItem4.Text = "Stav";
            var layoutItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem5.Control = this.dateFromDateEdit;
            layoutItem5.Location = new System.Drawing.Point(0, 52);
            layoutItem5.Name = "layoutItem5";
            layoutItem5.Size = new System.Drawing.Size(450, 26);
            layoutItem5.Text = "Od";
            var layoutItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem6.Control = this.dateToDateEdit;
            layoutItem6.Location = new System.Drawing.Point(450, 52);
            layoutItem6.Name = "layoutItem6";
            layoutItem6.Size = new System.Drawing.Size(450, 26);
            layoutItem6.Text = "Do";
            var layoutItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem7.Control = this.noteMemoEdit;
            layoutItem7.Location = new System.Drawing.Point(0, 78);
            layoutItem7.Name = "layoutItem7";
            layoutItem7.Size = new System.Drawing.Size(900, 60);
            layoutItem7.Text = "Poznámka";
            var layoutItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem8.Control = this.orderItemsGridControl;
            layoutItem8.Location = new System.Drawing.Point(0, 138);
            layoutItem8.Name = "layoutItem8";
            layoutItem8.Size = new System.Drawing.Size(900, 240);
            layoutItem8.TextVisible = false;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutItem1, layoutItem2, layoutItem3, layoutItem4, layoutItem5, layoutItem6, layoutItem7, layoutItem8 });
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(900, 378);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // invoiceBaseViewButton
            // 
            this.invoiceBaseViewButton.AccessRightName = elmeVio.BriraTro.Shared.Enums.AccessRight.OrderInvoicesRead;
            this.invoiceBaseViewButton.Caption = "Nová faktúra";
            this.invoiceBaseViewButton.DetailModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.Visible;
            this.invoiceBaseViewButton.EditModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.Hidden;
            this.invoiceBaseViewButton.Glyph = global::elmeVio.CarRental.Properties.Resources.addItemButton;
            this.invoiceBaseViewButton.GlyphLarge = global::elmeVio.CarRental.Properties.Resources.Currency_32x32;
            this.invoiceBaseViewButton.Name = "";
            this.invoiceBaseViewButton.NewModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.Hidden;
            this.invoiceBaseViewButton.Tag = "invoice";
            this.Buttons.Add(this.invoiceBaseViewButton);
            // 
            // OrderView
            // 
            this.Controls.Add(this.layoutControl1);
            this.DetailModeCaption = "Detail objednávky";
            this.NewModeCaption = "Nová objednávka";
            this.EditModeCaption = "Zmena objednávky";
            this.Size = new System.Drawing.Size(900, 600);
            this.Name = "OrderView";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private elmeVio.CarRental.Components.TextEdit idTextEdit;
        private elmeVio.CarRental.Components.TextEdit requirementIdTextEdit;
        private elmeVio.CarRental.Components.TextEdit clientTextEdit;
        private elmeVio.CarRental.Components.ComboBoxEdit statusComboBoxEdit;
        private elmeVio.CarRental.Components.DateEdit dateFromDateEdit;
        private elmeVio.CarRental.Components.DateEdit dateToDateEdit;
        private elmeVio.CarRental.Components.MemoEdit noteMemoEdit;
        private elmeVio.CarRental.Components.ClientOrderEditableGrid.ClientOrderEditableGridControl orderItemsGridControl;
        private elmeVio.CarRental.Components.BaseViewButton invoiceBaseViewButton;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    }
}
