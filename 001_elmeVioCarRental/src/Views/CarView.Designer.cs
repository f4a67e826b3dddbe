namespace elmeVio.CarRental.Views
{
    partial class CarView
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
            this.plateNumberTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.vinTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.manufacturerComboBoxEdit = new elmeVio.CarRental.Components.ComboBoxEdit();
            this.modelComboBoxEdit = new elmeVio.CarRental.Components.ComboBoxEdit();
            this.transmisionComboBoxEdit = new elmeVio.CarRental.Components.ComboBoxEdit();
            this.fuelComboBoxEdit = new elmeVio.CarRental.Components.ComboBoxEdit();
            this.wheelDriveComboBoxEdit = new elmeVio.CarRental.Components.ComboBoxEdit();
            this.colorComboBoxEdit = new elmeVio.CarRental.Components.ComboBoxEdit();
            this.vehicleClassificationComboBoxEdit = new elmeVio.CarRental.Components.ComboBoxEdit();
            this.carStatusComboBoxEdit = new elmeVio.CarRental.Components.ComboBoxEdit();
            this.carClassComboBoxEdit = new elmeVio.CarRental.Components.ComboBoxEdit();
            this.engineCapacityTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.manufacturedYearTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.firstRegistrationDateEdit = new elmeVio.CarRental.Components.DateEdit();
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
            // plateNumberTextEdit
            // 
            this.plateNumberTextEdit.Name = "plateNumberTextEdit";
            this.plateNumberTextEdit.StyleController = this.layoutControl1;
            // 
            // vinTextEdit
            // 
            this.vinTextEdit.Name = "vinTextEdit";
            this.vinTextEdit.StyleController = this.layoutControl1;
            // 
            // manufacturerComboBoxEdit
            // 
            this.manufacturerComboBoxEdit.Name = "manufacturerComboBoxEdit";
            this.manufacturerComboBoxEdit.StyleController = this.layoutControl1;
            this.manufacturerComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            // 
            // modelComboBoxEdit
            // 
            this.modelComboBoxEdit.Name = "modelComboBoxEdit";
            this.modelComboBoxEdit.StyleController = this.layoutControl1;
            this.modelComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            // 
            // transmisionComboBoxEdit
            // 
            this.transmisionComboBoxEdit.Name = "transmisionComboBoxEdit";
            this.transmisionComboBoxEdit.StyleController = this.layoutControl1;
            this.transmisionComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            // 
            // fuelComboBoxEdit
            // 
            this.fuelComboBoxEdit.Name = "fuelComboBoxEdit";
            this.fuelComboBoxEdit.StyleController = this.layoutControl1;
            this.fuelComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            // 
            // wheelDriveComboBoxEdit
            // 
            this.wheelDriveComboBoxEdit.Name = "wheelDriveComboBoxEdit";
            this.wheelDriveComboBoxEdit.StyleController = this.layoutControl1;
            this.wheelDriveComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            // 
            // colorComboBoxEdit
            // 
            this.colorComboBoxEdit.Name = "colorComboBoxEdit";
            this.colorComboBoxEdit.StyleController = this.layoutControl1;
            this.colorComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            // 
            // vehicleClassificationComboBoxEdit
            // 
            this.vehicleClassificationComboBoxEdit.Name = "vehicleClassificationComboBoxEdit";
            this.vehicleClassificationComboBoxEdit.StyleController = this.layoutControl1;
            this.vehicleClassificationComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            // 
            // carStatusComboBoxEdit
            // 
            this.carStatusComboBoxEdit.Name = "carStatusComboBoxEdit";
            this.carStatusComboBoxEdit.StyleController = this.layoutControl1;
            this.carStatusComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            // 
            // carClassComboBoxEdit
            // 
            this.carClassComboBoxEdit.Name = "carClassComboBoxEdit";
            this.carClassComboBoxEdit.StyleController = this.layoutControl1;
            this.carClassComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            // 
            // engineCapacityTextEdit
            // 
            this.engineCapacityTextEdit.Name = "engineCapacityTextEdit";
            this.engineCapacityTextEdit.StyleController = this.layoutControl1;
            // 
            // manufacturedYearTextEdit
            // 
            this.manufacturedYearTextEdit.Name = "manufacturedYearTextEdit";
            this.manufacturedYearTextEdit.StyleController = this.layoutControl1;
            // 
            // firstRegistrationDateEdit
            // 
            this.firstRegistrationDateEdit.Name = "firstRegistrationDateEdit";
            this.firstRegistrationDateEdit.StyleController = this.layoutControl1;
            // 
            // noteMemoEdit
            // 
            this.noteMemoEdit.Name = "noteMemoEdit";
            this.noteMemoEdit.StyleController = this.layoutControl1;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.idTextEdit);
            this.layoutControl1.Controls.Add(this.plateNumberTextEdit);
            this.layoutControl1.Controls.Add(this.vinTextEdit);
            this.layoutControl1.Controls.Add(this.manufacturerComboBoxEdit);
            this.layoutControl1.Controls.Add(this.modelComboBoxEdit);
            this.layoutControl1.Controls.Add(this.transmisionComboBoxEdit);
            this.layoutControl1.Controls.Add(this.fuelComboBoxEdit);
            this.layoutControl1.Controls.Add(this.wheelDriveComboBoxEdit);
            this.layoutControl1.Controls.Add(this.colorComboBoxEdit);
            this.layoutControl1.Controls.Add(this.vehicleClassificationComboBoxEdit);
            this.layoutControl1.Controls.Add(this.carStatusComboBoxEdit);
            this.layoutControl1.Controls.Add(this.carClassComboBoxEdit);
            this.layoutControl1.Controls.Add(this.engineCapacityTextEdit);
            this.layoutControl1.Controls.Add(this.manufacturedYearTextEdit);
            this.layoutControl1.Controls.Add(this.firstRegistrationDateEdit);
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
            layoutItem2.Control = this.plateNumberTextEdit;
            layoutItem2.Location = new System.Drawing.Point(450, 0);
            layoutItem2.Name = "layoutItem2";
            layoutItem2.Size = new System.Drawing.Size(450, 26);
            layoutItem2.Text = "EČV";
            var layoutItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem3.Control = this.vinTextEdit;
            layoutItem3.Location = new System.Drawing.Point(0, 26);
            layoutItem3.Name = "layoutItem3";
            layoutItem3.Size = new System.Drawing.Size(450, 26);
            layoutItem3.Text = "VIN";
            var layoutItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem4.Control = this.manufacturerComboBoxEdit;
            layoutItem4.Location = new System.Drawing.Point(450, 26);
            layoutItem4.Name = "layoutItem4";
            layoutItem4.Size = new System.Drawing.Size(450, 26);
            layoutItem4.Text = "Výrobca";
            var layoutItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem5.Control = this.modelComboBoxEdit;
            layoutItem5.Location = new System.Drawing.Point(0, 52);
            layoutItem5.Name = "layoutItem5";
            layoutItem5.Size = new System.Drawing.Size(450, 26);
            layoutItem5.Text = "Model";
            var layoutItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem6.Control = this.transmisionComboBoxEdit;
            layoutItem6.Location = new System.Drawing.Point(450, 52);
            layoutItem6.Name = "layoutItem6";
            layoutItem6.Size = new System.Drawing.Size(450, 26);
            layoutItem6.Text = "Prevodovka";
            var layoutItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem7.Control = this.fuelComboBoxEdit;
            layoutItem7.Location = new System.Drawing.Point(0, 78);
            layoutItem7.Name = "layoutItem7";
            layoutItem7.Size = new System.Drawing.Size(450, 26);
            layoutItem7.Text = "Palivo";
            var layoutItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem8.Control = this.wheelDriveComboBoxEdit;
            layoutItem8.Location = new System.Drawing.Point(450, 78);
            layoutItem8.Name = "layoutItem8";
            layoutItem8.Size = new System.Drawing.Size(450, 26);
            layoutItem8.Text = "Náhon";
            var layoutItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem9.Control = this.colorComboBoxEdit;
            layoutItem9.Location = new System.Drawing.Point(0, 104);
            layoutItem9.Name = "layoutItem9";
            layoutItem9.Size = new System.Drawing.Size(450, 26);
            layoutItem9.Text = "Farba";
            var layoutItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem10.Control = this.vehicleClassificationComboBoxEdit;
            layoutItem10.Location = new System.Drawing.Point(450, 104);
            layoutItem10.Name = "layoutItem10";
            layoutItem10.Size = new System.Drawing.Size(450, 26);
            layoutItem10.Text = "Kategória";
            var layoutItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem11.Control = this.carStatusComboBoxEdit;
            layoutItem11.Location = new System.Drawing.Point(0, 130);
            layoutItem11.Name = "layoutItem11";
            layoutItem11.Size = new System.Drawing.Size(450, 26);
            layoutItem11.Text = "Stav";
            var layoutItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem12.Control = this.carClassComboBoxEdit;
            layoutItem12.Location = new System.Drawing.Point(450, 130);
            layoutItem12.Name = "layoutItem12";
            layoutItem12.Size = new System.Drawing.Size(450, 26);
            layoutItem12.Text = "Trieda";
            var layoutItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem13.Control = this.engineCapacityTextEdit;
            layoutItem13.Location = new System.Drawing.Point(0, 156);
            layoutItem13.Name = "layoutItem13";
            layoutItem13.Size = new System.Drawing.Size(450, 26);
            layoutItem13.Text = "Objem motora";
            var layoutItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem14.Control = this.manufacturedYearTextEdit;
            layoutItem14.Location = new System.Drawing.Point(450, 156);
            layoutItem14.Name = "layoutItem14";
            layoutItem14.Size = new System.Drawing.Size(450, 26);
            layoutItem14.Text = "Rok výroby";
            var layoutItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem15.Control = this.firstRegistrationDateEdit;
            layoutItem15.Location = new System.Drawing.Point(0, 182);
            layoutItem15.Name = "layoutItem15";
            layoutItem15.Size = new System.Drawing.Size(900, 26);
            layoutItem15.Text = "Prvá evidencia";
            var layoutItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem16.Control = this.noteMemoEdit;
            layoutItem16.Location = new System.Drawing.Point(0, 208);
            layoutItem16.Name = "layoutItem16";
            layoutItem16.Size = new System.Drawing.Size(900, 60);
            layoutItem16.Text = "Poznámka";
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutItem1, layoutItem2, layoutItem3, layoutItem4, layoutItem5, layoutItem6, layoutItem7, layoutItem8, layoutItem9, layoutItem10, layoutItem11, layoutItem12, layoutItem13, layoutItem14, layoutItem15, layoutItem16 });
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(900, 268);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // CarView
            // 
            this.Controls.Add(this.layoutControl1);
            this.DetailModeCaption = "Detail vozidla";
            this.NewModeCaption = "Nové vozidlo";
            this.EditModeCaption = "Zmena vozidla";
            this.Size = new System.Drawing.Size(900, 600);
            this.Name = "CarView";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private elmeVio.CarRental.Components.TextEdit idTextEdit;
        private elmeVio.CarRental.Components.TextEdit plateNumberTextEdit;
        private elmeVio.CarRental.Components.TextEdit vinTextEdit;
        private elmeVio.CarRental.Components.ComboBoxEdit manufacturerComboBoxEdit;
        private elmeVio.CarRental.Components.ComboBoxEdit modelComboBoxEdit;
        private elmeVio.CarRental.Components.ComboBoxEdit transmisionComboBoxEdit;
        private elmeVio.CarRental.Components.ComboBoxEdit fuelComboBoxEdit;
        private elmeVio.CarRental.Components.ComboBoxEdit wheelDriveComboBoxEdit;
        private elmeVio.CarRental.Components.ComboBoxEdit colorComboBoxEdit;
        private elmeVio.CarRental.Components.ComboBoxEdit vehicleClassificationComboBoxEdit;
        private elmeVio.CarRental.Components.ComboBoxEdit carStatusComboBoxEdit;
        private elmeVio.CarRental.Components.ComboBoxEdit carClassComboBoxEdit;
        private elmeVio.CarRental.Components.TextEdit engineCapacityTextEdit;
        private elmeVio.CarRental.Components.TextEdit manufacturedYearTextEdit;
        private elmeVio.CarRental.Components.DateEdit firstRegistrationDateEdit;
        private elmeVio.CarRental.Components.MemoEdit noteMemoEdit;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    }
}
