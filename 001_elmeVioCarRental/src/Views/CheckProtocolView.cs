/*
 * Runs a check-protocol screen whose editable content lives in a report template shown in
 * documentViewer, not in ordinary form controls. RefreshView loads the template layout and its
 * data from the server. For a new protocol it builds them from Data["OrderCarId"]; for a stored
 * protocol it uses Id. Every later step (read-only locking, totals, save, print) works on the
 * report that documentViewer.DocumentSource currently holds. Save collects that report's editing
 * fields into a TemplateProtocolsData record, and a PropertyChanged hook on each loaded report
 * reruns the totals. A photo grid, a preview and three buttons upload, download and delete images
 * for the saved protocol.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors.Controls;

using elmeVio.CarRental.Components;
using elmeVio.CarRental.Models;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;
using DevExpress.XtraGrid.Views.Base;
using System.Drawing;
using System.IO;

namespace elmeVio.CarRental.Views
{
    public partial class CheckProtocolView : Components.BaseView
    {
        /// <summary>
        /// Connects the custom toolbar buttons declared in InitializeComponent to their handlers,
        /// finding each one by its Tag string. InitializeComponent must run first, because it fills
        /// Buttons and creates the grid whose focus event is hooked below.
        /// </summary>
        public CheckProtocolView()
        {
            this.InitializeComponent();
            this.UpdateAccessRights(AccessRight.Otvor_preberaci_protokol, AccessRight.Upravuj_preberaci_protokol);

            this.customButtonsDictionary = new Dictionary<string, BaseViewButton>();
            foreach (var item in this.Buttons)
            {
                // Keys are Tag.ToString(), so every button in Buttons needs a non-null, unique
                // Tag. A duplicate Tag makes Dictionary.Add throw, and the three lookups below
                // throw KeyNotFoundException if "storno", "print" or "copyProtocol" is missing.
                this.customButtonsDictionary.Add(item.Tag.ToString(), item);
            }
            this.customButtonsDictionary["storno"].Click += this.CheckProtocolView_Click;
            this.customButtonsDictionary["print"].Click += this.ReturnProtocolPrint_Click1;
            this.customButtonsDictionary["copyProtocol"].Click += CopyProtocol_Click;
            // The preview follows the focused row: each focus change loads the small image of the
            // first selected row into checkPhotosPictureEdit.
            photosCheckGrid.gridView.FocusedRowChanged += gridView_SelectionChanged;
        }

        /// <summary>
        /// Lets the user pick earlier protocols in a ProtocolSummaryView dialog, then loads a copy
        /// report for each picked entry into the viewer. Each pass replaces
        /// documentViewer.DocumentSource, so only the last successfully loaded copy is shown after
        /// the loop.
        /// </summary>
        private void CopyProtocol_Click(object sender, EventArgs e)
        {
            var protocols = new List<Tuple<int, string>>();
            // The same List instance travels inside data, so any entries placed in it during the
            // dialog are visible here once OpenViewAsDialog returns.
            var data = new Dictionary<string, object>()
            {
                { "MultipleRowSelect",  true},
                { "Protocols",  protocols}
            };
            // The selected client's Value is converted to int and passed to the dialog. With no
            // client selected, the as cast yields null and .Value throws.
            ControllerUtils.Default.OpenViewAsDialog<ProtocolSummaryView>(BaseViewMode.NewMode, Convert.ToInt32((this.clientSearchComboBoxEdit.EditValue as ItemWithCaption).Value), data);
            if (data.ContainsKey("Protocols"))
            {
                // Each tuple is handled on its own. A copy whose result is null, empty or carries
                // a false flag is skipped without a message.
                foreach (var item in data["Protocols"] as List<Tuple<int, string>>)
                {
                    BriraTro.Shared.Reports.TemplateCheckProtocol report = null;
                    // Data["OrderCarId"] is unboxed with (int), so it must hold a boxed int. Item1
                    // of each picked tuple goes in as the third argument. As in RefreshView,
                    // result[0] carries the success flag, result[1] the layout bytes and result[2]
                    // the data source.
                    var result = OpenReport(DataSourceNameReport.CheckProtocolCopy, (int)Data["OrderCarId"], item.Item1);
                    if (result != null && result.Count > 0 && Convert.ToBoolean(result[0].Item2))
                    {
                        System.IO.MemoryStream stream = new System.IO.MemoryStream((byte[])result[1].Item2);
                        report = new BriraTro.Shared.Reports.TemplateCheckProtocol();
                        report.LoadLayout(stream);
                        report.DataSource = result[2].Item2;
                        // The new report becomes the viewer's document and gets its own
                        // PropertyChanged subscription, so edits in it rerun RefreshCalculation.
                        // CreateDocument runs before GetTemplateProtocolsData and the refreshes,
                        // which read the generated EditingFields.
                        this.documentViewer.DocumentSource = report;
                        ((this.documentViewer.DocumentSource as BriraTro.Shared.Reports.TemplateCheckProtocol)).PropertyChanged += this.TemplateCheckProtocolNumberEditor_PropertyChanged1;
                        report.CreateDocument();
                        // The returned record is discarded here. The call still walks every
                        // editing field and throws if any ID that GetTemplateProtocolsData expects
                        // is absent from the loaded layout.
                        GetTemplateProtocolsData();
                        this.RefreshComponentsByState();
                        this.RefreshCalculation();
                    }
                }
            }
        }

        /// <summary>
        /// Prints whichever report the viewer currently shows. If no TemplateCheckProtocol has been
        /// loaded, the cast yields null and the call throws.
        /// </summary>
        private void ReturnProtocolPrint_Click1(object sender, EventArgs e)
        {
            ((documentViewer.DocumentSource as BriraTro.Shared.Reports.TemplateCheckProtocol)).PrintDialog();
        }

        private void CheckProtocolView_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.RefreshCalculationPrinting();
        }

        /// <summary>
        /// Cancels the stored protocol after a Yes answer, then resets the view to a fresh new-mode
        /// protocol.
        /// </summary>
        private void CheckProtocolView_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show("Naozaj si prajete protokol stornovať?", "Potvrdenie", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                // The query result is not inspected. Id is cleared and the mode set to NewMode
                // before RefreshView, so the refresh skips the stored-protocol branch. If Data
                // still holds OrderCarId, the refresh then rebuilds a new protocol from that
                // order.
                var result = this.Query(DataSourceNameQuery.StornoCheckProtocol, this.Id);
                this.Id = null;
                this.ViewMode = BaseViewMode.NewMode;
                this.RefreshView();
            }
        }

        /// <summary>
        /// Returns the bytes of a stored photo, or null when fileId is null or the query returns
        /// nothing. The small flag is forwarded to the PhotoDownload query: the grid preview passes
        /// true and the download button passes false.
        /// </summary>
        private byte[] LoadFile(int? fileId, bool small)
        {
            if (fileId.HasValue)
            {
                // The first entry's Item2 is cast to the byte array of the image.
                var result = this.QueryFile(DataSourceNameFiles.PhotoDownload, fileId, small);
                if (result != null && result.Count > 0)
                {
                    return (byte[])result[0].Item2;
                }
            }
            return null;
        }

        /// <summary>
        /// Handles FocusedRowChanged despite its name. With no selected rows the preview is
        /// cleared; otherwise the first selected row's file_id is loaded.
        /// </summary>
        void gridView_SelectionChanged(object sender, EventArgs e)
        {
            if (photosCheckGrid.gridView.SelectedRowsCount > 0)
            {
                // Convert.ToInt32 turns a null file_id cell into 0, which is a non-null int? and
                // so still reaches the query.
                var data = LoadFile(Convert.ToInt32(photosCheckGrid.gridView.GetRowCellValue(photosCheckGrid.gridView.GetSelectedRows()[0], "file_id")), true);

                // When no bytes come back, the previous picture stays in place rather than being
                // cleared.
                if (data != null)
                {
                    checkPhotosPictureEdit.EditValue = data;
                }
            }
            else
            {
                checkPhotosPictureEdit.EditValue = null;
            }
        }

        /// <summary>
        /// A Data entry "editable" set to false switches off both edit and new modes, and the flags
        /// are set before base.UpdateViewLayout runs. The value is unboxed with (bool), so it must
        /// be a boxed bool. A view without Data or without that key keeps both modes.
        /// </summary>
        public override void UpdateViewLayout()
        {
            if (Data != null && Data.ContainsKey("editable") && !((bool)Data["editable"]))
            {
                this.EditModeEnabled = false;
                this.NewModeEnabled = false;
            }
            base.UpdateViewLayout();
        }

        /// <summary>
        /// Reloads the screen in two independent steps. In NewMode, a new protocol is built from
        /// Data["OrderCarId"]. Whenever Id is set and not -1, a stored protocol is loaded. The
        /// closing read-only and totals refresh dereference documentViewer.DocumentSource, so a
        /// TemplateCheckProtocol must already be in the viewer.
        /// </summary>
        public override void RefreshView()
        {
            // base.RefreshView runs first, then the report is rebuilt. The local report stays null
            // if neither branch loads one.
            base.RefreshView();
            BriraTro.Shared.Reports.TemplateCheckProtocol report = null;
            if (Data != null)
            {
                if (Data.ContainsKey("OrderCarId") && Data["OrderCarId"] != null)
                {
                    // The new-mode branch clears the ID field, fills the client, car and order
                    // editors from the order, and requests the CheckProtocolNew template for that
                    // order.
                    if (this.ViewMode == BaseViewMode.NewMode)
                    {
                        this.idTextEdit.EditValue = null;
                        var result1 = this.Query(DataSourceNameQuery.CheckProtocolDetailFromOrder, Data["OrderCarId"], this.clientSearchComboBoxEdit, this.carComboBoxEdit, this.orderComboBoxEdit);
                        var result = OpenReport(DataSourceNameReport.CheckProtocolNew, Data["OrderCarId"]);
                        // When the flag is true, the result must hold at least three entries: [0]
                        // the success flag read with Convert.ToBoolean, [1] the layout bytes read
                        // through a MemoryStream, and [2] the object assigned as DataSource, which
                        // GetTemplateProtocolsData later reads as a
                        // BindingList<TemplateProtocolsData>.
                        if (result != null && result.Count > 0 && Convert.ToBoolean(result[0].Item2))
                        {
                            System.IO.MemoryStream stream = new System.IO.MemoryStream((byte[])result[1].Item2);
                            report = new BriraTro.Shared.Reports.TemplateCheckProtocol();
                            report.LoadLayout(stream);
                            report.DataSource = result[2].Item2;
                            this.documentViewer.DocumentSource = report;
                            ((this.documentViewer.DocumentSource as BriraTro.Shared.Reports.TemplateCheckProtocol)).PropertyChanged += this.TemplateCheckProtocolNumberEditor_PropertyChanged1;
                            report.CreateDocument();
                            GetTemplateProtocolsData();
                        }
                    }
                }
            }
            // -1 is excluded along with null. For any other Id, the detail query fills the ID,
            // client, car and order editors, and the stored protocol report is opened with a null
            // third argument.
            if (Id != null && Id != -1)
            {
                var result1 = this.Query(DataSourceNameQuery.CheckProtocolDetail, this.Id, this.idTextEdit, this.clientSearchComboBoxEdit, this.carComboBoxEdit, this.orderComboBoxEdit);
                var result2 = OpenReport(DataSourceNameReport.CheckProtocol, this.Id, null);
                if (result2 != null && result2.Count > 0 && Convert.ToBoolean(result2[0].Item2))
                {
                    System.IO.MemoryStream stream = new System.IO.MemoryStream((byte[])result2[1].Item2);
                    report = new BriraTro.Shared.Reports.TemplateCheckProtocol();
                    report.LoadLayout(stream);
                    report.DataSource = result2[2].Item2;
                    this.documentViewer.DocumentSource = report;
                    ((this.documentViewer.DocumentSource as BriraTro.Shared.Reports.TemplateCheckProtocol)).PropertyChanged += this.TemplateCheckProtocolNumberEditor_PropertyChanged1;
                    report.CreateDocument();
                    GetTemplateProtocolsData();
                }
                // The photo grid is loaded only in this branch, because its query takes the
                // protocol Id.
                this.QueryGrid(DataSourceNameGrid.OrderCarCheckProtocol, this.Id, this.photosCheckGrid);
            }

            // Order matters here: read-only locking and totals run after the report is in the
            // viewer, and RefreshCalculation writes its derived fields into that report.
            this.RefreshComponentsByState();
            this.RefreshCalculation();
        }

        /// <summary>
        /// Turns the report currently in the viewer into a TemplateProtocolsData record. The
        /// identifiers come from the first row of the report's data source. Every user-entered
        /// value comes from the report's editing fields, looked up by field ID.
        /// </summary>
        private BriraTro.Shared.Reports.TemplateProtocolsData GetTemplateProtocolsData()
        {
            Dictionary<string, object> buffer = new Dictionary<string, object>();
            // All editing fields are first copied into buffer by ID, so the initializer below can
            // pick them by name whatever their order in the layout.
            for (int i = 0; i < (documentViewer.DocumentSource as BriraTro.Shared.Reports.TemplateCheckProtocol).PrintingSystem.EditingFields.Count; i++)
            {
                object bufferValue = (documentViewer.DocumentSource as BriraTro.Shared.Reports.TemplateCheckProtocol).PrintingSystem.EditingFields[i].EditValue;
                string bufferName = (documentViewer.DocumentSource as BriraTro.Shared.Reports.TemplateCheckProtocol).PrintingSystem.EditingFields[i].ID;
                // Dictionary.Add throws if two editing fields share an ID.
                buffer.Add(bufferName, bufferValue);
            }

            // DataSource must be a BindingList<TemplateProtocolsData> with at least one row;
            // otherwise the as cast gives null or the [0] index throws. Each buffer lookup throws
            // KeyNotFoundException when the layout lacks that field ID. A field that is present
            // but holds null converts to the Convert default: empty string, 0, false or
            // DateTime.MinValue.
            var data = new BriraTro.Shared.Reports.TemplateProtocolsData()
            {
                OrderCarId = ((documentViewer.DocumentSource as BriraTro.Shared.Reports.TemplateCheckProtocol).DataSource as System.ComponentModel.BindingList<BriraTro.Shared.Reports.TemplateProtocolsData>)[0].OrderCarId,
                CarId = ((documentViewer.DocumentSource as BriraTro.Shared.Reports.TemplateCheckProtocol).DataSource as System.ComponentModel.BindingList<BriraTro.Shared.Reports.TemplateProtocolsData>)[0].CarId,
                OrderCarCheckProtocolId = ((documentViewer.DocumentSource as BriraTro.Shared.Reports.TemplateCheckProtocol).DataSource as System.ComponentModel.BindingList<BriraTro.Shared.Reports.TemplateProtocolsData>)[0].OrderCarCheckProtocolId,
                OrderCarReturnProtocolId = ((documentViewer.DocumentSource as BriraTro.Shared.Reports.TemplateCheckProtocol).DataSource as System.ComponentModel.BindingList<BriraTro.Shared.Reports.TemplateProtocolsData>)[0].OrderCarReturnProtocolId,
                ClientId = ((documentViewer.DocumentSource as BriraTro.Shared.Reports.TemplateCheckProtocol).DataSource as System.ComponentModel.BindingList<BriraTro.Shared.Reports.TemplateProtocolsData>)[0].ClientId,
                OrderId = ((documentViewer.DocumentSource as BriraTro.Shared.Reports.TemplateCheckProtocol).DataSource as System.ComponentModel.BindingList<BriraTro.Shared.Reports.TemplateProtocolsData>)[0].OrderId,
                CheckStatusId = ((documentViewer.DocumentSource as BriraTro.Shared.Reports.TemplateCheckProtocol).DataSource as System.ComponentModel.BindingList<BriraTro.Shared.Reports.TemplateProtocolsData>)[0].CheckStatusId,
                ReturnStatusId = ((documentViewer.DocumentSource as BriraTro.Shared.Reports.TemplateCheckProtocol).DataSource as System.ComponentModel.BindingList<BriraTro.Shared.Reports.TemplateProtocolsData>)[0].ReturnStatusId,
                VatRate = ((documentViewer.DocumentSource as BriraTro.Shared.Reports.TemplateCheckProtocol).DataSource as System.ComponentModel.BindingList<BriraTro.Shared.Reports.TemplateProtocolsData>)[0].VatRate,

                rentNumberTextEdit = Convert.ToString(buffer["rentNumberTextEdit"]),
                pickupPlaceTextEdit = Convert.ToString(buffer["pickupPlaceTextEdit"]),
                pickupTimeDateEdit = Convert.ToDateTime(buffer["pickupTimeDateEdit"]),
                supposedPlaceTextEdit = Convert.ToString(buffer["supposedPlaceTextEdit"]),
                supposedTimeDateEdit = Convert.ToDateTime(buffer["supposedTimeDateEdit"]),
                checkKmSpinEdit = Convert.ToInt32(buffer["checkKmSpinEdit"]),
                routeTypeComboBoxEdit = Convert.ToBoolean(buffer["routeTypeComboBoxEdit"]),
                limitKmSpinEdit = Convert.ToInt32(buffer["limitKmSpinEdit"]),
                overLimitKmPriceSpinEdit = Convert.ToDecimal(buffer["overLimitKmPriceSpinEdit"]),
                checkPaymentType1ComboBoxEdit = Convert.ToBoolean(buffer["checkPaymentType1ComboBoxEdit"]),
                checkPaymentType2ComboBoxEdit = Convert.ToBoolean(buffer["checkPaymentType2ComboBoxEdit"]),
                checkPaymentType3ComboBoxEdit = Convert.ToBoolean(buffer["checkPaymentType3ComboBoxEdit"]),
                checkPaymentType4ComboBoxEdit = Convert.ToBoolean(buffer["checkPaymentType4ComboBoxEdit"]),
                fuelCheck0 = Convert.ToBoolean(buffer["fuelCheck0"]),
                fuelCheck1 = Convert.ToBoolean(buffer["fuelCheck1"]),
                fuelCheck2 = Convert.ToBoolean(buffer["fuelCheck2"]),
                fuelCheck3 = Convert.ToBoolean(buffer["fuelCheck3"]),
                fuelCheck4 = Convert.ToBoolean(buffer["fuelCheck4"]),
                fuelCheck5 = Convert.ToBoolean(buffer["fuelCheck5"]),
                fuelCheck6 = Convert.ToBoolean(buffer["fuelCheck6"]),
                fuelCheck7 = Convert.ToBoolean(buffer["fuelCheck7"]),
                fuelCheck8 = Convert.ToBoolean(buffer["fuelCheck8"]),
                checkDepositSpinEdit = Convert.ToDecimal(buffer["checkDepositSpinEdit"]),
                checkExtraAccidentInsuranceSpinEdit = Convert.ToDecimal(buffer["checkExtraAccidentInsuranceSpinEdit"]),
                checkExtraAccidentInsuranceSpinEditToPay = Convert.ToDecimal(buffer["checkExtraAccidentInsuranceSpinEditToPay"]),
                towRopeCheckEdit = Convert.ToBoolean(buffer["towRopeCheckEdit"]),
                carEvidenceCheckEdit = Convert.ToBoolean(buffer["carEvidenceCheckEdit"]),
                radioCheckEdit = Convert.ToBoolean(buffer["radioCheckEdit"]),
                reserveWheelCheckEdit = Convert.ToBoolean(buffer["reserveWheelCheckEdit"]),
                hubCapCheckEdit = Convert.ToBoolean(buffer["hubCapCheckEdit"]),
                bulbsCheckEdit = Convert.ToBoolean(buffer["bulbsCheckEdit"]),
                vignetteCheckEdit = Convert.ToBoolean(buffer["vignetteCheckEdit"]),
                safeVestCheckEdit = Convert.ToBoolean(buffer["safeVestCheckEdit"]),
                firstAidKitCheckEdit = Convert.ToBoolean(buffer["firstAidKitCheckEdit"]),
                triangleCheckEdit = Convert.ToBoolean(buffer["triangleCheckEdit"]),
                toolsCheckEdit = Convert.ToBoolean(buffer["toolsCheckEdit"]),
                childSeatCheckEdit = Convert.ToBoolean(buffer["childSeatCheckEdit"]),
                scraperBroomCheckEdit = Convert.ToBoolean(buffer["scraperBroomCheckEdit"]),
                visitCardCheckEdit = Convert.ToBoolean(buffer["visitCardCheckEdit"]),
                vipCardCheckEdit = Convert.ToBoolean(buffer["vipCardCheckEdit"]),
                windschieldCheckEdit = Convert.ToBoolean(buffer["windschieldCheckEdit"]),
                frontPartCheckEdit = Convert.ToBoolean(buffer["frontPartCheckEdit"]),
                rearPartCheckEdit = Convert.ToBoolean(buffer["rearPartCheckEdit"]),
                leftSideCheckEdit = Convert.ToBoolean(buffer["leftSideCheckEdit"]),
                rightSideCheckEdit = Convert.ToBoolean(buffer["rightSideCheckEdit"]),
                leftFrontWheelCheckEdit = Convert.ToBoolean(buffer["leftFrontWheelCheckEdit"]),
                leftRearWheelCheckEdit = Convert.ToBoolean(buffer["leftRearWheelCheckEdit"]),
                rightFrontWheelCheckEdit = Convert.ToBoolean(buffer["rightFrontWheelCheckEdit"]),
                rightRearWheelCheckEdit = Convert.ToBoolean(buffer["rightRearWheelCheckEdit"]),
                laggageSpaceCheckEdit = Convert.ToBoolean(buffer["laggageSpaceCheckEdit"]),
                interiorCleanCheckEdit = Convert.ToBoolean(buffer["interiorCleanCheckEdit"]),
                frontSeatsCheckEdit = Convert.ToBoolean(buffer["frontSeatsCheckEdit"]),
                rearSeatsCheckEdit = Convert.ToBoolean(buffer["rearSeatsCheckEdit"]),
                dashboardCheckEdit = Convert.ToBoolean(buffer["dashboardCheckEdit"]),
                engineCheckEdit = Convert.ToBoolean(buffer["engineCheckEdit"]),
                waterCheckEdit = Convert.ToBoolean(buffer["waterCheckEdit"]),
                oilCheckEdit = Convert.ToBoolean(buffer["oilCheckEdit"]),
                photoClientCarCheckEdit = Convert.ToBoolean(buffer["photoClientCarCheckEdit"]),
                descriptionMemoEdit = Convert.ToString(buffer["descriptionMemoEdit"]),
                dayPriceWithDiscountWithVatRateSpinEdit = Convert.ToDecimal(buffer["dayPriceWithDiscountWithVatRateSpinEdit"]),
                orderPriceWithDiscountWithVatRateSpinEdit = Convert.ToDecimal(buffer["orderPriceWithDiscountWithVatRateSpinEdit"]),
                orderPriceWithDiscountWithDepositWithVatRateSpinEdit = Convert.ToDecimal(buffer["orderPriceWithDiscountWithDepositWithVatRateSpinEdit"]),
                receivedRentWithVatSpinEdit = Convert.ToDecimal(buffer["receivedRentWithVatSpinEdit"])
            };
            // Save sends this record to the insert or update query; the other callers discard it.
            return data;
        }
        /// <summary>
        /// Hooked to PropertyChanged of every loaded report, so any change raised by it recomputes
        /// the total and debt fields.
        /// </summary>
        private void TemplateCheckProtocolNumberEditor_PropertyChanged1(object sender, PropertyChangedEventArgs e)
        {
            this.RefreshCalculation();
        }

        /// <summary>
        /// Applies state that depends on the view mode. In detail mode, every editing field of the
        /// viewer's report becomes read-only. For both button sets, the rendered storno and print
        /// buttons get their per-mode visibility recomputed.
        /// </summary>
        private void RefreshComponentsByState()
        {
            if (ViewMode == BaseViewMode.DetailMode)
            {
                for (int i = 0; i < (documentViewer.DocumentSource as BriraTro.Shared.Reports.TemplateCheckProtocol).PrintingSystem.EditingFields.Count; i++)
                {
                    (documentViewer.DocumentSource as BriraTro.Shared.Reports.TemplateCheckProtocol).PrintingSystem.EditingFields[i].ReadOnly = true;
                }
            }

            // A rendered item whose Tag is a BaseViewButton is matched through that button's own
            // Tag string, the same "storno" and "print" keys the constructor uses.
            foreach (var item in this.StandardButtons)
            {
                if (item.Tag is BaseViewButton && (item.Tag as BaseViewButton).Tag.ToString() == "storno")
                {
                    SimpleButton standardButton = item as SimpleButton;
                    // Storno is always hidden in new mode. UpdateBehaviour then applies whichever
                    // behaviour belongs to the current ViewMode.
                    standardButton.NewModeBehaviour = BaseViewModeComponentBehaviour.Hidden;
                    // As in UpdateViewLayout, only "editable" = false hides the button; a view opened
                    // with no Data (from ProtocolSummaryView) keeps it.
                    if (Data != null && Data.ContainsKey("editable") && !((bool)Data["editable"]))
                    {
                        standardButton.EditModeBehaviour = BaseViewModeComponentBehaviour.Hidden;
                        standardButton.DetailModeBehaviour = BaseViewModeComponentBehaviour.Hidden;
                    }
                    else
                    {
                        standardButton.EditModeBehaviour = BaseViewModeComponentBehaviour.Visible;
                        standardButton.DetailModeBehaviour = BaseViewModeComponentBehaviour.Visible;
                    }
                    standardButton.UpdateBehaviour(this.ViewMode);
                }
                if (item.Tag is BaseViewButton && (item.Tag as BaseViewButton).Tag.ToString() == "print")
                {
                    SimpleButton standardButton = item as SimpleButton;
                    standardButton.NewModeBehaviour = BaseViewModeComponentBehaviour.Hidden;
                    // Print is hidden in new mode, replacing the ReadOnly set in the designer. In
                    // edit and detail mode it shows only once Id has a value, so the button stays
                    // hidden for an unsaved protocol.
                    if (!this.Id.HasValue)
                    {
                        standardButton.EditModeBehaviour = BaseViewModeComponentBehaviour.Hidden;
                        standardButton.DetailModeBehaviour = BaseViewModeComponentBehaviour.Hidden;
                    }
                    else
                    {
                        standardButton.EditModeBehaviour = BaseViewModeComponentBehaviour.Visible;
                        standardButton.DetailModeBehaviour = BaseViewModeComponentBehaviour.Visible;
                    }
                    standardButton.UpdateBehaviour(this.ViewMode);
                }
            }
            // The same rules are repeated for the tab-style BarLargeButtonItem copies, so both
            // button sets end up in the same state.
            foreach (var item in this.StandardButtonsTab)
            {
                if (item.Tag is BaseViewButton && (item.Tag as BaseViewButton).Tag.ToString() == "storno")
                {
                    BarLargeButtonItem standardButton = item as BarLargeButtonItem;
                    standardButton.NewModeBehaviour = BaseViewModeComponentBehaviour.Hidden;
                    if (Data != null && Data.ContainsKey("editable") && !((bool)Data["editable"]))
                    {
                        standardButton.EditModeBehaviour = BaseViewModeComponentBehaviour.Hidden;
                        standardButton.DetailModeBehaviour = BaseViewModeComponentBehaviour.Hidden;
                    }
                    else
                    {
                        standardButton.EditModeBehaviour = BaseViewModeComponentBehaviour.Visible;
                        standardButton.DetailModeBehaviour = BaseViewModeComponentBehaviour.Visible;
                    }
                    standardButton.UpdateBehaviour(this.ViewMode);
                }
                if (item.Tag is BaseViewButton && (item.Tag as BaseViewButton).Tag.ToString() == "print")
                {
                    BarLargeButtonItem standardButton = item as BarLargeButtonItem;
                    standardButton.NewModeBehaviour = BaseViewModeComponentBehaviour.Hidden;
                    if (!this.Id.HasValue)
                    {
                        standardButton.EditModeBehaviour = BaseViewModeComponentBehaviour.Hidden;
                        standardButton.DetailModeBehaviour = BaseViewModeComponentBehaviour.Hidden;
                    }
                    else
                    {
                        standardButton.EditModeBehaviour = BaseViewModeComponentBehaviour.Visible;
                        standardButton.DetailModeBehaviour = BaseViewModeComponentBehaviour.Visible;
                    }
                    standardButton.UpdateBehaviour(this.ViewMode);
                }
            }
        }

        private bool ValidateGrid()
        {
            return true;
        }

        protected override void CustomValidations()
        {
        }

        /// <summary>
        /// Stores the report's field values. In new mode it inserts them and takes the new Id from
        /// the first result entry. In edit mode it updates them and switches back to detail mode.
        /// Returns true only when the query returned a non-empty result.
        /// </summary>
        public override bool Save()
        {
            bool result = false;
            if (!this.ValidateGrid())
            {
                return result;
            }
            if (this.ViewMode == BaseViewMode.NewMode)
            {
                // Creating needs the logged-in user's Otvor_preberaci_protokol right; without it,
                // a message is shown and false is returned.
                if (LoginModel.LoggedUser.AccessRights.Contains(AccessRight.Otvor_preberaci_protokol))
                {
                    var result1 = this.Query(DataSourceNameQuery.CheckProtocolInsert, GetTemplateProtocolsData());
                    if (result1 != null && result1.Count > 0)
                    {
                        // result1[0].Item2 must be a boxed int. ViewMode is not changed in this
                        // branch, only Id is set.
                        this.Id = (int)result1[0].Item2;
                        result = true;
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie.", "Potvrdenie", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question);
                }
            }
            else if (ViewMode == BaseViewMode.EditMode)
            {
                // No access right is checked on this path. Only a non-empty result switches the
                // view to DetailMode.
                var result1 = this.Query(DataSourceNameQuery.CheckProtocolUpdate, GetTemplateProtocolsData());
                if (result1 != null && result1.Count > 0)
                {
                    result = true;
                    this.ViewMode = BaseViewMode.DetailMode;
                }
            }
            return result;
        }

        /// <summary>
        /// Recomputes totalPriceWithVatSpinEdit and debtSpinEdit in the viewer's report from other
        /// editing fields, found by ID. Locals start at 0 or false, and a field absent from the
        /// layout leaves its local at that default.
        /// </summary>
        private void RefreshCalculation()
        {
            decimal checkDepositSpinEdit = 0;
            decimal checkExtraAccidentInsuranceSpinEdit = 0;
            decimal checkExtraAccidentInsuranceSpinEditToPay = 0;
            decimal orderPriceWithDiscountWithVatRateSpinEdit = 0;
            decimal orderPriceWithDiscountWithDepositWithVatRateSpinEdit = 0;
            bool checkPaymentType1ComboBoxEdit = false;
            decimal checkPaymentType2ComboBoxEdit = 0;
            decimal checkPaymentType3ComboBoxEdit = 0;
            bool checkPaymentType4ComboBoxEdit = false;
            decimal fuelCheck0 = 0;
            decimal fuelCheck1 = 0;
            decimal fuelCheck2 = 0;
            decimal fuelCheck3 = 0;
            decimal fuelCheck4 = 0;
            decimal fuelCheck5 = 0;
            decimal fuelCheck6 = 0;
            decimal fuelCheck7 = 0;
            decimal fuelCheck8 = 0;
            decimal receivedRentWithVatSpinEdit = 0;
            decimal debtSpinEdit = 0;
            // The first pass reads the inputs, and a null EditValue converts to 0 or false. Fields
            // not matched by any branch are ignored.
            for (int i = 0; i < (documentViewer.DocumentSource as BriraTro.Shared.Reports.TemplateCheckProtocol).PrintingSystem.EditingFields.Count; i++)
            {
                string name = (documentViewer.DocumentSource as BriraTro.Shared.Reports.TemplateCheckProtocol).PrintingSystem.EditingFields[i].ID;
                if (name == "checkDepositSpinEdit")
                {
                    checkDepositSpinEdit = Convert.ToDecimal((documentViewer.DocumentSource as BriraTro.Shared.Reports.TemplateCheckProtocol).PrintingSystem.EditingFields[i].EditValue);
                }
                if (name == "checkExtraAccidentInsuranceSpinEdit")
                {
                    checkExtraAccidentInsuranceSpinEdit = Convert.ToDecimal((documentViewer.DocumentSource as BriraTro.Shared.Reports.TemplateCheckProtocol).PrintingSystem.EditingFields[i].EditValue);
                }
                if (name == "checkExtraAccidentInsuranceSpinEditToPay")
                {
                    checkExtraAccidentInsuranceSpinEditToPay = Convert.ToDecimal((documentViewer.DocumentSource as BriraTro.Shared.Reports.TemplateCheckProtocol).PrintingSystem.EditingFields[i].EditValue);
                }
                else if (name == "orderPriceWithDiscountWithVatRateSpinEdit")
                {
                    orderPriceWithDiscountWithVatRateSpinEdit = Convert.ToDecimal((documentViewer.DocumentSource as BriraTro.Shared.Reports.TemplateCheckProtocol).PrintingSystem.EditingFields[i].EditValue);
                }
                else if (name == "orderPriceWithDiscountWithDepositWithVatRateSpinEdit")
                {
                    orderPriceWithDiscountWithDepositWithVatRateSpinEdit = Convert.ToDecimal((documentViewer.DocumentSource as BriraTro.Shared.Reports.TemplateCheckProtocol).PrintingSystem.EditingFields[i].EditValue);
                }
                else if (name == "checkPaymentType1ComboBoxEdit")
                {
                    checkPaymentType1ComboBoxEdit = Convert.ToBoolean((documentViewer.DocumentSource as BriraTro.Shared.Reports.TemplateCheckProtocol).PrintingSystem.EditingFields[i].EditValue);
                }
                else if (name == "checkPaymentType4ComboBoxEdit")
                {
                    checkPaymentType4ComboBoxEdit = Convert.ToBoolean((documentViewer.DocumentSource as BriraTro.Shared.Reports.TemplateCheckProtocol).PrintingSystem.EditingFields[i].EditValue);
                }
                else if (name == "receivedRentWithVatSpinEdit")
                {
                    receivedRentWithVatSpinEdit = Convert.ToDecimal((documentViewer.DocumentSource as BriraTro.Shared.Reports.TemplateCheckProtocol).PrintingSystem.EditingFields[i].EditValue);
                }
            }
            for (int i = 0; i < (documentViewer.DocumentSource as BriraTro.Shared.Reports.TemplateCheckProtocol).PrintingSystem.EditingFields.Count; i++)
            {
                // The second pass writes the total into the field whose ID is
                // totalPriceWithVatSpinEdit. If the layout has no such field, nothing is written.
                if ((documentViewer.DocumentSource as BriraTro.Shared.Reports.TemplateCheckProtocol).PrintingSystem.EditingFields[i].ID == "totalPriceWithVatSpinEdit")
                {
                    (documentViewer.DocumentSource as BriraTro.Shared.Reports.TemplateCheckProtocol).PrintingSystem.EditingFields[i].EditValue = orderPriceWithDiscountWithDepositWithVatRateSpinEdit +
                        checkPaymentType2ComboBoxEdit + checkPaymentType3ComboBoxEdit +
                        fuelCheck1 + fuelCheck2 + fuelCheck3 + fuelCheck4 + fuelCheck5 + fuelCheck6 + fuelCheck7 + fuelCheck8;
                }
            }
            for (int i = 0; i < (documentViewer.DocumentSource as BriraTro.Shared.Reports.TemplateCheckProtocol).PrintingSystem.EditingFields.Count; i++)
            {
                // The third pass writes the computed value into debtSpinEdit, using the inputs
                // gathered in the first pass.
                if ((documentViewer.DocumentSource as BriraTro.Shared.Reports.TemplateCheckProtocol).PrintingSystem.EditingFields[i].ID == "debtSpinEdit")
                {
                    (documentViewer.DocumentSource as BriraTro.Shared.Reports.TemplateCheckProtocol).PrintingSystem.EditingFields[i].EditValue = orderPriceWithDiscountWithDepositWithVatRateSpinEdit - checkDepositSpinEdit -
                        checkExtraAccidentInsuranceSpinEdit + debtSpinEdit + checkPaymentType2ComboBoxEdit + checkPaymentType3ComboBoxEdit + fuelCheck1 + fuelCheck2 + fuelCheck3 + fuelCheck4 + fuelCheck5 + fuelCheck6 + fuelCheck7 + fuelCheck8 - receivedRentWithVatSpinEdit - checkDepositSpinEdit;
                }
            }
        }

        /// <summary>
        /// Counterpart of RefreshCalculation that reads and writes the report held by printTool
        /// instead of the viewer's; its total and debt also add
        /// checkExtraAccidentInsuranceSpinEditToPay. printTool.Report must be a
        /// TemplateCheckProtocol when this runs.
        /// </summary>
        private void RefreshCalculationPrinting()
        {
            decimal checkDepositSpinEdit = 0;
            decimal checkExtraAccidentInsuranceSpinEdit = 0;
            decimal checkExtraAccidentInsuranceSpinEditToPay = 0;
            decimal orderPriceWithDiscountWithVatRateSpinEdit = 0;
            decimal orderPriceWithDiscountWithDepositWithVatRateSpinEdit = 0;
            bool checkPaymentType1ComboBoxEdit = false;
            decimal checkPaymentType2ComboBoxEdit = 0;
            decimal checkPaymentType3ComboBoxEdit = 0;
            bool checkPaymentType4ComboBoxEdit = false;
            decimal fuelCheck0 = 0;
            decimal fuelCheck1 = 0;
            decimal fuelCheck2 = 0;
            decimal fuelCheck3 = 0;
            decimal fuelCheck4 = 0;
            decimal fuelCheck5 = 0;
            decimal fuelCheck6 = 0;
            decimal fuelCheck7 = 0;
            decimal fuelCheck8 = 0;
            decimal receivedRentWithVatSpinEdit = 0;
            decimal debtSpinEdit = 0;
            for (int i = 0; i < (printTool.Report as BriraTro.Shared.Reports.TemplateCheckProtocol).PrintingSystem.EditingFields.Count; i++)
            {
                string name = (printTool.Report as BriraTro.Shared.Reports.TemplateCheckProtocol).PrintingSystem.EditingFields[i].ID;
                if (name == "checkDepositSpinEdit")
                {
                    checkDepositSpinEdit = Convert.ToDecimal((printTool.Report as BriraTro.Shared.Reports.TemplateCheckProtocol).PrintingSystem.EditingFields[i].EditValue);
                }
                if (name == "checkExtraAccidentInsuranceSpinEdit")
                {
                    checkExtraAccidentInsuranceSpinEdit = Convert.ToDecimal((printTool.Report as BriraTro.Shared.Reports.TemplateCheckProtocol).PrintingSystem.EditingFields[i].EditValue);
                }
                else if (name == "receivedRentWithVatSpinEdit")
                {
                    receivedRentWithVatSpinEdit = Convert.ToDecimal((printTool.Report as BriraTro.Shared.Reports.TemplateCheckProtocol).PrintingSystem.EditingFields[i].EditValue);
                }
                else if (name == "orderPriceWithDiscountWithVatRateSpinEdit")
                {
                    orderPriceWithDiscountWithVatRateSpinEdit = Convert.ToDecimal((printTool.Report as BriraTro.Shared.Reports.TemplateCheckProtocol).PrintingSystem.EditingFields[i].EditValue);
                }
                else if (name == "orderPriceWithDiscountWithDepositWithVatRateSpinEdit")
                {
                    orderPriceWithDiscountWithDepositWithVatRateSpinEdit = Convert.ToDecimal((printTool.Report as BriraTro.Shared.Reports.TemplateCheckProtocol).PrintingSystem.EditingFields[i].EditValue);
                }
                else if (name == "checkPaymentType1ComboBoxEdit")
                {
                    checkPaymentType1ComboBoxEdit = Convert.ToBoolean((documentViewer.DocumentSource as BriraTro.Shared.Reports.TemplateCheckProtocol).PrintingSystem.EditingFields[i].EditValue);
                }
                else if (name == "checkPaymentType4ComboBoxEdit")
                {
                    checkPaymentType4ComboBoxEdit = Convert.ToBoolean((documentViewer.DocumentSource as BriraTro.Shared.Reports.TemplateCheckProtocol).PrintingSystem.EditingFields[i].EditValue);
                }
            }
            for (int i = 0; i < (printTool.Report as BriraTro.Shared.Reports.TemplateCheckProtocol).PrintingSystem.EditingFields.Count; i++)
            {
                if ((printTool.Report as BriraTro.Shared.Reports.TemplateCheckProtocol).PrintingSystem.EditingFields[i].ID == "totalPriceWithVatSpinEdit")
                {
                    (printTool.Report as BriraTro.Shared.Reports.TemplateCheckProtocol).PrintingSystem.EditingFields[i].EditValue = orderPriceWithDiscountWithDepositWithVatRateSpinEdit +
                        checkExtraAccidentInsuranceSpinEditToPay + checkPaymentType2ComboBoxEdit + checkPaymentType3ComboBoxEdit +
                        fuelCheck1 + fuelCheck2 + fuelCheck3 + fuelCheck4 + fuelCheck5 + fuelCheck6 + fuelCheck7 + fuelCheck8;
                }
            }
            for (int i = 0; i < (printTool.Report as BriraTro.Shared.Reports.TemplateCheckProtocol).PrintingSystem.EditingFields.Count; i++)
            {
                if ((printTool.Report as BriraTro.Shared.Reports.TemplateCheckProtocol).PrintingSystem.EditingFields[i].ID == "debtSpinEdit")
                {
                    (printTool.Report as BriraTro.Shared.Reports.TemplateCheckProtocol).PrintingSystem.EditingFields[i].EditValue = orderPriceWithDiscountWithDepositWithVatRateSpinEdit - checkDepositSpinEdit -
                        checkExtraAccidentInsuranceSpinEdit + debtSpinEdit + checkExtraAccidentInsuranceSpinEditToPay + checkPaymentType2ComboBoxEdit + checkPaymentType3ComboBoxEdit + fuelCheck1 + fuelCheck2 + fuelCheck3 + fuelCheck4 + fuelCheck5 + fuelCheck6 + fuelCheck7 + fuelCheck8 - receivedRentWithVatSpinEdit - checkDepositSpinEdit;
                }
            }
        }

        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {

        }

        private void cancelBaseViewButton_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show("Naozaj si prajete požiadavku zrušiť?", "Potvrdenie", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                var result = this.Query(DataSourceNameQuery.StornoOrder, GetNamesAndValuesFromComponents(this.idTextEdit, new Tuple<string, object>("statusComboBoxEdit", (int)OrderStates.Cancel)));
                if (result != null)
                {
                    System.Windows.Forms.MessageBox.Show("Požiadavka bola úspešne zrušená.", "Potvrdenie", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    this.RefreshView();
                }
            }
        }

        /// <summary>
        /// Pressing the editor's Glyph button opens the selected client in a detail dialog; other
        /// buttons, such as the combo drop-down, fall through. Needs a selected ItemWithCaption
        /// whose Value converts to int.
        /// </summary>
        private void clientSearchComboBoxEdit_ButtonClick_1(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Glyph)
            {
                ControllerUtils.Default.OpenViewAsDialog<ClientView>(BaseViewMode.DetailMode, Convert.ToInt32((this.clientSearchComboBoxEdit.EditValue as ItemWithCaption).Value));
            }
        }

        /// <summary>
        /// Uploads one image to the stored protocol. It needs the Nahravaj_fotky_preberaci_protokol
        /// right, a saved Id and a chosen file, and it reloads the grid when the PhotoAdd query
        /// returns non-null.
        /// </summary>
        private void addCheckPhotoSimpleButton_Click(object sender, EventArgs e)
        {
            if (LoginModel.LoggedUser.AccessRights.Contains(AccessRight.Nahravaj_fotky_preberaci_protokol))
            {
                // Without an Id there is nothing to attach the photo to, so the click returns
                // without a message.
                if (this.Id == null)
                {
                    return;
                }

                Dictionary<string, object> data = ChooseFileToUpload();
                if (data == null)
                {
                    return;
                }

                // Any non-null result counts as success; the grid reload and confirmation depend
                // on nothing else.
                var result = this.QueryFile(DataSourceNameFiles.PhotoAdd, data);

                if (result != null)
                {
                    this.QueryGrid(DataSourceNameGrid.OrderCarCheckProtocol, this.Id, this.photosCheckGrid);
                    System.Windows.Forms.MessageBox.Show("Fotka sa úspešne nahrala.", "Potvrdenie", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie.", "Potvrdenie", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question);
            }
        }

        /// <summary>
        /// Shows an image file picker and returns the upload payload, or null when the dialog is
        /// not confirmed with OK.
        /// </summary>
        private Dictionary<string, object> ChooseFileToUpload()
        {
            System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
            dialog.Filter = "Image files (*.jpg, *.jpeg, *.jpe, *.jfif, *.png) | *.jpg; *.jpeg; *.jpe; *.jfif; *.png";
            dialog.Title = "Upload File To";
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                var fileContent = System.IO.File.ReadAllBytes(dialog.FileName);
                // For a chosen "photos\car.jpg", this gives fileName "car", fileExtension ".jpg"
                // (with its dot) and filePath "photos".
                var fileName = System.IO.Path.GetFileNameWithoutExtension(dialog.FileName);
                var fileExtension = System.IO.Path.GetExtension(dialog.FileName);
                var filePath = System.IO.Path.GetDirectoryName(dialog.FileName);
                // Besides the whole file read into memory as fileContent, the payload carries the
                // current Id and a fixed tableName.
                return new Dictionary<string, object> { { "fileContent",  fileContent}, { "fileName", fileName}, 
                { "fileExtension", fileExtension}, { "filePath", filePath}, { "id", this.Id}, { "tableName", "order_car_check_protocol_photos" } };
            }
            return null;
        }

        /// <summary>
        /// Saves the full-size image of the first selected photo to a path the user chooses. Needs
        /// the Stiahni_fotky_preberaci_protokol right and at least one selected row.
        /// </summary>
        private void downloadCheckPhotoSimpleButton_Click(object sender, EventArgs e)
        {
            if (LoginModel.LoggedUser.AccessRights.Contains(AccessRight.Stiahni_fotky_preberaci_protokol))
            {
                if (photosCheckGrid.gridView.SelectedRowsCount > 0)
                {
                    // file_id, Prípona and Názov are read from the first selected row by column
                    // name.
                    int fileId = Convert.ToInt32(photosCheckGrid.gridView.GetRowCellValue(photosCheckGrid.gridView.GetSelectedRows()[0], "file_id"));
                    string ext = Convert.ToString(photosCheckGrid.gridView.GetRowCellValue(photosCheckGrid.gridView.GetSelectedRows()[0], "Prípona"));
                    string name = Convert.ToString(photosCheckGrid.gridView.GetRowCellValue(photosCheckGrid.gridView.GetSelectedRows()[0], "Názov"));
                    System.Windows.Forms.SaveFileDialog sfdFileDialog = new System.Windows.Forms.SaveFileDialog();
                    // The extension cell is used as is. For ".jpg" the filter becomes "Data Files
                    // (*.jpg)|*.jpg" and the default name is the Názov cell.
                    sfdFileDialog.Filter = "Data Files (*" + ext + ")|*" + ext;
                    sfdFileDialog.DefaultExt = ext;
                    sfdFileDialog.FileName = name;
                    sfdFileDialog.AddExtension = true;
                    if (sfdFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        var folder = System.IO.Path.GetDirectoryName(sfdFileDialog.FileName);
                        // Creates the target folder if it does not exist yet, before the image is
                        // written.
                        if (!System.IO.Directory.Exists(folder))
                        {
                            System.IO.Directory.CreateDirectory(folder);
                        }
                        // LoadFile is asked for the full-size bytes; a null return makes the
                        // MemoryStream constructor throw ArgumentNullException.
                        using (MemoryStream ms = new MemoryStream(LoadFile(fileId, false)))
                        {
                            // The image is saved inside the using block, because a GDI+ Image
                            // created by FromStream needs its stream open while it is used.
                            Image returnImage = Image.FromStream(ms);
                            returnImage.Save(sfdFileDialog.FileName);
                            System.Windows.Forms.MessageBox.Show("Fotka sa úspešne stiahla.", "Potvrdenie", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        }
                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie.", "Potvrdenie", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question);
            }
        }

        private void deleteCheckPhotoSimpleButton_Click(object sender, EventArgs e)
        {
            // Deleting is gated by the same upload right that adding uses, not by the download
            // right.
            if (!LoginModel.LoggedUser.AccessRights.Contains(AccessRight.Nahravaj_fotky_preberaci_protokol))
            {
                System.Windows.Forms.MessageBox.Show("Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie.", "Potvrdenie", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question);
                return;
            }
            // Deletes the first selected photo once the user confirms, then reloads the grid so
            // the list matches the server.
            if (photosCheckGrid.gridView.SelectedRowsCount > 0
                && System.Windows.Forms.MessageBox.Show("Naozaj si želáte zmazať fotku?", "Potvrdenie", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                // Deletes the file of the first selected row's file_id; a non-null result reloads
                // the grid for the current Id.
                var result = this.QueryFile(DataSourceNameFiles.PhotoDelete, Convert.ToInt32(photosCheckGrid.gridView.GetRowCellValue(photosCheckGrid.gridView.GetSelectedRows()[0], "file_id")));

                if (result != null)
                {
                    this.QueryGrid(DataSourceNameGrid.OrderCarCheckProtocol, this.Id, this.photosCheckGrid);
                    System.Windows.Forms.MessageBox.Show("Fotka sa úspešne zmazala.", "Potvrdenie", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Pressing the Glyph button opens the selected order in a detail dialog. Needs a selected
        /// ItemWithCaption whose Value converts to int.
        /// </summary>
        private void orderComboBoxEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Glyph)
            {
                ControllerUtils.Default.OpenViewAsDialog<OrderView>(BaseViewMode.DetailMode, Convert.ToInt32((this.orderComboBoxEdit.EditValue as ItemWithCaption).Value));
            }
        }

        /// <summary>
        /// Pressing the Glyph button opens the selected car in a detail dialog, with the same
        /// requirement of a selected ItemWithCaption.
        /// </summary>
        private void carComboBoxEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Glyph)
            {
                ControllerUtils.Default.OpenViewAsDialog<CarView>(BaseViewMode.DetailMode, Convert.ToInt32((this.carComboBoxEdit.EditValue as ItemWithCaption).Value));
            }
        }
    }
}
