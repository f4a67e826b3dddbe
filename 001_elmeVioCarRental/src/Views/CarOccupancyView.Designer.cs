namespace elmeVio.CarRental.Views
{
    partial class CarOccupancyView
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
            this.dateFromDateEdit = new elmeVio.CarRental.Components.DateEdit();
            this.dateToDateEdit = new elmeVio.CarRental.Components.DateEdit();
            this.carClassComboBoxEdit = new elmeVio.CarRental.Components.ComboBoxEdit();
            this.useFilterSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.eraseFilterSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.carClientGridControl = new elmeVio.CarRental.Components.CarClientGrid.CarClientGridControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.SuspendLayout();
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
            // carClassComboBoxEdit
            // 
            this.carClassComboBoxEdit.Name = "carClassComboBoxEdit";
            this.carClassComboBoxEdit.StyleController = this.layoutControl1;
            this.carClassComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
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
            // carClientGridControl
            // 
            this.carClientGridControl.Name = "carClientGridControl";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.dateFromDateEdit);
            this.layoutControl1.Controls.Add(this.dateToDateEdit);
            this.layoutControl1.Controls.Add(this.carClassComboBoxEdit);
            this.layoutControl1.Controls.Add(this.useFilterSimpleButton);
            this.layoutControl1.Controls.Add(this.eraseFilterSimpleButton);
            this.layoutControl1.Controls.Add(this.carClientGridControl);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            var layoutItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem1.Control = this.dateFromDateEdit;
            layoutItem1.Location = new System.Drawing.Point(0, 0);
            layoutItem1.Name = "layoutItem1";
            layoutItem1.Size = new System.Drawing.Size(450, 26);
            layoutItem1.Text = "Od";
            var layoutItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem2.Control = this.dateToDateEdit;
            layoutItem2.Location = new System.Drawing.Point(450, 0);
            layoutItem2.Name = "layoutItem2";
            layoutItem2.Size = new System.Drawing.Size(450, 26);
            layoutItem2.Text = "Do";
            var layoutItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem3.Control = this.carClassComboBoxEdit;
            layoutItem3.Location = new System.Drawing.Point(0, 26);
            layoutItem3.Name = "layoutItem3";
            layoutItem3.Size = new System.Drawing.Size(900, 26);
            layoutItem3.Text = "Trieda";
            var layoutItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem4.Control = this.useFilterSimpleButton;
            layoutItem4.Location = new System.Drawing.Point(0, 52);
            layoutItem4.Name = "layoutItem4";
            layoutItem4.Size = new System.Drawing.Size(150, 26);
            layoutItem4.TextVisible = false;
            var layoutItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem6.Control = this.eraseFilterSimpleButton;
            layoutItem6.Location = new System.Drawing.Point(150, 52);
            layoutItem6.Name = "layoutItem6";
            layoutItem6.Size = new System.Drawing.Size(150, 26);
            layoutItem6.TextVisible = false;
            var layoutItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem5.Control = this.carClientGridControl;
            layoutItem5.Location = new System.Drawing.Point(0, 78);
            layoutItem5.Name = "layoutItem5";
            layoutItem5.Size = new System.Drawing.Size(900, 240);
            layoutItem5.TextVisible = false;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutItem1, layoutItem2, layoutItem3, layoutItem4, layoutItem6, layoutItem5 });
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(900, 318);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // CarOccupancyView
            // 
            this.Controls.Add(this.layoutControl1);
            this.DetailModeCaption = "Obsadenosť vozidiel";
            this.NewModeCaption = "Obsadenosť vozidiel";
            this.EditModeCaption = "Obsadenosť vozidiel";
            this.CustomModeCaption = "Obsadenosť vozidiel";
            this.Size = new System.Drawing.Size(900, 600);
            this.Name = "CarOccupancyView";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private elmeVio.CarRental.Components.DateEdit dateFromDateEdit;
        private elmeVio.CarRental.Components.DateEdit dateToDateEdit;
        private elmeVio.CarRental.Components.ComboBoxEdit carClassComboBoxEdit;
        private elmeVio.CarRental.Components.SimpleButton useFilterSimpleButton;
        private elmeVio.CarRental.Components.SimpleButton eraseFilterSimpleButton;
        private elmeVio.CarRental.Components.CarClientGrid.CarClientGridControl carClientGridControl;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    }
}
