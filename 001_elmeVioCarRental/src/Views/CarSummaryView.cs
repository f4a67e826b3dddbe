/*
 * Shows a filterable grid of cars and, depending on the view mode, either opens the detail of a
 * picked car or hands the selected cars back to the view that opened this one. On each
 * RefreshView, GetNamesAndValuesFromComponents collects the filter editors' values plus a fixed
 * ("active", true) pair and passes them to QueryGrid. The apply-filter button, Enter in a filter
 * editor and the erase button all end in RefreshView. Lookup lists for the checked list editors
 * are queried only while reloadCis is true, which is the case on the first refresh. Owner and
 * holder filters are filled from a ClientSummaryView dialog whose result comes back through a
 * shared dictionary.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraEditors.ButtonPanel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using elmeVio.CarRental.Components;
using elmeVio.CarRental.Models;
using elmeVio.CarRental.Properties;
using elmeVio.BriraTro.Shared;
using elmeVio.BriraTro.Shared.Enums;
using Microsoft.Practices.Unity;


namespace elmeVio.CarRental.Views
{
    public partial class CarSummaryView : Components.BaseView
    {
        #region Dependencies

        /// <summary>
        /// Injected by Unity through this property; the access-right checks dereference it, so it
        /// must be set before any button handler runs.
        /// </summary>
        [Dependency]
        public LoginModel LoginModel { get; set; }
        
        #endregion
        
        /// <summary>
        /// True until the lookup lists have been queried; RefreshView clears it so later refreshes
        /// only re-run the grid query.
        /// </summary>
        private bool reloadCis = true;


        public CarSummaryView()
        {
            InitializeComponent();
            // Attached to the inner GridControl because gridView1_DoubleClick casts its sender to
            // GridControl.
            carSummaryGrid.gridControl.DoubleClick += gridView1_DoubleClick;
            carSummaryGrid.XLSExported += FileExported;
            // Buttons holds the toolbar buttons added in InitializeComponent; the export one is
            // found by its "export" tag, so each button in Buttons needs a non-null Tag for the
            // ToString call.
            foreach (BaseViewButton btn in Buttons)
            {
                if (btn.Tag.ToString() == "export")
                {
                    btn.Click += export_Click;
                    btn.EditModeBehaviour = BaseViewModeComponentBehaviour.Hidden;
                    btn.DetailModeBehaviour  = BaseViewModeComponentBehaviour.Hidden;
                }
            }

            //nastavuje defaultny stav filtra
            ClearAllFilterFields();
        }

        private void export_Click(object sender, EventArgs e)
        {
            // The access right is checked before the confirmation prompt; without GridXLSExport
            // only an information message appears.
            if (LoginModel.LoggedUser.AccessRights.Contains(AccessRight.GridXLSExport))
            {
                if (
                    MessageBox.Show(
                        @"Naozaj si želáte vytvoriť export dát?",
                        @"Potvrdenie", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The export request carries the basic car fields and the active flag; the
                    // owner, holder, activity-type and branch filters used by RefreshView are not
                    // part of it.
                    this.QueryGridExportXls(DataSourceNameGridXLS.CarSummary,
                        GetNamesAndValuesFromComponents(
                            idTextEdit,
                            manufacturerComboBoxEdit,
                            modelComboBoxEdit,
                            engineCapacityTextEdit,
                            wheelDriveComboBoxEdit,
                            fuelComboBoxEdit,
                            transmisionComboBoxEdit,
                            colorComboBoxEdit,
                            plateNumberTextEdit,
                            manufacturedYearTextEdit,
                            vehicleClassificationComboBoxEdit,
                            firstRegistrationDateEdit,
                            noteTextEdit,
                            vinTextEdit,
                            carStatusComboBoxEdit,
                            carClassComboBoxEdit,
                            unregisterDateEdit,
                            new Tuple<string, object>("active", true)                           
                          ),
                        carSummaryGrid);
                }
            }
            else
            {
                MessageBox.Show(@"Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie.",
                               @"Potvrdenie", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
        }
        #region BaseContainerView implementation

        /// <summary>
        /// Order matters: the base refresh runs first, then the selection mode is taken from Data,
        /// then the lookups load once, and finally the grid is queried with the current filter
        /// values.
        /// </summary>
        public override void RefreshView()
        {
            base.RefreshView();

            // Data comes from the opener; a ClientSummaryView-style caller passes
            // MultipleRowSelect=true to allow selecting several cars, and the cast requires a bool
            // value.
            if (Data != null && Data.ContainsKey("MultipleRowSelect"))
            {
                carSummaryGrid.gridView.OptionsSelection.MultiSelect = (bool)Data["MultipleRowSelect"];
            }
            //slovniky sa nacitavaju vzdy prvy krat
            if (reloadCis)
            {
                QueryCis(DataSourceNameCis.Manufacturer, new object [] { },manufacturerComboBoxEdit);
                QueryCis(DataSourceNameCis.CarModel, new object[] { }, modelComboBoxEdit);
                QueryCis(DataSourceNameCis.WheelDrive, new object[] { }, wheelDriveComboBoxEdit);
                QueryCis(DataSourceNameCis.Fuel, new object[] { }, fuelComboBoxEdit);
                QueryCis(DataSourceNameCis.Transmission, new object[] { }, transmisionComboBoxEdit);
                QueryCis(DataSourceNameCis.CarColor, new object[] { }, colorComboBoxEdit);
                QueryCis(DataSourceNameCis.VehicleClassification, new object[] { }, vehicleClassificationComboBoxEdit);
                QueryCis(DataSourceNameCis.CarStatus, new object[] { }, carStatusComboBoxEdit);
                QueryCis(DataSourceNameCis.CarClass, new object[] { }, carClassComboBoxEdit);


                // The same ActivityType list fills two editors, one for the verification date
                // range and one for the end date range.
                QueryCis(DataSourceNameCis.ActivityType, new object[] { }, cvActivityTypeCheckedListBoxControl);
                QueryCis(DataSourceNameCis.ActivityType, new object[] { }, endActivityTypeCheckedListBoxControl);

                QueryCis(DataSourceNameCis.Filial, new object[] { }, filialCheckedListBoxControl);

                reloadCis = false;
            }

            // The editors' names and values become the query parameters, so the editor list here
            // decides which filters reach the data source.
            this.QueryGrid(DataSourceNameGrid.CarSummary,
                            GetNamesAndValuesFromComponents(
                                idTextEdit,
                                manufacturerComboBoxEdit,
                                modelComboBoxEdit,
                                engineCapacityTextEdit,
                                wheelDriveComboBoxEdit,
                                fuelComboBoxEdit,
                                layoutControlItemFuel,
                                transmisionComboBoxEdit,
                                colorComboBoxEdit,
                                plateNumberTextEdit,
                                manufacturedYearTextEdit,
                                vehicleClassificationComboBoxEdit,
                                firstRegistrationDateEdit,
                                noteTextEdit,
                                vinTextEdit,
                                carStatusComboBoxEdit,
                                carClassComboBoxEdit,
                                unregisterDateEdit,
                                ownerSearchComboBoxEdit,
                                holderSearchComboBoxEdit,
                                new Tuple<string, object>("active", true), 
                                cvActivityTypeCheckedListBoxControl, cvFromDateEdit, cvToDateEdit,
                                endActivityTypeCheckedListBoxControl, endFromDateEdit, endToDateEdit,
                                filialCheckedListBoxControl, filialFromDateEdit, filialToDateEdit
                                

                              ),
                            carSummaryGrid);
        }

        /// <summary>
        /// Only delegates to the base layout update.
        /// </summary>
        public override void UpdateViewLayout()
        {
            base.UpdateViewLayout();
        }

        #endregion

        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            // MousePosition is in screen coordinates; CalcHitInfo needs grid client coordinates,
            // hence the conversion.
            Point pt = ((GridControl)sender).PointToClient(MousePosition);
            DoRowDoubleClick(((sender as GridControl).MainView as GridView), pt);
        }

        private void DoRowDoubleClick(GridView view, Point pt)
        {
            GridHitInfo info = view.CalcHitInfo(pt);
            // Only hits on a row or cell act; clicks on headers or empty grid space fall through.
            // Negative row handles, which DevExpress uses for special rows such as group rows, are
            // ignored.
            if (info.InRow || info.InRowCell)
            {
                if (info.RowHandle < 0)
                    return;
                if (info.Column == null)
                {
                    return;
                }

                if (info.Column == null)
                {
                    return;
                }
                // In CustomMode a double click opens the car detail; in NewMode it confirms the
                // selection like Save-and-close. Other modes do nothing.
                if (ViewMode == BaseViewMode.CustomMode)
                {
                    showCarDetail();
                }
                else if (ViewMode == BaseViewMode.NewMode)
                {
                    SaveAndCloseOnEnter();
                }
            }
        }

        private void showCarDetail()
        {
            // Only the first selected row is opened; its car_id cell is converted to int and
            // passed as the record key to CarView in DetailMode.
            if (carSummaryGrid.gridView.SelectedRowsCount > 0)
            {
                ControllerUtils.Default.OpenView<CarView>(
                    true,
                    BaseViewMode.DetailMode,
                    Convert.ToInt32(carSummaryGrid.gridView.GetRowCellValue(carSummaryGrid.gridView.GetSelectedRows()[0], "car_id")));
            }
        }

        private void obnovitButton_Click(object sender, EventArgs e)
        {
            reloadCis = true;
            RefreshView();
        }

        private void detailButton_Click(object sender, EventArgs e)
        {
            if (LoginModel.LoggedUser.AccessRights.Contains(AccessRight.CarDetail))
            {
                showCarDetail();
            }
            else
            {
                MessageBox.Show(@"Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie.",
                               @"Potvrdenie", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
        }

        /// <summary>
        /// In NewMode with at least one selected row, each selection becomes a (car_id, text) pair
        /// before the base save runs; otherwise the base save runs directly.
        /// </summary>
        public override bool Save()
        {
            if(ViewMode == BaseViewMode.NewMode 
                && carSummaryGrid.gridView.SelectedRowsCount > 0)
            {
                List<Tuple<int,string>> Cars = new List<Tuple<int,string>>();

                for (int i = 0; i < carSummaryGrid.gridView.SelectedRowsCount; i++)
                {
                    // Cells are read by the column names "Výrobca", "Model" and "EČV", so these
                    // must match the grid's data source columns.
                    string carManufacturer = Convert.ToString(carSummaryGrid.gridView.GetRowCellValue(Convert.ToInt32(carSummaryGrid.gridView.GetSelectedRows()[i]), "Výrobca")),
                    carModel = Convert.ToString(carSummaryGrid.gridView.GetRowCellValue(Convert.ToInt32(carSummaryGrid.gridView.GetSelectedRows()[i]), "Model")),
                    plateNumber = Convert.ToString(carSummaryGrid.gridView.GetRowCellValue(Convert.ToInt32(carSummaryGrid.gridView.GetSelectedRows()[i]), "EČV"));

                    int carId = Convert.ToInt32(carSummaryGrid.gridView.GetRowCellValue(Convert.ToInt32(carSummaryGrid.gridView.GetSelectedRows()[i]), "car_id"));
                    // For example manufacturer "Škoda", model "Octavia" and plate "BA123AB" give
                    // "Škoda Octavia BA123AB".
                    string carInfo = carManufacturer + " " + carModel + " " + plateNumber;
                    Cars.Add(new Tuple<int,string>( carId, carInfo));
                }

                // The caller reads the list from the same Data dictionary after this view closes,
                // the same way this view reads "Clients" from ClientSummaryView.
                Data["Cars"] = Cars;

                return base.Save();
            }
            return base.Save();
        }

        /// <summary>
        /// Raised by the grid after an XLS export; the grid reports the id of that export, which
        /// opens in ExportXLSView as a dialog.
        /// </summary>
        private void FileExported(object sender, EventArgs e)
        {
            int tmpExportId = carSummaryGrid.Actual_Export_ID_Info();
            ControllerUtils.Default.OpenViewAsDialog<ExportXLSView>(BaseViewMode.DetailMode, tmpExportId);
        }

        /// <summary>
        /// Acts only in CustomMode; in NewMode the button has no effect.
        /// </summary>
        private void detailSimpleButton_Click(object sender,EventArgs e)
        {
            if (ViewMode == BaseViewMode.CustomMode)
            {
                showCarDetail();
            }
        }

        /// <summary>
        /// Re-runs the grid query with the current filter values; the lookup lists are not reloaded
        /// because reloadCis is already false.
        /// </summary>
        private void useFilterSimpleButton_Click(object sender, EventArgs e)
        {
            RefreshView();
        }

        /// <summary>
        /// Resets the same set of components that RefreshView sends as filters; the constructor
        /// calls it so the first query starts from the default filter state.
        /// </summary>
        private void ClearAllFilterFields()
        {
            this.ClearComponentsValues(
                   idTextEdit,
                   manufacturerComboBoxEdit, 
                   modelComboBoxEdit, 
                   engineCapacityTextEdit,
                   wheelDriveComboBoxEdit, 
                   fuelComboBoxEdit, 
                   layoutControlItemFuel, 
                   transmisionComboBoxEdit, 
                   colorComboBoxEdit, 
                   plateNumberTextEdit, 
                   manufacturedYearTextEdit, 
                   vehicleClassificationComboBoxEdit, 
                   firstRegistrationDateEdit,
                   noteTextEdit,
                    vinTextEdit,
                    carStatusComboBoxEdit,
                    carClassComboBoxEdit,
                    unregisterDateEdit,
                    ownerSearchComboBoxEdit,
                    holderSearchComboBoxEdit,
                    new Tuple<string, object>("active", true),
                    cvActivityTypeCheckedListBoxControl, cvFromDateEdit, cvToDateEdit,
                    endActivityTypeCheckedListBoxControl, endFromDateEdit, endToDateEdit,
                    filialCheckedListBoxControl, filialFromDateEdit, filialToDateEdit
                );
        }

        /// <summary>
        /// Clears the filters and then refreshes so the grid matches the emptied filter at once.
        /// </summary>
        private void eraseFilterSimpleButton_Click(object sender, EventArgs e)
        {
            ClearAllFilterFields();
            RefreshView();
        }

        private void filterTextEdit_KeyDown(object sender, KeyEventArgs e)
        {
            // Every filter editor is wired to this handler in InitializeComponent, so Enter in any
            // of them applies the filter.
            if (e.KeyCode == Keys.Return)
            {
                RefreshView();
            }
        }

        /// <summary>
        /// The Plus button is the PickerButton set in InitializeComponent; other editor buttons
        /// pass through.
        /// </summary>
        private void ownerSearchComboBoxEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
         {
            if (e.Button.Kind == ButtonPredefines.Plus)
            {
                // This local dictionary hides the view's Data property; it is sent to the dialog
                // and read back after the call returns.
                Dictionary<string, object> Data = new Dictionary<string, object>()
                {
                    {"MultipleRowSelect",true}
                };

                // ClientSummaryView opens in NewMode with multi-select, and its Save is expected
                // to put the chosen clients into Data under "Clients".
                ControllerUtils.Default.OpenViewAsDialog<ClientSummaryView>(BaseViewMode.NewMode, null, Data);

                // If the dialog is closed without saving, the key is missing and the editor is
                // left unchanged.
                if (Data.ContainsKey("Clients"))
                {
                    foreach (Tuple<int, string> selectedOwner in (List<Tuple<int, string>>)Data["Clients"])
                    {
                        // Each chosen client is added as a checked item with its id as value and
                        // its text as caption, so it is used as a filter right away.
                        ownerSearchComboBoxEdit.Properties.Items.Add(new CheckedListBoxItem(selectedOwner.Item1, selectedOwner.Item2, CheckState.Checked));
                    }
                }
            }
        }

        /// <summary>
        /// Works like the owner picker but fills the holder editor.
        /// </summary>
        private void holderSearchComboBoxEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Plus)
            {
                Dictionary<string, object> Data = new Dictionary<string, object>()
                {
                    {"MultipleRowSelect",true}
                };

                ControllerUtils.Default.OpenViewAsDialog<ClientSummaryView>(BaseViewMode.NewMode, null, Data);

                if (Data.ContainsKey("Clients"))
                {
                    foreach (Tuple<int, string> selectedOwner in (List<Tuple<int, string>>)Data["Clients"])
                    {
                        holderSearchComboBoxEdit.Properties.Items.Add(new CheckedListBoxItem(selectedOwner.Item1, selectedOwner.Item2, CheckState.Checked));
                    }
                }
            }
        }

        /// <summary>
        /// Toggles the collapsible advanced-filter group and keeps the header button caption in
        /// step with it.
        /// </summary>
        private void layoutControlGroup3_CustomButtonClick(object sender, BaseButtonEventArgs e)
        {        
            if (layoutControlGroup2.Expanded)
            {
                layoutControlGroup2.Expanded = false;
                // CustomHeaderButtons[0] is the only header button added in InitializeComponent.
                layoutControlGroup3.CustomHeaderButtons[0].Properties.Caption = "Zobraziť rozšírený filter";
            }
            else
            {
                layoutControlGroup2.Expanded = true;
                layoutControlGroup3.CustomHeaderButtons[0].Properties.Caption = "Schovať rozšírený filter ";            
            }
        }       
    }
}
