/*
 * Shows rental requirements in a paged grid, filtered by a panel of editors, and works either as a
 * browse screen or as a picker. UpdateViewLayout fills the checked-list filters from code tables,
 * and RefreshView reads every filter editor and queries the grid. The filter buttons, Enter in the
 * ID and note boxes, and clearing the filter all go back through RefreshView. In CustomMode,
 * detail and copy open RequirementView. In NewMode, Save returns the selected rows to the caller
 * through the shared Data dictionary, which also carries the MultipleRowSelect and onlyCreated
 * inputs. The injected LoginModel's access rights gate detail, copy and export.
 */
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using elmeVio.CarRental;
using elmeVio.CarRental.Models;
using elmeVio.BriraTro.Shared.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace elmeVio.CarRental.Views
{
    /// <summary>
    /// In the picker role the caller receives its result through Data rather than a return value,
    /// so Save must fill Data before base.Save runs.
    /// </summary>
    public class RequirementSummaryView : elmeVio.CarRental.Components.BaseView
    {
        /// <summary>
        /// Disposed in Dispose only when it is non-null; nothing in this class assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private elmeVio.CarRental.Components.Grid requirementSummaryGrid;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTable;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private elmeVio.CarRental.Components.SimpleButton detailSimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private elmeVio.CarRental.Components.SimpleButton eraseFilterSimpleButton;
        private elmeVio.CarRental.Components.SimpleButton useFilterSimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private elmeVio.CarRental.Components.TextEdit idTextEdit;
        private elmeVio.CarRental.Components.TextEdit noteTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
        private elmeVio.CarRental.Components.CheckedListBoxControl vehicleClassComboBoxEdit;
        private elmeVio.CarRental.Components.SearchCheckedListBoxControl clientSearchCheckedListBoxControl;
        private elmeVio.CarRental.Components.DateEdit toDateEdit;
        private elmeVio.CarRental.Components.DateEdit fromDateEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private elmeVio.CarRental.Components.TextEdit pickupPlaceTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private elmeVio.CarRental.Components.DateEdit returnTimeDateEdit;
        private elmeVio.CarRental.Components.TextEdit returnPlaceTextEdit;
        private elmeVio.CarRental.Components.DateEdit pickupTimeDateEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private elmeVio.CarRental.Components.CheckedListBoxControl statusComboBoxEdit;
        private elmeVio.CarRental.Components.CheckedListBoxControl requirementTypeComboBoxEdit;
        private elmeVio.CarRental.Components.SearchCheckedListBoxControl orderSearchComboBoxEdit;
        private elmeVio.CarRental.Components.SpinEdit limitKmSpinEdit;
        private elmeVio.CarRental.Components.SpinEdit limitHourPriceSpinEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem42;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private elmeVio.CarRental.Components.CheckedListBoxControl routeTypeCheckedListBoxControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private elmeVio.CarRental.Components.SimpleButton copySimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private elmeVio.CarRental.Components.CheckedListBoxControl paymentTypeCheckedListBoxControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;

        /// <summary>
        /// Every rights check reads LoggedUser from this property, so it must be assigned before
        /// any button or double-click handler runs.
        /// </summary>
        [Dependency]
        public elmeVio.CarRental.Models.LoginModel LoginModel { get; set; }



        /// <summary>
        /// InitializeComponent must run first, because every field used below is created there.
        /// </summary>
        public RequirementSummaryView()
        {
            InitializeComponent();

            // The handler is attached to the inner GridControl rather than the grid view, so the
            // sender in gridView1_DoubleClick is a GridControl.
            requirementSummaryGrid.gridControl.DoubleClick += gridView1_DoubleClick;
            requirementSummaryGrid.XLSExported += FileExported;

            // Finds the toolbar button by its "export" tag, set in InitializeComponent. Every
            // button in Buttons needs a non-null Tag, or the ToString call throws.
            foreach (elmeVio.CarRental.Components.BaseViewButton btn in this.Buttons)
                if (btn.Tag.ToString() == "export")
                {
                    btn.Click += export_Click;
                    btn.EditModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.Hidden;
                    btn.DetailModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.Hidden;
                }

            // Hides the order filter item, but orderSearchComboBoxEdit is still passed to the
            // query and to the clear call.
            layoutControlItem19.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            // Resets the filters at construction, so the first query starts from the same state
            // that "Zrušiť filter" produces.
            ClearAllFilterFields();
        }

        /// <summary>
        /// Only users with BeginAccountingReportsPrint get the confirmation prompt; everyone else
        /// gets the missing-right message and the method returns.
        /// </summary>
        private void export_Click(object sender, EventArgs e)
        {
            if (LoginModel.LoggedUser.AccessRights.Contains(AccessRight.BeginAccountingReportsPrint))
            {
                DialogResult dialog = MessageBox.Show("Naozaj si želáte vytvoriť export dát?", "Potvrdenie", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            }
            else
            {
                DialogResult dialog = MessageBox.Show("Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie.", "Potvrdenie", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return;
            }
        }

        #region Rewrite Common methods

        /// <summary>
        /// The base refresh runs first, then MultiSelect is taken from the caller's Data. That
        /// value must be a bool, because it is cast directly.
        /// </summary>
        public override void RefreshView()
        {
            base.RefreshView();

            if (Data != null && Data.ContainsKey("MultipleRowSelect"))
            {
                requirementSummaryGrid.gridView.OptionsSelection.MultiSelect = (bool)Data["MultipleRowSelect"];
            }

            // The editors go in a fixed order plus an extra ("active", true) pair.
            // ClearAllFilterFields passes the same list, so add or remove a filter in both places.
            QueryGrid(DataSourceNameGrid.RequirementSummary,
                    new object[] { GetNamesAndValuesFromComponents(
                    idTextEdit, fromDateEdit, toDateEdit, vehicleClassComboBoxEdit, clientSearchCheckedListBoxControl, pickupPlaceTextEdit, pickupTimeDateEdit, returnPlaceTextEdit, returnTimeDateEdit, limitKmSpinEdit, limitHourPriceSpinEdit,
                    routeTypeCheckedListBoxControl, statusComboBoxEdit, noteTextEdit, requirementTypeComboBoxEdit, orderSearchComboBoxEdit, paymentTypeCheckedListBoxControl, Tuple.Create<string, object>("active", true)) }, new elmeVio.CarRental.Components.Grid[] { requirementSummaryGrid });
        }
        /// <summary>
        /// Fills the five checked-list filters, each from its own code table with no parameters.
        /// Reopening the layout reloads them.
        /// </summary>
        public override void UpdateViewLayout()
        {
            base.UpdateViewLayout();
             QueryCis(DataSourceNameCis.CarClass,new object[] { }, new object[] { vehicleClassComboBoxEdit });

            QueryCis(DataSourceNameCis.RequirementStatus, new object[] { }, new object[] { statusComboBoxEdit });
            QueryCis(DataSourceNameCis.RequirementType, new object[] { }, new object[] { requirementTypeComboBoxEdit });

            QueryCis(DataSourceNameCis.RouteType, new object[] { }, new object[] { routeTypeCheckedListBoxControl });
            QueryCis(DataSourceNameCis.PaymentType, new object[] { }, new object[] { paymentTypeCheckedListBoxControl });
        }

        #endregion

        #region Button Events

        /// <summary>
        /// MousePosition is in screen coordinates; it is converted to grid client coordinates so
        /// CalcHitInfo can locate the row under the cursor.
        /// </summary>
        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            var grid = sender as DevExpress.XtraGrid.GridControl;
            Point pt = grid.PointToClient(MousePosition);

            DoRowDoubleClick(grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView, pt);
        }

        /// <summary>
        /// Acts only on a hit inside a real data row with a column. A negative RowHandle, such as a
        /// group row, or a miss outside the cells does nothing. CustomMode opens the detail through
        /// the same rights check as the button; NewMode picks the selection and closes as if Enter
        /// were pressed.
        /// </summary>
        private void DoRowDoubleClick(DevExpress.XtraGrid.Views.Grid.GridView view, Point pt)
        {
            GridHitInfo info = view.CalcHitInfo(pt);

            if (info.InRow || info.InRowCell)
            {
                if (info.RowHandle < 0)
                    return;

                if (info.Column == null)
                    return;

                if (ViewMode == elmeVio.CarRental.Components.BaseViewMode.CustomMode)
                {
                    detailSimpleButton_Click(this, EventArgs.Empty);
                }

                if (ViewMode == elmeVio.CarRental.Components.BaseViewMode.NewMode)
                {
                    SaveAndCloseOnEnter();
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Uses the first entry of the selection array and its "ID" column, then opens
        /// RequirementView in DetailMode for that id. With no selection nothing opens.
        /// </summary>
        private void showRequirementDetail()
        {
            if (requirementSummaryGrid.gridView.SelectedRowsCount > 0)
            {
                int uniqueId = Convert.ToInt32(requirementSummaryGrid.gridView.GetRowCellValue(requirementSummaryGrid.gridView.GetSelectedRows()[0], "ID"));

                ControllerUtils.Default.OpenView<RequirementView>(true, elmeVio.CarRental.Components.BaseViewMode.DetailMode, uniqueId, null);
            }
        }

        /// <summary>
        /// Opens RequirementView in NewMode with no id. The source row is passed only as
        /// CopyRequirementId in the data dictionary.
        /// </summary>
        private void showRequirementCopy()
        {
            if (requirementSummaryGrid.gridView.SelectedRowsCount > 0)
            {
                int uniqueId = Convert.ToInt32(requirementSummaryGrid.gridView.GetRowCellValue(requirementSummaryGrid.gridView.GetSelectedRows()[0], "ID"));

                Dictionary<string, object> dict = new Dictionary<string, object>();
                dict.Add("CopyRequirementId", uniqueId);
                ControllerUtils.Default.OpenView<RequirementView>(true, elmeVio.CarRental.Components.BaseViewMode.NewMode, null, dict);
            }
        }


        #endregion

        /// <summary>
        /// Re-runs the grid query with the current filter values.
        /// </summary>
        private void obnovitButton_Click(object sender, EventArgs e)
        {
            RefreshView();
        }

        #region Ovladanie View (OK, Storno)
        /// <summary>
        /// Only NewMode with at least one selected row builds a result; every other case goes
        /// straight to base.Save.
        /// </summary>
        public override bool Save()
        {
            if (ViewMode == elmeVio.CarRental.Components.BaseViewMode.NewMode)
            {
                if (requirementSummaryGrid.gridView.SelectedRowsCount > 0)
                {
                    List<Tuple<int, string>> selectedOrders = new List<Tuple<int, string>>();

                    // For each selected row, collects (ID, Poznámka column value). For example,
                    // rows with ID 10 and note "A" and ID 12 and an empty note give [(10, "A"),
                    // (12, "")].
                    for (int i = 0; i < requirementSummaryGrid.gridView.SelectedRowsCount; i++)
                    {
                        // Data must contain a bool "onlyCreated" whenever a NewMode save has a
                        // selection. When it is true, the rows are checked one by one.
                        if ((bool)Data["onlyCreated"] == true)
                        {
                            int statusId = Convert.ToInt32(requirementSummaryGrid.gridView.GetRowCellValue(Convert.ToInt32(requirementSummaryGrid.gridView.GetSelectedRows()[i]), "status_id"));
                            // The first row with status_id 2 or 3 stops the save. The message
                            // shows its "Stav" text, false is returned, base.Save is skipped and
                            // Data["Requirements"] stays unset.
                            if(statusId == 2 || statusId == 3)
                            {
                                string statusText = Convert.ToString(requirementSummaryGrid.gridView.GetRowCellValue(Convert.ToInt32(requirementSummaryGrid.gridView.GetSelectedRows()[i]), "Stav"));
                                MessageBox.Show($"Nie je možné vybrať požiadavku v stave '{statusText}'.", "Upozornenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return false;
                            }
                        }

                        int id = Convert.ToInt32(requirementSummaryGrid.gridView.GetRowCellValue(Convert.ToInt32(requirementSummaryGrid.gridView.GetSelectedRows()[i]), "ID"));
                        string @ref = Convert.ToString(requirementSummaryGrid.gridView.GetRowCellValue(Convert.ToInt32(requirementSummaryGrid.gridView.GetSelectedRows()[i]), "Poznámka"));
                        selectedOrders.Add(new Tuple<int, string>(id, @ref));
                    }
                    
                    // Stores the result before base.Save, so it is already in Data when the view
                    // closes.
                    Data["Requirements"] = selectedOrders;
                    return base.Save();
                }
            }
            return base.Save();
        }

        /// <summary>
        /// Raised after the grid finishes an XLS export; opens ExportXLSView as a dialog in
        /// DetailMode for the export id the grid reports.
        /// </summary>
        private void FileExported(object sender, EventArgs e)
        {
            int exportId = requirementSummaryGrid.Actual_Export_ID_Info();
            ControllerUtils.Default.OpenViewAsDialog<ExportXLSView>(elmeVio.CarRental.Components.BaseViewMode.DetailMode, exportId, null);
        }

        #endregion

        /// <summary>
        /// With the right, a detail opens only if a row is selected; without it, only the message
        /// appears.
        /// </summary>
        private void detailSimpleButton_Click(object sender, EventArgs e)
        {
            // Opening a detail needs EditRequirementDetail, also by double click in CustomMode.
            if (LoginModel.LoggedUser.AccessRights.Contains(AccessRight.EditRequirementDetail))
            {
                showRequirementDetail();
            }
            else
            {
                DialogResult dialog = MessageBox.Show("Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie.", "Potvrdenie", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return;
            }
        }

        /// <summary>
        /// Applies the current filter values by re-running the query.
        /// </summary>
        private void useFilterSimpleButton_Click(object sender, EventArgs e)
        {
            RefreshView();
        }

        /// <summary>
        /// Uses the same editor list and ("active", true) pair as RefreshView, so a cleared panel
        /// queries exactly what the initial load does.
        /// </summary>
        private void ClearAllFilterFields()
        {
            ClearComponentsValues(
            idTextEdit, fromDateEdit, toDateEdit, vehicleClassComboBoxEdit, clientSearchCheckedListBoxControl, pickupPlaceTextEdit, pickupTimeDateEdit, returnPlaceTextEdit, returnTimeDateEdit, limitKmSpinEdit, limitHourPriceSpinEdit,
            routeTypeCheckedListBoxControl, statusComboBoxEdit, noteTextEdit, requirementTypeComboBoxEdit, orderSearchComboBoxEdit, paymentTypeCheckedListBoxControl, Tuple.Create<string, object>("active", true));
        }

        /// <summary>
        /// Clears first and then refreshes, so the new query sees the emptied editors.
        /// </summary>
        private void eraseFilterSimpleButton_Click(object sender, EventArgs e)
        {
            ClearAllFilterFields();
            RefreshView();
        }

        /// <summary>
        /// Attached to idTextEdit and noteTextEdit in InitializeComponent; Enter runs the query
        /// without pressing "Použiť filter".
        /// </summary>
        private void filterTextEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                RefreshView();
            }
        }

        /// <summary>
        /// The Plus picker button opens ClientSummaryView in NewMode with MultipleRowSelect set,
        /// sharing this dictionary. After the call returns, each (id, name) it left under "Clients"
        /// is appended as a checked item, with no check for items already in the list.
        /// </summary>
        private void clientSearchCheckedListBoxControl_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Plus)
            {
                Dictionary<string, object> data = new Dictionary<string, object>();

                data.Add("MultipleRowSelect", true);

                ControllerUtils.Default.OpenViewAsDialog<ClientSummaryView>(elmeVio.CarRental.Components.BaseViewMode.NewMode, null, data);
            
                    if (data.ContainsKey("Clients"))
                    {
                        foreach(var @client in (List<Tuple<int, string>>)data["Clients"])
                        {
                            clientSearchCheckedListBoxControl.Properties.Items.Add(new CheckedListBoxItem(@client.Item1, @client.Item2, CheckState.Checked));
                        }
                    }
                
            }
        }

        /// <summary>
        /// Reacts only to the Plus button. Its editor sits in layoutControlItem19, which the
        /// constructor hides.
        /// </summary>
        private void orderSearchComboBoxEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Plus)
            {
                Dictionary<string, object> data = new Dictionary<string, object>();
                data.Add("MultipleRowSelect", true);
                if (data.ContainsKey("Orders"))
                {
                    foreach (var @orders in (List<Tuple<int, string>>)data["Orders"])
                    {
                        orderSearchComboBoxEdit.Properties.Items.Add(new CheckedListBoxItem(@orders.Item1, @orders.Item2, CheckState.Checked));
                    }
                }
            }
        }

        /// <summary>
        /// Copying needs CopyRequirement; without it only the message is shown.
        /// </summary>
        private void copySimpleButton_Click(object sender, EventArgs e)
        {
            if (LoginModel.LoggedUser.AccessRights.Contains(AccessRight.CopyRequirement))
            {
                showRequirementCopy();
            }
            else
            {
                DialogResult dialog = MessageBox.Show("Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie.", "Potvrdenie", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return;
            }
        }

        /// <summary>
        /// Toggles the advanced filter group and swaps the caption of header button 0, the only
        /// custom header button added in InitializeComponent.
        /// </summary>
        private void layoutControlGroup3_CustomButtonClick(object sender, DevExpress.XtraBars.Docking2010.BaseButtonEventArgs e)
        {
            if(layoutControlGroup2.Expanded == true)
            {
                layoutControlGroup2.Expanded = false;
                layoutControlGroup3.CustomHeaderButtons[0].Properties.Caption = "Zobraziť rozšírený filter";
            }
            else
            {
                layoutControlGroup2.Expanded = true;
                layoutControlGroup3.CustomHeaderButtons[0].Properties.Caption = "Schovať rozšírený filter ";
            }
        }

        /// <summary>
        /// Releases the components container, if one exists, before the base view disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The root group stacks the filter group above the list group. The filter group holds the
        /// basic row, the filter buttons and the collapsible advanced group. Several advanced items
        /// (places, times, km and price limits, order) are set to LayoutVisibility.Never, so they
        /// stay hidden yet still feed the query and the clear call. The export toolbar button is
        /// tagged "export" for the constructor's lookup, and the save-close button is captioned
        /// "Vybrať".
        /// </summary>
        private void InitializeComponent()
        {
            elmeVio.CarRental.Components.BaseViewButton baseViewButton1 = new elmeVio.CarRental.Components.BaseViewButton();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.paymentTypeCheckedListBoxControl = new elmeVio.CarRental.Components.CheckedListBoxControl();
            this.copySimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.routeTypeCheckedListBoxControl = new elmeVio.CarRental.Components.CheckedListBoxControl();
            this.returnTimeDateEdit = new elmeVio.CarRental.Components.DateEdit();
            this.returnPlaceTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.pickupTimeDateEdit = new elmeVio.CarRental.Components.DateEdit();
            this.pickupPlaceTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.toDateEdit = new elmeVio.CarRental.Components.DateEdit();
            this.fromDateEdit = new elmeVio.CarRental.Components.DateEdit();
            this.clientSearchCheckedListBoxControl = new elmeVio.CarRental.Components.SearchCheckedListBoxControl();
            this.vehicleClassComboBoxEdit = new elmeVio.CarRental.Components.CheckedListBoxControl();
            this.eraseFilterSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.useFilterSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.detailSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.requirementSummaryGrid = new elmeVio.CarRental.Components.Grid();
            this.idTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.noteTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.statusComboBoxEdit = new elmeVio.CarRental.Components.CheckedListBoxControl();
            this.requirementTypeComboBoxEdit = new elmeVio.CarRental.Components.CheckedListBoxControl();
            this.orderSearchComboBoxEdit = new elmeVio.CarRental.Components.SearchCheckedListBoxControl();
            this.limitKmSpinEdit = new elmeVio.CarRental.Components.SpinEdit();
            this.limitHourPriceSpinEdit = new elmeVio.CarRental.Components.SpinEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem36 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem42 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemTable = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paymentTypeCheckedListBoxControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.routeTypeCheckedListBoxControl.Properties)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.clientSearchCheckedListBoxControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vehicleClassComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.idTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.noteTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.requirementTypeComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderSearchComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.limitKmSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.limitHourPriceSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            this.SuspendLayout();
            // 
            // saveCloseButton
            // 
            this.saveCloseButton.Size = new System.Drawing.Size(75, 22);
            this.saveCloseButton.Text = "Vybrať";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.paymentTypeCheckedListBoxControl);
            this.layoutControl1.Controls.Add(this.copySimpleButton);
            this.layoutControl1.Controls.Add(this.routeTypeCheckedListBoxControl);
            this.layoutControl1.Controls.Add(this.returnTimeDateEdit);
            this.layoutControl1.Controls.Add(this.returnPlaceTextEdit);
            this.layoutControl1.Controls.Add(this.pickupTimeDateEdit);
            this.layoutControl1.Controls.Add(this.pickupPlaceTextEdit);
            this.layoutControl1.Controls.Add(this.toDateEdit);
            this.layoutControl1.Controls.Add(this.fromDateEdit);
            this.layoutControl1.Controls.Add(this.clientSearchCheckedListBoxControl);
            this.layoutControl1.Controls.Add(this.vehicleClassComboBoxEdit);
            this.layoutControl1.Controls.Add(this.eraseFilterSimpleButton);
            this.layoutControl1.Controls.Add(this.useFilterSimpleButton);
            this.layoutControl1.Controls.Add(this.detailSimpleButton);
            this.layoutControl1.Controls.Add(this.requirementSummaryGrid);
            this.layoutControl1.Controls.Add(this.idTextEdit);
            this.layoutControl1.Controls.Add(this.noteTextEdit);
            this.layoutControl1.Controls.Add(this.statusComboBoxEdit);
            this.layoutControl1.Controls.Add(this.requirementTypeComboBoxEdit);
            this.layoutControl1.Controls.Add(this.orderSearchComboBoxEdit);
            this.layoutControl1.Controls.Add(this.limitKmSpinEdit);
            this.layoutControl1.Controls.Add(this.limitHourPriceSpinEdit);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(829, 298, 783, 833);
            this.layoutControl1.OptionsFocus.AllowFocusControlOnLabelClick = true;
            this.layoutControl1.OptionsView.DrawItemBorders = true;
            this.layoutControl1.OptionsView.RightToLeftMirroringApplied = true;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(1091, 583);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // paymentTypeCheckedListBoxControl
            // 
            this.paymentTypeCheckedListBoxControl.Location = new System.Drawing.Point(228, 139);
            this.paymentTypeCheckedListBoxControl.MaximumSize = new System.Drawing.Size(250, 0);
            this.paymentTypeCheckedListBoxControl.MinimumSize = new System.Drawing.Size(200, 0);
            this.paymentTypeCheckedListBoxControl.Name = "paymentTypeCheckedListBoxControl";
            this.paymentTypeCheckedListBoxControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.paymentTypeCheckedListBoxControl.Size = new System.Drawing.Size(200, 20);
            this.paymentTypeCheckedListBoxControl.StyleController = this.layoutControl1;
            this.paymentTypeCheckedListBoxControl.TabIndex = 12;
            // 
            // copySimpleButton
            // 
            this.copySimpleButton.Image = elmeVio.CarRental.Properties.Resources.addItemButton;
            this.copySimpleButton.Location = new System.Drawing.Point(917, 312);
            this.copySimpleButton.MaximumSize = new System.Drawing.Size(150, 0);
            this.copySimpleButton.MinimumSize = new System.Drawing.Size(150, 0);
            this.copySimpleButton.Name = "copySimpleButton";
            this.copySimpleButton.Size = new System.Drawing.Size(150, 22);
            this.copySimpleButton.StyleController = this.layoutControl1;
            this.copySimpleButton.TabIndex = 22;
            this.copySimpleButton.Text = "Kópia";
            this.copySimpleButton.Click += new System.EventHandler(this.copySimpleButton_Click);
            // 
            // routeTypeCheckedListBoxControl
            // 
            this.routeTypeCheckedListBoxControl.Location = new System.Drawing.Point(636, 99);
            this.routeTypeCheckedListBoxControl.MaximumSize = new System.Drawing.Size(250, 0);
            this.routeTypeCheckedListBoxControl.MinimumSize = new System.Drawing.Size(200, 0);
            this.routeTypeCheckedListBoxControl.Name = "routeTypeCheckedListBoxControl";
            this.routeTypeCheckedListBoxControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.routeTypeCheckedListBoxControl.Size = new System.Drawing.Size(200, 20);
            this.routeTypeCheckedListBoxControl.StyleController = this.layoutControl1;
            this.routeTypeCheckedListBoxControl.TabIndex = 10;
            this.routeTypeCheckedListBoxControl.UseCache = false;
            // 
            // returnTimeDateEdit
            // 
            this.returnTimeDateEdit.EditValue = null;
            this.returnTimeDateEdit.Location = new System.Drawing.Point(228, 179);
            this.returnTimeDateEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.returnTimeDateEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.returnTimeDateEdit.Name = "returnTimeDateEdit";
            this.returnTimeDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.returnTimeDateEdit.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.returnTimeDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.returnTimeDateEdit.Properties.Mask.EditMask = "G";
            this.returnTimeDateEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.returnTimeDateEdit.Size = new System.Drawing.Size(200, 20);
            this.returnTimeDateEdit.StyleController = this.layoutControl1;
            this.returnTimeDateEdit.TabIndex = 14;
            // 
            // returnPlaceTextEdit
            // 
            this.returnPlaceTextEdit.Location = new System.Drawing.Point(24, 219);
            this.returnPlaceTextEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.returnPlaceTextEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.returnPlaceTextEdit.Name = "returnPlaceTextEdit";
            this.returnPlaceTextEdit.Size = new System.Drawing.Size(200, 20);
            this.returnPlaceTextEdit.StyleController = this.layoutControl1;
            this.returnPlaceTextEdit.TabIndex = 17;
            // 
            // pickupTimeDateEdit
            // 
            this.pickupTimeDateEdit.EditValue = null;
            this.pickupTimeDateEdit.Location = new System.Drawing.Point(228, 219);
            this.pickupTimeDateEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.pickupTimeDateEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.pickupTimeDateEdit.Name = "pickupTimeDateEdit";
            this.pickupTimeDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.pickupTimeDateEdit.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.pickupTimeDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.pickupTimeDateEdit.Properties.Mask.EditMask = "G";
            this.pickupTimeDateEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.pickupTimeDateEdit.Size = new System.Drawing.Size(200, 20);
            this.pickupTimeDateEdit.StyleController = this.layoutControl1;
            this.pickupTimeDateEdit.TabIndex = 18;
            // 
            // pickupPlaceTextEdit
            // 
            this.pickupPlaceTextEdit.Location = new System.Drawing.Point(24, 179);
            this.pickupPlaceTextEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.pickupPlaceTextEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.pickupPlaceTextEdit.Name = "pickupPlaceTextEdit";
            this.pickupPlaceTextEdit.Size = new System.Drawing.Size(200, 20);
            this.pickupPlaceTextEdit.StyleController = this.layoutControl1;
            this.pickupPlaceTextEdit.TabIndex = 13;
            // 
            // toDateEdit
            // 
            this.toDateEdit.EditValue = null;
            this.toDateEdit.Location = new System.Drawing.Point(636, 59);
            this.toDateEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.toDateEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.toDateEdit.Name = "toDateEdit";
            this.toDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.toDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.toDateEdit.Size = new System.Drawing.Size(200, 20);
            this.toDateEdit.StyleController = this.layoutControl1;
            this.toDateEdit.TabIndex = 4;
            // 
            // fromDateEdit
            // 
            this.fromDateEdit.EditValue = null;
            this.fromDateEdit.Location = new System.Drawing.Point(432, 59);
            this.fromDateEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.fromDateEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.fromDateEdit.Name = "fromDateEdit";
            this.fromDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fromDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fromDateEdit.Size = new System.Drawing.Size(200, 20);
            this.fromDateEdit.StyleController = this.layoutControl1;
            this.fromDateEdit.TabIndex = 3;
            // 
            // clientSearchCheckedListBoxControl
            // 
            this.clientSearchCheckedListBoxControl.Location = new System.Drawing.Point(24, 99);
            this.clientSearchCheckedListBoxControl.MaximumSize = new System.Drawing.Size(250, 0);
            this.clientSearchCheckedListBoxControl.MinimumSize = new System.Drawing.Size(200, 0);
            this.clientSearchCheckedListBoxControl.Name = "clientSearchCheckedListBoxControl";
            this.clientSearchCheckedListBoxControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clientSearchCheckedListBoxControl.Size = new System.Drawing.Size(200, 20);
            this.clientSearchCheckedListBoxControl.StyleController = this.layoutControl1;
            this.clientSearchCheckedListBoxControl.TabIndex = 7;
            this.clientSearchCheckedListBoxControl.UseCache = false;
            this.clientSearchCheckedListBoxControl.PickerButton = DevExpress.XtraEditors.Controls.ButtonPredefines.Plus;
            this.clientSearchCheckedListBoxControl.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.clientSearchCheckedListBoxControl_ButtonClick);
            // 
            // vehicleClassComboBoxEdit
            // 
            this.vehicleClassComboBoxEdit.Location = new System.Drawing.Point(228, 99);
            this.vehicleClassComboBoxEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.vehicleClassComboBoxEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.vehicleClassComboBoxEdit.Name = "vehicleClassComboBoxEdit";
            this.vehicleClassComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.vehicleClassComboBoxEdit.Size = new System.Drawing.Size(200, 20);
            this.vehicleClassComboBoxEdit.StyleController = this.layoutControl1;
            this.vehicleClassComboBoxEdit.TabIndex = 8;
            this.vehicleClassComboBoxEdit.UseCache = false;
            // 
            // eraseFilterSimpleButton
            // 
            this.eraseFilterSimpleButton.Image = elmeVio.CarRental.Properties.Resources.clearFilterButton;
            this.eraseFilterSimpleButton.Location = new System.Drawing.Point(917, 69);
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
            this.useFilterSimpleButton.Location = new System.Drawing.Point(917, 43);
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
            this.detailSimpleButton.Location = new System.Drawing.Point(917, 286);
            this.detailSimpleButton.MaximumSize = new System.Drawing.Size(150, 0);
            this.detailSimpleButton.MinimumSize = new System.Drawing.Size(150, 0);
            this.detailSimpleButton.Name = "detailSimpleButton";
            this.detailSimpleButton.Size = new System.Drawing.Size(150, 22);
            this.detailSimpleButton.StyleController = this.layoutControl1;
            this.detailSimpleButton.TabIndex = 21;
            this.detailSimpleButton.Text = "Detail";
            this.detailSimpleButton.Click += new System.EventHandler(this.detailSimpleButton_Click);
            // 
            // requirementSummaryGrid
            // 
            this.requirementSummaryGrid.DataSourceCountsEnabled = true;
            this.requirementSummaryGrid.Location = new System.Drawing.Point(24, 286);
            this.requirementSummaryGrid.Name = "requirementSummaryGrid";
            this.requirementSummaryGrid.Pagging = true;
            this.requirementSummaryGrid.Size = new System.Drawing.Size(889, 273);
            this.requirementSummaryGrid.TabIndex = 20;
            this.requirementSummaryGrid.TableCaption = "Prehľad vozidiel";
            // 
            // idTextEdit
            // 
            this.idTextEdit.EditModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.idTextEdit.Location = new System.Drawing.Point(24, 59);
            this.idTextEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.idTextEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.idTextEdit.Name = "idTextEdit";
            this.idTextEdit.NewModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.idTextEdit.Size = new System.Drawing.Size(200, 20);
            this.idTextEdit.StyleController = this.layoutControl1;
            this.idTextEdit.TabIndex = 0;
            this.idTextEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
            // 
            // noteTextEdit
            // 
            this.noteTextEdit.Location = new System.Drawing.Point(24, 139);
            this.noteTextEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.noteTextEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.noteTextEdit.Name = "noteTextEdit";
            this.noteTextEdit.Size = new System.Drawing.Size(200, 20);
            this.noteTextEdit.StyleController = this.layoutControl1;
            this.noteTextEdit.TabIndex = 11;
            this.noteTextEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
            // 
            // statusComboBoxEdit
            // 
            this.statusComboBoxEdit.Location = new System.Drawing.Point(228, 59);
            this.statusComboBoxEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.statusComboBoxEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.statusComboBoxEdit.Name = "statusComboBoxEdit";
            this.statusComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.statusComboBoxEdit.Size = new System.Drawing.Size(200, 20);
            this.statusComboBoxEdit.StyleController = this.layoutControl1;
            this.statusComboBoxEdit.TabIndex = 2;
            this.statusComboBoxEdit.UseCache = false;
            // 
            // requirementTypeComboBoxEdit
            // 
            this.requirementTypeComboBoxEdit.Location = new System.Drawing.Point(432, 99);
            this.requirementTypeComboBoxEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.requirementTypeComboBoxEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.requirementTypeComboBoxEdit.Name = "requirementTypeComboBoxEdit";
            this.requirementTypeComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.requirementTypeComboBoxEdit.Size = new System.Drawing.Size(200, 20);
            this.requirementTypeComboBoxEdit.StyleController = this.layoutControl1;
            this.requirementTypeComboBoxEdit.TabIndex = 9;
            this.requirementTypeComboBoxEdit.UseCache = false;
            // 
            // orderSearchComboBoxEdit
            // 
            this.orderSearchComboBoxEdit.Location = new System.Drawing.Point(636, 179);
            this.orderSearchComboBoxEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.orderSearchComboBoxEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.orderSearchComboBoxEdit.Name = "orderSearchComboBoxEdit";
            this.orderSearchComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.orderSearchComboBoxEdit.Size = new System.Drawing.Size(200, 20);
            this.orderSearchComboBoxEdit.StyleController = this.layoutControl1;
            this.orderSearchComboBoxEdit.TabIndex = 16;
            this.orderSearchComboBoxEdit.UseCache = false;
            this.orderSearchComboBoxEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.orderSearchComboBoxEdit_ButtonClick);
            // 
            // limitKmSpinEdit
            // 
            this.limitKmSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.limitKmSpinEdit.Location = new System.Drawing.Point(432, 179);
            this.limitKmSpinEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.limitKmSpinEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.limitKmSpinEdit.Name = "limitKmSpinEdit";
            this.limitKmSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.limitKmSpinEdit.Properties.IsFloatValue = false;
            this.limitKmSpinEdit.Properties.Mask.EditMask = "N00";
            this.limitKmSpinEdit.Size = new System.Drawing.Size(200, 20);
            this.limitKmSpinEdit.StyleController = this.layoutControl1;
            this.limitKmSpinEdit.TabIndex = 15;
            // 
            // limitHourPriceSpinEdit
            // 
            this.limitHourPriceSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.limitHourPriceSpinEdit.Location = new System.Drawing.Point(432, 219);
            this.limitHourPriceSpinEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.limitHourPriceSpinEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.limitHourPriceSpinEdit.Name = "limitHourPriceSpinEdit";
            this.limitHourPriceSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.limitHourPriceSpinEdit.Size = new System.Drawing.Size(250, 20);
            this.limitHourPriceSpinEdit.StyleController = this.layoutControl1;
            this.limitHourPriceSpinEdit.TabIndex = 19;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.ExpandOnDoubleClick = true;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup3,
            this.layoutControlGroup4});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(1091, 583);
            this.layoutControlGroup1.Text = "Filter";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomHeaderButtons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton("Zobraziť rozšírený filter", ((System.Drawing.Image)(null)))});
            this.layoutControlGroup3.HeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2,
            this.layoutControlItem11,
            this.layoutControlItem23,
            this.emptySpaceItem4,
            this.layoutControlItem13,
            this.layoutControlItem14,
            this.layoutControlItem4,
            this.layoutControlItem5});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(1071, 243);
            this.layoutControlGroup3.Text = "Filter";
            this.layoutControlGroup3.CustomButtonClick += new DevExpress.XtraBars.Docking2010.BaseButtonEventHandler(this.layoutControlGroup3_CustomButtonClick);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlGroup2.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.layoutControlGroup2.ExpandButtonVisible = true;
            this.layoutControlGroup2.ExpandOnDoubleClick = true;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem1,
            this.layoutControlItem17,
            this.layoutControlItem8,
            this.layoutControlItem36,
            this.layoutControlItem7,
            this.layoutControlItem9,
            this.layoutControlItem42,
            this.layoutControlItem10,
            this.emptySpaceItem2,
            this.emptySpaceItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem15,
            this.layoutControlItem19});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 40);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(893, 160);
            this.layoutControlGroup2.Text = "Rozšírený filter";
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.pickupPlaceTextEdit;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 80);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(204, 40);
            this.layoutControlItem6.Text = "Miesto prevzatia:";
            this.layoutControlItem6.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(108, 13);
            this.layoutControlItem6.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.vehicleClassComboBoxEdit;
            this.layoutControlItem1.Location = new System.Drawing.Point(204, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(204, 40);
            this.layoutControlItem1.Text = "Trieda vozidla:";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(108, 13);
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.requirementTypeComboBoxEdit;
            this.layoutControlItem17.CustomizationFormText = "Typ:";
            this.layoutControlItem17.Location = new System.Drawing.Point(408, 0);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(204, 40);
            this.layoutControlItem17.Text = "Typ:";
            this.layoutControlItem17.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem17.TextSize = new System.Drawing.Size(108, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.returnPlaceTextEdit;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(204, 40);
            this.layoutControlItem8.Text = "Miesto odovzdania:";
            this.layoutControlItem8.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(108, 13);
            this.layoutControlItem8.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem36
            // 
            this.layoutControlItem36.Control = this.noteTextEdit;
            this.layoutControlItem36.CustomizationFormText = "Štát:";
            this.layoutControlItem36.Location = new System.Drawing.Point(0, 40);
            this.layoutControlItem36.Name = "layoutControlItem36";
            this.layoutControlItem36.Size = new System.Drawing.Size(204, 40);
            this.layoutControlItem36.Text = "Poznámka:";
            this.layoutControlItem36.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem36.TextSize = new System.Drawing.Size(108, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.returnTimeDateEdit;
            this.layoutControlItem7.Location = new System.Drawing.Point(204, 80);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(204, 40);
            this.layoutControlItem7.Text = "Čas prevzatia:";
            this.layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(108, 13);
            this.layoutControlItem7.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.pickupTimeDateEdit;
            this.layoutControlItem9.Location = new System.Drawing.Point(204, 120);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(204, 40);
            this.layoutControlItem9.Text = "Čas odovzdania:";
            this.layoutControlItem9.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(108, 13);
            this.layoutControlItem9.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem42
            // 
            this.layoutControlItem42.Control = this.limitKmSpinEdit;
            this.layoutControlItem42.CustomizationFormText = "Limit km:";
            this.layoutControlItem42.Location = new System.Drawing.Point(408, 80);
            this.layoutControlItem42.Name = "layoutControlItem42";
            this.layoutControlItem42.Size = new System.Drawing.Size(204, 40);
            this.layoutControlItem42.Text = "Limit km:";
            this.layoutControlItem42.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem42.TextSize = new System.Drawing.Size(108, 13);
            this.layoutControlItem42.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.limitHourPriceSpinEdit;
            this.layoutControlItem10.CustomizationFormText = "Limit cena/hod:";
            this.layoutControlItem10.Location = new System.Drawing.Point(408, 120);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(408, 40);
            this.layoutControlItem10.Text = "Limit cena/hod:";
            this.layoutControlItem10.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(108, 13);
            this.layoutControlItem10.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(408, 40);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(408, 40);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(816, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(77, 160);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.clientSearchCheckedListBoxControl;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(204, 40);
            this.layoutControlItem2.Text = "Zákazník:";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(108, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.routeTypeCheckedListBoxControl;
            this.layoutControlItem3.Location = new System.Drawing.Point(612, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(204, 40);
            this.layoutControlItem3.Text = "Typ cesty:";
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(108, 13);
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.orderSearchComboBoxEdit;
            this.layoutControlItem19.CustomizationFormText = "Objednávka:";
            this.layoutControlItem19.Location = new System.Drawing.Point(612, 80);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(204, 40);
            this.layoutControlItem19.Text = "Objednávka:";
            this.layoutControlItem19.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem19.TextSize = new System.Drawing.Size(108, 13);
            this.layoutControlItem19.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.paymentTypeCheckedListBoxControl;
            this.layoutControlItem15.Location = new System.Drawing.Point(204, 40);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(204, 40);
            this.layoutControlItem15.Text = "Typ platby:";
            this.layoutControlItem15.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem15.TextSize = new System.Drawing.Size(108, 13);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.idTextEdit;
            this.layoutControlItem11.CustomizationFormText = "ID:";
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(204, 40);
            this.layoutControlItem11.Text = "ID požiadavky:";
            this.layoutControlItem11.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(108, 13);
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.statusComboBoxEdit;
            this.layoutControlItem23.CustomizationFormText = "Stav:";
            this.layoutControlItem23.Location = new System.Drawing.Point(204, 0);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(204, 40);
            this.layoutControlItem23.Text = "Stav:";
            this.layoutControlItem23.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem23.TextSize = new System.Drawing.Size(108, 13);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(816, 0);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(77, 40);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.useFilterSimpleButton;
            this.layoutControlItem13.Location = new System.Drawing.Point(893, 0);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(154, 26);
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.eraseFilterSimpleButton;
            this.layoutControlItem14.Location = new System.Drawing.Point(893, 26);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(154, 174);
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.fromDateEdit;
            this.layoutControlItem4.Location = new System.Drawing.Point(408, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(204, 40);
            this.layoutControlItem4.Text = "Prenájom v období od:";
            this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(108, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.toDateEdit;
            this.layoutControlItem5.Location = new System.Drawing.Point(612, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(204, 40);
            this.layoutControlItem5.Text = "Prenájom v období do:";
            this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(108, 13);
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemTable,
            this.layoutControlItem12,
            this.layoutControlItem16});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 243);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Size = new System.Drawing.Size(1071, 320);
            this.layoutControlGroup4.Text = "Zoznam požiadaviek";
            // 
            // layoutControlItemTable
            // 
            this.layoutControlItemTable.Control = this.requirementSummaryGrid;
            this.layoutControlItemTable.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemTable.Name = "layoutControlItemTable";
            this.layoutControlItemTable.Size = new System.Drawing.Size(893, 277);
            this.layoutControlItemTable.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemTable.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.detailSimpleButton;
            this.layoutControlItem12.Location = new System.Drawing.Point(893, 0);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(154, 26);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.copySimpleButton;
            this.layoutControlItem16.Location = new System.Drawing.Point(893, 26);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(154, 251);
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // RequirementSummaryView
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
            this.CustomModeCaption = "Prehľad požiadaviek";
            this.DetailModeCaption = "ValviFen";
            this.DetailModeEnabled = false;
            this.EditModeCaption = "Prehľad požiadaviek";
            this.EditModeEnabled = false;
            this.Name = "RequirementSummaryView";
            this.NewModeCaption = "Prehľad požiadaviek";
            this.SaveButtonVisible = false;
            this.SaveCloseButtonText = "Vybrať";
            this.Size = new System.Drawing.Size(1091, 583);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.paymentTypeCheckedListBoxControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.routeTypeCheckedListBoxControl.Properties)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.clientSearchCheckedListBoxControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vehicleClassComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.idTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.noteTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.requirementTypeComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderSearchComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.limitKmSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.limitHourPriceSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
