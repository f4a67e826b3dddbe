namespace elmeVio.CarRental.Views
{
    using Components;
    using DevExpress.Data;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraTab;

    partial class RequirementView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            elmeVio.CarRental.Components.BaseViewButton baseViewButton1 = new elmeVio.CarRental.Components.BaseViewButton();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.limitHourPriceWithVatRateSpinEdit = new elmeVio.CarRental.Components.SpinEdit();
            this.paymentTypeComboBoxEdit = new elmeVio.CarRental.Components.ComboBoxEdit();
            this.stateButtonEdit = new elmeVio.CarRental.Components.ButtonEdit();
            this.routeTypeComboBoxEdit = new elmeVio.CarRental.Components.ComboBoxEdit();
            this.orderSearchComboBoxEdit = new elmeVio.CarRental.Components.SearchComboBoxEdit();
            this.requirementTypeComboBoxEdit = new elmeVio.CarRental.Components.ComboBoxEdit();
            this.limitHourPriceSpinEdit = new elmeVio.CarRental.Components.SpinEdit();
            this.returnTimeDateEdit = new elmeVio.CarRental.Components.DateEdit();
            this.returnPlaceTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.pickupTimeDateEdit = new elmeVio.CarRental.Components.DateEdit();
            this.pickupPlaceTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.toDateEdit = new elmeVio.CarRental.Components.DateEdit();
            this.fromDateEdit = new elmeVio.CarRental.Components.DateEdit();
            this.clientSearchComboBoxEdit = new elmeVio.CarRental.Components.SearchComboBoxEdit();
            this.limitKmSpinEdit = new elmeVio.CarRental.Components.SpinEdit();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.offersXtraTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.printWithoutEndSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.sendWithoutEndSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.printSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.sendSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.offerCopySimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.editOfferSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.newOfferSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.detailOfferSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.offersGrid = new Components.Grid();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.idTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.descriptionMemoEdit = new elmeVio.CarRental.Components.MemoEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem42 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.limitHourPriceWithVatRateSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paymentTypeComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stateButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.routeTypeComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderSearchComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.requirementTypeComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.limitHourPriceSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.returnTimeDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.returnTimeDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.returnPlaceTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pickupTimeDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pickupTimeDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pickupPlaceTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientSearchComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.limitKmSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.offersXtraTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.idTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.descriptionMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.limitHourPriceWithVatRateSpinEdit);
            this.layoutControl1.Controls.Add(this.paymentTypeComboBoxEdit);
            this.layoutControl1.Controls.Add(this.stateButtonEdit);
            this.layoutControl1.Controls.Add(this.routeTypeComboBoxEdit);
            this.layoutControl1.Controls.Add(this.orderSearchComboBoxEdit);
            this.layoutControl1.Controls.Add(this.requirementTypeComboBoxEdit);
            this.layoutControl1.Controls.Add(this.limitHourPriceSpinEdit);
            this.layoutControl1.Controls.Add(this.returnTimeDateEdit);
            this.layoutControl1.Controls.Add(this.returnPlaceTextEdit);
            this.layoutControl1.Controls.Add(this.pickupTimeDateEdit);
            this.layoutControl1.Controls.Add(this.pickupPlaceTextEdit);
            this.layoutControl1.Controls.Add(this.toDateEdit);
            this.layoutControl1.Controls.Add(this.fromDateEdit);
            this.layoutControl1.Controls.Add(this.clientSearchComboBoxEdit);
            this.layoutControl1.Controls.Add(this.limitKmSpinEdit);
            this.layoutControl1.Controls.Add(this.xtraTabControl1);
            this.layoutControl1.Controls.Add(this.idTextEdit);
            this.layoutControl1.Controls.Add(this.descriptionMemoEdit);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(286, 314, 864, 789);
            this.layoutControl1.OptionsFocus.MoveFocusDirection = DevExpress.XtraLayout.MoveFocusDirection.DownThenAcross;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(1237, 885);
            this.layoutControl1.TabIndex = 15;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // limitHourPriceWithVatRateSpinEdit
            // 
            this.limitHourPriceWithVatRateSpinEdit.DetailModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.Hidden;
            this.limitHourPriceWithVatRateSpinEdit.EditModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.Hidden;
            this.limitHourPriceWithVatRateSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.limitHourPriceWithVatRateSpinEdit.Location = new System.Drawing.Point(710, 214);
            this.limitHourPriceWithVatRateSpinEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.limitHourPriceWithVatRateSpinEdit.MinimumSize = new System.Drawing.Size(100, 0);
            this.limitHourPriceWithVatRateSpinEdit.Name = "limitHourPriceWithVatRateSpinEdit";
            this.limitHourPriceWithVatRateSpinEdit.NewModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.Hidden;
            this.limitHourPriceWithVatRateSpinEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.limitHourPriceWithVatRateSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new EditorButton(ButtonPredefines.Clear)});
            this.limitHourPriceWithVatRateSpinEdit.Properties.Mask.EditMask = "c3";
            this.limitHourPriceWithVatRateSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.limitHourPriceWithVatRateSpinEdit.Size = new System.Drawing.Size(250, 20);
            this.limitHourPriceWithVatRateSpinEdit.StyleController = this.layoutControl1;
            this.limitHourPriceWithVatRateSpinEdit.TabIndex = 62;
            this.limitHourPriceWithVatRateSpinEdit.EditValueChanged += new System.EventHandler(this.limitHourPriceWithVatRateSpinEdit_EditValueChanged);
            // 
            // paymentTypeComboBoxEdit
            // 
            this.paymentTypeComboBoxEdit.Location = new System.Drawing.Point(456, 253);
            this.paymentTypeComboBoxEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.paymentTypeComboBoxEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.paymentTypeComboBoxEdit.Name = "paymentTypeComboBoxEdit";
            this.paymentTypeComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear)});
            this.paymentTypeComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.paymentTypeComboBoxEdit.Size = new System.Drawing.Size(250, 20);
            this.paymentTypeComboBoxEdit.StyleController = this.layoutControl1;
            this.paymentTypeComboBoxEdit.TabIndex = 61;
            // 
            // stateButtonEdit
            // 
            this.stateButtonEdit.EditModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.stateButtonEdit.Location = new System.Drawing.Point(24, 97);
            this.stateButtonEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.stateButtonEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.stateButtonEdit.Name = "stateButtonEdit";
            this.stateButtonEdit.NewModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.stateButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, Properties.Resources.infoButton, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.stateButtonEdit.Size = new System.Drawing.Size(200, 20);
            this.stateButtonEdit.StyleController = this.layoutControl1;
            this.stateButtonEdit.TabIndex = 60;
            // 
            // routeTypeComboBoxEdit
            // 
            this.routeTypeComboBoxEdit.Location = new System.Drawing.Point(456, 214);
            this.routeTypeComboBoxEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.routeTypeComboBoxEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.routeTypeComboBoxEdit.Name = "routeTypeComboBoxEdit";
            this.routeTypeComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear)});
            this.routeTypeComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.routeTypeComboBoxEdit.Size = new System.Drawing.Size(250, 20);
            this.routeTypeComboBoxEdit.StyleController = this.layoutControl1;
            this.routeTypeComboBoxEdit.TabIndex = 59;
            this.routeTypeComboBoxEdit.UseCache = false;
            // 
            // orderSearchComboBoxEdit
            // 
            this.orderSearchComboBoxEdit.Location = new System.Drawing.Point(228, 97);
            this.orderSearchComboBoxEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.orderSearchComboBoxEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.orderSearchComboBoxEdit.Name = "orderSearchComboBoxEdit";
            this.orderSearchComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear)});
            this.orderSearchComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.orderSearchComboBoxEdit.ShowDetailButton = true;
            this.orderSearchComboBoxEdit.Size = new System.Drawing.Size(200, 20);
            this.orderSearchComboBoxEdit.StyleController = this.layoutControl1;
            this.orderSearchComboBoxEdit.TabIndex = 57;
            this.orderSearchComboBoxEdit.UseCache = false;
            this.orderSearchComboBoxEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.orderSearchComboBoxEdit_ButtonClick);
            // 
            // requirementTypeComboBoxEdit
            // 
            this.requirementTypeComboBoxEdit.Location = new System.Drawing.Point(710, 253);
            this.requirementTypeComboBoxEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.requirementTypeComboBoxEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.requirementTypeComboBoxEdit.Name = "requirementTypeComboBoxEdit";
            this.requirementTypeComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear)});
            this.requirementTypeComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.requirementTypeComboBoxEdit.Size = new System.Drawing.Size(250, 20);
            this.requirementTypeComboBoxEdit.StyleController = this.layoutControl1;
            this.requirementTypeComboBoxEdit.TabIndex = 56;
            this.requirementTypeComboBoxEdit.UseCache = false;
            // 
            // limitHourPriceSpinEdit
            // 
            this.limitHourPriceSpinEdit.DetailModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.Hidden;
            this.limitHourPriceSpinEdit.EditModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.Hidden;
            this.limitHourPriceSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.limitHourPriceSpinEdit.Location = new System.Drawing.Point(710, 175);
            this.limitHourPriceSpinEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.limitHourPriceSpinEdit.MinimumSize = new System.Drawing.Size(100, 0);
            this.limitHourPriceSpinEdit.Name = "limitHourPriceSpinEdit";
            this.limitHourPriceSpinEdit.NewModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.Hidden;
            this.limitHourPriceSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear)});
            this.limitHourPriceSpinEdit.Properties.Mask.EditMask = "c3";
            this.limitHourPriceSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.limitHourPriceSpinEdit.Properties.MaxValue = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.limitHourPriceSpinEdit.Size = new System.Drawing.Size(250, 20);
            this.limitHourPriceSpinEdit.StyleController = this.layoutControl1;
            this.limitHourPriceSpinEdit.TabIndex = 54;
            this.limitHourPriceSpinEdit.EditValueChanged += new System.EventHandler(this.limitHourPriceSpinEdit_EditValueChanged);
            // 
            // returnTimeDateEdit
            // 
            this.returnTimeDateEdit.EditValue = null;
            this.returnTimeDateEdit.Location = new System.Drawing.Point(710, 136);
            this.returnTimeDateEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.returnTimeDateEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.returnTimeDateEdit.Name = "returnTimeDateEdit";
            this.returnTimeDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear)});
            this.returnTimeDateEdit.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.returnTimeDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear)});
            this.returnTimeDateEdit.Properties.Mask.EditMask = "g";
            this.returnTimeDateEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.returnTimeDateEdit.Size = new System.Drawing.Size(250, 20);
            this.returnTimeDateEdit.StyleController = this.layoutControl1;
            this.returnTimeDateEdit.TabIndex = 53;
            // 
            // returnPlaceTextEdit
            // 
            this.returnPlaceTextEdit.Location = new System.Drawing.Point(456, 136);
            this.returnPlaceTextEdit.Mandatory = true;
            this.returnPlaceTextEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.returnPlaceTextEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.returnPlaceTextEdit.Name = "returnPlaceTextEdit";
            this.returnPlaceTextEdit.Size = new System.Drawing.Size(250, 20);
            this.returnPlaceTextEdit.StyleController = this.layoutControl1;
            this.returnPlaceTextEdit.TabIndex = 52;
            // 
            // pickupTimeDateEdit
            // 
            this.pickupTimeDateEdit.EditValue = null;
            this.pickupTimeDateEdit.Location = new System.Drawing.Point(710, 97);
            this.pickupTimeDateEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.pickupTimeDateEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.pickupTimeDateEdit.Name = "pickupTimeDateEdit";
            this.pickupTimeDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear)});
            this.pickupTimeDateEdit.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.pickupTimeDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear)});
            this.pickupTimeDateEdit.Properties.Mask.EditMask = "g";
            this.pickupTimeDateEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.pickupTimeDateEdit.Size = new System.Drawing.Size(250, 20);
            this.pickupTimeDateEdit.StyleController = this.layoutControl1;
            this.pickupTimeDateEdit.TabIndex = 51;
            // 
            // pickupPlaceTextEdit
            // 
            this.pickupPlaceTextEdit.Location = new System.Drawing.Point(456, 97);
            this.pickupPlaceTextEdit.Mandatory = true;
            this.pickupPlaceTextEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.pickupPlaceTextEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.pickupPlaceTextEdit.Name = "pickupPlaceTextEdit";
            this.pickupPlaceTextEdit.Size = new System.Drawing.Size(250, 20);
            this.pickupPlaceTextEdit.StyleController = this.layoutControl1;
            this.pickupPlaceTextEdit.TabIndex = 50;
            // 
            // toDateEdit
            // 
            this.toDateEdit.EditValue = null;
            this.toDateEdit.Location = new System.Drawing.Point(710, 58);
            this.toDateEdit.Mandatory = true;
            this.toDateEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.toDateEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.toDateEdit.Name = "toDateEdit";
            this.toDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear)});
            this.toDateEdit.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.False;
            this.toDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear)});
            this.toDateEdit.Properties.Mask.EditMask = "g";
            this.toDateEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.toDateEdit.Size = new System.Drawing.Size(250, 20);
            this.toDateEdit.StyleController = this.layoutControl1;
            this.toDateEdit.TabIndex = 49;
            this.toDateEdit.EditValueChanged += new System.EventHandler(this.toDateEdit_EditValueChanged);
            // 
            // fromDateEdit
            // 
            this.fromDateEdit.EditValue = null;
            this.fromDateEdit.Location = new System.Drawing.Point(456, 58);
            this.fromDateEdit.Mandatory = true;
            this.fromDateEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.fromDateEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.fromDateEdit.Name = "fromDateEdit";
            this.fromDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear)});
            this.fromDateEdit.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.False;
            this.fromDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear)});
            this.fromDateEdit.Properties.Mask.EditMask = "g";
            this.fromDateEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.fromDateEdit.Size = new System.Drawing.Size(250, 20);
            this.fromDateEdit.StyleController = this.layoutControl1;
            this.fromDateEdit.TabIndex = 48;
            this.fromDateEdit.EditValueChanged += new System.EventHandler(this.fromDateEdit_EditValueChanged);
            // 
            // clientSearchComboBoxEdit
            // 
            this.clientSearchComboBoxEdit.Location = new System.Drawing.Point(228, 58);
            this.clientSearchComboBoxEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.clientSearchComboBoxEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.clientSearchComboBoxEdit.Name = "clientSearchComboBoxEdit";
            this.clientSearchComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear)});
            this.clientSearchComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.clientSearchComboBoxEdit.ShowDetailButton = true;
            this.clientSearchComboBoxEdit.PickerButton = DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis;
            this.clientSearchComboBoxEdit.Size = new System.Drawing.Size(200, 20);
            this.clientSearchComboBoxEdit.StyleController = this.layoutControl1;
            this.clientSearchComboBoxEdit.TabIndex = 47;
            this.clientSearchComboBoxEdit.UseCache = false;
            this.clientSearchComboBoxEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.clientSearchComboBoxEdit_ButtonClick);
            // 
            // limitKmSpinEdit
            // 
            this.limitKmSpinEdit.DetailModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.Hidden;
            this.limitKmSpinEdit.EditModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.Hidden;
            this.limitKmSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.limitKmSpinEdit.Location = new System.Drawing.Point(456, 175);
            this.limitKmSpinEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.limitKmSpinEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.limitKmSpinEdit.Name = "limitKmSpinEdit";
            this.limitKmSpinEdit.NewModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.Hidden;
            this.limitKmSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear)});
            this.limitKmSpinEdit.Properties.IsFloatValue = false;
            this.limitKmSpinEdit.Properties.Mask.EditMask = "N00";
            this.limitKmSpinEdit.Properties.MaxValue = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.limitKmSpinEdit.Size = new System.Drawing.Size(250, 20);
            this.limitKmSpinEdit.StyleController = this.layoutControl1;
            this.limitKmSpinEdit.TabIndex = 41;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.xtraTabControl1.Appearance.Options.UseBackColor = true;
            this.xtraTabControl1.Appearance.Options.UseBorderColor = true;
            this.xtraTabControl1.AppearancePage.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.xtraTabControl1.AppearancePage.PageClient.Options.UseBackColor = true;
            this.xtraTabControl1.Location = new System.Drawing.Point(12, 289);
            this.xtraTabControl1.LookAndFeel.SkinName = "Office 2010 Black";
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.offersXtraTabPage;
            this.xtraTabControl1.Size = new System.Drawing.Size(1213, 584);
            this.xtraTabControl1.TabIndex = 3;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.offersXtraTabPage});
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            // 
            // offersXtraTabPage
            // 
            this.offersXtraTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.GreenYellow;
            this.offersXtraTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.offersXtraTabPage.Controls.Add(this.layoutControl2);
            this.offersXtraTabPage.Name = "offersXtraTabPage";
            this.offersXtraTabPage.Size = new System.Drawing.Size(1211, 559);
            this.offersXtraTabPage.Text = "Ponuky";
            // 
            // layoutControl2
            // 
            this.layoutControl2.BackColor = System.Drawing.Color.DimGray;
            this.layoutControl2.Controls.Add(this.printWithoutEndSimpleButton);
            this.layoutControl2.Controls.Add(this.sendWithoutEndSimpleButton);
            this.layoutControl2.Controls.Add(this.printSimpleButton);
            this.layoutControl2.Controls.Add(this.sendSimpleButton);
            this.layoutControl2.Controls.Add(this.offerCopySimpleButton);
            this.layoutControl2.Controls.Add(this.editOfferSimpleButton);
            this.layoutControl2.Controls.Add(this.newOfferSimpleButton);
            this.layoutControl2.Controls.Add(this.detailOfferSimpleButton);
            this.layoutControl2.Controls.Add(this.offersGrid);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(717, 597, 250, 350);
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Size = new System.Drawing.Size(1211, 559);
            this.layoutControl2.TabIndex = 2;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // printWithoutEndSimpleButton
            // 
            this.printWithoutEndSimpleButton.DetailModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.Visible;
            this.printWithoutEndSimpleButton.EditModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.printWithoutEndSimpleButton.Image = global::elmeVio.CarRental.Properties.Resources.printButton;
            this.printWithoutEndSimpleButton.Location = new System.Drawing.Point(975, 194);
            this.printWithoutEndSimpleButton.MaximumSize = new System.Drawing.Size(250, 0);
            this.printWithoutEndSimpleButton.MinimumSize = new System.Drawing.Size(150, 0);
            this.printWithoutEndSimpleButton.Name = "printWithoutEndSimpleButton";
            this.printWithoutEndSimpleButton.NewModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.printWithoutEndSimpleButton.Size = new System.Drawing.Size(224, 22);
            this.printWithoutEndSimpleButton.StyleController = this.layoutControl2;
            this.printWithoutEndSimpleButton.TabIndex = 11;
            this.printWithoutEndSimpleButton.Text = "Tlačiť report ponúk len s dennou sadzbou";
            this.printWithoutEndSimpleButton.Click += new System.EventHandler(this.printWithoutEndSimpleButton_Click);
            // 
            // sendWithoutEndSimpleButton
            // 
            this.sendWithoutEndSimpleButton.DetailModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.Visible;
            this.sendWithoutEndSimpleButton.EditModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.sendWithoutEndSimpleButton.Image = global::elmeVio.CarRental.Properties.Resources.outboxButton;
            this.sendWithoutEndSimpleButton.Location = new System.Drawing.Point(975, 142);
            this.sendWithoutEndSimpleButton.MaximumSize = new System.Drawing.Size(250, 0);
            this.sendWithoutEndSimpleButton.MinimumSize = new System.Drawing.Size(150, 0);
            this.sendWithoutEndSimpleButton.Name = "sendWithoutEndSimpleButton";
            this.sendWithoutEndSimpleButton.NewModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.sendWithoutEndSimpleButton.Size = new System.Drawing.Size(224, 22);
            this.sendWithoutEndSimpleButton.StyleController = this.layoutControl2;
            this.sendWithoutEndSimpleButton.TabIndex = 10;
            this.sendWithoutEndSimpleButton.Text = "Odoslať ponuky len s dennou sadzbou";
            this.sendWithoutEndSimpleButton.Click += new System.EventHandler(this.sendWithoutEndSimpleButton_Click);
            // 
            // printSimpleButton
            // 
            this.printSimpleButton.DetailModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.Visible;
            this.printSimpleButton.EditModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.printSimpleButton.Image = global::elmeVio.CarRental.Properties.Resources.printButton;
            this.printSimpleButton.Location = new System.Drawing.Point(975, 168);
            this.printSimpleButton.MaximumSize = new System.Drawing.Size(250, 0);
            this.printSimpleButton.MinimumSize = new System.Drawing.Size(150, 0);
            this.printSimpleButton.Name = "printSimpleButton";
            this.printSimpleButton.NewModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.printSimpleButton.Size = new System.Drawing.Size(224, 22);
            this.printSimpleButton.StyleController = this.layoutControl2;
            this.printSimpleButton.TabIndex = 9;
            this.printSimpleButton.Text = "Tlačiť report ponúk";
            this.printSimpleButton.Click += new System.EventHandler(this.printRequirementReport_Click);
            // 
            // sendSimpleButton
            // 
            this.sendSimpleButton.DetailModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.Visible;
            this.sendSimpleButton.EditModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.sendSimpleButton.Image = global::elmeVio.CarRental.Properties.Resources.outboxButton;
            this.sendSimpleButton.Location = new System.Drawing.Point(975, 116);
            this.sendSimpleButton.MaximumSize = new System.Drawing.Size(250, 0);
            this.sendSimpleButton.MinimumSize = new System.Drawing.Size(150, 0);
            this.sendSimpleButton.Name = "sendSimpleButton";
            this.sendSimpleButton.NewModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.sendSimpleButton.Size = new System.Drawing.Size(224, 22);
            this.sendSimpleButton.StyleController = this.layoutControl2;
            this.sendSimpleButton.TabIndex = 8;
            this.sendSimpleButton.Text = "Odoslať ponuky";
            this.sendSimpleButton.Click += new System.EventHandler(this.sendOffers_Click);
            // 
            // offerCopySimpleButton
            // 
            this.offerCopySimpleButton.DetailModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.Visible;
            this.offerCopySimpleButton.EditModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.offerCopySimpleButton.Image = global::elmeVio.CarRental.Properties.Resources.editButton;
            this.offerCopySimpleButton.Location = new System.Drawing.Point(975, 90);
            this.offerCopySimpleButton.MaximumSize = new System.Drawing.Size(250, 0);
            this.offerCopySimpleButton.MinimumSize = new System.Drawing.Size(150, 0);
            this.offerCopySimpleButton.Name = "offerCopySimpleButton";
            this.offerCopySimpleButton.NewModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.offerCopySimpleButton.Size = new System.Drawing.Size(224, 22);
            this.offerCopySimpleButton.StyleController = this.layoutControl2;
            this.offerCopySimpleButton.TabIndex = 7;
            this.offerCopySimpleButton.Text = "Vytvoriť kópiu";
            this.offerCopySimpleButton.Click += new System.EventHandler(this.offerCopySimpleButton_Click);
            // 
            // editOfferSimpleButton
            // 
            this.editOfferSimpleButton.AccessRightName = elmeVio.BriraTro.Shared.Enums.AccessRight.OfferEdit;
            this.editOfferSimpleButton.DetailModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.Visible;
            this.editOfferSimpleButton.EditModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.editOfferSimpleButton.Image = global::elmeVio.CarRental.Properties.Resources.editButton;
            this.editOfferSimpleButton.Location = new System.Drawing.Point(975, 64);
            this.editOfferSimpleButton.MaximumSize = new System.Drawing.Size(250, 0);
            this.editOfferSimpleButton.MinimumSize = new System.Drawing.Size(150, 0);
            this.editOfferSimpleButton.Name = "editOfferSimpleButton";
            this.editOfferSimpleButton.NewModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.editOfferSimpleButton.Size = new System.Drawing.Size(224, 22);
            this.editOfferSimpleButton.StyleController = this.layoutControl2;
            this.editOfferSimpleButton.TabIndex = 6;
            this.editOfferSimpleButton.Tag = "";
            this.editOfferSimpleButton.Text = "Upraviť";
            this.editOfferSimpleButton.Click += new System.EventHandler(this.editOfferSimpleButton_Click);
            // 
            // newOfferSimpleButton
            // 
            this.newOfferSimpleButton.AccessRightName = elmeVio.BriraTro.Shared.Enums.AccessRight.OfferCreate;
            this.newOfferSimpleButton.DetailModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.Visible;
            this.newOfferSimpleButton.EditModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.newOfferSimpleButton.Image = global::elmeVio.CarRental.Properties.Resources.addItemButton;
            this.newOfferSimpleButton.Location = new System.Drawing.Point(975, 38);
            this.newOfferSimpleButton.MaximumSize = new System.Drawing.Size(250, 0);
            this.newOfferSimpleButton.MinimumSize = new System.Drawing.Size(150, 0);
            this.newOfferSimpleButton.Name = "newOfferSimpleButton";
            this.newOfferSimpleButton.NewModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.newOfferSimpleButton.Size = new System.Drawing.Size(224, 22);
            this.newOfferSimpleButton.StyleController = this.layoutControl2;
            this.newOfferSimpleButton.TabIndex = 5;
            this.newOfferSimpleButton.Tag = "";
            this.newOfferSimpleButton.Text = "Pridať";
            this.newOfferSimpleButton.Click += new System.EventHandler(this.newOfferSimpleButton_Click);
            // 
            // detailOfferSimpleButton
            // 
            this.detailOfferSimpleButton.DetailModeBehaviour = Components.BaseViewModeComponentBehaviour.Visible;
            this.detailOfferSimpleButton.EditModeBehaviour = Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.detailOfferSimpleButton.Image = global::elmeVio.CarRental.Properties.Resources.detailButton;
            this.detailOfferSimpleButton.Location = new System.Drawing.Point(975, 12);
            this.detailOfferSimpleButton.MaximumSize = new System.Drawing.Size(250, 0);
            this.detailOfferSimpleButton.MinimumSize = new System.Drawing.Size(150, 0);
            this.detailOfferSimpleButton.Name = "detailOfferSimpleButton";
            this.detailOfferSimpleButton.NewModeBehaviour = Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.detailOfferSimpleButton.Size = new System.Drawing.Size(224, 22);
            this.detailOfferSimpleButton.StyleController = this.layoutControl2;
            this.detailOfferSimpleButton.TabIndex = 4;
            this.detailOfferSimpleButton.Text = "Detail";
            this.detailOfferSimpleButton.Click += new System.EventHandler(this.detailOfferSimpleButton_Click_1);
            // 
            // offersGrid
            // 
            this.offersGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.offersGrid.DataSourceCountsEnabled = true;
            this.offersGrid.Location = new System.Drawing.Point(12, 12);
            this.offersGrid.Name = "offersGrid";
            this.offersGrid.Pagging = true;
            this.offersGrid.Size = new System.Drawing.Size(959, 535);
            this.offersGrid.TabIndex = 0;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem14,
            this.layoutControlItem15,
            this.layoutControlItem21,
            this.layoutControlItem22,
            this.layoutControlItem8,
            this.layoutControlItem20,
            this.layoutControlItem23,
            this.layoutControlItem24,
            this.layoutControlItem26});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Size = new System.Drawing.Size(1211, 559);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.offersGrid;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(963, 539);
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.detailOfferSimpleButton;
            this.layoutControlItem15.Location = new System.Drawing.Point(963, 0);
            this.layoutControlItem15.MaxSize = new System.Drawing.Size(250, 26);
            this.layoutControlItem15.MinSize = new System.Drawing.Size(150, 26);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(228, 26);
            this.layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.newOfferSimpleButton;
            this.layoutControlItem21.Location = new System.Drawing.Point(963, 26);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(228, 26);
            this.layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem21.TextVisible = false;
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.editOfferSimpleButton;
            this.layoutControlItem22.Location = new System.Drawing.Point(963, 52);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(228, 26);
            this.layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem22.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.offerCopySimpleButton;
            this.layoutControlItem8.Location = new System.Drawing.Point(963, 78);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(228, 26);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.sendSimpleButton;
            this.layoutControlItem20.Location = new System.Drawing.Point(963, 104);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(228, 26);
            this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem20.TextVisible = false;
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.printSimpleButton;
            this.layoutControlItem23.Location = new System.Drawing.Point(963, 156);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(228, 26);
            this.layoutControlItem23.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem23.TextVisible = false;
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.sendWithoutEndSimpleButton;
            this.layoutControlItem24.Location = new System.Drawing.Point(963, 130);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(228, 26);
            this.layoutControlItem24.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem24.TextVisible = false;
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.printWithoutEndSimpleButton;
            this.layoutControlItem26.Location = new System.Drawing.Point(963, 182);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(228, 357);
            this.layoutControlItem26.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem26.TextVisible = false;
            // 
            // idTextEdit
            // 
            this.idTextEdit.EditModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.idTextEdit.Location = new System.Drawing.Point(24, 58);
            this.idTextEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.idTextEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.idTextEdit.Name = "idTextEdit";
            this.idTextEdit.NewModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.idTextEdit.Size = new System.Drawing.Size(200, 20);
            this.idTextEdit.StyleController = this.layoutControl1;
            this.idTextEdit.TabIndex = 11;
            // 
            // descriptionMemoEdit
            // 
            this.descriptionMemoEdit.Location = new System.Drawing.Point(24, 136);
            this.descriptionMemoEdit.MaximumSize = new System.Drawing.Size(504, 0);
            this.descriptionMemoEdit.MinimumSize = new System.Drawing.Size(400, 52);
            this.descriptionMemoEdit.Name = "descriptionMemoEdit";
            this.descriptionMemoEdit.Size = new System.Drawing.Size(404, 137);
            this.descriptionMemoEdit.StyleController = this.layoutControl1;
            this.descriptionMemoEdit.TabIndex = 6;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem13,
            this.layoutControlGroup5,
            this.layoutControlGroup3,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.OptionsItemText.TextToControlDistance = 2;
            this.layoutControlGroup1.Size = new System.Drawing.Size(1237, 885);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.xtraTabControl1;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 277);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(1217, 588);
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem11,
            this.layoutControlItem10,
            this.layoutControlItem2,
            this.layoutControlItem25,
            this.layoutControlItem19});
            this.layoutControlGroup5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Size = new System.Drawing.Size(432, 277);
            this.layoutControlGroup5.Text = "Identifikácia";
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.idTextEdit;
            this.layoutControlItem11.CustomizationFormText = "ID:";
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(204, 39);
            this.layoutControlItem11.Text = "ID požiadavaky:";
            this.layoutControlItem11.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(119, 13);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.stateButtonEdit;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 39);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(204, 39);
            this.layoutControlItem10.Text = "Stav:";
            this.layoutControlItem10.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(119, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.clientSearchComboBoxEdit;
            this.layoutControlItem2.Location = new System.Drawing.Point(204, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(204, 39);
            this.layoutControlItem2.Text = "Zákazník:";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(119, 13);
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.descriptionMemoEdit;
            this.layoutControlItem25.CustomizationFormText = "Štát:";
            this.layoutControlItem25.Location = new System.Drawing.Point(0, 78);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(408, 156);
            this.layoutControlItem25.Text = "Poznámka:";
            this.layoutControlItem25.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem25.TextSize = new System.Drawing.Size(119, 13);
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.orderSearchComboBoxEdit;
            this.layoutControlItem19.Location = new System.Drawing.Point(204, 39);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(204, 39);
            this.layoutControlItem19.Text = "Objednávka:";
            this.layoutControlItem19.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem19.TextSize = new System.Drawing.Size(119, 13);
            this.layoutControlItem19.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem7,
            this.layoutControlItem42,
            this.layoutControlItem1,
            this.layoutControlItem17,
            this.layoutControlItem12,
            this.layoutControlItem9,
            this.layoutControlItem16,
            this.layoutControlItem6,
            this.layoutControlItem18});
            this.layoutControlGroup3.Location = new System.Drawing.Point(432, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(532, 277);
            this.layoutControlGroup3.Text = "Parametre";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.fromDateEdit;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(254, 39);
            this.layoutControlItem3.Text = "Prenájom od:";
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(119, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.toDateEdit;
            this.layoutControlItem4.Location = new System.Drawing.Point(254, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(254, 39);
            this.layoutControlItem4.Text = "Prenájom do:";
            this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(119, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.pickupPlaceTextEdit;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 39);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(254, 39);
            this.layoutControlItem5.Text = "Miesto prevzatia:";
            this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(119, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.pickupTimeDateEdit;
            this.layoutControlItem7.Location = new System.Drawing.Point(254, 39);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(254, 39);
            this.layoutControlItem7.Text = "Čas prevzatia:";
            this.layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(119, 13);
            // 
            // layoutControlItem42
            // 
            this.layoutControlItem42.Control = this.limitKmSpinEdit;
            this.layoutControlItem42.Location = new System.Drawing.Point(0, 117);
            this.layoutControlItem42.Name = "layoutControlItem42";
            this.layoutControlItem42.Size = new System.Drawing.Size(254, 39);
            this.layoutControlItem42.Text = "Limit km:";
            this.layoutControlItem42.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem42.TextSize = new System.Drawing.Size(119, 13);
            this.layoutControlItem42.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.limitHourPriceSpinEdit;
            this.layoutControlItem1.Location = new System.Drawing.Point(254, 117);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(254, 39);
            this.layoutControlItem1.Text = "Cena/km nad limit:";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(119, 13);
            this.layoutControlItem1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.requirementTypeComboBoxEdit;
            this.layoutControlItem17.Location = new System.Drawing.Point(254, 195);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(254, 39);
            this.layoutControlItem17.Text = "Typ:";
            this.layoutControlItem17.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem17.TextSize = new System.Drawing.Size(119, 13);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.routeTypeComboBoxEdit;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 156);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(254, 39);
            this.layoutControlItem12.Text = "Typ cesty:";
            this.layoutControlItem12.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(119, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.returnPlaceTextEdit;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 78);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(254, 39);
            this.layoutControlItem9.Text = "Miesto odovzdania:";
            this.layoutControlItem9.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(119, 13);
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.returnTimeDateEdit;
            this.layoutControlItem16.Location = new System.Drawing.Point(254, 78);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(254, 39);
            this.layoutControlItem16.Text = "Čas odovzdania:";
            this.layoutControlItem16.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem16.TextSize = new System.Drawing.Size(119, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.paymentTypeComboBoxEdit;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 195);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(254, 39);
            this.layoutControlItem6.Text = "Typ platby:";
            this.layoutControlItem6.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(119, 13);
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.limitHourPriceWithVatRateSpinEdit;
            this.layoutControlItem18.Location = new System.Drawing.Point(254, 156);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(254, 39);
            this.layoutControlItem18.Text = "Cena/km nad limit s DPH:";
            this.layoutControlItem18.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem18.TextSize = new System.Drawing.Size(119, 13);
            this.layoutControlItem18.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(964, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(253, 277);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // RequirementView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            baseViewButton1.Caption = "Stornovať";
            baseViewButton1.DetailModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.Visible;
            baseViewButton1.Glyph = global::elmeVio.CarRental.Properties.Resources.cancelButton;
            baseViewButton1.GlyphLarge = global::elmeVio.CarRental.Properties.Resources.cancelButtonLarge;
            baseViewButton1.Name = "";
            baseViewButton1.NewModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.Hidden;
            baseViewButton1.Tag = "storno";
            this.Buttons.Add(baseViewButton1);
            this.Controls.Add(this.layoutControl1);
            this.DetailModeCaption = "Detail požiadavky";
            this.EditAccessRight = elmeVio.BriraTro.Shared.Enums.AccessRight.RequirementEdit;
            this.EditModeCaption = "Zmena požiadavky";
            this.Name = "RequirementView";
            this.NewModeCaption = "Nová požiadavka";
            this.SaveButtonAccessRight = elmeVio.BriraTro.Shared.Enums.AccessRight.RequirementCreate;
            this.Size = new System.Drawing.Size(1237, 885);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.limitHourPriceWithVatRateSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paymentTypeComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stateButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.routeTypeComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderSearchComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.requirementTypeComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.limitHourPriceSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.returnTimeDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.returnTimeDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.returnPlaceTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pickupTimeDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pickupTimeDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pickupPlaceTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientSearchComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.limitKmSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.offersXtraTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.idTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.descriptionMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage offersXtraTabPage;
        private elmeVio.CarRental.Components.Grid offersGrid;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private elmeVio.CarRental.Components.TextEdit idTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private elmeVio.CarRental.Components.SimpleButton detailOfferSimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private elmeVio.CarRental.Components.SimpleButton editOfferSimpleButton;
        private elmeVio.CarRental.Components.SimpleButton newOfferSimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private elmeVio.CarRental.Components.SpinEdit limitKmSpinEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem42;
        private elmeVio.CarRental.Components.SearchComboBoxEdit clientSearchComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private elmeVio.CarRental.Components.DateEdit returnTimeDateEdit;
        private elmeVio.CarRental.Components.TextEdit returnPlaceTextEdit;
        private elmeVio.CarRental.Components.DateEdit pickupTimeDateEdit;
        private elmeVio.CarRental.Components.TextEdit pickupPlaceTextEdit;
        private elmeVio.CarRental.Components.DateEdit toDateEdit;
        private elmeVio.CarRental.Components.DateEdit fromDateEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private elmeVio.CarRental.Components.SpinEdit limitHourPriceSpinEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private elmeVio.CarRental.Components.SearchComboBoxEdit orderSearchComboBoxEdit;
        private elmeVio.CarRental.Components.ComboBoxEdit requirementTypeComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private elmeVio.CarRental.Components.ComboBoxEdit routeTypeComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private elmeVio.CarRental.Components.ButtonEdit stateButtonEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private elmeVio.CarRental.Components.MemoEdit descriptionMemoEdit;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private elmeVio.CarRental.Components.ComboBoxEdit paymentTypeComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private elmeVio.CarRental.Components.SimpleButton offerCopySimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private elmeVio.CarRental.Components.SpinEdit limitHourPriceWithVatRateSpinEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private elmeVio.CarRental.Components.SimpleButton sendSimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private elmeVio.CarRental.Components.SimpleButton printSimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private elmeVio.CarRental.Components.SimpleButton sendWithoutEndSimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private elmeVio.CarRental.Components.SimpleButton printWithoutEndSimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;

        [Dependency]
        public elmeVio.CarRental.Models.LoginModel LoginModel { get; set; }
    }
}
