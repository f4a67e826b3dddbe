namespace elmeVio.CarRental.Views
{
    partial class ClientView
    {
        #region Component Designer generated code

        /// <summary>
        /// Metóda vyžadovaná pre podporu dizajnéra - neupravujte obsah tejto metódy v editore kódu.
        /// </summary>
        private void InitializeComponent()
        {
            this.idTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.typeComboBoxEdit = new elmeVio.CarRental.Components.ComboBoxEdit();
            this.propertyComboBoxEdit = new elmeVio.CarRental.Components.ComboBoxEdit();
            this.rentNumberTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.nameTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.firstNameTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.surrnameTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.birthdateDateEdit = new elmeVio.CarRental.Components.DateEdit();
            this.idCardNumberTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.drivingLicenceNumberTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.streetTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.cityTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.postCodeTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.stateComboBoxEdit = new elmeVio.CarRental.Components.ComboBoxEdit();
            this.emailTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.phoneNumberTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.companyNameTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.icoTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.dicTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.icdphTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.contactsGrid = new elmeVio.CarRental.Components.Grid();
            this.newContactSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.editContactSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.detailContactSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.removeContactSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.clientPhotosGrid = new elmeVio.CarRental.Components.Grid();
            this.smallPhotoPictureEdit = new elmeVio.CarRental.Components.PictureEdit();
            this.addPhotoSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.savePhotoSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.deletePhotoSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.clientCarItemGridControl = new elmeVio.CarRental.Components.ClientCarItemGrid.ClientCarItemGridControl();
            this.changeCarItemPriceSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.clientCarGridControl = new elmeVio.CarRental.Components.ClientCarGrid.ClientCarGridControl();
            this.changeCarPriceSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.ownedCarsGrid = new elmeVio.CarRental.Components.Grid();
            this.addOwnedVehicleSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.changeOwnedVehicleSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.carOwnerDetailSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.deleteOwnedVehicleSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.holdedCarsGrid = new elmeVio.CarRental.Components.Grid();
            this.addHolderSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.editHolderSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.carHolderDetailSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.deleteHolderSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.requirementsGrid = new elmeVio.CarRental.Components.Grid();
            this.requirementDetailSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.offersGrid = new elmeVio.CarRental.Components.Grid();
            this.offerDetailSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.ordersGrid = new elmeVio.CarRental.Components.Grid();
            this.orderDetailSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControl4 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControl5 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControl6 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControl7 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControl8 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup8 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControl9 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup9 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControl10 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup10 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup11 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.contactsXtraTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.photosXtraTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.carsItemsPriceListXtraTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.carsPriceListXtraTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.ownedCarsXtraTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.holdedCarsXtraTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.requirementsXtraTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.offersXtraTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.ordersXtraTabPage = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl10)).BeginInit();
            this.SuspendLayout();
            // 
            // idTextEdit
            // 
            this.idTextEdit.Name = "idTextEdit";
            this.idTextEdit.StyleController = this.layoutControl1;
            // 
            // typeComboBoxEdit
            // 
            this.typeComboBoxEdit.Name = "typeComboBoxEdit";
            this.typeComboBoxEdit.StyleController = this.layoutControl1;
            this.typeComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.typeComboBoxEdit.SelectedValueChanged += new System.EventHandler(this.typeComboBoxEdit_SelectedValueChanged);
            // 
            // propertyComboBoxEdit
            // 
            this.propertyComboBoxEdit.Name = "propertyComboBoxEdit";
            this.propertyComboBoxEdit.StyleController = this.layoutControl1;
            this.propertyComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            // 
            // rentNumberTextEdit
            // 
            this.rentNumberTextEdit.Name = "rentNumberTextEdit";
            this.rentNumberTextEdit.StyleController = this.layoutControl1;
            // 
            // nameTextEdit
            // 
            this.nameTextEdit.Name = "nameTextEdit";
            this.nameTextEdit.StyleController = this.layoutControl1;
            // 
            // firstNameTextEdit
            // 
            this.firstNameTextEdit.Name = "firstNameTextEdit";
            this.firstNameTextEdit.StyleController = this.layoutControl1;
            // 
            // surrnameTextEdit
            // 
            this.surrnameTextEdit.Name = "surrnameTextEdit";
            this.surrnameTextEdit.StyleController = this.layoutControl1;
            // 
            // birthdateDateEdit
            // 
            this.birthdateDateEdit.Name = "birthdateDateEdit";
            this.birthdateDateEdit.StyleController = this.layoutControl1;
            // 
            // idCardNumberTextEdit
            // 
            this.idCardNumberTextEdit.Name = "idCardNumberTextEdit";
            this.idCardNumberTextEdit.StyleController = this.layoutControl1;
            // 
            // drivingLicenceNumberTextEdit
            // 
            this.drivingLicenceNumberTextEdit.Name = "drivingLicenceNumberTextEdit";
            this.drivingLicenceNumberTextEdit.StyleController = this.layoutControl1;
            // 
            // streetTextEdit
            // 
            this.streetTextEdit.Name = "streetTextEdit";
            this.streetTextEdit.StyleController = this.layoutControl1;
            // 
            // cityTextEdit
            // 
            this.cityTextEdit.Name = "cityTextEdit";
            this.cityTextEdit.StyleController = this.layoutControl1;
            // 
            // postCodeTextEdit
            // 
            this.postCodeTextEdit.Name = "postCodeTextEdit";
            this.postCodeTextEdit.StyleController = this.layoutControl1;
            // 
            // stateComboBoxEdit
            // 
            this.stateComboBoxEdit.Name = "stateComboBoxEdit";
            this.stateComboBoxEdit.StyleController = this.layoutControl1;
            this.stateComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            // 
            // emailTextEdit
            // 
            this.emailTextEdit.Name = "emailTextEdit";
            this.emailTextEdit.StyleController = this.layoutControl1;
            // 
            // phoneNumberTextEdit
            // 
            this.phoneNumberTextEdit.Name = "phoneNumberTextEdit";
            this.phoneNumberTextEdit.StyleController = this.layoutControl1;
            // 
            // companyNameTextEdit
            // 
            this.companyNameTextEdit.Name = "companyNameTextEdit";
            this.companyNameTextEdit.StyleController = this.layoutControl1;
            // 
            // icoTextEdit
            // 
            this.icoTextEdit.Name = "icoTextEdit";
            this.icoTextEdit.StyleController = this.layoutControl1;
            // 
            // dicTextEdit
            // 
            this.dicTextEdit.Name = "dicTextEdit";
            this.dicTextEdit.StyleController = this.layoutControl1;
            // 
            // icdphTextEdit
            // 
            this.icdphTextEdit.Name = "icdphTextEdit";
            this.icdphTextEdit.StyleController = this.layoutControl1;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            // 
            // contactsGrid
            // 
            this.contactsGrid.Name = "contactsGrid";
            this.contactsGrid.Pagging = true;
            this.contactsGrid.DataSourceCountsEnabled = true;
            // 
            // newContactSimpleButton
            // 
            this.newContactSimpleButton.Name = "newContactSimpleButton";
            this.newContactSimpleButton.StyleController = this.layoutControl2;
            this.newContactSimpleButton.Click += new System.EventHandler(this.newContactSimpleButton_Click);
            this.newContactSimpleButton.Text = "Pridať";
            // 
            // editContactSimpleButton
            // 
            this.editContactSimpleButton.Name = "editContactSimpleButton";
            this.editContactSimpleButton.StyleController = this.layoutControl2;
            this.editContactSimpleButton.Click += new System.EventHandler(this.editContactSimpleButton_Click);
            this.editContactSimpleButton.Text = "Upraviť";
            // 
            // detailContactSimpleButton
            // 
            this.detailContactSimpleButton.Name = "detailContactSimpleButton";
            this.detailContactSimpleButton.StyleController = this.layoutControl2;
            this.detailContactSimpleButton.Click += new System.EventHandler(this.detailSimpleButton_Click);
            this.detailContactSimpleButton.Text = "Detail";
            // 
            // removeContactSimpleButton
            // 
            this.removeContactSimpleButton.Name = "removeContactSimpleButton";
            this.removeContactSimpleButton.StyleController = this.layoutControl2;
            this.removeContactSimpleButton.Click += new System.EventHandler(this.removeContactSimpleButton_Click);
            this.removeContactSimpleButton.Text = "Odstrániť";
            // 
            // clientPhotosGrid
            // 
            this.clientPhotosGrid.Name = "clientPhotosGrid";
            this.clientPhotosGrid.Pagging = true;
            this.clientPhotosGrid.DataSourceCountsEnabled = true;
            // 
            // smallPhotoPictureEdit
            // 
            this.smallPhotoPictureEdit.Name = "smallPhotoPictureEdit";
            this.smallPhotoPictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            // 
            // addPhotoSimpleButton
            // 
            this.addPhotoSimpleButton.Name = "addPhotoSimpleButton";
            this.addPhotoSimpleButton.StyleController = this.layoutControl3;
            this.addPhotoSimpleButton.Click += new System.EventHandler(this.addPhotoSimpleButton_Click);
            this.addPhotoSimpleButton.Text = "Pridať";
            // 
            // savePhotoSimpleButton
            // 
            this.savePhotoSimpleButton.Name = "savePhotoSimpleButton";
            this.savePhotoSimpleButton.StyleController = this.layoutControl3;
            this.savePhotoSimpleButton.Click += new System.EventHandler(this.downloadPhotoSimpleButton_Click);
            this.savePhotoSimpleButton.Text = "Stiahnuť";
            // 
            // deletePhotoSimpleButton
            // 
            this.deletePhotoSimpleButton.Name = "deletePhotoSimpleButton";
            this.deletePhotoSimpleButton.StyleController = this.layoutControl3;
            this.deletePhotoSimpleButton.Click += new System.EventHandler(this.deletePhotoSimpleButton_Click);
            this.deletePhotoSimpleButton.Text = "Vymazať";
            // 
            // clientCarItemGridControl
            // 
            this.clientCarItemGridControl.Name = "clientCarItemGridControl";
            this.clientCarItemGridView = new elmeVio.CarRental.Components.ClientCarItemGrid.ClientCarItemGridView(this.clientCarItemGridControl);
            this.clientCarItemGridControl.MainView = this.clientCarItemGridView;
            // 
            // changeCarItemPriceSimpleButton
            // 
            this.changeCarItemPriceSimpleButton.Name = "changeCarItemPriceSimpleButton";
            this.changeCarItemPriceSimpleButton.StyleController = this.layoutControl4;
            this.changeCarItemPriceSimpleButton.Click += new System.EventHandler(this.changeCarItemPriceSimpleButton_Click);
            this.changeCarItemPriceSimpleButton.Text = "Zmeniť cenu";
            // 
            // clientCarGridControl
            // 
            this.clientCarGridControl.Name = "clientCarGridControl";
            this.clientCarGridView = new elmeVio.CarRental.Components.ClientCarGrid.ClientCarGridView(this.clientCarGridControl);
            this.clientCarGridControl.MainView = this.clientCarGridView;
            // 
            // changeCarPriceSimpleButton
            // 
            this.changeCarPriceSimpleButton.Name = "changeCarPriceSimpleButton";
            this.changeCarPriceSimpleButton.StyleController = this.layoutControl5;
            this.changeCarPriceSimpleButton.Click += new System.EventHandler(this.changeCarPriceSimpleButton_Click);
            this.changeCarPriceSimpleButton.Text = "Zmeniť cenu";
            // 
            // ownedCarsGrid
            // 
            this.ownedCarsGrid.Name = "ownedCarsGrid";
            this.ownedCarsGrid.Pagging = true;
            this.ownedCarsGrid.DataSourceCountsEnabled = true;
            // 
            // addOwnedVehicleSimpleButton
            // 
            this.addOwnedVehicleSimpleButton.Name = "addOwnedVehicleSimpleButton";
            this.addOwnedVehicleSimpleButton.StyleController = this.layoutControl6;
            this.addOwnedVehicleSimpleButton.Click += new System.EventHandler(this.addOwnedVehicleSimpleButton_Click);
            this.addOwnedVehicleSimpleButton.Text = "Pridať";
            // 
            // changeOwnedVehicleSimpleButton
            // 
            this.changeOwnedVehicleSimpleButton.Name = "changeOwnedVehicleSimpleButton";
            this.changeOwnedVehicleSimpleButton.StyleController = this.layoutControl6;
            this.changeOwnedVehicleSimpleButton.Click += new System.EventHandler(this.changeOwnedVehicleSimpleButton_Click);
            this.changeOwnedVehicleSimpleButton.Text = "Upraviť";
            // 
            // carOwnerDetailSimpleButton
            // 
            this.carOwnerDetailSimpleButton.Name = "carOwnerDetailSimpleButton";
            this.carOwnerDetailSimpleButton.StyleController = this.layoutControl6;
            this.carOwnerDetailSimpleButton.Click += new System.EventHandler(this.carOwnerDetailSimpleButton_Click);
            this.carOwnerDetailSimpleButton.Text = "Detail";
            // 
            // deleteOwnedVehicleSimpleButton
            // 
            this.deleteOwnedVehicleSimpleButton.Name = "deleteOwnedVehicleSimpleButton";
            this.deleteOwnedVehicleSimpleButton.StyleController = this.layoutControl6;
            this.deleteOwnedVehicleSimpleButton.Click += new System.EventHandler(this.deleteOwnedVehicleSimpleButton_Click);
            this.deleteOwnedVehicleSimpleButton.Text = "Odstrániť";
            // 
            // holdedCarsGrid
            // 
            this.holdedCarsGrid.Name = "holdedCarsGrid";
            this.holdedCarsGrid.Pagging = true;
            this.holdedCarsGrid.DataSourceCountsEnabled = true;
            // 
            // addHolderSimpleButton
            // 
            this.addHolderSimpleButton.Name = "addHolderSimpleButton";
            this.addHolderSimpleButton.StyleController = this.layoutControl7;
            this.addHolderSimpleButton.Click += new System.EventHandler(this.addHolderSimpleButton_Click);
            this.addHolderSimpleButton.Text = "Pridať";
            // 
            // editHolderSimpleButton
            // 
            this.editHolderSimpleButton.Name = "editHolderSimpleButton";
            this.editHolderSimpleButton.StyleController = this.layoutControl7;
            this.editHolderSimpleButton.Click += new System.EventHandler(this.editHolderSimpleButton_Click);
            this.editHolderSimpleButton.Text = "Upraviť";
            // 
            // carHolderDetailSimpleButton
            // 
            this.carHolderDetailSimpleButton.Name = "carHolderDetailSimpleButton";
            this.carHolderDetailSimpleButton.StyleController = this.layoutControl7;
            this.carHolderDetailSimpleButton.Click += new System.EventHandler(this.carHolderDetailSimpleButton_Click);
            this.carHolderDetailSimpleButton.Text = "Detail";
            // 
            // deleteHolderSimpleButton
            // 
            this.deleteHolderSimpleButton.Name = "deleteHolderSimpleButton";
            this.deleteHolderSimpleButton.StyleController = this.layoutControl7;
            this.deleteHolderSimpleButton.Click += new System.EventHandler(this.deleteHolderSimpleButton_Click);
            this.deleteHolderSimpleButton.Text = "Odstrániť";
            // 
            // requirementsGrid
            // 
            this.requirementsGrid.Name = "requirementsGrid";
            this.requirementsGrid.Pagging = true;
            this.requirementsGrid.DataSourceCountsEnabled = true;
            // 
            // requirementDetailSimpleButton
            // 
            this.requirementDetailSimpleButton.Name = "requirementDetailSimpleButton";
            this.requirementDetailSimpleButton.StyleController = this.layoutControl8;
            this.requirementDetailSimpleButton.Click += new System.EventHandler(this.requirementDetailSimpleButton_Click);
            this.requirementDetailSimpleButton.Text = "Detail";
            // 
            // offersGrid
            // 
            this.offersGrid.Name = "offersGrid";
            this.offersGrid.Pagging = true;
            this.offersGrid.DataSourceCountsEnabled = true;
            // 
            // offerDetailSimpleButton
            // 
            this.offerDetailSimpleButton.Name = "offerDetailSimpleButton";
            this.offerDetailSimpleButton.StyleController = this.layoutControl9;
            this.offerDetailSimpleButton.Click += new System.EventHandler(this.offerDetailSimpleButton_Click);
            this.offerDetailSimpleButton.Text = "Detail";
            // 
            // ordersGrid
            // 
            this.ordersGrid.Name = "ordersGrid";
            this.ordersGrid.Pagging = true;
            this.ordersGrid.DataSourceCountsEnabled = true;
            // 
            // orderDetailSimpleButton
            // 
            this.orderDetailSimpleButton.Name = "orderDetailSimpleButton";
            this.orderDetailSimpleButton.StyleController = this.layoutControl10;
            this.orderDetailSimpleButton.Click += new System.EventHandler(this.orderDetailSimpleButton_Click);
            this.orderDetailSimpleButton.Text = "Detail";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.idTextEdit);
            this.layoutControl1.Controls.Add(this.typeComboBoxEdit);
            this.layoutControl1.Controls.Add(this.propertyComboBoxEdit);
            this.layoutControl1.Controls.Add(this.rentNumberTextEdit);
            this.layoutControl1.Controls.Add(this.companyNameTextEdit);
            this.layoutControl1.Controls.Add(this.icoTextEdit);
            this.layoutControl1.Controls.Add(this.dicTextEdit);
            this.layoutControl1.Controls.Add(this.icdphTextEdit);
            this.layoutControl1.Controls.Add(this.nameTextEdit);
            this.layoutControl1.Controls.Add(this.firstNameTextEdit);
            this.layoutControl1.Controls.Add(this.surrnameTextEdit);
            this.layoutControl1.Controls.Add(this.birthdateDateEdit);
            this.layoutControl1.Controls.Add(this.idCardNumberTextEdit);
            this.layoutControl1.Controls.Add(this.drivingLicenceNumberTextEdit);
            this.layoutControl1.Controls.Add(this.streetTextEdit);
            this.layoutControl1.Controls.Add(this.cityTextEdit);
            this.layoutControl1.Controls.Add(this.postCodeTextEdit);
            this.layoutControl1.Controls.Add(this.stateComboBoxEdit);
            this.layoutControl1.Controls.Add(this.emailTextEdit);
            this.layoutControl1.Controls.Add(this.phoneNumberTextEdit);
            this.layoutControl1.Controls.Add(this.xtraTabControl1);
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
            layoutItem2.Control = this.typeComboBoxEdit;
            layoutItem2.Location = new System.Drawing.Point(450, 0);
            layoutItem2.Name = "layoutItem2";
            layoutItem2.Size = new System.Drawing.Size(450, 26);
            layoutItem2.Text = "Typ";
            var layoutItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem3.Control = this.propertyComboBoxEdit;
            layoutItem3.Location = new System.Drawing.Point(0, 26);
            layoutItem3.Name = "layoutItem3";
            layoutItem3.Size = new System.Drawing.Size(450, 26);
            layoutItem3.Text = "Vlastnosť";
            var layoutItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem4.Control = this.rentNumberTextEdit;
            layoutItem4.Location = new System.Drawing.Point(450, 26);
            layoutItem4.Name = "layoutItem4";
            layoutItem4.Size = new System.Drawing.Size(450, 26);
            layoutItem4.Text = "Číslo zmluvy o nájme";
            var layoutItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem5.Control = this.companyNameTextEdit;
            layoutItem5.Location = new System.Drawing.Point(0, 0);
            layoutItem5.Name = "layoutItem5";
            layoutItem5.Size = new System.Drawing.Size(450, 26);
            layoutItem5.Text = "Názov firmy";
            var layoutItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem6.Control = this.icoTextEdit;
            layoutItem6.Location = new System.Drawing.Point(450, 0);
            layoutItem6.Name = "layoutItem6";
            layoutItem6.Size = new System.Drawing.Size(450, 26);
            layoutItem6.Text = "IČO";
            var layoutItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem7.Control = this.dicTextEdit;
            layoutItem7.Location = new System.Drawing.Point(0, 26);
            layoutItem7.Name = "layoutItem7";
            layoutItem7.Size = new System.Drawing.Size(450, 26);
            layoutItem7.Text = "DIČ";
            var layoutItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem8.Control = this.icdphTextEdit;
            layoutItem8.Location = new System.Drawing.Point(450, 26);
            layoutItem8.Name = "layoutItem8";
            layoutItem8.Size = new System.Drawing.Size(450, 26);
            layoutItem8.Text = "IČ DPH";
            this.layoutControlGroup11.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutItem5, layoutItem6, layoutItem7, layoutItem8 });
            this.layoutControlGroup11.Location = new System.Drawing.Point(0, 52);
            this.layoutControlGroup11.Name = "layoutControlGroup11";
            this.layoutControlGroup11.Size = new System.Drawing.Size(900, 94);
            this.layoutControlGroup11.Text = "Firma";
            var layoutItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem9.Control = this.nameTextEdit;
            layoutItem9.Location = new System.Drawing.Point(0, 146);
            layoutItem9.Name = "layoutItem9";
            layoutItem9.Size = new System.Drawing.Size(450, 26);
            layoutItem9.Text = "Názov";
            var layoutItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem10.Control = this.firstNameTextEdit;
            layoutItem10.Location = new System.Drawing.Point(450, 146);
            layoutItem10.Name = "layoutItem10";
            layoutItem10.Size = new System.Drawing.Size(450, 26);
            layoutItem10.Text = "Meno";
            var layoutItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem11.Control = this.surrnameTextEdit;
            layoutItem11.Location = new System.Drawing.Point(0, 172);
            layoutItem11.Name = "layoutItem11";
            layoutItem11.Size = new System.Drawing.Size(450, 26);
            layoutItem11.Text = "Priezvisko";
            var layoutItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem12.Control = this.birthdateDateEdit;
            layoutItem12.Location = new System.Drawing.Point(450, 172);
            layoutItem12.Name = "layoutItem12";
            layoutItem12.Size = new System.Drawing.Size(450, 26);
            layoutItem12.Text = "Dátum narodenia";
            var layoutItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem13.Control = this.idCardNumberTextEdit;
            layoutItem13.Location = new System.Drawing.Point(0, 198);
            layoutItem13.Name = "layoutItem13";
            layoutItem13.Size = new System.Drawing.Size(450, 26);
            layoutItem13.Text = "Číslo OP";
            var layoutItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem14.Control = this.drivingLicenceNumberTextEdit;
            layoutItem14.Location = new System.Drawing.Point(450, 198);
            layoutItem14.Name = "layoutItem14";
            layoutItem14.Size = new System.Drawing.Size(450, 26);
            layoutItem14.Text = "Číslo VP";
            var layoutItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem15.Control = this.streetTextEdit;
            layoutItem15.Location = new System.Drawing.Point(0, 224);
            layoutItem15.Name = "layoutItem15";
            layoutItem15.Size = new System.Drawing.Size(450, 26);
            layoutItem15.Text = "Ulica";
            var layoutItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem16.Control = this.cityTextEdit;
            layoutItem16.Location = new System.Drawing.Point(450, 224);
            layoutItem16.Name = "layoutItem16";
            layoutItem16.Size = new System.Drawing.Size(450, 26);
            layoutItem16.Text = "Mesto";
            var layoutItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem17.Control = this.postCodeTextEdit;
            layoutItem17.Location = new System.Drawing.Point(0, 250);
            layoutItem17.Name = "layoutItem17";
            layoutItem17.Size = new System.Drawing.Size(450, 26);
            layoutItem17.Text = "PSČ";
            var layoutItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem18.Control = this.stateComboBoxEdit;
            layoutItem18.Location = new System.Drawing.Point(450, 250);
            layoutItem18.Name = "layoutItem18";
            layoutItem18.Size = new System.Drawing.Size(450, 26);
            layoutItem18.Text = "Štát";
            var layoutItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem19.Control = this.emailTextEdit;
            layoutItem19.Location = new System.Drawing.Point(0, 276);
            layoutItem19.Name = "layoutItem19";
            layoutItem19.Size = new System.Drawing.Size(450, 26);
            layoutItem19.Text = "E-mail";
            var layoutItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem20.Control = this.phoneNumberTextEdit;
            layoutItem20.Location = new System.Drawing.Point(450, 276);
            layoutItem20.Name = "layoutItem20";
            layoutItem20.Size = new System.Drawing.Size(450, 26);
            layoutItem20.Text = "Telefón";
            var layoutItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem21.Control = this.xtraTabControl1;
            layoutItem21.Location = new System.Drawing.Point(0, 302);
            layoutItem21.Name = "layoutItem21";
            layoutItem21.Size = new System.Drawing.Size(900, 240);
            layoutItem21.TextVisible = false;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutItem1, layoutItem2, layoutItem3, layoutItem4, this.layoutControlGroup11, layoutItem9, layoutItem10, layoutItem11, layoutItem12, layoutItem13, layoutItem14, layoutItem15, layoutItem16, layoutItem17, layoutItem18, layoutItem19, layoutItem20, layoutItem21 });
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(900, 542);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.newContactSimpleButton);
            this.layoutControl2.Controls.Add(this.editContactSimpleButton);
            this.layoutControl2.Controls.Add(this.detailContactSimpleButton);
            this.layoutControl2.Controls.Add(this.removeContactSimpleButton);
            this.layoutControl2.Controls.Add(this.contactsGrid);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup2;
            var layoutItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem22.Control = this.newContactSimpleButton;
            layoutItem22.Location = new System.Drawing.Point(0, 0);
            layoutItem22.Name = "layoutItem22";
            layoutItem22.Size = new System.Drawing.Size(150, 26);
            layoutItem22.TextVisible = false;
            var layoutItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem23.Control = this.editContactSimpleButton;
            layoutItem23.Location = new System.Drawing.Point(150, 0);
            layoutItem23.Name = "layoutItem23";
            layoutItem23.Size = new System.Drawing.Size(150, 26);
            layoutItem23.TextVisible = false;
            var layoutItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem24.Control = this.detailContactSimpleButton;
            layoutItem24.Location = new System.Drawing.Point(300, 0);
            layoutItem24.Name = "layoutItem24";
            layoutItem24.Size = new System.Drawing.Size(150, 26);
            layoutItem24.TextVisible = false;
            var layoutItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem25.Control = this.removeContactSimpleButton;
            layoutItem25.Location = new System.Drawing.Point(450, 0);
            layoutItem25.Name = "layoutItem25";
            layoutItem25.Size = new System.Drawing.Size(150, 26);
            layoutItem25.TextVisible = false;
            var layoutItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem26.Control = this.contactsGrid;
            layoutItem26.Location = new System.Drawing.Point(0, 26);
            layoutItem26.Name = "layoutItem26";
            layoutItem26.Size = new System.Drawing.Size(900, 240);
            layoutItem26.TextVisible = false;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutItem22, layoutItem23, layoutItem24, layoutItem25, layoutItem26 });
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Size = new System.Drawing.Size(900, 266);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControl3
            // 
            this.layoutControl3.Controls.Add(this.addPhotoSimpleButton);
            this.layoutControl3.Controls.Add(this.savePhotoSimpleButton);
            this.layoutControl3.Controls.Add(this.deletePhotoSimpleButton);
            this.layoutControl3.Controls.Add(this.clientPhotosGrid);
            this.layoutControl3.Controls.Add(this.smallPhotoPictureEdit);
            this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.Root = this.layoutControlGroup3;
            var layoutItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem27.Control = this.addPhotoSimpleButton;
            layoutItem27.Location = new System.Drawing.Point(0, 0);
            layoutItem27.Name = "layoutItem27";
            layoutItem27.Size = new System.Drawing.Size(150, 26);
            layoutItem27.TextVisible = false;
            var layoutItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem28.Control = this.savePhotoSimpleButton;
            layoutItem28.Location = new System.Drawing.Point(150, 0);
            layoutItem28.Name = "layoutItem28";
            layoutItem28.Size = new System.Drawing.Size(150, 26);
            layoutItem28.TextVisible = false;
            var layoutItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem29.Control = this.deletePhotoSimpleButton;
            layoutItem29.Location = new System.Drawing.Point(300, 0);
            layoutItem29.Name = "layoutItem29";
            layoutItem29.Size = new System.Drawing.Size(150, 26);
            layoutItem29.TextVisible = false;
            var layoutItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem30.Control = this.clientPhotosGrid;
            layoutItem30.Location = new System.Drawing.Point(0, 26);
            layoutItem30.Name = "layoutItem30";
            layoutItem30.Size = new System.Drawing.Size(700, 160);
            layoutItem30.TextVisible = false;
            var layoutItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem31.Control = this.smallPhotoPictureEdit;
            layoutItem31.Location = new System.Drawing.Point(700, 26);
            layoutItem31.Name = "layoutItem31";
            layoutItem31.Size = new System.Drawing.Size(200, 160);
            layoutItem31.TextVisible = false;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutItem27, layoutItem28, layoutItem29, layoutItem30, layoutItem31 });
            this.layoutControlGroup3.Name = "Root";
            this.layoutControlGroup3.Size = new System.Drawing.Size(900, 186);
            this.layoutControlGroup3.TextVisible = false;
            // 
            // layoutControl4
            // 
            this.layoutControl4.Controls.Add(this.changeCarItemPriceSimpleButton);
            this.layoutControl4.Controls.Add(this.clientCarItemGridControl);
            this.layoutControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl4.Name = "layoutControl4";
            this.layoutControl4.Root = this.layoutControlGroup4;
            var layoutItem32 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem32.Control = this.changeCarItemPriceSimpleButton;
            layoutItem32.Location = new System.Drawing.Point(0, 0);
            layoutItem32.Name = "layoutItem32";
            layoutItem32.Size = new System.Drawing.Size(150, 26);
            layoutItem32.TextVisible = false;
            var layoutItem33 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem33.Control = this.clientCarItemGridControl;
            layoutItem33.Location = new System.Drawing.Point(0, 26);
            layoutItem33.Name = "layoutItem33";
            layoutItem33.Size = new System.Drawing.Size(900, 240);
            layoutItem33.TextVisible = false;
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutItem32, layoutItem33 });
            this.layoutControlGroup4.Name = "Root";
            this.layoutControlGroup4.Size = new System.Drawing.Size(900, 266);
            this.layoutControlGroup4.TextVisible = false;
            // 
            // layoutControl5
            // 
            this.layoutControl5.Controls.Add(this.changeCarPriceSimpleButton);
            this.layoutControl5.Controls.Add(this.clientCarGridControl);
            this.layoutControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl5.Name = "layoutControl5";
            this.layoutControl5.Root = this.layoutControlGroup5;
            var layoutItem34 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem34.Control = this.changeCarPriceSimpleButton;
            layoutItem34.Location = new System.Drawing.Point(0, 0);
            layoutItem34.Name = "layoutItem34";
            layoutItem34.Size = new System.Drawing.Size(150, 26);
            layoutItem34.TextVisible = false;
            var layoutItem35 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem35.Control = this.clientCarGridControl;
            layoutItem35.Location = new System.Drawing.Point(0, 26);
            layoutItem35.Name = "layoutItem35";
            layoutItem35.Size = new System.Drawing.Size(900, 240);
            layoutItem35.TextVisible = false;
            this.layoutControlGroup5.GroupBordersVisible = false;
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutItem34, layoutItem35 });
            this.layoutControlGroup5.Name = "Root";
            this.layoutControlGroup5.Size = new System.Drawing.Size(900, 266);
            this.layoutControlGroup5.TextVisible = false;
            // 
            // layoutControl6
            // 
            this.layoutControl6.Controls.Add(this.addOwnedVehicleSimpleButton);
            this.layoutControl6.Controls.Add(this.changeOwnedVehicleSimpleButton);
            this.layoutControl6.Controls.Add(this.carOwnerDetailSimpleButton);
            this.layoutControl6.Controls.Add(this.deleteOwnedVehicleSimpleButton);
            this.layoutControl6.Controls.Add(this.ownedCarsGrid);
            this.layoutControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl6.Name = "layoutControl6";
            this.layoutControl6.Root = this.layoutControlGroup6;
            var layoutItem36 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem36.Control = this.addOwnedVehicleSimpleButton;
            layoutItem36.Location = new System.Drawing.Point(0, 0);
            layoutItem36.Name = "layoutItem36";
            layoutItem36.Size = new System.Drawing.Size(150, 26);
            layoutItem36.TextVisible = false;
            var layoutItem37 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem37.Control = this.changeOwnedVehicleSimpleButton;
            layoutItem37.Location = new System.Drawing.Point(150, 0);
            layoutItem37.Name = "layoutItem37";
            layoutItem37.Size = new System.Drawing.Size(150, 26);
            layoutItem37.TextVisible = false;
            var layoutItem38 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem38.Control = this.carOwnerDetailSimpleButton;
            layoutItem38.Location = new System.Drawing.Point(300, 0);
            layoutItem38.Name = "layoutItem38";
            layoutItem38.Size = new System.Drawing.Size(150, 26);
            layoutItem38.TextVisible = false;
            var layoutItem39 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem39.Control = this.deleteOwnedVehicleSimpleButton;
            layoutItem39.Location = new System.Drawing.Point(450, 0);
            layoutItem39.Name = "layoutItem39";
            layoutItem39.Size = new System.Drawing.Size(150, 26);
            layoutItem39.TextVisible = false;
            var layoutItem40 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem40.Control = this.ownedCarsGrid;
            layoutItem40.Location = new System.Drawing.Point(0, 26);
            layoutItem40.Name = "layoutItem40";
            layoutItem40.Size = new System.Drawing.Size(900, 240);
            layoutItem40.TextVisible = false;
            this.layoutControlGroup6.GroupBordersVisible = false;
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutItem36, layoutItem37, layoutItem38, layoutItem39, layoutItem40 });
            this.layoutControlGroup6.Name = "Root";
            this.layoutControlGroup6.Size = new System.Drawing.Size(900, 266);
            this.layoutControlGroup6.TextVisible = false;
            // 
            // layoutControl7
            // 
            this.layoutControl7.Controls.Add(this.addHolderSimpleButton);
            this.layoutControl7.Controls.Add(this.editHolderSimpleButton);
            this.layoutControl7.Controls.Add(this.carHolderDetailSimpleButton);
            this.layoutControl7.Controls.Add(this.deleteHolderSimpleButton);
            this.layoutControl7.Controls.Add(this.holdedCarsGrid);
            this.layoutControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl7.Name = "layoutControl7";
            this.layoutControl7.Root = this.layoutControlGroup7;
            var layoutItem41 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem41.Control = this.addHolderSimpleButton;
            layoutItem41.Location = new System.Drawing.Point(0, 0);
            layoutItem41.Name = "layoutItem41";
            layoutItem41.Size = new System.Drawing.Size(150, 26);
            layoutItem41.TextVisible = false;
            var layoutItem42 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem42.Control = this.editHolderSimpleButton;
            layoutItem42.Location = new System.Drawing.Point(150, 0);
            layoutItem42.Name = "layoutItem42";
            layoutItem42.Size = new System.Drawing.Size(150, 26);
            layoutItem42.TextVisible = false;
            var layoutItem43 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem43.Control = this.carHolderDetailSimpleButton;
            layoutItem43.Location = new System.Drawing.Point(300, 0);
            layoutItem43.Name = "layoutItem43";
            layoutItem43.Size = new System.Drawing.Size(150, 26);
            layoutItem43.TextVisible = false;
            var layoutItem44 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem44.Control = this.deleteHolderSimpleButton;
            layoutItem44.Location = new System.Drawing.Point(450, 0);
            layoutItem44.Name = "layoutItem44";
            layoutItem44.Size = new System.Drawing.Size(150, 26);
            layoutItem44.TextVisible = false;
            var layoutItem45 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem45.Control = this.holdedCarsGrid;
            layoutItem45.Location = new System.Drawing.Point(0, 26);
            layoutItem45.Name = "layoutItem45";
            layoutItem45.Size = new System.Drawing.Size(900, 240);
            layoutItem45.TextVisible = false;
            this.layoutControlGroup7.GroupBordersVisible = false;
            this.layoutControlGroup7.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutItem41, layoutItem42, layoutItem43, layoutItem44, layoutItem45 });
            this.layoutControlGroup7.Name = "Root";
            this.layoutControlGroup7.Size = new System.Drawing.Size(900, 266);
            this.layoutControlGroup7.TextVisible = false;
            // 
            // layoutControl8
            // 
            this.layoutControl8.Controls.Add(this.requirementDetailSimpleButton);
            this.layoutControl8.Controls.Add(this.requirementsGrid);
            this.layoutControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl8.Name = "layoutControl8";
            this.layoutControl8.Root = this.layoutControlGroup8;
            var layoutItem46 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem46.Control = this.requirementDetailSimpleButton;
            layoutItem46.Location = new System.Drawing.Point(0, 0);
            layoutItem46.Name = "layoutItem46";
            layoutItem46.Size = new System.Drawing.Size(150, 26);
            layoutItem46.TextVisible = false;
            var layoutItem47 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem47.Control = this.requirementsGrid;
            layoutItem47.Location = new System.Drawing.Point(0, 26);
            layoutItem47.Name = "layoutItem47";
            layoutItem47.Size = new System.Drawing.Size(900, 240);
            layoutItem47.TextVisible = false;
            this.layoutControlGroup8.GroupBordersVisible = false;
            this.layoutControlGroup8.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutItem46, layoutItem47 });
            this.layoutControlGroup8.Name = "Root";
            this.layoutControlGroup8.Size = new System.Drawing.Size(900, 266);
            this.layoutControlGroup8.TextVisible = false;
            // 
            // layoutControl9
            // 
            this.layoutControl9.Controls.Add(this.offerDetailSimpleButton);
            this.layoutControl9.Controls.Add(this.offersGrid);
            this.layoutControl9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl9.Name = "layoutControl9";
            this.layoutControl9.Root = this.layoutControlGroup9;
            var layoutItem48 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem48.Control = this.offerDetailSimpleButton;
            layoutItem48.Location = new System.Drawing.Point(0, 0);
            layoutItem48.Name = "layoutItem48";
            layoutItem48.Size = new System.Drawing.Size(150, 26);
            layoutItem48.TextVisible = false;
            var layoutItem49 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem49.Control = this.offersGrid;
            layoutItem49.Location = new System.Drawing.Point(0, 26);
            layoutItem49.Name = "layoutItem49";
            layoutItem49.Size = new System.Drawing.Size(900, 240);
            layoutItem49.TextVisible = false;
            this.layoutControlGroup9.GroupBordersVisible = false;
            this.layoutControlGroup9.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutItem48, layoutItem49 });
            this.layoutControlGroup9.Name = "Root";
            this.layoutControlGroup9.Size = new System.Drawing.Size(900, 266);
            this.layoutControlGroup9.TextVisible = false;
            // 
            // layoutControl10
            // 
            this.layoutControl10.Controls.Add(this.orderDetailSimpleButton);
            this.layoutControl10.Controls.Add(this.ordersGrid);
            this.layoutControl10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl10.Name = "layoutControl10";
            this.layoutControl10.Root = this.layoutControlGroup10;
            var layoutItem50 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem50.Control = this.orderDetailSimpleButton;
            layoutItem50.Location = new System.Drawing.Point(0, 0);
            layoutItem50.Name = "layoutItem50";
            layoutItem50.Size = new System.Drawing.Size(150, 26);
            layoutItem50.TextVisible = false;
            var layoutItem51 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItem51.Control = this.ordersGrid;
            layoutItem51.Location = new System.Drawing.Point(0, 26);
            layoutItem51.Name = "layoutItem51";
            layoutItem51.Size = new System.Drawing.Size(900, 240);
            layoutItem51.TextVisible = false;
            this.layoutControlGroup10.GroupBordersVisible = false;
            this.layoutControlGroup10.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutItem50, layoutItem51 });
            this.layoutControlGroup10.Name = "Root";
            this.layoutControlGroup10.Size = new System.Drawing.Size(900, 266);
            this.layoutControlGroup10.TextVisible = false;
            this.contactsXtraTabPage.Controls.Add(this.layoutControl2);
            this.contactsXtraTabPage.Name = "contactsXtraTabPage";
            this.contactsXtraTabPage.Text = "Kontakty";
            this.photosXtraTabPage.Controls.Add(this.layoutControl3);
            this.photosXtraTabPage.Name = "photosXtraTabPage";
            this.photosXtraTabPage.Text = "Fotografie";
            this.carsItemsPriceListXtraTabPage.Controls.Add(this.layoutControl4);
            this.carsItemsPriceListXtraTabPage.Name = "carsItemsPriceListXtraTabPage";
            this.carsItemsPriceListXtraTabPage.Text = "Cenník položiek";
            this.carsPriceListXtraTabPage.Controls.Add(this.layoutControl5);
            this.carsPriceListXtraTabPage.Name = "carsPriceListXtraTabPage";
            this.carsPriceListXtraTabPage.Text = "Cenník vozidiel";
            this.ownedCarsXtraTabPage.Controls.Add(this.layoutControl6);
            this.ownedCarsXtraTabPage.Name = "ownedCarsXtraTabPage";
            this.ownedCarsXtraTabPage.Text = "Vlastnené vozidlá";
            this.holdedCarsXtraTabPage.Controls.Add(this.layoutControl7);
            this.holdedCarsXtraTabPage.Name = "holdedCarsXtraTabPage";
            this.holdedCarsXtraTabPage.Text = "Držané vozidlá";
            this.requirementsXtraTabPage.Controls.Add(this.layoutControl8);
            this.requirementsXtraTabPage.Name = "requirementsXtraTabPage";
            this.requirementsXtraTabPage.Text = "Požiadavky";
            this.offersXtraTabPage.Controls.Add(this.layoutControl9);
            this.offersXtraTabPage.Name = "offersXtraTabPage";
            this.offersXtraTabPage.Text = "Ponuky";
            this.ordersXtraTabPage.Controls.Add(this.layoutControl10);
            this.ordersXtraTabPage.Name = "ordersXtraTabPage";
            this.ordersXtraTabPage.Text = "Objednávky";
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { this.contactsXtraTabPage, this.photosXtraTabPage, this.carsItemsPriceListXtraTabPage, this.carsPriceListXtraTabPage, this.ownedCarsXtraTabPage, this.holdedCarsXtraTabPage, this.requirementsXtraTabPage, this.offersXtraTabPage, this.ordersXtraTabPage });
            // 
            // ClientView
            // 
            this.Controls.Add(this.layoutControl1);
            this.DetailModeCaption = "Detail zákazníka";
            this.NewModeCaption = "Nový zákazník";
            this.EditModeCaption = "Zmena zákazníka";
            this.Size = new System.Drawing.Size(1000, 760);
            this.Name = "ClientView";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
