namespace elmeVio.CarRental.Views
{
    partial class ReturnProtocolView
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
        #region Kód vygenerovaný pomocou Návrhára komponentov

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            elmeVio.CarRental.Components.BaseViewButton baseViewButton1 = new elmeVio.CarRental.Components.BaseViewButton();
            elmeVio.CarRental.Components.BaseViewButton baseViewButton2 = new elmeVio.CarRental.Components.BaseViewButton();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.documentViewer = new DevExpress.XtraPrinting.Preview.DocumentViewer();
            this.deleteReturnPhotoSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.deleteCheckPhotoSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.downloadReturnPhotoSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.downloadCheckPhotoSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.addReturnPhotoSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.returnPhotosPictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.checkPhotosPictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.addCheckPhotoSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.orderComboBoxEdit = new elmeVio.CarRental.Components.ComboBoxEdit();
            this.photosReturnGrid = new elmeVio.CarRental.Components.Grid();
            this.photosCheckGrid = new elmeVio.CarRental.Components.Grid();
            this.carComboBoxEdit = new elmeVio.CarRental.Components.ComboBoxEdit();
            this.clientSearchComboBoxEdit = new elmeVio.CarRental.Components.SearchComboBoxEdit();
            this.idTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup11 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem112 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem115 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem114 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem118 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem120 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup12 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem113 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem116 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem117 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem119 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem121 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem129 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem60 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.returnPhotosPictureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkPhotosPictureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.carComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientSearchComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.idTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem112)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem115)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem114)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem118)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem120)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem113)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem116)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem117)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem119)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem121)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem129)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem60)).BeginInit();
            this.SuspendLayout();
            // 
            // saveCloseButton
            // 
            this.saveCloseButton.Size = new System.Drawing.Size(100, 22);
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AutoHeight = false;
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.documentViewer);
            this.layoutControl1.Controls.Add(this.deleteReturnPhotoSimpleButton);
            this.layoutControl1.Controls.Add(this.deleteCheckPhotoSimpleButton);
            this.layoutControl1.Controls.Add(this.downloadReturnPhotoSimpleButton);
            this.layoutControl1.Controls.Add(this.downloadCheckPhotoSimpleButton);
            this.layoutControl1.Controls.Add(this.addReturnPhotoSimpleButton);
            this.layoutControl1.Controls.Add(this.returnPhotosPictureEdit);
            this.layoutControl1.Controls.Add(this.checkPhotosPictureEdit);
            this.layoutControl1.Controls.Add(this.addCheckPhotoSimpleButton);
            this.layoutControl1.Controls.Add(this.orderComboBoxEdit);
            this.layoutControl1.Controls.Add(this.photosReturnGrid);
            this.layoutControl1.Controls.Add(this.photosCheckGrid);
            this.layoutControl1.Controls.Add(this.carComboBoxEdit);
            this.layoutControl1.Controls.Add(this.clientSearchComboBoxEdit);
            this.layoutControl1.Controls.Add(this.idTextEdit);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(267, 214, 469, 842);
            this.layoutControl1.OptionsFocus.MoveFocusDirection = DevExpress.XtraLayout.MoveFocusDirection.DownThenAcross;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(1501, 976);
            this.layoutControl1.TabIndex = 15;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // documentViewer
            // 
            this.documentViewer.IsMetric = true;
            this.documentViewer.Location = new System.Drawing.Point(24, 242);
            this.documentViewer.MinimumSize = new System.Drawing.Size(1000, 500);
            this.documentViewer.Name = "documentViewer";
            this.documentViewer.Size = new System.Drawing.Size(1443, 710);
            this.documentViewer.TabIndex = 168;
            // 
            // deleteReturnPhotoSimpleButton
            // 
            this.deleteReturnPhotoSimpleButton.DetailModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.Visible;
            this.deleteReturnPhotoSimpleButton.EditModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.deleteReturnPhotoSimpleButton.Location = new System.Drawing.Point(1317, 95);
            this.deleteReturnPhotoSimpleButton.MaximumSize = new System.Drawing.Size(150, 0);
            this.deleteReturnPhotoSimpleButton.MinimumSize = new System.Drawing.Size(150, 0);
            this.deleteReturnPhotoSimpleButton.Name = "deleteReturnPhotoSimpleButton";
            this.deleteReturnPhotoSimpleButton.NewModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.deleteReturnPhotoSimpleButton.Size = new System.Drawing.Size(150, 22);
            this.deleteReturnPhotoSimpleButton.StyleController = this.layoutControl1;
            this.deleteReturnPhotoSimpleButton.TabIndex = 160;
            this.deleteReturnPhotoSimpleButton.Text = "Vymazať";
            this.deleteReturnPhotoSimpleButton.Click += new System.EventHandler(this.deleteReturnPhotoSimpleButton_Click);
            // 
            // deleteCheckPhotoSimpleButton
            // 
            this.deleteCheckPhotoSimpleButton.EditModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.deleteCheckPhotoSimpleButton.Location = new System.Drawing.Point(675, 95);
            this.deleteCheckPhotoSimpleButton.MaximumSize = new System.Drawing.Size(150, 0);
            this.deleteCheckPhotoSimpleButton.MinimumSize = new System.Drawing.Size(150, 0);
            this.deleteCheckPhotoSimpleButton.Name = "deleteCheckPhotoSimpleButton";
            this.deleteCheckPhotoSimpleButton.NewModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.deleteCheckPhotoSimpleButton.Size = new System.Drawing.Size(150, 22);
            this.deleteCheckPhotoSimpleButton.StyleController = this.layoutControl1;
            this.deleteCheckPhotoSimpleButton.TabIndex = 159;
            this.deleteCheckPhotoSimpleButton.Text = "Vymazať";
            // 
            // downloadReturnPhotoSimpleButton
            // 
            this.downloadReturnPhotoSimpleButton.DetailModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.Visible;
            this.downloadReturnPhotoSimpleButton.Location = new System.Drawing.Point(1317, 69);
            this.downloadReturnPhotoSimpleButton.MaximumSize = new System.Drawing.Size(150, 0);
            this.downloadReturnPhotoSimpleButton.MinimumSize = new System.Drawing.Size(150, 0);
            this.downloadReturnPhotoSimpleButton.Name = "downloadReturnPhotoSimpleButton";
            this.downloadReturnPhotoSimpleButton.NewModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.downloadReturnPhotoSimpleButton.Size = new System.Drawing.Size(150, 22);
            this.downloadReturnPhotoSimpleButton.StyleController = this.layoutControl1;
            this.downloadReturnPhotoSimpleButton.TabIndex = 158;
            this.downloadReturnPhotoSimpleButton.Text = "Stiahnuť";
            this.downloadReturnPhotoSimpleButton.Click += new System.EventHandler(this.downloadReturnPhotoSimpleButton_Click);
            // 
            // downloadCheckPhotoSimpleButton
            // 
            this.downloadCheckPhotoSimpleButton.DetailModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.Visible;
            this.downloadCheckPhotoSimpleButton.Location = new System.Drawing.Point(675, 69);
            this.downloadCheckPhotoSimpleButton.MaximumSize = new System.Drawing.Size(150, 0);
            this.downloadCheckPhotoSimpleButton.MinimumSize = new System.Drawing.Size(150, 0);
            this.downloadCheckPhotoSimpleButton.Name = "downloadCheckPhotoSimpleButton";
            this.downloadCheckPhotoSimpleButton.Size = new System.Drawing.Size(150, 22);
            this.downloadCheckPhotoSimpleButton.StyleController = this.layoutControl1;
            this.downloadCheckPhotoSimpleButton.TabIndex = 157;
            this.downloadCheckPhotoSimpleButton.Text = "Stiahnuť";
            this.downloadCheckPhotoSimpleButton.Click += new System.EventHandler(this.downloadCheckPhotoSimpleButton_Click);
            // 
            // addReturnPhotoSimpleButton
            // 
            this.addReturnPhotoSimpleButton.DetailModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.Visible;
            this.addReturnPhotoSimpleButton.EditModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.addReturnPhotoSimpleButton.Location = new System.Drawing.Point(1317, 43);
            this.addReturnPhotoSimpleButton.MaximumSize = new System.Drawing.Size(150, 0);
            this.addReturnPhotoSimpleButton.MinimumSize = new System.Drawing.Size(150, 0);
            this.addReturnPhotoSimpleButton.Name = "addReturnPhotoSimpleButton";
            this.addReturnPhotoSimpleButton.NewModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.addReturnPhotoSimpleButton.Size = new System.Drawing.Size(150, 22);
            this.addReturnPhotoSimpleButton.StyleController = this.layoutControl1;
            this.addReturnPhotoSimpleButton.TabIndex = 156;
            this.addReturnPhotoSimpleButton.Text = "Pridať";
            this.addReturnPhotoSimpleButton.Click += new System.EventHandler(this.addReturnPhotoSimpleButton_Click);
            // 
            // returnPhotosPictureEdit
            // 
            this.returnPhotosPictureEdit.Cursor = System.Windows.Forms.Cursors.Default;
            this.returnPhotosPictureEdit.Location = new System.Drawing.Point(1172, 43);
            this.returnPhotosPictureEdit.Name = "returnPhotosPictureEdit";
            this.returnPhotosPictureEdit.Properties.NullText = " ";
            this.returnPhotosPictureEdit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.returnPhotosPictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.returnPhotosPictureEdit.Properties.ZoomAccelerationFactor = 1D;
            this.returnPhotosPictureEdit.Size = new System.Drawing.Size(141, 152);
            this.returnPhotosPictureEdit.StyleController = this.layoutControl1;
            this.returnPhotosPictureEdit.TabIndex = 155;
            // 
            // checkPhotosPictureEdit
            // 
            this.checkPhotosPictureEdit.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkPhotosPictureEdit.Location = new System.Drawing.Point(553, 43);
            this.checkPhotosPictureEdit.Name = "checkPhotosPictureEdit";
            this.checkPhotosPictureEdit.Properties.NullText = " ";
            this.checkPhotosPictureEdit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.checkPhotosPictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.checkPhotosPictureEdit.Properties.ZoomAccelerationFactor = 1D;
            this.checkPhotosPictureEdit.Size = new System.Drawing.Size(118, 152);
            this.checkPhotosPictureEdit.StyleController = this.layoutControl1;
            this.checkPhotosPictureEdit.TabIndex = 154;
            // 
            // addCheckPhotoSimpleButton
            // 
            this.addCheckPhotoSimpleButton.EditModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.addCheckPhotoSimpleButton.Location = new System.Drawing.Point(675, 43);
            this.addCheckPhotoSimpleButton.MaximumSize = new System.Drawing.Size(150, 0);
            this.addCheckPhotoSimpleButton.MinimumSize = new System.Drawing.Size(150, 0);
            this.addCheckPhotoSimpleButton.Name = "addCheckPhotoSimpleButton";
            this.addCheckPhotoSimpleButton.NewModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.addCheckPhotoSimpleButton.Size = new System.Drawing.Size(150, 22);
            this.addCheckPhotoSimpleButton.StyleController = this.layoutControl1;
            this.addCheckPhotoSimpleButton.TabIndex = 153;
            this.addCheckPhotoSimpleButton.Text = "Pridať";
            // 
            // orderComboBoxEdit
            // 
            this.orderComboBoxEdit.EditModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.orderComboBoxEdit.Location = new System.Drawing.Point(24, 175);
            this.orderComboBoxEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.orderComboBoxEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.orderComboBoxEdit.Name = "orderComboBoxEdit";
            this.orderComboBoxEdit.NewModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.orderComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.orderComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.orderComboBoxEdit.ShowDetailButton = true;
            this.orderComboBoxEdit.Size = new System.Drawing.Size(220, 20);
            this.orderComboBoxEdit.StyleController = this.layoutControl1;
            this.orderComboBoxEdit.TabIndex = 152;
            this.orderComboBoxEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.orderComboBoxEdit_ButtonClick);
            // 
            // photosReturnGrid
            // 
            this.photosReturnGrid.DataSourceCountsEnabled = true;
            this.photosReturnGrid.Location = new System.Drawing.Point(853, 43);
            this.photosReturnGrid.Name = "photosReturnGrid";
            this.photosReturnGrid.Pagging = true;
            this.photosReturnGrid.Size = new System.Drawing.Size(315, 152);
            this.photosReturnGrid.TabIndex = 151;
            // 
            // photosCheckGrid
            // 
            this.photosCheckGrid.DataSourceCountsEnabled = true;
            this.photosCheckGrid.Location = new System.Drawing.Point(272, 43);
            this.photosCheckGrid.Name = "photosCheckGrid";
            this.photosCheckGrid.Pagging = true;
            this.photosCheckGrid.Size = new System.Drawing.Size(277, 152);
            this.photosCheckGrid.TabIndex = 150;
            // 
            // carComboBoxEdit
            // 
            this.carComboBoxEdit.EditModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.carComboBoxEdit.Location = new System.Drawing.Point(24, 136);
            this.carComboBoxEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.carComboBoxEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.carComboBoxEdit.Name = "carComboBoxEdit";
            this.carComboBoxEdit.NewModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.carComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.carComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.carComboBoxEdit.ShowDetailButton = true;
            this.carComboBoxEdit.Size = new System.Drawing.Size(220, 20);
            this.carComboBoxEdit.StyleController = this.layoutControl1;
            this.carComboBoxEdit.TabIndex = 122;
            this.carComboBoxEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.carComboBoxEdit_ButtonClick);
            // 
            // clientSearchComboBoxEdit
            // 
            this.clientSearchComboBoxEdit.EditModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.clientSearchComboBoxEdit.Location = new System.Drawing.Point(24, 97);
            this.clientSearchComboBoxEdit.Mandatory = true;
            this.clientSearchComboBoxEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.clientSearchComboBoxEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.clientSearchComboBoxEdit.Name = "clientSearchComboBoxEdit";
            this.clientSearchComboBoxEdit.NewModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.clientSearchComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clientSearchComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.clientSearchComboBoxEdit.SelectFirst = true;
            this.clientSearchComboBoxEdit.ShowDetailButton = true;
            this.clientSearchComboBoxEdit.Size = new System.Drawing.Size(220, 20);
            this.clientSearchComboBoxEdit.StyleController = this.layoutControl1;
            this.clientSearchComboBoxEdit.TabIndex = 60;
            this.clientSearchComboBoxEdit.UseCache = false;
            this.clientSearchComboBoxEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.clientSearchComboBoxEdit_ButtonClick_1);
            // 
            // idTextEdit
            // 
            this.idTextEdit.EditModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.idTextEdit.Location = new System.Drawing.Point(24, 58);
            this.idTextEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.idTextEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.idTextEdit.Name = "idTextEdit";
            this.idTextEdit.NewModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.idTextEdit.Size = new System.Drawing.Size(220, 20);
            this.idTextEdit.StyleController = this.layoutControl1;
            this.idTextEdit.TabIndex = 11;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup3,
            this.emptySpaceItem3,
            this.layoutControlGroup11,
            this.layoutControlGroup12,
            this.layoutControlGroup2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.OptionsItemText.TextToControlDistance = 2;
            this.layoutControlGroup1.Size = new System.Drawing.Size(1501, 976);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem1,
            this.layoutControlItem25,
            this.layoutControlItem11});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(248, 199);
            this.layoutControlGroup3.Text = "Identifikácia";
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.clientSearchComboBoxEdit;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 39);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(224, 39);
            this.layoutControlItem5.Text = "Zákazník:";
            this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(63, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.carComboBoxEdit;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 78);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(224, 39);
            this.layoutControlItem1.Text = "Vozidlo:";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(63, 13);
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.orderComboBoxEdit;
            this.layoutControlItem25.Location = new System.Drawing.Point(0, 117);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(224, 39);
            this.layoutControlItem25.Text = "Objednávka:";
            this.layoutControlItem25.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem25.TextSize = new System.Drawing.Size(63, 13);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.idTextEdit;
            this.layoutControlItem11.CustomizationFormText = "ID:";
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(224, 39);
            this.layoutControlItem11.Text = "ID protokolu:";
            this.layoutControlItem11.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(63, 13);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(1471, 0);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(10, 956);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup11
            // 
            this.layoutControlGroup11.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem112,
            this.layoutControlItem115,
            this.layoutControlItem114,
            this.layoutControlItem118,
            this.layoutControlItem120,
            this.emptySpaceItem2});
            this.layoutControlGroup11.Location = new System.Drawing.Point(248, 0);
            this.layoutControlGroup11.Name = "layoutControlGroup11";
            this.layoutControlGroup11.Size = new System.Drawing.Size(581, 199);
            this.layoutControlGroup11.Text = "Fotky preberania";
            // 
            // layoutControlItem112
            // 
            this.layoutControlItem112.Control = this.photosCheckGrid;
            this.layoutControlItem112.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem112.MinSize = new System.Drawing.Size(5, 100);
            this.layoutControlItem112.Name = "layoutControlItem112";
            this.layoutControlItem112.Size = new System.Drawing.Size(281, 156);
            this.layoutControlItem112.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem112.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem112.TextVisible = false;
            // 
            // layoutControlItem115
            // 
            this.layoutControlItem115.Control = this.checkPhotosPictureEdit;
            this.layoutControlItem115.Location = new System.Drawing.Point(281, 0);
            this.layoutControlItem115.Name = "layoutControlItem115";
            this.layoutControlItem115.Size = new System.Drawing.Size(122, 156);
            this.layoutControlItem115.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem115.TextVisible = false;
            // 
            // layoutControlItem114
            // 
            this.layoutControlItem114.Control = this.addCheckPhotoSimpleButton;
            this.layoutControlItem114.Location = new System.Drawing.Point(403, 0);
            this.layoutControlItem114.Name = "layoutControlItem114";
            this.layoutControlItem114.Size = new System.Drawing.Size(154, 26);
            this.layoutControlItem114.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem114.TextVisible = false;
            // 
            // layoutControlItem118
            // 
            this.layoutControlItem118.Control = this.downloadCheckPhotoSimpleButton;
            this.layoutControlItem118.Location = new System.Drawing.Point(403, 26);
            this.layoutControlItem118.Name = "layoutControlItem118";
            this.layoutControlItem118.Size = new System.Drawing.Size(154, 26);
            this.layoutControlItem118.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem118.TextVisible = false;
            // 
            // layoutControlItem120
            // 
            this.layoutControlItem120.Control = this.deleteCheckPhotoSimpleButton;
            this.layoutControlItem120.Location = new System.Drawing.Point(403, 52);
            this.layoutControlItem120.Name = "layoutControlItem120";
            this.layoutControlItem120.Size = new System.Drawing.Size(154, 26);
            this.layoutControlItem120.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem120.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(403, 78);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(154, 78);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup12
            // 
            this.layoutControlGroup12.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem113,
            this.layoutControlItem116,
            this.layoutControlItem117,
            this.layoutControlItem119,
            this.layoutControlItem121,
            this.emptySpaceItem1});
            this.layoutControlGroup12.Location = new System.Drawing.Point(829, 0);
            this.layoutControlGroup12.Name = "layoutControlGroup12";
            this.layoutControlGroup12.Size = new System.Drawing.Size(642, 199);
            this.layoutControlGroup12.Text = "Fotky odovzdávania";
            // 
            // layoutControlItem113
            // 
            this.layoutControlItem113.Control = this.photosReturnGrid;
            this.layoutControlItem113.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem113.MinSize = new System.Drawing.Size(5, 100);
            this.layoutControlItem113.Name = "layoutControlItem113";
            this.layoutControlItem113.Size = new System.Drawing.Size(319, 156);
            this.layoutControlItem113.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem113.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem113.TextVisible = false;
            // 
            // layoutControlItem116
            // 
            this.layoutControlItem116.Control = this.returnPhotosPictureEdit;
            this.layoutControlItem116.Location = new System.Drawing.Point(319, 0);
            this.layoutControlItem116.Name = "layoutControlItem116";
            this.layoutControlItem116.Size = new System.Drawing.Size(145, 156);
            this.layoutControlItem116.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem116.TextVisible = false;
            // 
            // layoutControlItem117
            // 
            this.layoutControlItem117.Control = this.addReturnPhotoSimpleButton;
            this.layoutControlItem117.Location = new System.Drawing.Point(464, 0);
            this.layoutControlItem117.Name = "layoutControlItem117";
            this.layoutControlItem117.Size = new System.Drawing.Size(154, 26);
            this.layoutControlItem117.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem117.TextVisible = false;
            // 
            // layoutControlItem119
            // 
            this.layoutControlItem119.Control = this.downloadReturnPhotoSimpleButton;
            this.layoutControlItem119.Location = new System.Drawing.Point(464, 26);
            this.layoutControlItem119.Name = "layoutControlItem119";
            this.layoutControlItem119.Size = new System.Drawing.Size(154, 26);
            this.layoutControlItem119.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem119.TextVisible = false;
            // 
            // layoutControlItem121
            // 
            this.layoutControlItem121.Control = this.deleteReturnPhotoSimpleButton;
            this.layoutControlItem121.Location = new System.Drawing.Point(464, 52);
            this.layoutControlItem121.Name = "layoutControlItem121";
            this.layoutControlItem121.Size = new System.Drawing.Size(154, 26);
            this.layoutControlItem121.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem121.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(464, 78);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(154, 78);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem129});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 199);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(1471, 757);
            this.layoutControlGroup2.Text = "Dokument";
            // 
            // layoutControlItem129
            // 
            this.layoutControlItem129.Control = this.documentViewer;
            this.layoutControlItem129.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem129.Name = "layoutControlItem129";
            this.layoutControlItem129.Size = new System.Drawing.Size(1447, 714);
            this.layoutControlItem129.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem129.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem129.TextVisible = false;
            // 
            // layoutControlItem60
            // 
            this.layoutControlItem60.Location = new System.Drawing.Point(204, 78);
            this.layoutControlItem60.Name = "layoutControlItem60";
            this.layoutControlItem60.Size = new System.Drawing.Size(204, 39);
            this.layoutControlItem60.TextSize = new System.Drawing.Size(50, 20);
            // 
            // ReturnProtocolView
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
            baseViewButton2.Caption = "Vytlačiť";
            baseViewButton2.DetailModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.Visible;
            baseViewButton2.EditModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            baseViewButton2.Glyph = global::elmeVio.CarRental.Properties.Resources.printButton;
            baseViewButton2.GlyphLarge = global::elmeVio.CarRental.Properties.Resources.printButtonLarge;
            baseViewButton2.Name = "";
            baseViewButton2.NewModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            baseViewButton2.Tag = "print";
            this.Buttons.Add(baseViewButton1);
            this.Buttons.Add(baseViewButton2);
            this.Controls.Add(this.layoutControl1);
            this.DetailModeCaption = "Detail odovzdávacieho protokolu";
            this.EditAccessRight = elmeVio.BriraTro.Shared.Enums.AccessRight.e_access_202;
            this.EditModeCaption = "Zmena odovzdávacieho protokolu";
            this.Name = "ReturnProtocolView";
            this.NewModeCaption = "Nový odovzdávací protokol";
            this.SaveButtonAccessRight = elmeVio.BriraTro.Shared.Enums.AccessRight.e_access_201;
            this.Size = new System.Drawing.Size(1501, 976);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.returnPhotosPictureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkPhotosPictureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.carComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientSearchComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.idTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem112)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem115)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem114)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem118)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem120)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem113)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem116)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem117)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem119)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem121)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem129)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem60)).EndInit();
            this.ResumeLayout(false);

        }
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private elmeVio.CarRental.Components.TextEdit idTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private elmeVio.CarRental.Components.BaseViewButton acceptBaseViewButton;
        private elmeVio.CarRental.Components.BaseViewButton cancelBaseViewButton;
        private elmeVio.CarRental.Components.SearchComboBoxEdit clientSearchComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private elmeVio.CarRental.Components.ComboBoxEdit carComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem60;
        private elmeVio.CarRental.Components.Grid photosCheckGrid;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem112;
        private elmeVio.CarRental.Components.Grid photosReturnGrid;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem113;
        private elmeVio.CarRental.Components.ComboBoxEdit orderComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private elmeVio.CarRental.Components.SimpleButton addCheckPhotoSimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem114;
        private DevExpress.XtraEditors.PictureEdit checkPhotosPictureEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem115;
        private elmeVio.CarRental.Components.SimpleButton addReturnPhotoSimpleButton;
        private DevExpress.XtraEditors.PictureEdit returnPhotosPictureEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem116;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem117;
        private elmeVio.CarRental.Components.SimpleButton downloadCheckPhotoSimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem118;
        private elmeVio.CarRental.Components.SimpleButton downloadReturnPhotoSimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem119;
        private elmeVio.CarRental.Components.SimpleButton deleteReturnPhotoSimpleButton;
        private elmeVio.CarRental.Components.SimpleButton deleteCheckPhotoSimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem120;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem121;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup11;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup12;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraPrinting.Preview.DocumentViewer documentViewer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem129;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        #endregion

    }
}
