/*
 * Shows a filterable, paged grid of clients and lets the user open, copy, create or pick clients
 * from it. The filter editors feed RefreshView, which loads the three lookup lists once and then
 * queries the grid with every filter value plus a fixed ("active", true) pair; export sends the
 * same set. Double-clicking a row opens the client detail, or in NewMode confirms the selection,
 * and Save then returns the selected clients through Data under "Clients". Access rights read from
 * LoginModel gate export and detail. The toolbar buttons are found by Tag in a dictionary built in
 * the constructor, so InitializeComponent must run before that lookup.
 */
using elmeVio.CarRental.Classes;
using elmeVio.CarRental.Components;
using elmeVio.BriraTro.Shared;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

namespace elmeVio.CarRental.Views
{
    /// <summary>
    /// Client list view built on BaseView; its behaviour depends on ViewMode, where CustomMode
    /// means browsing and NewMode means picking one or more clients for the caller.
    /// </summary>
    public class ClientSummaryView : BaseView
    {
        /// <summary>
        /// Replaced with a fresh ClientFilter on creation and when zrusitFilterButton_Click runs;
        /// RefreshView builds its query from the editor controls instead.
        /// </summary>
        private ClientFilter client_filter;
        /// <summary>
        /// Maps each toolbar button's Tag text to the button, so handlers can be attached by key
        /// ("export", "addClient") rather than by list position.
        /// </summary>
        private Dictionary<string, BaseViewButton> customButtonsDictionary;
        /// <summary>
        /// True until the type, state and property lists have been loaded, which keeps RefreshView
        /// from re-querying them on every filter change; obnovitButton_Click sets it again to force
        /// a reload.
        /// </summary>
        private bool reloadCis = true;

        /// <summary>
        /// Used for the logged user's AccessRights; the constructor does not assign it, so it must
        /// be set before the export or detail handlers run or they dereference null.
        /// </summary>
        [Dependency]
        public Models.LoginModel LoginModel { get; set; }

        public ClientSummaryView()
        {            
            // Must come first: it creates the grid, the editors and the two tagged toolbar buttons
            // that the following lines look up.
            InitializeComponent();

            client_filter = new ClientFilter();

            this.clientSummaryGrid.gridControl.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
            this.clientSummaryGrid.XLSExported += FileExported;

            // Dictionary.Add throws on a duplicate key, so two buttons with the same Tag would
            // make construction fail; a button with a null Tag would fail on ToString.
            this.customButtonsDictionary = new Dictionary<string, BaseViewButton>();
            foreach (BaseViewButton b in this.Buttons)
            {
                this.customButtonsDictionary.Add(b.Tag.ToString(), b);
            }

            // The key lookups throw KeyNotFoundException if InitializeComponent stops adding a
            // button with this exact Tag.
            this.customButtonsDictionary["export"].Click += new System.EventHandler(this.export_Click);
            // Hidden in edit and detail modes here as well; InitializeComponent already hides it
            // in every mode and sets Visible to false.
            this.customButtonsDictionary["export"].EditModeBehaviour = BaseViewModeComponentBehaviour.Hidden;
            this.customButtonsDictionary["export"].DetailModeBehaviour = BaseViewModeComponentBehaviour.Hidden;

            this.customButtonsDictionary["addClient"].Click += new System.EventHandler(this.addClient_Click);

            // Starts the view with every filter editor reset and the active flag set, before the
            // first RefreshView queries the grid.
            this.ClearAllFilterFields();

        }

        private void addClient_Click(object sender, EventArgs e)
        {
            this.showClientNew();
        }

        /// <summary>
        /// Requires the StaticExportClient right; with it the user must confirm in a Yes/No box,
        /// and without it only a message box is shown and nothing is exported.
        /// </summary>
        private void export_Click(object sender, EventArgs e)
        {
            if (this.LoginModel.LoggedUser.AccessRights.Contains(AccessRight.StaticExportClient))
            {
                if (MessageBox.Show("Naozaj si želáte vytvoriť export dát?", "Potvrdenie", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Passes the same editors, in the same order, as the grid query in
                    // RefreshView, so the export matches what the grid shows; keep both lists in
                    // step when adding a filter field.
                    this.QueryGridExportXls(DataSourceNameGridXLS.ClientSummaryXLS,
                        this.GetNamesAndValuesFromComponents(
                        clientIdTextEdit,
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
                        new Tuple<string, object>("active", true)),
                        this.clientSummaryGrid);
                }
            }
            else
            {
                MessageBox.Show("Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie.", "Potvrdenie", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
        }

        /// <summary>
        /// Refreshes in three steps: apply the caller's multi-select option, load the lookup lists
        /// if reloadCis is set, then reload the grid from the current filter values.
        /// </summary>
        public override void RefreshView()
        {
            base.RefreshView();
            // Data may be null or lack the key; in those cases the grid keeps its current
            // MultiSelect setting. A caller that picks several clients passes true here before
            // Save collects them.
            if (this.Data != null)
                if (this.Data.ContainsKey("MultipleRowSelect"))
                {
                    this.clientSummaryGrid.gridView.OptionsSelection.MultiSelect = (bool)this.Data["MultipleRowSelect"];
                }

            // The lookup lists are loaded before the grid query so the checked-list editors hold
            // items when their values are read as filters.
            if (reloadCis)
            {
                QueryCis(DataSourceNameCis.ClientType, new object[0], typeComboBoxEdit);
                QueryCis(DataSourceNameCis.State, new object[0], stateComboBoxEdit);
                // Only the property list gets an argument (true); the type and state lists are
                // queried with an empty argument array.
                QueryCis(DataSourceNameCis.ClientProperty, new object[] { true }, propertyComboBoxEdit);

                reloadCis = false;
            }           

            // Each editor becomes a name/value filter and the fixed ("active", true) pair is
            // appended, so this query always sends active=true.
            QueryGrid(DataSourceNameGrid.ClientSummary,
            this.GetNamesAndValuesFromComponents(
                clientIdTextEdit,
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
                new Tuple<string, object>("active", true)),
             this.clientSummaryGrid);

        }

        public override void UpdateViewLayout()
        {
            base.UpdateViewLayout();
        }

        /// <summary>
        /// Wired to the grid control's DoubleClick; converts the screen mouse position into grid
        /// coordinates before hit-testing.
        /// </summary>
        private void gridView1_DoubleClick(object sender, System.EventArgs e)
        {
            // Get the view and location of click
            var pt = (sender as DevExpress.XtraGrid.GridControl).PointToClient(Control.MousePosition);
            // The cast gives null if the main view is not a GridView, and DoRowDoubleClick would
            // then fail on CalcHitInfo.
            var view = (sender as DevExpress.XtraGrid.GridControl).MainView as DevExpress.XtraGrid.Views.Grid.GridView;
            DoRowDoubleClick(view, pt);
        }

        /// <summary>
        /// Reacts only when the hit lands on a data row with a column: in CustomMode it opens the
        /// detail through the same right check as the Detail button, and in NewMode it calls
        /// SaveAndCloseOnEnter, which leads to Save collecting the selection.
        /// </summary>
        private void DoRowDoubleClick(GridView view, Point pt)
        {
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = view.CalcHitInfo(pt);
            if (info.InRow || info.InRowCell)
            {
                // Negative row handles are not ordinary data rows in the DevExpress grid, so
                // clicks on them are ignored.
                if (info.RowHandle < 0) return;
                if (info.Column == null) return;
                if (this.ViewMode == BaseViewMode.CustomMode)
                {
                    this.detailSimpleButton_Click(this, EventArgs.Empty);
                }
                else if (this.ViewMode == BaseViewMode.NewMode)
                {
                    this.SaveAndCloseOnEnter();
                }
            }
        }

        /// <summary>
        /// Opens ClientView in DetailMode for the first selected row's client_id; with nothing
        /// selected it does nothing.
        /// </summary>
        private void showClientDetail()
        {
            if (this.clientSummaryGrid.gridView.SelectedRowsCount > 0)
            {
                ControllerUtils.Default.OpenView<ClientView>(true, BaseViewMode.DetailMode, Convert.ToInt32(this.clientSummaryGrid.gridView.GetRowCellValue(this.clientSummaryGrid.gridView.GetSelectedRows()[0], "client_id")));
            }
        }

        /// <summary>
        /// Same lookup as showClientDetail but opens ClientView in NewMode with the selected id, so
        /// the new client form starts from that client's data.
        /// </summary>
        private void showClientCopy()
        {
            if (this.clientSummaryGrid.gridView.SelectedRowsCount > 0)
            {
                ControllerUtils.Default.OpenView<ClientView>(true, BaseViewMode.NewMode, Convert.ToInt32(this.clientSummaryGrid.gridView.GetRowCellValue(this.clientSummaryGrid.gridView.GetSelectedRows()[0], "client_id")));
            }
        }

        /// <summary>
        /// Opens a new-client form prefilled from the filter editors. A checked list with two or
        /// more checked values cannot give one value, so the method stops with a message; zero or
        /// one checked value is accepted.
        /// </summary>
        private void showClientNew()
        {
            if (this.typeComboBoxEdit.Properties.Items.GetCheckedValues().Count > 1 || this.propertyComboBoxEdit.Properties.Items.GetCheckedValues().Count > 1 || this.stateComboBoxEdit.Properties.Items.GetCheckedValues().Count > 1)
            {
                MessageBox.Show("Nie sú zadané jednoznačné hodnoty.", "Potvrdenie", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            int id;

            // Text and date editors are passed as the controls themselves; each checked list is
            // passed as ItemWithCaption when its EditValue parses as an integer, e.g. EditValue
            // "3" with text "X" gives ItemWithCaption(3, "X"), while an empty EditValue "" gives
            // null.
            Dictionary<string, object> data = new Dictionary<string, object>()
            {
              {"clientIdTextEdit", this.clientIdTextEdit},
              {"typeComboBoxEdit", Int32.TryParse(this.typeComboBoxEdit.EditValue.ToString(), out id) ? new ItemWithCaption(id, typeComboBoxEdit.Text) : null},
              {"icoTextEdit", this.icoTextEdit},
              {"dicTextEdit", this.dicTextEdit},
              {"icdphTextEdit", this.icdphTextEdit},
              {"companyNameTextEdit", this.companyNameTextEdit},
              {"nameTextEdit", this.nameTextEdit},
              {"firstNameTextEdit", this.firstNameTextEdit},
              {"surrnameTextEdit", this.surrnameTextEdit},
              {"propertyComboBoxEdit", Int32.TryParse(this.propertyComboBoxEdit.EditValue.ToString(), out id) ? new ItemWithCaption(id, propertyComboBoxEdit.Text) : null},
              {"rentNumberTextEdit", this.rentNumberTextEdit},
              {"idCardNumberTextEdit", this.idCardNumberTextEdit},
              {"drivingLicenceNumberTextEdit", this.drivingLicenceNumberTextEdit},
              {"streetTextEdit", this.streetTextEdit},
              {"cityTextEdit", this.cityTextEdit},
              {"stateComboBoxEdit", Int32.TryParse(this.stateComboBoxEdit.EditValue.ToString(), out id) ? new ItemWithCaption(id, stateComboBoxEdit.Text) : null},
              {"postCodeTextEdit", this.postCodeTextEdit},
              {"emailTextEdit", this.emailTextEdit},
              {"phoneNumberTextEdit", this.phoneNumberTextEdit},
              {"birthdateDateEdit", birthdateDateEdit}
            };

            ControllerUtils.Default.OpenView<ClientView>(true, BaseViewMode.NewMode, null, data);

            // Reloads the grid after the form is opened so the list can include the newly created
            // client.
            this.RefreshView();

        }

        /// <summary>
        /// Forces the lookup lists to be queried again on this refresh, unlike the filter buttons,
        /// which reuse the loaded lists.
        /// </summary>
        private void obnovitButton_Click(object sender, System.EventArgs e)
        {
            this.reloadCis = true;
            this.RefreshView();
        }

        private void zrusitFilterButton_Click(object sender, System.EventArgs e)
        {
            this.client_filter = new ClientFilter();
            this.RefreshView();
        }

        /// <summary>
        /// In NewMode with at least one selected row, stores a list of (client_id, display text)
        /// tuples in Data["Clients"] before the base save; in any other case only the base save
        /// runs.
        /// </summary>
        public override bool Save()
        {
            if (this.ViewMode == BaseViewMode.NewMode)
            {
                if (this.clientSummaryGrid.gridView.SelectedRowsCount > 0)
                {
                    List<Tuple<int, string>> clients = new List<Tuple<int, string>>();
                    for (int i = 0; i < this.clientSummaryGrid.gridView.SelectedRowsCount; i++)
                    {
                        int clientID = Convert.ToInt32(this.clientSummaryGrid.gridView.GetRowCellValue(Convert.ToInt32(this.clientSummaryGrid.gridView.GetSelectedRows()[i]), "client_id"));
                        // Display text joins the "Meno", "Priezvisko" and "Názov" cells with
                        // single spaces; for "A", "B" and an empty or null third cell the result
                        // is "A B " with a trailing space.
                        string clientSelectedRow = Convert.ToString(this.clientSummaryGrid.gridView.GetRowCellValue(Convert.ToInt32(this.clientSummaryGrid.gridView.GetSelectedRows()[i]), "Meno")) + " " + Convert.ToString(this.clientSummaryGrid.gridView.GetRowCellValue(Convert.ToInt32(this.clientSummaryGrid.gridView.GetSelectedRows()[i]), "Priezvisko") + " " + Convert.ToString(this.clientSummaryGrid.gridView.GetRowCellValue(Convert.ToInt32(this.clientSummaryGrid.gridView.GetSelectedRows()[i]), "Názov")));
                        clients.Add(new Tuple<int, string>(clientID, clientSelectedRow));
                    }
                    this.Data["Clients"] = clients;
                    return base.Save();
                }
            }
            return base.Save();
        }

        /// <summary>
        /// Handles the grid's XLSExported event: takes the id of the export just made from the grid
        /// and shows it in ExportXLSView as a dialog in DetailMode.
        /// </summary>
        private void FileExported(object sender, EventArgs e)
        {
            int id = this.clientSummaryGrid.Actual_Export_ID_Info();
            ControllerUtils.Default.OpenViewAsDialog<ExportXLSView>(BaseViewMode.DetailMode, id);
        }

        /// <summary>
        /// Gate on the ClientDetail right; without it a message box is shown and no view opens, for
        /// both the button and a CustomMode double-click.
        /// </summary>
        private void detailSimpleButton_Click(object sender, EventArgs e)
        {
            if (this.LoginModel.LoggedUser.AccessRights.Contains(AccessRight.ClientDetail))
            {
                this.showClientDetail();
            }
            else
            {
                MessageBox.Show("Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie.", "Potvrdenie", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
        }

        private void useFilterSimpleButton_Click(object sender, EventArgs e)
        {
            this.RefreshView();
        }

        /// <summary>
        /// Resets the same editors that RefreshView and the export read, plus the ("active", true)
        /// pair, so the next query starts from an empty filter.
        /// </summary>
        private void ClearAllFilterFields()
        {
            this.ClearComponentsValues(clientIdTextEdit,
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
                   new Tuple<string, object>("active", true));
        }

        /// <summary>
        /// Clears the editors and reloads the grid at once, without reloading the lookup lists.
        /// </summary>
        private void eraseFilterSimpleButton_Click(object sender, EventArgs e)
        {
            this.ClearAllFilterFields();
            this.RefreshView();
        }

        /// <summary>
        /// Attached to every filter editor's KeyDown in InitializeComponent, so Enter in any of
        /// them applies the filter.
        /// </summary>
        private void filterTextEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                this.RefreshView();
        }

        /// <summary>
        /// Toggles the extended filter group and swaps the caption of the first header button
        /// between its show and hide texts; the group starts collapsed, which matches the initial
        /// show caption.
        /// </summary>
        private void layoutControlGroup3_CustomButtonClick(object sender, DevExpress.XtraBars.Docking2010.BaseButtonEventArgs e)
        {
            if (this.layoutControlGroup2.Expanded)
            {
                this.layoutControlGroup2.Expanded = false;
                layoutControlGroup3.CustomHeaderButtons[0].Properties.Caption = "Zobraziť rozšírený filter";
            }
            else
            {
                layoutControlGroup2.Expanded = true;
                layoutControlGroup3.CustomHeaderButtons[0].Properties.Caption = "Schovať rozšírený filter ";
            }
        }

        private void copySimpleButton_Click(object sender, EventArgs e)
        {
            this.showClientCopy();
        }

        /// <summary>
        /// Disposes the designer container when called from Dispose(); the base then disposes the
        /// view and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private Grid clientSummaryGrid;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTable;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private elmeVio.CarRental.Components.TextEdit idCardNumberTextEdit;
        private elmeVio.CarRental.Components.TextEdit drivingLicenceNumberTextEdit;
        private elmeVio.CarRental.Components.TextEdit postCodeTextEdit;
        private elmeVio.CarRental.Components.TextEdit streetTextEdit;
        private elmeVio.CarRental.Components.TextEdit cityTextEdit;
        private elmeVio.CarRental.Components.TextEdit emailTextEdit;
        private elmeVio.CarRental.Components.TextEdit phoneNumberTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private elmeVio.CarRental.Components.TextEdit rentNumberTextEdit;
        private elmeVio.CarRental.Components.CheckedListBoxControl typeComboBoxEdit;
        private elmeVio.CarRental.Components.TextEdit icdphTextEdit;
        private elmeVio.CarRental.Components.TextEdit icoTextEdit;
        private elmeVio.CarRental.Components.TextEdit dicTextEdit;
        private elmeVio.CarRental.Components.TextEdit companyNameTextEdit;
        private elmeVio.CarRental.Components.TextEdit firstNameTextEdit;
        private elmeVio.CarRental.Components.TextEdit surrnameTextEdit;
        private elmeVio.CarRental.Components.TextEdit nameTextEdit;
        private elmeVio.CarRental.Components.CheckedListBoxControl propertyComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private elmeVio.CarRental.Components.TextEdit clientIdTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private elmeVio.CarRental.Components.SimpleButton detailSimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private elmeVio.CarRental.Components.SimpleButton eraseFilterSimpleButton;
        private elmeVio.CarRental.Components.SimpleButton useFilterSimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private elmeVio.CarRental.Components.CheckedListBoxControl stateComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private elmeVio.CarRental.Components.DateEdit birthdateDateEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private elmeVio.CarRental.Components.SimpleButton copySimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;

        /// <summary>
        /// Builds the layout: a filter group with always-visible editors, a collapsible extended
        /// group, and a list group holding the grid with Detail and Copy buttons. It also adds the
        /// toolbar buttons tagged "export" and "addClient" that the constructor looks up, disables
        /// edit and detail modes, and hides the plain save button, leaving only save-and-close for
        /// selecting clients.
        /// </summary>
        private void InitializeComponent()
        {
            BaseViewButton exportBaseViewButton = new BaseViewButton();
            BaseViewButton addClientBaseViewButton = new BaseViewButton();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.copySimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.birthdateDateEdit = new elmeVio.CarRental.Components.DateEdit();
            this.stateComboBoxEdit = new elmeVio.CarRental.Components.CheckedListBoxControl();
            this.eraseFilterSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.useFilterSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.detailSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.clientIdTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.rentNumberTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.typeComboBoxEdit = new elmeVio.CarRental.Components.CheckedListBoxControl();
            this.icdphTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.icoTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.dicTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.companyNameTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.firstNameTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.surrnameTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.nameTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.propertyComboBoxEdit = new elmeVio.CarRental.Components.CheckedListBoxControl();
            this.clientSummaryGrid = new Grid();
            this.idCardNumberTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.drivingLicenceNumberTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.postCodeTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.streetTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.cityTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.emailTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.phoneNumberTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemTable = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.birthdateDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.birthdateDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stateComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientIdTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rentNumberTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icdphTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icoTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dicTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.companyNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.surrnameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.idCardNumberTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drivingLicenceNumberTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.postCodeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.streetTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cityTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.phoneNumberTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            this.SuspendLayout();
            // 
            // saveCloseButton
            // 
            this.saveCloseButton.Size = new System.Drawing.Size(75, 22);
            this.saveCloseButton.Text = "Vybrať";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.copySimpleButton);
            this.layoutControl1.Controls.Add(this.birthdateDateEdit);
            this.layoutControl1.Controls.Add(this.stateComboBoxEdit);
            this.layoutControl1.Controls.Add(this.eraseFilterSimpleButton);
            this.layoutControl1.Controls.Add(this.useFilterSimpleButton);
            this.layoutControl1.Controls.Add(this.detailSimpleButton);
            this.layoutControl1.Controls.Add(this.clientIdTextEdit);
            this.layoutControl1.Controls.Add(this.rentNumberTextEdit);
            this.layoutControl1.Controls.Add(this.typeComboBoxEdit);
            this.layoutControl1.Controls.Add(this.icdphTextEdit);
            this.layoutControl1.Controls.Add(this.icoTextEdit);
            this.layoutControl1.Controls.Add(this.dicTextEdit);
            this.layoutControl1.Controls.Add(this.companyNameTextEdit);
            this.layoutControl1.Controls.Add(this.firstNameTextEdit);
            this.layoutControl1.Controls.Add(this.surrnameTextEdit);
            this.layoutControl1.Controls.Add(this.nameTextEdit);
            this.layoutControl1.Controls.Add(this.propertyComboBoxEdit);
            this.layoutControl1.Controls.Add(this.clientSummaryGrid);
            this.layoutControl1.Controls.Add(this.idCardNumberTextEdit);
            this.layoutControl1.Controls.Add(this.drivingLicenceNumberTextEdit);
            this.layoutControl1.Controls.Add(this.postCodeTextEdit);
            this.layoutControl1.Controls.Add(this.streetTextEdit);
            this.layoutControl1.Controls.Add(this.cityTextEdit);
            this.layoutControl1.Controls.Add(this.emailTextEdit);
            this.layoutControl1.Controls.Add(this.phoneNumberTextEdit);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(90, 244, 783, 833);
            this.layoutControl1.OptionsFocus.AllowFocusControlOnLabelClick = true;
            this.layoutControl1.OptionsView.DrawItemBorders = true;
            this.layoutControl1.OptionsView.RightToLeftMirroringApplied = true;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(1084, 525);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // copySimpleButton
            // 
            this.copySimpleButton.Image = global::elmeVio.CarRental.Properties.Resources.addItemButton;
            this.copySimpleButton.Location = new System.Drawing.Point(910, 195);
            this.copySimpleButton.MaximumSize = new System.Drawing.Size(150, 0);
            this.copySimpleButton.MinimumSize = new System.Drawing.Size(150, 0);
            this.copySimpleButton.Name = "copySimpleButton";
            this.copySimpleButton.Size = new System.Drawing.Size(150, 22);
            this.copySimpleButton.StyleController = this.layoutControl1;
            this.copySimpleButton.TabIndex = 13;
            this.copySimpleButton.Text = "Kópia";
            this.copySimpleButton.Click += new System.EventHandler(this.copySimpleButton_Click);
            // 
            // birthdateDateEdit
            // 
            this.birthdateDateEdit.EditValue = null;
            this.birthdateDateEdit.Location = new System.Drawing.Point(636, 219);
            this.birthdateDateEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.birthdateDateEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.birthdateDateEdit.Name = "birthdateDateEdit";
            this.birthdateDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.birthdateDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.birthdateDateEdit.Size = new System.Drawing.Size(200, 20);
            this.birthdateDateEdit.StyleController = this.layoutControl1;
            this.birthdateDateEdit.TabIndex = 1;
            // 
            // stateComboBoxEdit
            // 
            this.stateComboBoxEdit.EditValue = "";
            this.stateComboBoxEdit.Location = new System.Drawing.Point(228, 219);
            this.stateComboBoxEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.stateComboBoxEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.stateComboBoxEdit.Name = "stateComboBoxEdit";
            this.stateComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.stateComboBoxEdit.Size = new System.Drawing.Size(200, 20);
            this.stateComboBoxEdit.StyleController = this.layoutControl1;
            this.stateComboBoxEdit.TabIndex = 1;
            this.stateComboBoxEdit.UseCache = false;
            // 
            // eraseFilterSimpleButton
            // 
            this.eraseFilterSimpleButton.Image = global::elmeVio.CarRental.Properties.Resources.clearFilterButton;
            this.eraseFilterSimpleButton.Location = new System.Drawing.Point(910, 69);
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
            this.useFilterSimpleButton.Image = global::elmeVio.CarRental.Properties.Resources.filterButton;
            this.useFilterSimpleButton.Location = new System.Drawing.Point(910, 43);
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
            this.detailSimpleButton.Image = global::elmeVio.CarRental.Properties.Resources.detailButton;
            this.detailSimpleButton.Location = new System.Drawing.Point(910, 169);
            this.detailSimpleButton.MaximumSize = new System.Drawing.Size(150, 0);
            this.detailSimpleButton.MinimumSize = new System.Drawing.Size(150, 0);
            this.detailSimpleButton.Name = "detailSimpleButton";
            this.detailSimpleButton.Size = new System.Drawing.Size(150, 22);
            this.detailSimpleButton.StyleController = this.layoutControl1;
            this.detailSimpleButton.TabIndex = 12;
            this.detailSimpleButton.Text = "Detail";
            this.detailSimpleButton.Click += new System.EventHandler(this.detailSimpleButton_Click);
            // 
            // clientIdTextEdit
            // 
            this.clientIdTextEdit.Location = new System.Drawing.Point(24, 59);
            this.clientIdTextEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.clientIdTextEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.clientIdTextEdit.Name = "clientIdTextEdit";
            this.clientIdTextEdit.Size = new System.Drawing.Size(200, 20);
            this.clientIdTextEdit.StyleController = this.layoutControl1;
            this.clientIdTextEdit.TabIndex = 0;
            this.clientIdTextEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
            // 
            // rentNumberTextEdit
            // 
            this.rentNumberTextEdit.Location = new System.Drawing.Point(24, 99);
            this.rentNumberTextEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.rentNumberTextEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.rentNumberTextEdit.Name = "rentNumberTextEdit";
            this.rentNumberTextEdit.Size = new System.Drawing.Size(200, 20);
            this.rentNumberTextEdit.StyleController = this.layoutControl1;
            this.rentNumberTextEdit.TabIndex = 7;
            this.rentNumberTextEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
            // 
            // typeComboBoxEdit
            // 
            this.typeComboBoxEdit.EditValue = "";
            this.typeComboBoxEdit.Location = new System.Drawing.Point(228, 59);
            this.typeComboBoxEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.typeComboBoxEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.typeComboBoxEdit.Name = "typeComboBoxEdit";
            this.typeComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.typeComboBoxEdit.Size = new System.Drawing.Size(200, 20);
            this.typeComboBoxEdit.StyleController = this.layoutControl1;
            this.typeComboBoxEdit.TabIndex = 2;
            this.typeComboBoxEdit.UseCache = false;
            this.typeComboBoxEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
            // 
            // icdphTextEdit
            // 
            this.icdphTextEdit.Location = new System.Drawing.Point(432, 219);
            this.icdphTextEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.icdphTextEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.icdphTextEdit.Name = "icdphTextEdit";
            this.icdphTextEdit.Size = new System.Drawing.Size(200, 20);
            this.icdphTextEdit.StyleController = this.layoutControl1;
            this.icdphTextEdit.TabIndex = 1;
            this.icdphTextEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
            // 
            // icoTextEdit
            // 
            this.icoTextEdit.Location = new System.Drawing.Point(432, 139);
            this.icoTextEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.icoTextEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.icoTextEdit.Name = "icoTextEdit";
            this.icoTextEdit.Size = new System.Drawing.Size(200, 20);
            this.icoTextEdit.StyleController = this.layoutControl1;
            this.icoTextEdit.TabIndex = 1;
            this.icoTextEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
            // 
            // dicTextEdit
            // 
            this.dicTextEdit.Location = new System.Drawing.Point(432, 179);
            this.dicTextEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.dicTextEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.dicTextEdit.Name = "dicTextEdit";
            this.dicTextEdit.Size = new System.Drawing.Size(200, 20);
            this.dicTextEdit.StyleController = this.layoutControl1;
            this.dicTextEdit.TabIndex = 1;
            this.dicTextEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
            // 
            // companyNameTextEdit
            // 
            this.companyNameTextEdit.Location = new System.Drawing.Point(636, 99);
            this.companyNameTextEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.companyNameTextEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.companyNameTextEdit.Name = "companyNameTextEdit";
            this.companyNameTextEdit.Size = new System.Drawing.Size(200, 20);
            this.companyNameTextEdit.StyleController = this.layoutControl1;
            this.companyNameTextEdit.TabIndex = 10;
            this.companyNameTextEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
            // 
            // firstNameTextEdit
            // 
            this.firstNameTextEdit.Location = new System.Drawing.Point(432, 59);
            this.firstNameTextEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.firstNameTextEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.firstNameTextEdit.Name = "firstNameTextEdit";
            this.firstNameTextEdit.Size = new System.Drawing.Size(200, 20);
            this.firstNameTextEdit.StyleController = this.layoutControl1;
            this.firstNameTextEdit.TabIndex = 3;
            this.firstNameTextEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
            // 
            // surrnameTextEdit
            // 
            this.surrnameTextEdit.Location = new System.Drawing.Point(636, 59);
            this.surrnameTextEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.surrnameTextEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.surrnameTextEdit.Name = "surrnameTextEdit";
            this.surrnameTextEdit.Size = new System.Drawing.Size(200, 20);
            this.surrnameTextEdit.StyleController = this.layoutControl1;
            this.surrnameTextEdit.TabIndex = 9;
            this.surrnameTextEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
            // 
            // nameTextEdit
            // 
            this.nameTextEdit.Location = new System.Drawing.Point(432, 99);
            this.nameTextEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.nameTextEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.nameTextEdit.Name = "nameTextEdit";
            this.nameTextEdit.Size = new System.Drawing.Size(200, 20);
            this.nameTextEdit.StyleController = this.layoutControl1;
            this.nameTextEdit.TabIndex = 4;
            this.nameTextEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
            // 
            // propertyComboBoxEdit
            // 
            this.propertyComboBoxEdit.EditValue = "";
            this.propertyComboBoxEdit.Location = new System.Drawing.Point(228, 99);
            this.propertyComboBoxEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.propertyComboBoxEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.propertyComboBoxEdit.Name = "propertyComboBoxEdit";
            this.propertyComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.propertyComboBoxEdit.Size = new System.Drawing.Size(200, 20);
            this.propertyComboBoxEdit.StyleController = this.layoutControl1;
            this.propertyComboBoxEdit.TabIndex = 8;
            this.propertyComboBoxEdit.UseCache = false;
            this.propertyComboBoxEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
            // 
            // clientSummaryGrid
            // 
            this.clientSummaryGrid.DataSourceCountsEnabled = true;
            this.clientSummaryGrid.Location = new System.Drawing.Point(24, 169);
            this.clientSummaryGrid.Name = "clientSummaryGrid";
            this.clientSummaryGrid.Pagging = true;
            this.clientSummaryGrid.Size = new System.Drawing.Size(882, 332);
            this.clientSummaryGrid.TabIndex = 11;
            this.clientSummaryGrid.TableCaption = "Prehľad klientov";
            // 
            // idCardNumberTextEdit
            // 
            this.idCardNumberTextEdit.Location = new System.Drawing.Point(24, 139);
            this.idCardNumberTextEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.idCardNumberTextEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.idCardNumberTextEdit.Name = "idCardNumberTextEdit";
            this.idCardNumberTextEdit.Size = new System.Drawing.Size(200, 20);
            this.idCardNumberTextEdit.StyleController = this.layoutControl1;
            this.idCardNumberTextEdit.TabIndex = 1;
            this.idCardNumberTextEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
            // 
            // drivingLicenceNumberTextEdit
            // 
            this.drivingLicenceNumberTextEdit.Location = new System.Drawing.Point(24, 179);
            this.drivingLicenceNumberTextEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.drivingLicenceNumberTextEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.drivingLicenceNumberTextEdit.Name = "drivingLicenceNumberTextEdit";
            this.drivingLicenceNumberTextEdit.Size = new System.Drawing.Size(200, 20);
            this.drivingLicenceNumberTextEdit.StyleController = this.layoutControl1;
            this.drivingLicenceNumberTextEdit.TabIndex = 1;
            this.drivingLicenceNumberTextEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
            // 
            // postCodeTextEdit
            // 
            this.postCodeTextEdit.Location = new System.Drawing.Point(24, 219);
            this.postCodeTextEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.postCodeTextEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.postCodeTextEdit.Name = "postCodeTextEdit";
            this.postCodeTextEdit.Size = new System.Drawing.Size(200, 20);
            this.postCodeTextEdit.StyleController = this.layoutControl1;
            this.postCodeTextEdit.TabIndex = 1;
            this.postCodeTextEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
            // 
            // streetTextEdit
            // 
            this.streetTextEdit.Location = new System.Drawing.Point(228, 139);
            this.streetTextEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.streetTextEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.streetTextEdit.Name = "streetTextEdit";
            this.streetTextEdit.Size = new System.Drawing.Size(200, 20);
            this.streetTextEdit.StyleController = this.layoutControl1;
            this.streetTextEdit.TabIndex = 1;
            this.streetTextEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
            // 
            // cityTextEdit
            // 
            this.cityTextEdit.Location = new System.Drawing.Point(228, 179);
            this.cityTextEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.cityTextEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.cityTextEdit.Name = "cityTextEdit";
            this.cityTextEdit.Size = new System.Drawing.Size(200, 20);
            this.cityTextEdit.StyleController = this.layoutControl1;
            this.cityTextEdit.TabIndex = 1;
            this.cityTextEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
            // 
            // emailTextEdit
            // 
            this.emailTextEdit.Location = new System.Drawing.Point(636, 139);
            this.emailTextEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.emailTextEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.emailTextEdit.Name = "emailTextEdit";
            this.emailTextEdit.Size = new System.Drawing.Size(200, 20);
            this.emailTextEdit.StyleController = this.layoutControl1;
            this.emailTextEdit.TabIndex = 1;
            this.emailTextEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
            // 
            // phoneNumberTextEdit
            // 
            this.phoneNumberTextEdit.Location = new System.Drawing.Point(636, 179);
            this.phoneNumberTextEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.phoneNumberTextEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.phoneNumberTextEdit.Name = "phoneNumberTextEdit";
            this.phoneNumberTextEdit.Size = new System.Drawing.Size(200, 20);
            this.phoneNumberTextEdit.StyleController = this.layoutControl1;
            this.phoneNumberTextEdit.TabIndex = 1;
            this.phoneNumberTextEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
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
            this.layoutControlGroup1.Size = new System.Drawing.Size(1084, 525);
            this.layoutControlGroup1.Text = "Filter";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomHeaderButtons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton("Zobraziť rozšírený filter", "", DevExpress.XtraEditors.ButtonPanel.ImageLocation.Default, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", true, -1, true, null, true, true, true, null, null, -1)});
            this.layoutControlGroup3.HeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem11,
            this.layoutControlItem10,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem7,
            this.emptySpaceItem1,
            this.layoutControlGroup2,
            this.layoutControlGroup6,
            this.layoutControlItem9,
            this.layoutControlItem8,
            this.layoutControlItem6});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(1064, 126);
            this.layoutControlGroup3.Text = "Filter";
            this.layoutControlGroup3.CustomButtonClick += new DevExpress.XtraBars.Docking2010.BaseButtonEventHandler(this.layoutControlGroup3_CustomButtonClick);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.clientIdTextEdit;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(204, 40);
            this.layoutControlItem11.Text = "ID:";
            this.layoutControlItem11.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(103, 13);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.propertyComboBoxEdit;
            this.layoutControlItem10.Location = new System.Drawing.Point(204, 40);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(204, 40);
            this.layoutControlItem10.Text = "Vlastnosť:";
            this.layoutControlItem10.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(103, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.rentNumberTextEdit;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 40);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(204, 40);
            this.layoutControlItem1.Text = "Číslo zmluvy o nájme:";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(103, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.typeComboBoxEdit;
            this.layoutControlItem2.Location = new System.Drawing.Point(204, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(204, 40);
            this.layoutControlItem2.Text = "Typ:";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(103, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.firstNameTextEdit;
            this.layoutControlItem7.Location = new System.Drawing.Point(408, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(204, 40);
            this.layoutControlItem7.Text = "Meno:";
            this.layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(103, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(816, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(70, 80);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlGroup2.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.layoutControlGroup2.CustomHeaderButtons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton()});
            this.layoutControlGroup2.ExpandButtonVisible = true;
            this.layoutControlGroup2.Expanded = false;
            this.layoutControlGroup2.ExpandOnDoubleClick = true;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem27,
            this.layoutControlItem28,
            this.layoutControlItem26,
            this.layoutControlItem5,
            this.layoutControlItem3,
            this.layoutControlItem23,
            this.layoutControlItem24,
            this.layoutControlItem29,
            this.layoutControlItem30,
            this.layoutControlItem17,
            this.layoutControlItem16,
            this.emptySpaceItem2});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 80);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(886, 3);
            this.layoutControlGroup2.Text = "Rozšírený filter";
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.icoTextEdit;
            this.layoutControlItem4.Location = new System.Drawing.Point(408, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(204, 40);
            this.layoutControlItem4.Text = "IČO:";
            this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(103, 13);
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.Control = this.streetTextEdit;
            this.layoutControlItem27.Location = new System.Drawing.Point(204, 0);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Size = new System.Drawing.Size(204, 40);
            this.layoutControlItem27.Text = "Ulica:";
            this.layoutControlItem27.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem27.TextSize = new System.Drawing.Size(103, 13);
            // 
            // layoutControlItem28
            // 
            this.layoutControlItem28.Control = this.cityTextEdit;
            this.layoutControlItem28.Location = new System.Drawing.Point(204, 40);
            this.layoutControlItem28.Name = "layoutControlItem28";
            this.layoutControlItem28.Size = new System.Drawing.Size(204, 40);
            this.layoutControlItem28.Text = "Mesto:";
            this.layoutControlItem28.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem28.TextSize = new System.Drawing.Size(103, 13);
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.postCodeTextEdit;
            this.layoutControlItem26.Location = new System.Drawing.Point(0, 80);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(204, 40);
            this.layoutControlItem26.Text = "PSČ:";
            this.layoutControlItem26.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem26.TextSize = new System.Drawing.Size(103, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.dicTextEdit;
            this.layoutControlItem5.Location = new System.Drawing.Point(408, 40);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(204, 40);
            this.layoutControlItem5.Text = "DIČ:";
            this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(103, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.icdphTextEdit;
            this.layoutControlItem3.Location = new System.Drawing.Point(408, 80);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(204, 40);
            this.layoutControlItem3.Text = "IČ DPH:";
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(103, 13);
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.idCardNumberTextEdit;
            this.layoutControlItem23.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(204, 40);
            this.layoutControlItem23.Text = "Číslo OP:";
            this.layoutControlItem23.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem23.TextSize = new System.Drawing.Size(103, 13);
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.drivingLicenceNumberTextEdit;
            this.layoutControlItem24.Location = new System.Drawing.Point(0, 40);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(204, 40);
            this.layoutControlItem24.Text = "Číslo VP:";
            this.layoutControlItem24.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem24.TextSize = new System.Drawing.Size(103, 13);
            // 
            // layoutControlItem29
            // 
            this.layoutControlItem29.Control = this.emailTextEdit;
            this.layoutControlItem29.Location = new System.Drawing.Point(612, 0);
            this.layoutControlItem29.Name = "layoutControlItem29";
            this.layoutControlItem29.Size = new System.Drawing.Size(204, 40);
            this.layoutControlItem29.Text = "E-mail:";
            this.layoutControlItem29.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem29.TextSize = new System.Drawing.Size(103, 13);
            // 
            // layoutControlItem30
            // 
            this.layoutControlItem30.Control = this.phoneNumberTextEdit;
            this.layoutControlItem30.Location = new System.Drawing.Point(612, 40);
            this.layoutControlItem30.Name = "layoutControlItem30";
            this.layoutControlItem30.Size = new System.Drawing.Size(204, 40);
            this.layoutControlItem30.Text = "Telefón:";
            this.layoutControlItem30.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem30.TextSize = new System.Drawing.Size(103, 13);
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.birthdateDateEdit;
            this.layoutControlItem17.Location = new System.Drawing.Point(612, 80);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(204, 40);
            this.layoutControlItem17.Text = "Dátum narodenia:";
            this.layoutControlItem17.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem17.TextSize = new System.Drawing.Size(103, 13);
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.stateComboBoxEdit;
            this.layoutControlItem16.Location = new System.Drawing.Point(204, 80);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(204, 40);
            this.layoutControlItem16.Text = "Štát:";
            this.layoutControlItem16.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem16.TextSize = new System.Drawing.Size(103, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(816, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(70, 120);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup6
            // 
            this.layoutControlGroup6.GroupBordersVisible = false;
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem14,
            this.layoutControlItem13});
            this.layoutControlGroup6.Location = new System.Drawing.Point(886, 0);
            this.layoutControlGroup6.Name = "layoutControlGroup6";
            this.layoutControlGroup6.Size = new System.Drawing.Size(154, 83);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.eraseFilterSimpleButton;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(154, 57);
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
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
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.nameTextEdit;
            this.layoutControlItem9.Location = new System.Drawing.Point(408, 40);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(204, 40);
            this.layoutControlItem9.Text = "Názov:";
            this.layoutControlItem9.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(103, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.surrnameTextEdit;
            this.layoutControlItem8.Location = new System.Drawing.Point(612, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(204, 40);
            this.layoutControlItem8.Text = "Priezvisko:";
            this.layoutControlItem8.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(103, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.companyNameTextEdit;
            this.layoutControlItem6.Location = new System.Drawing.Point(612, 40);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(204, 40);
            this.layoutControlItem6.Text = "Názov spoločnosti:";
            this.layoutControlItem6.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(103, 13);
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemTable,
            this.layoutControlGroup5});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 126);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Size = new System.Drawing.Size(1064, 379);
            this.layoutControlGroup4.Text = "Zoznam zákazníkov";
            // 
            // layoutControlItemTable
            // 
            this.layoutControlItemTable.Control = this.clientSummaryGrid;
            this.layoutControlItemTable.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemTable.Name = "layoutControlItemTable";
            this.layoutControlItemTable.Size = new System.Drawing.Size(886, 336);
            this.layoutControlItemTable.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemTable.TextVisible = false;
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.GroupBordersVisible = false;
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem4,
            this.layoutControlItem12,
            this.layoutControlItem15});
            this.layoutControlGroup5.Location = new System.Drawing.Point(886, 0);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Size = new System.Drawing.Size(154, 336);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 52);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(154, 284);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.detailSimpleButton;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(154, 26);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.copySimpleButton;
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(154, 26);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // ClientSummaryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            exportBaseViewButton.Caption = "Exportovať prehľad";
            exportBaseViewButton.CustomModeBehaviour = BaseViewModeComponentBehaviour.Hidden;
            exportBaseViewButton.DetailModeBehaviour = BaseViewModeComponentBehaviour.Hidden;
            exportBaseViewButton.EditModeBehaviour = BaseViewModeComponentBehaviour.Hidden;
            exportBaseViewButton.Glyph = global::elmeVio.CarRental.Properties.Resources.printButton;
            exportBaseViewButton.GlyphLarge = global::elmeVio.CarRental.Properties.Resources.printButtonLarge;
            exportBaseViewButton.Name = "";
            exportBaseViewButton.NewModeBehaviour = BaseViewModeComponentBehaviour.Hidden;
            exportBaseViewButton.Tag = "export";
            exportBaseViewButton.Visible = false;
            addClientBaseViewButton.Caption = "Zákazník z filtra";
            addClientBaseViewButton.Glyph = global::elmeVio.CarRental.Properties.Resources.editButton;
            addClientBaseViewButton.GlyphLarge = global::elmeVio.CarRental.Properties.Resources.editButtonLarge;
            addClientBaseViewButton.Name = "";
            addClientBaseViewButton.Tag = "addClient";
            this.Buttons.Add(exportBaseViewButton);
            this.Buttons.Add(addClientBaseViewButton);
            this.Controls.Add(this.layoutControl1);
            this.CustomModeCaption = "Prehľad zákazníkov";
            this.DetailModeCaption = "RentoDemo";
            this.DetailModeEnabled = false;
            this.EditModeCaption = "Prehľad zákazníkov";
            this.EditModeEnabled = false;
            this.Name = "ClientSummaryView";
            this.NewModeCaption = "Prehľad zákazníkov";
            this.SaveButtonVisible = false;
            this.SaveCloseButtonText = "Vybrať";
            this.Size = new System.Drawing.Size(1084, 525);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.birthdateDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.birthdateDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stateComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientIdTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rentNumberTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icdphTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icoTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dicTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.companyNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.surrnameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.idCardNumberTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drivingLicenceNumberTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.postCodeTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.streetTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cityTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.phoneNumberTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            this.ResumeLayout(false);

        }
    }

}
