namespace elmeVio.CarRental.Views
{
    partial class CarSummaryView
    {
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

        private void InitializeComponent()
        {
            elmeVio.CarRental.Components.BaseViewButton baseViewButton1 = new elmeVio.CarRental.Components.BaseViewButton();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.filialToDateEdit = new elmeVio.CarRental.Components.DateEdit();
            this.filialFromDateEdit = new elmeVio.CarRental.Components.DateEdit();
            this.filialCheckedListBoxControl = new elmeVio.CarRental.Components.CheckedListBoxControl();
            this.endActivityTypeCheckedListBoxControl = new elmeVio.CarRental.Components.CheckedListBoxControl();
            this.cvActivityTypeCheckedListBoxControl = new elmeVio.CarRental.Components.CheckedListBoxControl();
            this.cvToDateEdit = new elmeVio.CarRental.Components.DateEdit();
            this.cvFromDateEdit = new elmeVio.CarRental.Components.DateEdit();
            this.endToDateEdit = new elmeVio.CarRental.Components.DateEdit();
            this.endFromDateEdit = new elmeVio.CarRental.Components.DateEdit();
            this.holderSearchComboBoxEdit = new elmeVio.CarRental.Components.SearchCheckedListBoxControl();
            this.ownerSearchComboBoxEdit = new elmeVio.CarRental.Components.SearchCheckedListBoxControl();
            this.wheelDriveComboBoxEdit = new elmeVio.CarRental.Components.CheckedListBoxControl();
            this.fuelComboBoxEdit = new elmeVio.CarRental.Components.CheckedListBoxControl();
            this.manufacturedYearTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.engineCapacityTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.unregisterDateEdit = new elmeVio.CarRental.Components.DateEdit();
            this.firstRegistrationDateEdit = new elmeVio.CarRental.Components.DateEdit();
            this.eraseFilterSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.useFilterSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.detailSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.carSummaryGrid = new elmeVio.CarRental.Components.Grid();
            this.idTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.vinTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.manufacturerComboBoxEdit = new elmeVio.CarRental.Components.CheckedListBoxControl();
            this.modelComboBoxEdit = new elmeVio.CarRental.Components.CheckedListBoxControl();
            this.transmisionComboBoxEdit = new elmeVio.CarRental.Components.CheckedListBoxControl();
            this.plateNumberTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.vehicleClassificationComboBoxEdit = new elmeVio.CarRental.Components.CheckedListBoxControl();
            this.carStatusComboBoxEdit = new elmeVio.CarRental.Components.CheckedListBoxControl();
            this.colorComboBoxEdit = new elmeVio.CarRental.Components.CheckedListBoxControl();
            this.carClassComboBoxEdit = new elmeVio.CarRental.Components.CheckedListBoxControl();
            this.noteTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem34 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem36 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem35 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemFuel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup9 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup8 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemTable = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filialToDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filialToDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filialFromDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filialFromDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filialCheckedListBoxControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endActivityTypeCheckedListBoxControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cvActivityTypeCheckedListBoxControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cvToDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cvToDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cvFromDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cvFromDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endToDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endToDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endFromDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endFromDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.holderSearchComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ownerSearchComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wheelDriveComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fuelComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.manufacturedYearTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.engineCapacityTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unregisterDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unregisterDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstRegistrationDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstRegistrationDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.idTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vinTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.manufacturerComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.modelComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.transmisionComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.plateNumberTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vehicleClassificationComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.carStatusComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.carClassComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.noteTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFuel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            this.SuspendLayout();
            // 
            // saveCloseButton
            // 
            this.saveCloseButton.Size = new System.Drawing.Size(75, 22);
            this.saveCloseButton.Text = "Vybrať";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.filialToDateEdit);
            this.layoutControl1.Controls.Add(this.filialFromDateEdit);
            this.layoutControl1.Controls.Add(this.filialCheckedListBoxControl);
            this.layoutControl1.Controls.Add(this.endActivityTypeCheckedListBoxControl);
            this.layoutControl1.Controls.Add(this.cvActivityTypeCheckedListBoxControl);
            this.layoutControl1.Controls.Add(this.cvToDateEdit);
            this.layoutControl1.Controls.Add(this.cvFromDateEdit);
            this.layoutControl1.Controls.Add(this.endToDateEdit);
            this.layoutControl1.Controls.Add(this.endFromDateEdit);
            this.layoutControl1.Controls.Add(this.holderSearchComboBoxEdit);
            this.layoutControl1.Controls.Add(this.ownerSearchComboBoxEdit);
            this.layoutControl1.Controls.Add(this.wheelDriveComboBoxEdit);
            this.layoutControl1.Controls.Add(this.fuelComboBoxEdit);
            this.layoutControl1.Controls.Add(this.manufacturedYearTextEdit);
            this.layoutControl1.Controls.Add(this.engineCapacityTextEdit);
            this.layoutControl1.Controls.Add(this.unregisterDateEdit);
            this.layoutControl1.Controls.Add(this.firstRegistrationDateEdit);
            this.layoutControl1.Controls.Add(this.eraseFilterSimpleButton);
            this.layoutControl1.Controls.Add(this.useFilterSimpleButton);
            this.layoutControl1.Controls.Add(this.detailSimpleButton);
            this.layoutControl1.Controls.Add(this.carSummaryGrid);
            this.layoutControl1.Controls.Add(this.idTextEdit);
            this.layoutControl1.Controls.Add(this.vinTextEdit);
            this.layoutControl1.Controls.Add(this.manufacturerComboBoxEdit);
            this.layoutControl1.Controls.Add(this.modelComboBoxEdit);
            this.layoutControl1.Controls.Add(this.transmisionComboBoxEdit);
            this.layoutControl1.Controls.Add(this.plateNumberTextEdit);
            this.layoutControl1.Controls.Add(this.vehicleClassificationComboBoxEdit);
            this.layoutControl1.Controls.Add(this.carStatusComboBoxEdit);
            this.layoutControl1.Controls.Add(this.colorComboBoxEdit);
            this.layoutControl1.Controls.Add(this.carClassComboBoxEdit);
            this.layoutControl1.Controls.Add(this.noteTextEdit);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(689, 231, 783, 833);
            this.layoutControl1.OptionsFocus.AllowFocusControlOnLabelClick = true;
            this.layoutControl1.OptionsView.DrawItemBorders = true;
            this.layoutControl1.OptionsView.RightToLeftMirroringApplied = true;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(1085, 551);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // filialToDateEdit
            // 
            this.filialToDateEdit.EditValue = null;
            this.filialToDateEdit.Location = new System.Drawing.Point(36, 374);
            this.filialToDateEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.filialToDateEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.filialToDateEdit.Name = "filialToDateEdit";
            this.filialToDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.filialToDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.filialToDateEdit.Size = new System.Drawing.Size(215, 20);
            this.filialToDateEdit.StyleController = this.layoutControl1;
            this.filialToDateEdit.TabIndex = 24;
            this.filialToDateEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
            // 
            // filialFromDateEdit
            // 
            this.filialFromDateEdit.EditValue = null;
            this.filialFromDateEdit.Location = new System.Drawing.Point(36, 334);
            this.filialFromDateEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.filialFromDateEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.filialFromDateEdit.Name = "filialFromDateEdit";
            this.filialFromDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.filialFromDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.filialFromDateEdit.Size = new System.Drawing.Size(215, 20);
            this.filialFromDateEdit.StyleController = this.layoutControl1;
            this.filialFromDateEdit.TabIndex = 23;
            this.filialFromDateEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
            // 
            // filialCheckedListBoxControl
            // 
            this.filialCheckedListBoxControl.Location = new System.Drawing.Point(36, 294);
            this.filialCheckedListBoxControl.MaximumSize = new System.Drawing.Size(250, 0);
            this.filialCheckedListBoxControl.MinimumSize = new System.Drawing.Size(200, 0);
            this.filialCheckedListBoxControl.Name = "filialCheckedListBoxControl";
            this.filialCheckedListBoxControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.filialCheckedListBoxControl.Size = new System.Drawing.Size(215, 20);
            this.filialCheckedListBoxControl.StyleController = this.layoutControl1;
            this.filialCheckedListBoxControl.TabIndex = 22;
            this.filialCheckedListBoxControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
            // 
            // endActivityTypeCheckedListBoxControl
            // 
            this.endActivityTypeCheckedListBoxControl.Location = new System.Drawing.Point(279, 294);
            this.endActivityTypeCheckedListBoxControl.MaximumSize = new System.Drawing.Size(250, 0);
            this.endActivityTypeCheckedListBoxControl.MinimumSize = new System.Drawing.Size(200, 0);
            this.endActivityTypeCheckedListBoxControl.Name = "endActivityTypeCheckedListBoxControl";
            this.endActivityTypeCheckedListBoxControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.endActivityTypeCheckedListBoxControl.Size = new System.Drawing.Size(215, 20);
            this.endActivityTypeCheckedListBoxControl.StyleController = this.layoutControl1;
            this.endActivityTypeCheckedListBoxControl.TabIndex = 25;
            this.endActivityTypeCheckedListBoxControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
            // 
            // cvActivityTypeCheckedListBoxControl
            // 
            this.cvActivityTypeCheckedListBoxControl.Location = new System.Drawing.Point(522, 294);
            this.cvActivityTypeCheckedListBoxControl.MaximumSize = new System.Drawing.Size(250, 0);
            this.cvActivityTypeCheckedListBoxControl.MinimumSize = new System.Drawing.Size(200, 0);
            this.cvActivityTypeCheckedListBoxControl.Name = "cvActivityTypeCheckedListBoxControl";
            this.cvActivityTypeCheckedListBoxControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cvActivityTypeCheckedListBoxControl.Size = new System.Drawing.Size(215, 20);
            this.cvActivityTypeCheckedListBoxControl.StyleController = this.layoutControl1;
            this.cvActivityTypeCheckedListBoxControl.TabIndex = 28;
            this.cvActivityTypeCheckedListBoxControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
            // 
            // cvToDateEdit
            // 
            this.cvToDateEdit.EditValue = null;
            this.cvToDateEdit.Location = new System.Drawing.Point(522, 374);
            this.cvToDateEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.cvToDateEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.cvToDateEdit.Name = "cvToDateEdit";
            this.cvToDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cvToDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cvToDateEdit.Size = new System.Drawing.Size(215, 20);
            this.cvToDateEdit.StyleController = this.layoutControl1;
            this.cvToDateEdit.TabIndex = 30;
            this.cvToDateEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
            // 
            // cvFromDateEdit
            // 
            this.cvFromDateEdit.EditValue = null;
            this.cvFromDateEdit.Location = new System.Drawing.Point(522, 334);
            this.cvFromDateEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.cvFromDateEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.cvFromDateEdit.Name = "cvFromDateEdit";
            this.cvFromDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cvFromDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cvFromDateEdit.Size = new System.Drawing.Size(215, 20);
            this.cvFromDateEdit.StyleController = this.layoutControl1;
            this.cvFromDateEdit.TabIndex = 29;
            this.cvFromDateEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
            // 
            // endToDateEdit
            // 
            this.endToDateEdit.EditValue = null;
            this.endToDateEdit.Location = new System.Drawing.Point(279, 374);
            this.endToDateEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.endToDateEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.endToDateEdit.Name = "endToDateEdit";
            this.endToDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.endToDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.endToDateEdit.Size = new System.Drawing.Size(215, 20);
            this.endToDateEdit.StyleController = this.layoutControl1;
            this.endToDateEdit.TabIndex = 27;
            this.endToDateEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
            // 
            // endFromDateEdit
            // 
            this.endFromDateEdit.EditValue = null;
            this.endFromDateEdit.Location = new System.Drawing.Point(279, 334);
            this.endFromDateEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.endFromDateEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.endFromDateEdit.Name = "endFromDateEdit";
            this.endFromDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.endFromDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.endFromDateEdit.Size = new System.Drawing.Size(215, 20);
            this.endFromDateEdit.StyleController = this.layoutControl1;
            this.endFromDateEdit.TabIndex = 26;
            this.endFromDateEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
            // 
            // holderSearchComboBoxEdit
            // 
            this.holderSearchComboBoxEdit.Location = new System.Drawing.Point(243, 104);
            this.holderSearchComboBoxEdit.Name = "holderSearchComboBoxEdit";
            this.holderSearchComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.holderSearchComboBoxEdit.Size = new System.Drawing.Size(215, 20);
            this.holderSearchComboBoxEdit.StyleController = this.layoutControl1;
            this.holderSearchComboBoxEdit.TabIndex = 8;
            this.holderSearchComboBoxEdit.UseCache = false;
            this.holderSearchComboBoxEdit.PickerButton = DevExpress.XtraEditors.Controls.ButtonPredefines.Plus;
            this.holderSearchComboBoxEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.holderSearchComboBoxEdit_ButtonClick);
            // 
            // ownerSearchComboBoxEdit
            // 
            this.ownerSearchComboBoxEdit.Location = new System.Drawing.Point(24, 104);
            this.ownerSearchComboBoxEdit.Name = "ownerSearchComboBoxEdit";
            this.ownerSearchComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ownerSearchComboBoxEdit.Size = new System.Drawing.Size(215, 20);
            this.ownerSearchComboBoxEdit.StyleController = this.layoutControl1;
            this.ownerSearchComboBoxEdit.TabIndex = 7;
            this.ownerSearchComboBoxEdit.UseCache = false;
            this.ownerSearchComboBoxEdit.PickerButton = DevExpress.XtraEditors.Controls.ButtonPredefines.Plus;
            this.ownerSearchComboBoxEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ownerSearchComboBoxEdit_ButtonClick);
            // 
            // wheelDriveComboBoxEdit
            // 
            this.wheelDriveComboBoxEdit.Location = new System.Drawing.Point(24, 184);
            this.wheelDriveComboBoxEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.wheelDriveComboBoxEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.wheelDriveComboBoxEdit.Name = "wheelDriveComboBoxEdit";
            this.wheelDriveComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.wheelDriveComboBoxEdit.Size = new System.Drawing.Size(215, 20);
            this.wheelDriveComboBoxEdit.StyleController = this.layoutControl1;
            this.wheelDriveComboBoxEdit.TabIndex = 15;
            this.wheelDriveComboBoxEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
            // 
            // fuelComboBoxEdit
            // 
            this.fuelComboBoxEdit.Location = new System.Drawing.Point(243, 144);
            this.fuelComboBoxEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.fuelComboBoxEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.fuelComboBoxEdit.Name = "fuelComboBoxEdit";
            this.fuelComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fuelComboBoxEdit.Size = new System.Drawing.Size(215, 20);
            this.fuelComboBoxEdit.StyleController = this.layoutControl1;
            this.fuelComboBoxEdit.TabIndex = 12;
            this.fuelComboBoxEdit.UseCache = false;
            this.fuelComboBoxEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
            // 
            // manufacturedYearTextEdit
            // 
            this.manufacturedYearTextEdit.Location = new System.Drawing.Point(462, 144);
            this.manufacturedYearTextEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.manufacturedYearTextEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.manufacturedYearTextEdit.Name = "manufacturedYearTextEdit";
            this.manufacturedYearTextEdit.Size = new System.Drawing.Size(216, 20);
            this.manufacturedYearTextEdit.StyleController = this.layoutControl1;
            this.manufacturedYearTextEdit.TabIndex = 13;
            this.manufacturedYearTextEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
            // 
            // engineCapacityTextEdit
            // 
            this.engineCapacityTextEdit.Location = new System.Drawing.Point(24, 144);
            this.engineCapacityTextEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.engineCapacityTextEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.engineCapacityTextEdit.Name = "engineCapacityTextEdit";
            this.engineCapacityTextEdit.Size = new System.Drawing.Size(215, 20);
            this.engineCapacityTextEdit.StyleController = this.layoutControl1;
            this.engineCapacityTextEdit.TabIndex = 11;
            this.engineCapacityTextEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
            // 
            // unregisterDateEdit
            // 
            this.unregisterDateEdit.EditValue = null;
            this.unregisterDateEdit.Location = new System.Drawing.Point(243, 224);
            this.unregisterDateEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.unregisterDateEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.unregisterDateEdit.Name = "unregisterDateEdit";
            this.unregisterDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.unregisterDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.unregisterDateEdit.Size = new System.Drawing.Size(215, 20);
            this.unregisterDateEdit.StyleController = this.layoutControl1;
            this.unregisterDateEdit.TabIndex = 20;
            this.unregisterDateEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
            // 
            // firstRegistrationDateEdit
            // 
            this.firstRegistrationDateEdit.EditValue = null;
            this.firstRegistrationDateEdit.Location = new System.Drawing.Point(24, 224);
            this.firstRegistrationDateEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.firstRegistrationDateEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.firstRegistrationDateEdit.Name = "firstRegistrationDateEdit";
            this.firstRegistrationDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.firstRegistrationDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.firstRegistrationDateEdit.Size = new System.Drawing.Size(215, 20);
            this.firstRegistrationDateEdit.StyleController = this.layoutControl1;
            this.firstRegistrationDateEdit.TabIndex = 19;
            this.firstRegistrationDateEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
            // 
            // eraseFilterSimpleButton
            // 
            this.eraseFilterSimpleButton.Image = elmeVio.CarRental.Properties.Resources.clearFilterButton;
            this.eraseFilterSimpleButton.Location = new System.Drawing.Point(911, 74);
            this.eraseFilterSimpleButton.MaximumSize = new System.Drawing.Size(150, 0);
            this.eraseFilterSimpleButton.MinimumSize = new System.Drawing.Size(150, 0);
            this.eraseFilterSimpleButton.Name = "eraseFilterSimpleButton";
            this.eraseFilterSimpleButton.Size = new System.Drawing.Size(150, 22);
            this.eraseFilterSimpleButton.StyleController = this.layoutControl1;
            this.eraseFilterSimpleButton.TabIndex = 6;
            this.eraseFilterSimpleButton.Text = "Zrušiť filter";
            this.eraseFilterSimpleButton.Click += new System.EventHandler(this.eraseFilterSimpleButton_Click);
            // 
            // useFilterSimpleButton
            // 
            this.useFilterSimpleButton.Image = elmeVio.CarRental.Properties.Resources.filterButton;
            this.useFilterSimpleButton.Location = new System.Drawing.Point(911, 48);
            this.useFilterSimpleButton.MaximumSize = new System.Drawing.Size(150, 0);
            this.useFilterSimpleButton.MinimumSize = new System.Drawing.Size(150, 0);
            this.useFilterSimpleButton.Name = "useFilterSimpleButton";
            this.useFilterSimpleButton.Size = new System.Drawing.Size(150, 22);
            this.useFilterSimpleButton.StyleController = this.layoutControl1;
            this.useFilterSimpleButton.TabIndex = 5;
            this.useFilterSimpleButton.Text = "Použiť filter";
            this.useFilterSimpleButton.Click += new System.EventHandler(this.useFilterSimpleButton_Click);
            // 
            // detailSimpleButton
            // 
            this.detailSimpleButton.Image = elmeVio.CarRental.Properties.Resources.detailButton;
            this.detailSimpleButton.Location = new System.Drawing.Point(911, 452);
            this.detailSimpleButton.MaximumSize = new System.Drawing.Size(150, 0);
            this.detailSimpleButton.MinimumSize = new System.Drawing.Size(150, 0);
            this.detailSimpleButton.Name = "detailSimpleButton";
            this.detailSimpleButton.Size = new System.Drawing.Size(150, 22);
            this.detailSimpleButton.StyleController = this.layoutControl1;
            this.detailSimpleButton.TabIndex = 32;
            this.detailSimpleButton.Text = "Detail";
            this.detailSimpleButton.Click += new System.EventHandler(this.detailSimpleButton_Click);
            // 
            // carSummaryGrid
            // 
            this.carSummaryGrid.DataSourceCountsEnabled = true;
            this.carSummaryGrid.Location = new System.Drawing.Point(24, 452);
            this.carSummaryGrid.Name = "carSummaryGrid";
            this.carSummaryGrid.Pagging = true;
            this.carSummaryGrid.Size = new System.Drawing.Size(883, 75);
            this.carSummaryGrid.TabIndex = 31;
            this.carSummaryGrid.TableCaption = "Prehľad vozidiel";
            // 
            // idTextEdit
            // 
            this.idTextEdit.EditModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.idTextEdit.Location = new System.Drawing.Point(24, 64);
            this.idTextEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.idTextEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.idTextEdit.Name = "idTextEdit";
            this.idTextEdit.Size = new System.Drawing.Size(215, 20);
            this.idTextEdit.StyleController = this.layoutControl1;
            this.idTextEdit.TabIndex = 0;
            this.idTextEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
            // 
            // vinTextEdit
            // 
            this.vinTextEdit.Location = new System.Drawing.Point(462, 184);
            this.vinTextEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.vinTextEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.vinTextEdit.Name = "vinTextEdit";
            this.vinTextEdit.Size = new System.Drawing.Size(216, 20);
            this.vinTextEdit.StyleController = this.layoutControl1;
            this.vinTextEdit.TabIndex = 17;
            this.vinTextEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
            // 
            // manufacturerComboBoxEdit
            // 
            this.manufacturerComboBoxEdit.Location = new System.Drawing.Point(462, 64);
            this.manufacturerComboBoxEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.manufacturerComboBoxEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.manufacturerComboBoxEdit.Name = "manufacturerComboBoxEdit";
            this.manufacturerComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.manufacturerComboBoxEdit.Size = new System.Drawing.Size(216, 20);
            this.manufacturerComboBoxEdit.StyleController = this.layoutControl1;
            this.manufacturerComboBoxEdit.TabIndex = 3;
            this.manufacturerComboBoxEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
            // 
            // modelComboBoxEdit
            // 
            this.modelComboBoxEdit.Location = new System.Drawing.Point(682, 64);
            this.modelComboBoxEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.modelComboBoxEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.modelComboBoxEdit.Name = "modelComboBoxEdit";
            this.modelComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.modelComboBoxEdit.Size = new System.Drawing.Size(215, 20);
            this.modelComboBoxEdit.StyleController = this.layoutControl1;
            this.modelComboBoxEdit.TabIndex = 4;
            this.modelComboBoxEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
            // 
            // transmisionComboBoxEdit
            // 
            this.transmisionComboBoxEdit.Location = new System.Drawing.Point(243, 184);
            this.transmisionComboBoxEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.transmisionComboBoxEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.transmisionComboBoxEdit.Name = "transmisionComboBoxEdit";
            this.transmisionComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.transmisionComboBoxEdit.Size = new System.Drawing.Size(215, 20);
            this.transmisionComboBoxEdit.StyleController = this.layoutControl1;
            this.transmisionComboBoxEdit.TabIndex = 16;
            this.transmisionComboBoxEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
            // 
            // plateNumberTextEdit
            // 
            this.plateNumberTextEdit.Location = new System.Drawing.Point(243, 64);
            this.plateNumberTextEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.plateNumberTextEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.plateNumberTextEdit.Name = "plateNumberTextEdit";
            this.plateNumberTextEdit.Size = new System.Drawing.Size(215, 20);
            this.plateNumberTextEdit.StyleController = this.layoutControl1;
            this.plateNumberTextEdit.TabIndex = 2;
            this.plateNumberTextEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
            // 
            // vehicleClassificationComboBoxEdit
            // 
            this.vehicleClassificationComboBoxEdit.Location = new System.Drawing.Point(682, 104);
            this.vehicleClassificationComboBoxEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.vehicleClassificationComboBoxEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.vehicleClassificationComboBoxEdit.Name = "vehicleClassificationComboBoxEdit";
            this.vehicleClassificationComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.vehicleClassificationComboBoxEdit.Size = new System.Drawing.Size(215, 20);
            this.vehicleClassificationComboBoxEdit.StyleController = this.layoutControl1;
            this.vehicleClassificationComboBoxEdit.TabIndex = 10;
            this.vehicleClassificationComboBoxEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
            // 
            // carStatusComboBoxEdit
            // 
            this.carStatusComboBoxEdit.Location = new System.Drawing.Point(682, 144);
            this.carStatusComboBoxEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.carStatusComboBoxEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.carStatusComboBoxEdit.Name = "carStatusComboBoxEdit";
            this.carStatusComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.carStatusComboBoxEdit.Size = new System.Drawing.Size(215, 20);
            this.carStatusComboBoxEdit.StyleController = this.layoutControl1;
            this.carStatusComboBoxEdit.TabIndex = 14;
            this.carStatusComboBoxEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
            // 
            // colorComboBoxEdit
            // 
            this.colorComboBoxEdit.Location = new System.Drawing.Point(682, 184);
            this.colorComboBoxEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.colorComboBoxEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.colorComboBoxEdit.Name = "colorComboBoxEdit";
            this.colorComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorComboBoxEdit.Size = new System.Drawing.Size(215, 20);
            this.colorComboBoxEdit.StyleController = this.layoutControl1;
            this.colorComboBoxEdit.TabIndex = 18;
            this.colorComboBoxEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
            // 
            // carClassComboBoxEdit
            // 
            this.carClassComboBoxEdit.Location = new System.Drawing.Point(462, 104);
            this.carClassComboBoxEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.carClassComboBoxEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.carClassComboBoxEdit.Name = "carClassComboBoxEdit";
            this.carClassComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.carClassComboBoxEdit.Size = new System.Drawing.Size(216, 20);
            this.carClassComboBoxEdit.StyleController = this.layoutControl1;
            this.carClassComboBoxEdit.TabIndex = 9;
            this.carClassComboBoxEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
            // 
            // noteTextEdit
            // 
            this.noteTextEdit.Location = new System.Drawing.Point(462, 224);
            this.noteTextEdit.MaximumSize = new System.Drawing.Size(600, 0);
            this.noteTextEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.noteTextEdit.Name = "noteTextEdit";
            this.noteTextEdit.Size = new System.Drawing.Size(435, 20);
            this.noteTextEdit.StyleController = this.layoutControl1;
            this.noteTextEdit.TabIndex = 21;
            this.noteTextEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.ExpandOnDoubleClick = true;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup3,
            this.layoutControlGroup4});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(1085, 551);
            this.layoutControlGroup1.Text = "Filter";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomHeaderButtons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton("Zobraziť rozšírený filter", ((System.Drawing.Image)(null)))});
            this.layoutControlGroup3.HeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem11,
            this.layoutControlItem9,
            this.layoutControlItem18,
            this.layoutControlItem16,
            this.layoutControlGroup2,
            this.emptySpaceItem1,
            this.layoutControlGroup5});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(1065, 410);
            this.layoutControlGroup3.Text = "Filter";
            this.layoutControlGroup3.CustomButtonClick += new DevExpress.XtraBars.Docking2010.BaseButtonEventHandler(this.layoutControlGroup3_CustomButtonClick);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.idTextEdit;
            this.layoutControlItem11.CustomizationFormText = "ID:";
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(219, 40);
            this.layoutControlItem11.Text = "ID vozidla:";
            this.layoutControlItem11.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.manufacturerComboBoxEdit;
            this.layoutControlItem9.CustomizationFormText = "Výrobca vozidla:";
            this.layoutControlItem9.Location = new System.Drawing.Point(438, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(220, 40);
            this.layoutControlItem9.Text = "Výrobca vozidla:";
            this.layoutControlItem9.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.plateNumberTextEdit;
            this.layoutControlItem18.CustomizationFormText = "EČV:";
            this.layoutControlItem18.Location = new System.Drawing.Point(219, 0);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(219, 40);
            this.layoutControlItem18.Text = "EČV:";
            this.layoutControlItem18.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem18.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.modelComboBoxEdit;
            this.layoutControlItem16.CustomizationFormText = "Model:";
            this.layoutControlItem16.Location = new System.Drawing.Point(658, 0);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(219, 40);
            this.layoutControlItem16.Text = "Model:";
            this.layoutControlItem16.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem16.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlGroup2.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.layoutControlGroup2.ExpandButtonVisible = true;
            this.layoutControlGroup2.ExpandOnDoubleClick = true;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem19,
            this.layoutControlItem34,
            this.layoutControlItem36,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem7,
            this.layoutControlItem6,
            this.layoutControlItem2,
            this.layoutControlItem35,
            this.layoutControlItemFuel,
            this.layoutControlItem21,
            this.layoutControlItem8,
            this.layoutControlItem17,
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.emptySpaceItem2,
            this.layoutControlGroup9,
            this.layoutControlGroup8,
            this.emptySpaceItem3,
            this.layoutControlGroup7});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 40);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(887, 322);
            this.layoutControlGroup2.Text = "Rozšírený filter";
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.vehicleClassificationComboBoxEdit;
            this.layoutControlItem19.CustomizationFormText = "Zaradenie vozidla:";
            this.layoutControlItem19.Location = new System.Drawing.Point(658, 0);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(219, 40);
            this.layoutControlItem19.Text = "Zaradenie vozidla:";
            this.layoutControlItem19.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem19.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem34
            // 
            this.layoutControlItem34.Control = this.colorComboBoxEdit;
            this.layoutControlItem34.CustomizationFormText = "Farba:";
            this.layoutControlItem34.Location = new System.Drawing.Point(658, 80);
            this.layoutControlItem34.Name = "layoutControlItem34";
            this.layoutControlItem34.Size = new System.Drawing.Size(219, 40);
            this.layoutControlItem34.Text = "Farba:";
            this.layoutControlItem34.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem34.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem36
            // 
            this.layoutControlItem36.Control = this.noteTextEdit;
            this.layoutControlItem36.CustomizationFormText = "Štát:";
            this.layoutControlItem36.Location = new System.Drawing.Point(438, 120);
            this.layoutControlItem36.Name = "layoutControlItem36";
            this.layoutControlItem36.Size = new System.Drawing.Size(439, 40);
            this.layoutControlItem36.Text = "Poznámka:";
            this.layoutControlItem36.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem36.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.unregisterDateEdit;
            this.layoutControlItem4.Location = new System.Drawing.Point(219, 120);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(219, 40);
            this.layoutControlItem4.Text = "Odhlásenie vozidla:";
            this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.engineCapacityTextEdit;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 40);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(219, 40);
            this.layoutControlItem5.Text = "Objem motora:";
            this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.manufacturedYearTextEdit;
            this.layoutControlItem7.Location = new System.Drawing.Point(438, 40);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(220, 40);
            this.layoutControlItem7.Text = "Rok výroby:";
            this.layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.ownerSearchComboBoxEdit;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(219, 40);
            this.layoutControlItem6.Text = "Vlastník vozidla:";
            this.layoutControlItem6.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.holderSearchComboBoxEdit;
            this.layoutControlItem2.Location = new System.Drawing.Point(219, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(219, 40);
            this.layoutControlItem2.Text = "Držiteľ vozidla:";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem35
            // 
            this.layoutControlItem35.Control = this.carClassComboBoxEdit;
            this.layoutControlItem35.CustomizationFormText = "Trieda:";
            this.layoutControlItem35.Location = new System.Drawing.Point(438, 0);
            this.layoutControlItem35.Name = "layoutControlItem35";
            this.layoutControlItem35.Size = new System.Drawing.Size(220, 40);
            this.layoutControlItem35.Text = "Trieda:";
            this.layoutControlItem35.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem35.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItemFuel
            // 
            this.layoutControlItemFuel.Control = this.fuelComboBoxEdit;
            this.layoutControlItemFuel.Location = new System.Drawing.Point(219, 40);
            this.layoutControlItemFuel.Name = "layoutControlItemFuel";
            this.layoutControlItemFuel.Size = new System.Drawing.Size(219, 40);
            this.layoutControlItemFuel.Text = "Palivo:";
            this.layoutControlItemFuel.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemFuel.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.carStatusComboBoxEdit;
            this.layoutControlItem21.CustomizationFormText = "Stav:";
            this.layoutControlItem21.Location = new System.Drawing.Point(658, 40);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(219, 40);
            this.layoutControlItem21.Text = "Stav:";
            this.layoutControlItem21.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem21.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.wheelDriveComboBoxEdit;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 80);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(219, 40);
            this.layoutControlItem8.Text = "Pohon:";
            this.layoutControlItem8.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.transmisionComboBoxEdit;
            this.layoutControlItem17.CustomizationFormText = "Prevodovka:";
            this.layoutControlItem17.Location = new System.Drawing.Point(219, 80);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(219, 40);
            this.layoutControlItem17.Text = "Prevodovka:";
            this.layoutControlItem17.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem17.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.vinTextEdit;
            this.layoutControlItem1.CustomizationFormText = "E-mail:";
            this.layoutControlItem1.Location = new System.Drawing.Point(438, 80);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(220, 40);
            this.layoutControlItem1.Text = "VIN:";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.firstRegistrationDateEdit;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(219, 40);
            this.layoutControlItem3.Text = "Dátum prvej evidencie vozidla:";
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(147, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(877, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(10, 322);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup9
            // 
            this.layoutControlGroup9.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem20,
            this.layoutControlItem22,
            this.layoutControlItem27});
            this.layoutControlGroup9.Location = new System.Drawing.Point(0, 160);
            this.layoutControlGroup9.Name = "layoutControlGroup9";
            this.layoutControlGroup9.Size = new System.Drawing.Size(243, 162);
            this.layoutControlGroup9.Text = "Umiestnenie vozidla:";
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.filialCheckedListBoxControl;
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(219, 40);
            this.layoutControlItem20.Text = "Pobočka:";
            this.layoutControlItem20.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem20.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.filialFromDateEdit;
            this.layoutControlItem22.Location = new System.Drawing.Point(0, 40);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(219, 40);
            this.layoutControlItem22.Text = "Od:";
            this.layoutControlItem22.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem22.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.Control = this.filialToDateEdit;
            this.layoutControlItem27.Location = new System.Drawing.Point(0, 80);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Size = new System.Drawing.Size(219, 40);
            this.layoutControlItem27.Text = "Do:";
            this.layoutControlItem27.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem27.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlGroup8
            // 
            this.layoutControlGroup8.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem23,
            this.layoutControlItem25,
            this.layoutControlItem24});
            this.layoutControlGroup8.Location = new System.Drawing.Point(486, 160);
            this.layoutControlGroup8.Name = "layoutControlGroup8";
            this.layoutControlGroup8.Size = new System.Drawing.Size(243, 162);
            this.layoutControlGroup8.Text = "Overenie platnosti STK/EK/Ďiaľničná známka SK:";
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.cvFromDateEdit;
            this.layoutControlItem23.Location = new System.Drawing.Point(0, 40);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(219, 40);
            this.layoutControlItem23.Text = "Od:";
            this.layoutControlItem23.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem23.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.cvActivityTypeCheckedListBoxControl;
            this.layoutControlItem25.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(219, 40);
            this.layoutControlItem25.Text = "Typ úkonu:";
            this.layoutControlItem25.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem25.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.cvToDateEdit;
            this.layoutControlItem24.Location = new System.Drawing.Point(0, 80);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(219, 40);
            this.layoutControlItem24.Text = "Do:";
            this.layoutControlItem24.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem24.TextSize = new System.Drawing.Size(147, 13);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(729, 160);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(148, 162);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup7
            // 
            this.layoutControlGroup7.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10,
            this.layoutControlItem26,
            this.layoutControlItem15});
            this.layoutControlGroup7.Location = new System.Drawing.Point(243, 160);
            this.layoutControlGroup7.Name = "layoutControlGroup7";
            this.layoutControlGroup7.Size = new System.Drawing.Size(243, 162);
            this.layoutControlGroup7.Text = "Koniec STK/EK/Ďiaľničná známka SK:";
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.endFromDateEdit;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 40);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(219, 40);
            this.layoutControlItem10.Text = "Od:";
            this.layoutControlItem10.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.endActivityTypeCheckedListBoxControl;
            this.layoutControlItem26.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(219, 40);
            this.layoutControlItem26.Text = "Typ úkonu:";
            this.layoutControlItem26.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem26.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.endToDateEdit;
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 80);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(219, 40);
            this.layoutControlItem15.Text = "Do:";
            this.layoutControlItem15.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem15.TextSize = new System.Drawing.Size(147, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(877, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(10, 40);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.GroupBordersVisible = false;
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem13,
            this.layoutControlItem14});
            this.layoutControlGroup5.Location = new System.Drawing.Point(887, 0);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Size = new System.Drawing.Size(154, 362);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.useFilterSimpleButton;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(154, 26);
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.eraseFilterSimpleButton;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(154, 336);
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemTable,
            this.layoutControlGroup6});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 410);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Size = new System.Drawing.Size(1065, 121);
            this.layoutControlGroup4.Text = "Zoznam vozidiel";
            // 
            // layoutControlItemTable
            // 
            this.layoutControlItemTable.Control = this.carSummaryGrid;
            this.layoutControlItemTable.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemTable.Name = "layoutControlItemTable";
            this.layoutControlItemTable.Size = new System.Drawing.Size(887, 79);
            this.layoutControlItemTable.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemTable.TextVisible = false;
            // 
            // layoutControlGroup6
            // 
            this.layoutControlGroup6.GroupBordersVisible = false;
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem12});
            this.layoutControlGroup6.Location = new System.Drawing.Point(887, 0);
            this.layoutControlGroup6.Name = "layoutControlGroup6";
            this.layoutControlGroup6.Size = new System.Drawing.Size(154, 79);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.detailSimpleButton;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(154, 79);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // CarSummaryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            baseViewButton1.Caption = "Exportovať prehľad";
            baseViewButton1.CustomModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.Hidden;
            baseViewButton1.DetailModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.Hidden;
            baseViewButton1.EditModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.Hidden;
            baseViewButton1.Glyph = elmeVio.CarRental.Properties.Resources.printButton;
            baseViewButton1.GlyphLarge = elmeVio.CarRental.Properties.Resources.printButtonLarge;
            baseViewButton1.Name = "";
            baseViewButton1.NewModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.Hidden;
            baseViewButton1.Tag = "export";
            baseViewButton1.Visible = false;
            this.Buttons.Add(baseViewButton1);
            this.Controls.Add(this.layoutControl1);
            this.CustomModeCaption = "Prehľad vozidiel";
            this.DetailModeCaption = "MKCar";
            this.DetailModeEnabled = false;
            this.EditModeCaption = "Prehľad vozidiel";
            this.EditModeEnabled = false;
            this.Name = "CarSummaryView";
            this.NewModeCaption = "Prehľad vozidiel";
            this.SaveButtonVisible = false;
            this.SaveCloseButtonText = "Vybrať";
            this.Size = new System.Drawing.Size(1085, 551);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.filialToDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filialToDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filialFromDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filialFromDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filialCheckedListBoxControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endActivityTypeCheckedListBoxControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cvActivityTypeCheckedListBoxControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cvToDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cvToDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cvFromDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cvFromDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endToDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endToDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endFromDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endFromDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.holderSearchComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ownerSearchComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wheelDriveComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fuelComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.manufacturedYearTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.engineCapacityTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unregisterDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unregisterDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstRegistrationDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstRegistrationDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.idTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vinTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.manufacturerComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.modelComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.transmisionComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.plateNumberTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vehicleClassificationComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.carStatusComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.carClassComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.noteTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFuel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private elmeVio.CarRental.Components.Grid carSummaryGrid;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTable;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private elmeVio.CarRental.Components.SimpleButton detailSimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private elmeVio.CarRental.Components.SimpleButton eraseFilterSimpleButton;
        private elmeVio.CarRental.Components.SimpleButton useFilterSimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private elmeVio.CarRental.Components.TextEdit idTextEdit;
        private elmeVio.CarRental.Components.TextEdit vinTextEdit;
        private elmeVio.CarRental.Components.CheckedListBoxControl manufacturerComboBoxEdit;
        private elmeVio.CarRental.Components.CheckedListBoxControl modelComboBoxEdit;
        private elmeVio.CarRental.Components.CheckedListBoxControl transmisionComboBoxEdit;
        private elmeVio.CarRental.Components.TextEdit plateNumberTextEdit;
        private elmeVio.CarRental.Components.CheckedListBoxControl vehicleClassificationComboBoxEdit;
        private elmeVio.CarRental.Components.CheckedListBoxControl carStatusComboBoxEdit;
        private elmeVio.CarRental.Components.CheckedListBoxControl colorComboBoxEdit;
        private elmeVio.CarRental.Components.CheckedListBoxControl carClassComboBoxEdit;
        private elmeVio.CarRental.Components.TextEdit noteTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
        private elmeVio.CarRental.Components.DateEdit firstRegistrationDateEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private elmeVio.CarRental.Components.DateEdit unregisterDateEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private elmeVio.CarRental.Components.TextEdit manufacturedYearTextEdit;
        private elmeVio.CarRental.Components.TextEdit engineCapacityTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private elmeVio.CarRental.Components.CheckedListBoxControl fuelComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFuel;
        private elmeVio.CarRental.Components.CheckedListBoxControl wheelDriveComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private elmeVio.CarRental.Components.SearchCheckedListBoxControl ownerSearchComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private elmeVio.CarRental.Components.SearchCheckedListBoxControl holderSearchComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private elmeVio.CarRental.Components.DateEdit endToDateEdit;
        private elmeVio.CarRental.Components.DateEdit endFromDateEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private elmeVio.CarRental.Components.DateEdit cvToDateEdit;
        private elmeVio.CarRental.Components.DateEdit cvFromDateEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private elmeVio.CarRental.Components.CheckedListBoxControl endActivityTypeCheckedListBoxControl;
        private elmeVio.CarRental.Components.CheckedListBoxControl cvActivityTypeCheckedListBoxControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private elmeVio.CarRental.Components.DateEdit filialToDateEdit;
        private elmeVio.CarRental.Components.DateEdit filialFromDateEdit;
        private elmeVio.CarRental.Components.CheckedListBoxControl filialCheckedListBoxControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
    }
}
