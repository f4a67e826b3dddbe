/*
 * A WinForms client record editor built on BaseView that loads, validates and saves one client and
 * shows the client's related data on tabs. RefreshView fills the editors, either copied from a
 * parent view's controls or queried by Id, then calls ReloadGrids, which queries only the grid of
 * the selected tab. The tab control's Tag holds the list of tab indices already loaded, so each
 * tab is queried once per refresh. Save sends the same editor set to an insert or update query,
 * depending on the view mode and the logged user's access rights. The client type combo switches
 * the company field group and the mandatory flags.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using Microsoft.Practices.Unity;
using DevExpress.XtraEditors;
using elmeVio.CarRental.Components;
using elmeVio.CarRental.Models;
using elmeVio.BriraTro.Shared.Enums;
using elmeVio.BriraTro.Shared.DataContracts;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using DevExpress.Data.Filtering;
using System.ComponentModel;

#endregion

namespace elmeVio.CarRental.Views
{
    public partial class ClientView : BaseView
    {
        #region Components

        /// <summary>
        /// Designer-managed container for components that need disposal with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Hosts every tab page; its Tag is reused by RefreshView and ReloadGrids as a
        /// List&lt;int&gt; of tab indices whose grids have already been queried.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage contactsXtraTabPage;
        /// <summary>
        /// Contact summary grid on tab index 0, queried by ReloadGrids and again by showNewContact
        /// after a contact is added.
        /// </summary>
        private elmeVio.CarRental.Components.Grid contactsGrid;
        private DevExpress.XtraTab.XtraTabPage photosXtraTabPage;
        private DevExpress.XtraTab.XtraTabPage ownedCarsXtraTabPage;
        private DevExpress.XtraTab.XtraTabPage holdedCarsXtraTabPage;
        private DevExpress.XtraTab.XtraTabPage carsPriceListXtraTabPage;
        private DevExpress.XtraTab.XtraTabPage carsItemsPriceListXtraTabPage;
        private DevExpress.XtraTab.XtraTabPage requirementsXtraTabPage;
        private DevExpress.XtraTab.XtraTabPage offersXtraTabPage;
        private DevExpress.XtraTab.XtraTabPage ordersXtraTabPage;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        /// <summary>
        /// Receives the rent number text, which CustomValidations accepts only if empty or parsable
        /// as an Int32.
        /// </summary>
        private elmeVio.CarRental.Components.TextEdit rentNumberTextEdit;
        /// <summary>
        /// Client type combo; when its ItemWithCaption value is 3,
        /// typeComboBoxEdit_SelectedValueChanged hides the company group, otherwise it shows that
        /// group and makes the ico field mandatory.
        /// </summary>
        private elmeVio.CarRental.Components.ComboBoxEdit typeComboBoxEdit;
        private elmeVio.CarRental.Components.TextEdit icdphTextEdit;
        private elmeVio.CarRental.Components.TextEdit companyNameTextEdit;
        /// <summary>
        /// Made mandatory by setCompanyMandatoryFields and optional by setPhysicalMandatoryFields.
        /// </summary>
        private elmeVio.CarRental.Components.TextEdit icoTextEdit;
        private elmeVio.CarRental.Components.TextEdit dicTextEdit;
        private elmeVio.CarRental.Components.TextEdit nameTextEdit;
        private elmeVio.CarRental.Components.TextEdit firstNameTextEdit;
        private elmeVio.CarRental.Components.TextEdit surrnameTextEdit;
        private elmeVio.CarRental.Components.ComboBoxEdit propertyComboBoxEdit;
        /// <summary>
        /// Holds the loaded client's identifier; it is cleared in RefreshView when an existing
        /// record is opened in NewMode, so that Save inserts a new row.
        /// </summary>
        private elmeVio.CarRental.Components.TextEdit idTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private elmeVio.CarRental.Components.TextEdit streetTextEdit;
        private elmeVio.CarRental.Components.TextEdit cityTextEdit;
        private elmeVio.CarRental.Components.TextEdit phoneNumberTextEdit;
        private elmeVio.CarRental.Components.TextEdit idCardNumberTextEdit;
        private elmeVio.CarRental.Components.TextEdit drivingLicenceNumberTextEdit;
        private elmeVio.CarRental.Components.TextEdit postCodeTextEdit;
        private elmeVio.CarRental.Components.TextEdit emailTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private elmeVio.CarRental.Components.SimpleButton detailContactSimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControl layoutControl4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControl layoutControl5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControl layoutControl6;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControl layoutControl7;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraLayout.LayoutControl layoutControl8;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8;
        private DevExpress.XtraLayout.LayoutControl layoutControl9;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup9;
        private DevExpress.XtraLayout.LayoutControl layoutControl10;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup10;
        private elmeVio.CarRental.Components.SimpleButton removeContactSimpleButton;
        private elmeVio.CarRental.Components.SimpleButton editContactSimpleButton;
        private elmeVio.CarRental.Components.SimpleButton newContactSimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private elmeVio.CarRental.Components.SimpleButton addPhotoSimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
        /// <summary>
        /// Photo grid on tab index 1; its focused-row changes drive the small preview via
        /// gridView_SelectionChanged, which reads the file_id column of the first selected row.
        /// </summary>
        private elmeVio.CarRental.Components.Grid clientPhotosGrid;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        private elmeVio.CarRental.Components.SimpleButton deletePhotoSimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
        private elmeVio.CarRental.Components.SimpleButton savePhotoSimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
        /// <summary>
        /// Preview of the selected photo's small variant; it is set to null when no row is
        /// selected.
        /// </summary>
        private elmeVio.CarRental.Components.PictureEdit smallPhotoPictureEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
        private elmeVio.CarRental.Components.SimpleButton changeCarItemPriceSimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem40;
        private elmeVio.CarRental.Components.ComboBoxEdit stateComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private elmeVio.CarRental.Components.Grid holdedCarsGrid;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private elmeVio.CarRental.Components.SimpleButton carHolderDetailSimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private elmeVio.CarRental.Components.SimpleButton carOwnerDetailSimpleButton;
        private elmeVio.CarRental.Components.Grid ownedCarsGrid;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private elmeVio.CarRental.Components.SimpleButton changeCarPriceSimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem43;
        /// <summary>
        /// Layout group made visible or hidden as a whole by showCompanyFields and
        /// hideCompanyFields.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup11;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup13;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup12;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup14;
        private elmeVio.CarRental.Components.DateEdit birthdateDateEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem44;
        /// <summary>
        /// Grid refreshed for tab index 3 through RefreshClientCarGrid.
        /// </summary>
        private elmeVio.CarRental.Components.ClientCarGrid.ClientCarGridControl clientCarGridControl;
        private elmeVio.CarRental.Components.ClientCarGrid.ClientCarGridView clientCarGridView;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem45;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        /// <summary>
        /// Grid refreshed for tab index 2 through RefreshClientCarItemGrid.
        /// </summary>
        private elmeVio.CarRental.Components.ClientCarItemGrid.ClientCarItemGridControl clientCarItemGridControl;
        private elmeVio.CarRental.Components.ClientCarItemGrid.ClientCarItemGridView clientCarItemGridView;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private elmeVio.CarRental.Components.SimpleButton deleteOwnedVehicleSimpleButton;
        private elmeVio.CarRental.Components.SimpleButton changeOwnedVehicleSimpleButton;
        private elmeVio.CarRental.Components.SimpleButton addOwnedVehicleSimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem37;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem38;
        private elmeVio.CarRental.Components.SimpleButton deleteHolderSimpleButton;
        private elmeVio.CarRental.Components.SimpleButton editHolderSimpleButton;
        private elmeVio.CarRental.Components.SimpleButton addHolderSimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem39;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem41;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem42;
        private elmeVio.CarRental.Components.Grid requirementsGrid;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem46;
        private elmeVio.CarRental.Components.Grid offersGrid;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem47;
        private elmeVio.CarRental.Components.SimpleButton offerDetailSimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem48;
        private elmeVio.CarRental.Components.SimpleButton requirementDetailSimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem49;
        private elmeVio.CarRental.Components.SimpleButton orderDetailSimpleButton;
        private elmeVio.CarRental.Components.Grid ordersGrid;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem50;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem51;

        #endregion

        #region Models

        /// <summary>
        /// Property-injected by the Unity container; Save reads LoggedUser.AccessRights from it, so
        /// the view must be built up by the container before Save runs.
        /// </summary>
        [Dependency]
        public LoginModel LoginModel { get; set; }

        #endregion

        /// <summary>
        /// Builds the designer controls first, because the later steps use clientPhotosGrid and the
        /// editors it creates.
        /// </summary>
        public ClientView()
        {
            this.InitializeComponent();
            // Passes the same two rights that Save checks before inserting or updating.
            this.UpdateAccessRights(AccessRight.ClientCreate, AccessRight.ClientEdit);
            // The photo preview follows the focused row of the photo grid, not a separate
            // selection event, despite the handler's name.
            this.clientPhotosGrid.gridView.FocusedRowChanged += gridView_SelectionChanged;
        }

        /// <summary>
        /// Downloads a stored photo by file id; small selects the reduced variant. It returns the
        /// first result's Item2 as bytes, or null when there is no id or the query returns nothing.
        /// </summary>
        private byte[] LoadFile (int? fileId, bool small)
        {
            if (fileId.HasValue)
            {
                // The argument order file id then small flag is what the PhotoDownload source
                // receives; no control is bound, so the caller handles the bytes.
                var result = this.QueryFile(DataSourceNameFiles.PhotoDownload, new object[] { fileId, small }, null);
                if (result != null && result.Count > 0)
                {
                    return (byte[])result[0].Item2;
                }
            }
            return null;
        }

        /// <summary>
        /// Shows the small variant of the first selected photo row, or clears the preview when no
        /// row is selected.
        /// </summary>
        void gridView_SelectionChanged(object sender, EventArgs e)
        {
            if (clientPhotosGrid.gridView.SelectedRowsCount > 0)
            {
                // Only the first selected row is used; with multiple selected rows the others are
                // ignored.
                byte[] selectedFileContent = this.LoadFile(Convert.ToInt32(clientPhotosGrid.gridView.GetRowCellValue(clientPhotosGrid.gridView.GetSelectedRows()[0], "file_id")), true);
                // If the download returns null, the previous image stays in the preview instead of
                // being cleared.
                if (selectedFileContent != null)
                {
                    this.smallPhotoPictureEdit.EditValue = selectedFileContent;
                }
            }
            else
            {
                this.smallPhotoPictureEdit.EditValue = null;
            }
        }

        /// <summary>
        /// Runs the base layout first, then applies the view-specific visibility so the base call
        /// cannot undo it.
        /// </summary>
        public override void UpdateViewLayout()
        {
            base.UpdateViewLayout();

            // Zaznam s Id = 99999 - skryte zalozky
            if (this.Id == 99999)
            {
                // The photo and both price list pages remain visible for this record; only these
                // six pages are hidden.
                this.ownedCarsXtraTabPage.PageVisible = false;
                this.contactsXtraTabPage.PageVisible = false;
                this.holdedCarsXtraTabPage.PageVisible = false;
                this.requirementsXtraTabPage.PageVisible = false;
                this.offersXtraTabPage.PageVisible = false;
                this.ordersXtraTabPage.PageVisible = false;
            }
        }

        /// <summary>
        /// Reloads the whole view: prefilled values from a parent view, combo lists depending on
        /// the mode, the existing client if an Id is set, and finally the grid of the selected tab.
        /// </summary>
        public override void RefreshView()
        {
            base.RefreshView();

            // Nastaven flags
            this.xtraTabControl1.Tag = null;

            // data z parent view -> predvyplnim udaje klienta
            Dictionary<string, object> inputData = this.Data as Dictionary<string, object>;
            // Each key below must exist in the dictionary, otherwise the indexer throws
            // KeyNotFoundException. Text and date entries must be BaseEdit controls, otherwise the
            // as cast yields null and .EditValue throws.
            if (inputData != null)
            {
                this.nameTextEdit.EditValue = (inputData["nameTextEdit"] as BaseEdit).EditValue;
                this.firstNameTextEdit.EditValue = (inputData["firstNameTextEdit"] as BaseEdit).EditValue;
                this.surrnameTextEdit.EditValue = (inputData["surrnameTextEdit"] as BaseEdit).EditValue;
                this.streetTextEdit.EditValue = (inputData["streetTextEdit"] as BaseEdit).EditValue;
                this.cityTextEdit.EditValue = (inputData["cityTextEdit"] as BaseEdit).EditValue;
                // Combo entries are expected to already be ItemWithCaption values, not controls;
                // any other type becomes null.
                this.stateComboBoxEdit.EditValue = (inputData["stateComboBoxEdit"] as ItemWithCaption);
                this.companyNameTextEdit.EditValue = (inputData["companyNameTextEdit"] as BaseEdit).EditValue;
                this.typeComboBoxEdit.EditValue = (inputData["typeComboBoxEdit"] as ItemWithCaption);
                this.postCodeTextEdit.EditValue = (inputData["postCodeTextEdit"] as BaseEdit).EditValue;
                this.icoTextEdit.EditValue = (inputData["icoTextEdit"] as BaseEdit).EditValue;
                this.dicTextEdit.EditValue = (inputData["dicTextEdit"] as BaseEdit).EditValue;
                this.icdphTextEdit.EditValue = (inputData["icdphTextEdit"] as BaseEdit).EditValue;
                this.rentNumberTextEdit.EditValue = (inputData["rentNumberTextEdit"] as BaseEdit).EditValue;
                this.emailTextEdit.EditValue = (inputData["emailTextEdit"] as BaseEdit).EditValue;
                this.phoneNumberTextEdit.EditValue = (inputData["phoneNumberTextEdit"] as BaseEdit).EditValue;
                this.propertyComboBoxEdit.EditValue = (inputData["propertyComboBoxEdit"] as ItemWithCaption);
                this.idCardNumberTextEdit.EditValue = (inputData["idCardNumberTextEdit"] as BaseEdit).EditValue;
                this.drivingLicenceNumberTextEdit.EditValue = (inputData["drivingLicenceNumberTextEdit"] as BaseEdit).EditValue;
                this.birthdateDateEdit.EditValue = (inputData["birthdateDateEdit"] as BaseEdit).EditValue;
            }

            // Combo boxy
            if (this.ViewMode != BaseViewMode.DetailMode)
            {
                this.QueryCis(DataSourceNameCis.ClientTypeAll, new object[] { true }, this.typeComboBoxEdit);
                this.QueryCis(DataSourceNameCis.StateAll, new object[] { true }, this.stateComboBoxEdit);
                this.QueryCis(DataSourceNameCis.ClientPropertyAll, new object[] { true }, this.propertyComboBoxEdit);
            }
            else
            {
                this.QueryCis(DataSourceNameCis.ClientType, new object[] { }, this.typeComboBoxEdit);
                this.QueryCis(DataSourceNameCis.State, new object[] { }, this.stateComboBoxEdit);
                this.QueryCis(DataSourceNameCis.ClientProperty, new object[] { }, this.propertyComboBoxEdit);
            }

            // Nacitanie existujuceho klienta
            if (this.Id.HasValue && this.Id != -1)
            {
                // The editors are passed in the order the ClientDetail result is mapped to them,
                // so adding a field means changing this list and the data source together.
                this.Query(DataSourceNameQuery.ClientDetail, new object[] { Id }, this.idTextEdit, this.nameTextEdit, this.firstNameTextEdit, this.surrnameTextEdit, this.streetTextEdit, 
                    this.cityTextEdit, this.stateComboBoxEdit, this.companyNameTextEdit, this.typeComboBoxEdit, this.postCodeTextEdit, this.icoTextEdit, this.dicTextEdit, 
                    this.icdphTextEdit, this.rentNumberTextEdit, this.emailTextEdit, this.phoneNumberTextEdit, this.propertyComboBoxEdit, 
                    this.idCardNumberTextEdit, this.drivingLicenceNumberTextEdit, this.birthdateDateEdit);
                // Read after the query so the caption shows the loaded name rather than a
                // prefilled or empty one.
                this.CaptionSuffix = this.nameTextEdit.Text;
                if (this.ViewMode != null && this.ViewMode == BaseViewMode.NewMode)
                {
                    // ak je klonovanie, zmazem identifikator
                    this.idTextEdit.EditValue = null;
                    // Cleared after the detail query on purpose: the editors keep the source
                    // record's values, but ReloadGrids returns early in NewMode and Save takes the
                    // insert branch.
                    this.Id = null;
                }
            }

            // Nacitanie zoznamov
            this.ReloadGrids();
        }

        /// <summary>
        /// Adds a CustomValidationRule for each failing field to actualValidationProvider; fields
        /// that pass get no rule here.
        /// </summary>
        protected override void CustomValidations()
        {
            // validate email
            EmailAddressAttribute emailRegEx = new EmailAddressAttribute();
            // An empty e-mail is allowed; any other text must pass the EmailAddressAttribute
            // check.
            if (emailTextEdit.Text != "" && !emailRegEx.IsValid(this.emailTextEdit.Text))
            {
                this.actualValidationProvider.SetValidationRule(this.emailTextEdit, new CustomValidationRule("E-mail je zadaný v zlom formáte"));
            }

            // validate rent number
            int rentNumber;
            // Empty is allowed; otherwise TryParse must succeed, so "12a" fails and so does
            // "2147483648", which overflows Int32.
            if (rentNumberTextEdit.Text != "" && !Int32.TryParse(rentNumberTextEdit.Text, out rentNumber))
            {
                this.actualValidationProvider.SetValidationRule(this.rentNumberTextEdit, new CustomValidationRule("Číslo zmluvy o nájme je v zlom formáte (musí byť číslo)"));
            }

            // A client needs either both first name and surname, or a name. For example, first
            // name "A", surname empty and name empty marks all three fields; first name "A",
            // surname empty and name "B" passes.
            if (firstNameTextEdit.Text == "" || surrnameTextEdit.Text == "")
            {
                //validate name
                if (nameTextEdit.Text == "")
                {
                    this.actualValidationProvider.SetValidationRule(this.firstNameTextEdit, new CustomValidationRule("Musí byť vyplnený aspoň názov alebo meno s priezviskom"));
                    this.actualValidationProvider.SetValidationRule(this.surrnameTextEdit, new CustomValidationRule("Musí byť vyplnený aspoň názov alebo meno s priezviskom"));
                    this.actualValidationProvider.SetValidationRule(this.nameTextEdit, new CustomValidationRule("Musí byť vyplnený aspoň názov alebo meno s priezviskom"));
                }
            }
        }

        /// <summary>
        /// Inserts in NewMode or updates in EditMode. It returns true only when the query returns a
        /// non-null result; every other mode returns false without a message.
        /// </summary>
        public override bool Save()
        {
            bool saved = false;

            if (this.ViewMode != null && this.ViewMode == BaseViewMode.NewMode)
            {
                // The right is checked here as well as in the constructor's UpdateAccessRights
                // call; without it only a message is shown and false is returned.
                if (this.LoginModel.LoggedUser.AccessRights.Contains(AccessRight.ClientCreate))
                {
                    // The editors and an extra active=true pair are sent as a single name and
                    // value set, wrapped in a one-element argument array.
                    var result = this.Query(DataSourceNameQuery.ClientInsert, new[] { this.GetNamesAndValuesFromComponents(
                                                idTextEdit,
                                                typeComboBoxEdit,
                                                icoTextEdit, 
                                                dicTextEdit, 
                                                icdphTextEdit,
                                                companyNameTextEdit, 
                                                nameTextEdit,
                                                firstNameTextEdit, 
                                                surrnameTextEdit, 
                                                propertyComboBoxEdit,
                                                rentNumberTextEdit, 
                                                idCardNumberTextEdit, 
                                                drivingLicenceNumberTextEdit, 
                                                streetTextEdit, 
                                                cityTextEdit, 
                                                stateComboBoxEdit, 
                                                postCodeTextEdit, 
                                                emailTextEdit, 
                                                phoneNumberTextEdit, 
                                                birthdateDateEdit,
                                                new Tuple<string,object>("active",true))});
                    if (result != null)
                    {
                        // The first result item is expected to hold the new identifier as an int;
                        // storing it in Id makes later refreshes load the inserted record.
                        Id = (int)result[0].Item2;
                        saved = true;
                    }
                }
                else
                {
                    MessageBox.Show("Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie.", "Potvrdenie", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            else
            {
                if (this.ViewMode != null && this.ViewMode == BaseViewMode.EditMode)
                {
                    if (this.LoginModel.LoggedUser.AccessRights.Contains(AccessRight.ClientEdit))
                    {
                        // Sends the same fields as the insert, including idTextEdit, which
                        // identifies the row to update.
                        var result = this.Query(DataSourceNameQuery.ClientUpdate, new[] { this.GetNamesAndValuesFromComponents(
                            idTextEdit, 
                            typeComboBoxEdit, 
                            icoTextEdit, 
                            dicTextEdit, 
                            icdphTextEdit,
                            companyNameTextEdit, 
                            nameTextEdit,
                            firstNameTextEdit, 
                            surrnameTextEdit, 
                            propertyComboBoxEdit, 
                            rentNumberTextEdit, 
                            idCardNumberTextEdit, 
                            drivingLicenceNumberTextEdit,
                            streetTextEdit, 
                            cityTextEdit, 
                            stateComboBoxEdit, 
                            postCodeTextEdit, 
                            emailTextEdit, 
                            phoneNumberTextEdit, 
                            birthdateDateEdit,
                            new Tuple<string,object>("active",true))});
                        if (result != null)
                        {
                            saved = true;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie.", "Potvrdenie", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    }
                }
            }

            return saved;
        }

        #region Event Handlers

        /// <summary>
        /// Each tab switch asks ReloadGrids to load the newly selected tab; repeated visits are
        /// skipped by the flag list.
        /// </summary>
        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            this.ReloadGrids();
        }

        /// <summary>
        /// Loads the grid of the selected tab at most once per refresh. NewMode returns before any
        /// flag is set, because an unsaved client has no Id to query by.
        /// </summary>
        private void ReloadGrids()
        {
            if (this.ViewMode != null && this.ViewMode == BaseViewMode.NewMode)
            {
                return;
            }

            // Inicializacia flags
            if (Object.Equals(null, this.xtraTabControl1.Tag))
            {
                // Created lazily because RefreshView resets the Tag to null before each reload.
                this.xtraTabControl1.Tag = new List<int>();
            }
            // An index already in the list means that tab's grid is current, so nothing is
            // queried. The index is added before the query runs, so a failing query is not retried
            // until the next refresh.
            if ((this.xtraTabControl1.Tag as List<int>).Contains(this.xtraTabControl1.SelectedTabPageIndex))
            {
                return;
            }
            (this.xtraTabControl1.Tag as List<int>).Add(this.xtraTabControl1.SelectedTabPageIndex);

            // Inicializacia gridov
            switch (this.xtraTabControl1.SelectedTabPageIndex)
            {
                // The case numbers follow the page order of xtraTabControl1: contacts, photos, car
                // item price list, car price list, owned, held, requirements, offers and orders.
                // Reordering the pages requires changing this switch.
                case 0:
                    // The contact and photo sources take the Id as a positional argument, while
                    // the sources from case 4 onward take a name and value set with Id and active.
                    this.QueryGrid(DataSourceNameGrid.ClientContactSummary, new object[] { Id, true }, this.contactsGrid);
                    break;
                case 1:
                    this.QueryGrid(DataSourceNameGrid.ClientFileGrid, new object[] { Id }, this.clientPhotosGrid);
                    break;
                case 2:
                    this.RefreshClientCarItemGrid();
                    break;
                case 3:
                    this.RefreshClientCarGrid();
                    break;
                case 4:
                    {
                        this.QueryGrid(DataSourceNameGrid.ClientOwnedCarsGrid, new object[] { 
                            this.GetNamesAndValuesFromComponents(
                                new Tuple<string,object>("Id", this.Id), 
                                new Tuple<string,object>("active",true)
                            )
                        }, this.ownedCarsGrid);
                        break;
                    }
                case 5:
                    {
                        this.QueryGrid(DataSourceNameGrid.ClientHoldedCarsGrid, new object[] { 
                            this.GetNamesAndValuesFromComponents(
                                new Tuple<string,object>("Id", this.Id), 
                                new Tuple<string,object>("active",true)
                            )
                        }, this.holdedCarsGrid);
                        break;
                    }
                case 6:
                    {
                        this.QueryGrid(DataSourceNameGrid.ClientRequirementsGrid, new object[] { 
                            this.GetNamesAndValuesFromComponents(
                                new Tuple<string,object>("Id", this.Id), 
                                new Tuple<string,object>("active",true)
                            )
                        }, this.requirementsGrid);
                        break;
                    }
                case 7:
                    {
                        this.QueryGrid(DataSourceNameGrid.ClientOffersGrid, new object[] { 
                            this.GetNamesAndValuesFromComponents(
                                new Tuple<string,object>("Id", this.Id), 
                                new Tuple<string,object>("active",true)
                            )
                        }, this.offersGrid);
                        break;
                    }
                case 8:
                    {
                        this.QueryGrid(DataSourceNameGrid.ClientOrdersGrid, new object[] { 
                            this.GetNamesAndValuesFromComponents(
                                new Tuple<string,object>("Id", this.Id), 
                                new Tuple<string,object>("active",true)
                            )
                        }, this.ordersGrid);
                        break;
                    }
                // Indices outside 0 to 8 are only recorded as loaded.
                default:
                    break;
            }
        }

        /// <summary>
        /// Hides the whole company group via LayoutVisibility.Never, so its editors are not shown.
        /// </summary>
        private void hideCompanyFields()
        {
            this.layoutControlGroup11.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        private void showCompanyFields()
        {
            this.layoutControlGroup11.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
        }

        /// <summary>
        /// Makes ico mandatory and the two identity document fields optional. Each UpdateBehaviour
        /// call applies the new flag to the control under the current view mode.
        /// </summary>
        private void setCompanyMandatoryFields()
        {
            this.icoTextEdit.Mandatory = true;
            this.icoTextEdit.UpdateBehaviour(this.ViewMode);
            this.idCardNumberTextEdit.Mandatory = false;
            this.idCardNumberTextEdit.UpdateBehaviour(this.ViewMode);
            this.drivingLicenceNumberTextEdit.Mandatory = false;
            this.drivingLicenceNumberTextEdit.UpdateBehaviour(this.ViewMode);
        }

        /// <summary>
        /// Clears the mandatory flag on all three fields, so none of them is required.
        /// </summary>
        private void setPhysicalMandatoryFields()
        {
            this.idCardNumberTextEdit.Mandatory = false;
            this.idCardNumberTextEdit.UpdateBehaviour(this.ViewMode);
            this.drivingLicenceNumberTextEdit.Mandatory = false;
            this.drivingLicenceNumberTextEdit.UpdateBehaviour(this.ViewMode);
            this.icoTextEdit.Mandatory = false;
            this.icoTextEdit.UpdateBehaviour(this.ViewMode);
        }

        /// <summary>
        /// Switches company fields and mandatory flags whenever the client type changes.
        /// </summary>
        private void typeComboBoxEdit_SelectedValueChanged(object sender, EventArgs e)
        {
            // Only ItemWithCaption values are handled; null and boxed int values leave the layout
            // and the flags as they are.
            if (this.typeComboBoxEdit.EditValue == null || this.typeComboBoxEdit.EditValue is int)
            {
                return;
            }

            // The cast throws InvalidCastException if Value does not hold an int.
            if ((int)((ItemWithCaption)(this.typeComboBoxEdit.EditValue)).Value == 3)
            {
                this.hideCompanyFields();
                this.setPhysicalMandatoryFields();
            }
            else
            {
                this.showCompanyFields();
                this.setCompanyMandatoryFields();
            }
        }


        #endregion


        /// <summary>
        /// Opens the detail of the selected contact.
        /// </summary>
        private void detailSimpleButton_Click(object sender, EventArgs e)
        {
            this.showContactDetail();
        }

        /// <summary>
        /// Opens the contact editor as a modal dialog for this client. After OK the contacts grid
        /// is queried directly, because ReloadGrids would skip tab 0 once it is flagged as loaded.
        /// </summary>
        private void showNewContact()
        {
            if (ControllerUtils.Default.OpenViewAsDialog<ClientContactView>(BaseViewMode.NewMode, null, this.Id, false) == DialogResult.OK)
            {
                // znovu nacitanie gridu
                this.QueryGrid(DataSourceNameGrid.ClientContactSummary, new object[] { Id, true }, contactsGrid);
            }
        }
    }
}
