using System;
namespace elmeVio.CarRental.Views
{
    partial class CheckProtocolView
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.documentViewer = new DevExpress.XtraPrinting.Preview.DocumentViewer();
            this.deleteCheckPhotoSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.downloadCheckPhotoSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.checkPhotosPictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.addCheckPhotoSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.orderComboBoxEdit = new elmeVio.CarRental.Components.ComboBoxEdit();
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
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem60 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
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
            this.layoutControl1.Controls.Add(this.deleteCheckPhotoSimpleButton);
            this.layoutControl1.Controls.Add(this.downloadCheckPhotoSimpleButton);
            this.layoutControl1.Controls.Add(this.checkPhotosPictureEdit);
            this.layoutControl1.Controls.Add(this.addCheckPhotoSimpleButton);
            this.layoutControl1.Controls.Add(this.orderComboBoxEdit);
            this.layoutControl1.Controls.Add(this.photosCheckGrid);
            this.layoutControl1.Controls.Add(this.carComboBoxEdit);
            this.layoutControl1.Controls.Add(this.clientSearchComboBoxEdit);
            this.layoutControl1.Controls.Add(this.idTextEdit);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(419, 268, 469, 842);
            this.layoutControl1.OptionsFocus.MoveFocusDirection = DevExpress.XtraLayout.MoveFocusDirection.DownThenAcross;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(1501, 656);
            this.layoutControl1.TabIndex = 15;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // documentViewer
            // 
            this.documentViewer.IsMetric = true;
            this.documentViewer.Location = new System.Drawing.Point(24, 242);
            this.documentViewer.MinimumSize = new System.Drawing.Size(1000, 0);
            this.documentViewer.Name = "documentViewer";
            this.documentViewer.Size = new System.Drawing.Size(1441, 390);
            this.documentViewer.TabIndex = 166;
            // 
            // deleteCheckPhotoSimpleButton
            // 
            this.deleteCheckPhotoSimpleButton.DetailModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.Visible;
            this.deleteCheckPhotoSimpleButton.EditModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.deleteCheckPhotoSimpleButton.Location = new System.Drawing.Point(1315, 95);
            this.deleteCheckPhotoSimpleButton.MaximumSize = new System.Drawing.Size(150, 0);
            this.deleteCheckPhotoSimpleButton.MinimumSize = new System.Drawing.Size(150, 0);
            this.deleteCheckPhotoSimpleButton.Name = "deleteCheckPhotoSimpleButton";
            this.deleteCheckPhotoSimpleButton.NewModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.deleteCheckPhotoSimpleButton.Size = new System.Drawing.Size(150, 22);
            this.deleteCheckPhotoSimpleButton.StyleController = this.layoutControl1;
            this.deleteCheckPhotoSimpleButton.TabIndex = 159;
            this.deleteCheckPhotoSimpleButton.Text = "Vymazať";
            this.deleteCheckPhotoSimpleButton.Click += new System.EventHandler(this.deleteCheckPhotoSimpleButton_Click);
            // 
            // downloadCheckPhotoSimpleButton
            // 
            this.downloadCheckPhotoSimpleButton.DetailModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.Visible;
            this.downloadCheckPhotoSimpleButton.EditModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.downloadCheckPhotoSimpleButton.Location = new System.Drawing.Point(1315, 69);
            this.downloadCheckPhotoSimpleButton.MaximumSize = new System.Drawing.Size(150, 0);
            this.downloadCheckPhotoSimpleButton.MinimumSize = new System.Drawing.Size(150, 0);
            this.downloadCheckPhotoSimpleButton.Name = "downloadCheckPhotoSimpleButton";
            this.downloadCheckPhotoSimpleButton.NewModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.downloadCheckPhotoSimpleButton.Size = new System.Drawing.Size(150, 22);
            this.downloadCheckPhotoSimpleButton.StyleController = this.layoutControl1;
            this.downloadCheckPhotoSimpleButton.TabIndex = 157;
            this.downloadCheckPhotoSimpleButton.Text = "Stiahnuť";
            this.downloadCheckPhotoSimpleButton.Click += new System.EventHandler(this.downloadCheckPhotoSimpleButton_Click);
            // 
            // checkPhotosPictureEdit
            // 
            this.checkPhotosPictureEdit.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkPhotosPictureEdit.Location = new System.Drawing.Point(910, 43);
            this.checkPhotosPictureEdit.Name = "checkPhotosPictureEdit";
            this.checkPhotosPictureEdit.Properties.NullText = " ";
            this.checkPhotosPictureEdit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.checkPhotosPictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.checkPhotosPictureEdit.Properties.ZoomAccelerationFactor = 1D;
            this.checkPhotosPictureEdit.Size = new System.Drawing.Size(401, 152);
            this.checkPhotosPictureEdit.StyleController = this.layoutControl1;
            this.checkPhotosPictureEdit.TabIndex = 154;
            // 
            // addCheckPhotoSimpleButton
            // 
            this.addCheckPhotoSimpleButton.DetailModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.Visible;
            this.addCheckPhotoSimpleButton.EditModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.addCheckPhotoSimpleButton.Location = new System.Drawing.Point(1315, 43);
            this.addCheckPhotoSimpleButton.MaximumSize = new System.Drawing.Size(150, 0);
            this.addCheckPhotoSimpleButton.MinimumSize = new System.Drawing.Size(150, 0);
            this.addCheckPhotoSimpleButton.Name = "addCheckPhotoSimpleButton";
            this.addCheckPhotoSimpleButton.NewModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.addCheckPhotoSimpleButton.Size = new System.Drawing.Size(150, 22);
            this.addCheckPhotoSimpleButton.StyleController = this.layoutControl1;
            this.addCheckPhotoSimpleButton.TabIndex = 153;
            this.addCheckPhotoSimpleButton.Text = "Pridať";
            this.addCheckPhotoSimpleButton.Click += new System.EventHandler(this.addCheckPhotoSimpleButton_Click);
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
            this.orderComboBoxEdit.Size = new System.Drawing.Size(215, 20);
            this.orderComboBoxEdit.StyleController = this.layoutControl1;
            this.orderComboBoxEdit.TabIndex = 152;
            this.orderComboBoxEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.orderComboBoxEdit_ButtonClick);
            // 
            // photosCheckGrid
            // 
            this.photosCheckGrid.DataSourceCountsEnabled = true;
            this.photosCheckGrid.Location = new System.Drawing.Point(267, 43);
            this.photosCheckGrid.Name = "photosCheckGrid";
            this.photosCheckGrid.Pagging = true;
            this.photosCheckGrid.Size = new System.Drawing.Size(639, 152);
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
            this.carComboBoxEdit.Size = new System.Drawing.Size(215, 20);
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
            this.clientSearchComboBoxEdit.Size = new System.Drawing.Size(215, 20);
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
            this.idTextEdit.Size = new System.Drawing.Size(215, 20);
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
            this.layoutControlGroup2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.OptionsItemText.TextToControlDistance = 2;
            this.layoutControlGroup1.Size = new System.Drawing.Size(1501, 656);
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
            this.layoutControlGroup3.Size = new System.Drawing.Size(243, 199);
            this.layoutControlGroup3.Text = "Identifikácia";
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.clientSearchComboBoxEdit;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 39);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(219, 39);
            this.layoutControlItem5.Text = "Zákazník:";
            this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(63, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.carComboBoxEdit;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 78);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(219, 39);
            this.layoutControlItem1.Text = "Vozidlo:";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(63, 13);
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.orderComboBoxEdit;
            this.layoutControlItem25.Location = new System.Drawing.Point(0, 117);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(219, 39);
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
            this.layoutControlItem11.Size = new System.Drawing.Size(219, 39);
            this.layoutControlItem11.Text = "ID protokolu:";
            this.layoutControlItem11.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(63, 13);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(1469, 0);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(12, 636);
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
            this.emptySpaceItem1});
            this.layoutControlGroup11.Location = new System.Drawing.Point(243, 0);
            this.layoutControlGroup11.Name = "layoutControlGroup11";
            this.layoutControlGroup11.Size = new System.Drawing.Size(1226, 199);
            this.layoutControlGroup11.Text = "Fotky preberania";
            // 
            // layoutControlItem112
            // 
            this.layoutControlItem112.Control = this.photosCheckGrid;
            this.layoutControlItem112.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem112.MinSize = new System.Drawing.Size(5, 100);
            this.layoutControlItem112.Name = "layoutControlItem112";
            this.layoutControlItem112.Size = new System.Drawing.Size(643, 156);
            this.layoutControlItem112.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem112.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem112.TextVisible = false;
            // 
            // layoutControlItem115
            // 
            this.layoutControlItem115.Control = this.checkPhotosPictureEdit;
            this.layoutControlItem115.Location = new System.Drawing.Point(643, 0);
            this.layoutControlItem115.Name = "layoutControlItem115";
            this.layoutControlItem115.Size = new System.Drawing.Size(405, 156);
            this.layoutControlItem115.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem115.TextVisible = false;
            // 
            // layoutControlItem114
            // 
            this.layoutControlItem114.Control = this.addCheckPhotoSimpleButton;
            this.layoutControlItem114.Location = new System.Drawing.Point(1048, 0);
            this.layoutControlItem114.Name = "layoutControlItem114";
            this.layoutControlItem114.Size = new System.Drawing.Size(154, 26);
            this.layoutControlItem114.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem114.TextVisible = false;
            // 
            // layoutControlItem118
            // 
            this.layoutControlItem118.Control = this.downloadCheckPhotoSimpleButton;
            this.layoutControlItem118.Location = new System.Drawing.Point(1048, 26);
            this.layoutControlItem118.Name = "layoutControlItem118";
            this.layoutControlItem118.Size = new System.Drawing.Size(154, 26);
            this.layoutControlItem118.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem118.TextVisible = false;
            // 
            // layoutControlItem120
            // 
            this.layoutControlItem120.Control = this.deleteCheckPhotoSimpleButton;
            this.layoutControlItem120.Location = new System.Drawing.Point(1048, 52);
            this.layoutControlItem120.Name = "layoutControlItem120";
            this.layoutControlItem120.Size = new System.Drawing.Size(154, 26);
            this.layoutControlItem120.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem120.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(1048, 78);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(154, 78);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem13});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 199);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(1469, 437);
            this.layoutControlGroup2.Text = "Dokument";
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.documentViewer;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(1445, 394);
            this.layoutControlItem13.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem60
            // 
            this.layoutControlItem60.Location = new System.Drawing.Point(204, 78);
            this.layoutControlItem60.Name = "layoutControlItem60";
            this.layoutControlItem60.Size = new System.Drawing.Size(204, 39);
            this.layoutControlItem60.TextSize = new System.Drawing.Size(50, 20);
            // 
            // CheckProtocolView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Buttons.Add(new elmeVio.CarRental.Components.BaseViewButton() {
                Caption = "Stornovať",
                DetailModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.Visible,
                Glyph = elmeVio.CarRental.Properties.Resources.cancelButton,
                GlyphLarge = elmeVio.CarRental.Properties.Resources.cancelButtonLarge,
                Name = "",
                NewModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.Hidden,
                Tag = "storno"
                });
            this.Buttons.Add(new elmeVio.CarRental.Components.BaseViewButton() {
                Caption = "Vytlačiť",
                DetailModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.Visible,
                EditModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly,
                Glyph = elmeVio.CarRental.Properties.Resources.printButton,
                GlyphLarge = elmeVio.CarRental.Properties.Resources.printButtonLarge,
                Name = "",
                NewModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly,
                Tag = "print"
                });
            this.Buttons.Add(new elmeVio.CarRental.Components.BaseViewButton() {
                Caption = "Kópia protokolu",
                DetailModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.Hidden,
                EditModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.Hidden,
                Glyph = elmeVio.CarRental.Properties.Resources.Inbox,
                GlyphLarge = elmeVio.CarRental.Properties.Resources.Inbox_32x32,
                Name = "",
                Tag = "copyProtocol"
                });
            this.Controls.Add(this.layoutControl1);
            this.DetailModeCaption = "Detail preberacieho protokolu";
            this.EditAccessRight = elmeVio.BriraTro.Shared.Enums.AccessRight.Uprav_preberaci_protokol;
            this.EditModeCaption = "Zmena preberacieho protokolu";
            this.Name = "CheckProtocolView";
            this.NewModeCaption = "Nový preberací protokol";
            this.SaveButtonAccessRight = elmeVio.BriraTro.Shared.Enums.AccessRight.Vytvor_preberaci_protokol;
            this.Size = new System.Drawing.Size(1501, 656);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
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
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem60)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Collections.Generic.Dictionary<string, elmeVio.CarRental.Components.BaseViewButton> customButtonsDictionary;

        private DevExpress.XtraReports.UI.ReportPrintTool printTool;

        private System.ComponentModel.IContainer components = null;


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

        private elmeVio.CarRental.Components.ComboBoxEdit orderComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private elmeVio.CarRental.Components.SimpleButton addCheckPhotoSimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem114;
        private DevExpress.XtraEditors.PictureEdit checkPhotosPictureEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem115;

        private elmeVio.CarRental.Components.SimpleButton downloadCheckPhotoSimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem118;

        private elmeVio.CarRental.Components.SimpleButton deleteCheckPhotoSimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem120;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup11;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraPrinting.Preview.DocumentViewer documentViewer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        [Dependency]
        public elmeVio.CarRental.Models.LoginModel LoginModel { get; set; }
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
    }
}
