/*
 * Shows and edits a car return protocol as a report document with editable fields, next to the
 * photos taken at pickup and at return. RefreshView loads a report layout and its data through
 * OpenReport, puts the resulting TemplateReturnProtocol into documentViewer, and fills the
 * identification combos and photo grids. Any property change on that template runs
 * RefreshCalculation, which reads price and kilometre fields from the printing system's editing
 * fields and writes back the over-limit, total and debt fields. Save validates the payment choice,
 * packs every editing field into a TemplateProtocolsData through GetTemplateProtocolsData and
 * sends it with a new-mode or edit-mode query. Storno and print buttons, photo upload, download
 * and delete, and detail dialogs for client, car and order hang off control events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.DocumentView;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraReports.UI;
using elmeVio.CarRental.Components;
using elmeVio.CarRental.Models;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;
using elmeVio.BriraTro.Shared.Utils;
using Microsoft.Practices.Unity;
using elmeVio.BriraTro.Shared.Reports;

// ReSharper disable once LocalizableElement

namespace elmeVio.CarRental.Views
{
    public partial class ReturnProtocolView : BaseView
    {
        /// <summary>
        /// Maps each button's Tag text ("storno", "print") to the button from Buttons, so the
        /// constructor can attach click handlers by tag instead of by position.
        /// </summary>
        private Dictionary<string, BaseViewButton> customButtonsDictionary;

        /// <summary>
        /// Unity fills this property when it resolves the view, so LoginModel is null until the
        /// container has built the view. Every access-right check in Save and the photo handlers
        /// reads LoggedUser through it.
        /// </summary>
        [Dependency]
        public LoginModel LoginModel { get; set; }

        /// <summary>
        /// Builds the controls, registers the two access rights, indexes the toolbar buttons by tag
        /// and hooks the two photo grids so that moving the focused row loads a preview.
        /// </summary>
        public ReturnProtocolView()
        {
            // Must run first, because it creates the controls and adds the two BaseViewButtons
            // tagged "storno" and "print" to Buttons; the loop below would find an empty
            // collection otherwise.
            InitializeComponent();

            // Passes e_access_205 and e_access_206 to the base view; Save checks e_access_205
            // again before creating a new protocol.
            UpdateAccessRights(AccessRight.e_access_205, AccessRight.e_access_206);

            customButtonsDictionary = new Dictionary<string, BaseViewButton>();

            // Every button needs a non-null Tag, and the tags must be unique, because
            // Dictionary.Add throws on a duplicate key.
            foreach (var bw in Buttons)
            {
                // The designer gives the cancel button the tag "storno" and the print button the
                // tag "print", so these are the two keys looked up just below; a missing key would
                // throw KeyNotFoundException here in the constructor.
                customButtonsDictionary.Add(bw.Tag.ToString(), bw);
            }

            // MAIN CONTROLLS EVENTS
            (customButtonsDictionary["storno"]).Click += ReturnProtocolView_Click;
            (customButtonsDictionary["print"]).Click += ReturnProtocolPrint_Click1;

            // FocusedRowChanged fires when the user moves through the check-photo grid. The
            // handler then reads the first selected row, not the focused one, and shows that
            // photo.
            photosCheckGrid.gridView.FocusedRowChanged += gridView_SelectionChanged;
            // Same wiring for the return-photo grid and its own picture editor, so the two
            // previews update independently of each other.
            photosReturnGrid.gridView.FocusedRowChanged += returnGridView_SelectionChanged;
        }

        /// <summary>
        /// Print handler for the button tagged "print". RefreshComponentsByState hides that button
        /// in new mode and whenever Id is null, so it is reachable only for a saved protocol that
        /// has a loaded document.
        /// </summary>
        private void ReturnProtocolPrint_Click1(object sender, EventArgs e)
        {
            // The `as` cast yields null when documentViewer holds no TemplateReturnProtocol; the
            // report that RefreshView built is passed on unchanged to the shared print dialog
            // helper.
            XtraReportExtensions.PrintDialog(documentViewer.DocumentSource as TemplateReturnProtocol);  
        }

        /// <summary>
        /// Cancel (storno) handler. It checks the "editable" flag, asks for a Yes/No confirmation,
        /// sends query e_query_107 with the current Id, and then turns the view into an empty new
        /// protocol.
        /// </summary>
        private void ReturnProtocolView_Click(object sender, EventArgs e)
        {
            // Data must hold a bool under "editable"; the unboxing cast throws if the key is
            // missing or holds another type. When the flag is false, only an information box is
            // shown and nothing is sent.
            if (!(bool)Data["editable"])
            {
                MessageBox.Show("Nie je možné protokol stornovať.", "Potvrdenie", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The Yes/No answer is reduced to a bool; any answer other than Yes leaves the
            // protocol untouched.
            var result = MessageBox.Show("Naozaj si prajete protokol stornovať?", "Potvrdenie",
                             MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;

            if (result)
            {
                // stornovanie
                Query(DataSourceNameQuery.e_query_107, Id);

                // Id is cleared before the mode change and refresh on purpose: with Id null,
                // RefreshView skips the existing-protocol branch and RefreshComponentsByState
                // hides the print button.
                Id = null;

                // Switching to NewMode lets RefreshView take its first branch, which rebuilds a
                // blank return document from OrderCarId and CheckProtocolId when Data still holds
                // them.
                ViewMode = BaseViewMode.NewMode;
                
                // Reloads the document, combos, grids and button states for the new empty state.
                RefreshView();
            }
        }

        private void ReturnProtocolView_ListChanged(object sender, ListChangedEventArgs e)
        {

        }

        //Loads an image as bytes from the DB
        private byte[] LoadFile(int? fileId, bool small)
        {
            //Load the file from DB
            if (fileId != null)
            {
                // Sends file query e_files_2 with the id and the size flag. The selection handlers
                // pass small = true for the preview, and the download handlers pass false to get
                // the stored photo. A null fileId skips the query and returns null.
                var res = QueryFile(DataSourceNameFiles.e_files_2, fileId, small);
                // The first result tuple carries the file content in Item2. An empty or null
                // result falls through to null, and callers treat that as "nothing to show".
                if (res != null && res.Count > 0)
                {
                    return (byte[])res[0].Item2;
                }
            }
            return null;
        }

        // RELATED EVENTS
        // if the selection changes it loads the image in to the viewer
        private void gridView_SelectionChanged(object sender, EventArgs e)
        {
            if (photosCheckGrid.gridView.SelectedRowsCount > 0)
            {
                // Reads the "file_id" cell of the first selected row. Convert.ToInt32 turns a
                // DBNull or null cell into 0 and does not produce null, so LoadFile receives 0 in
                // that case.
                var imageData = LoadFile(Convert.ToInt32(photosCheckGrid.gridView.GetRowCellValue(photosCheckGrid.gridView.GetSelectedRows()[0], "file_id")), true);
                // When no bytes come back, the editor is left unchanged, so it keeps showing
                // whichever photo was displayed before.
                if (imageData != null)
                {
                    // PictureEdit takes the raw byte array as EditValue and decodes it itself.
                    checkPhotosPictureEdit.EditValue = imageData;
                }
            }
            else
            {
                // With no selected row, for example after the grid is reloaded empty, the preview
                // is cleared so it does not show a photo from another row.
                checkPhotosPictureEdit.EditValue = null;
            }
        }

        // RELATED EVENTS
        // if the selection changes it loads the image in to the viewer
        private void returnGridView_SelectionChanged(object sender, EventArgs e)
        {
            // Mirror of the check-photo handler for the return grid. The logic is identical: only
            // the grid and the picture editor differ.
            if (photosReturnGrid.gridView.SelectedRowsCount > 0)
            {
                // Same "file_id" lookup on the return grid with small = true; a missing cell
                // becomes id 0.
                var imageData = LoadFile(Convert.ToInt32(photosReturnGrid.gridView.GetRowCellValue(photosReturnGrid.gridView.GetSelectedRows()[0], "file_id")), true);
                if (imageData != null)
                {
                    // Shown only when bytes came back; otherwise the previous return photo stays
                    // visible.
                    returnPhotosPictureEdit.EditValue = imageData;
                }
            }
            else
            {
                // No selection clears the return preview.
                returnPhotosPictureEdit.EditValue = null;
            }
        }

        /// <summary>
        /// Adjusts which modes are allowed before the base class lays out the view. A protocol
        /// whose "editable" flag is false may only be viewed.
        /// </summary>
        public override void UpdateViewLayout()
        {
            // The checks go in order: Data null, key missing, flag value. This keeps a view
            // without Data, or without the key, from throwing here. Only an explicit false
            // disables the modes.
            if (Data != null && Data.ContainsKey("editable") && !(bool)Data["editable"])
            {
                // Turning off edit and new mode here means the user cannot switch a non-editable
                // protocol out of detail mode.
                EditModeEnabled = false;
                NewModeEnabled = false;
            }

            // Runs after the flags are set, so the base layout already sees the disabled modes.
            base.UpdateViewLayout();
        }
        
        /// <summary>
        /// Attached to each TemplateReturnProtocol that RefreshView creates. Any property change on
        /// the report runs the whole recalculation, whichever field changed.
        /// </summary>
        private void TemplateReturnProtocolNumberEditor_PropertyChanged1(object sender, PropertyChangedEventArgs e)
        {
            // Recomputes over-limit km, over-limit price, total and debt from the current editing
            // field values.
            RefreshCalculation();
        }

        /// <summary>
        /// Rebuilds the view for the current ViewMode, Id and Data. The first branch prepares a new
        /// return protocol from a check protocol, and the second loads an existing one. Both end
        /// with the button states and prices refreshed.
        /// </summary>
        public override void RefreshView()
        {
            // The base refresh runs first, so the code below works on the state the base view has
            // just set up.
            base.RefreshView();

            // Stays null when neither branch loads a report. documentViewer then keeps any
            // document it already had.
            TemplateReturnProtocol template = null;

            //init check protocol data
            if (Data != null && Data.ContainsKey("OrderCarId") && Data["OrderCarId"] != null &&
                Data.ContainsKey("CheckProtocolId") && Data["CheckProtocolId"] != null)
            {
                // A new return document is built only in NewMode, and only when Data carries both
                // OrderCarId and CheckProtocolId. Both are unboxed with (int) casts, so they must
                // be boxed ints.
                if (ViewMode == BaseViewMode.NewMode)
                {
                    // A new protocol has no id yet, so the id field is emptied before the query
                    // fills the other three controls.
                    idTextEdit.EditValue = null;
                    // Query e_query_96 takes the order-car and check-protocol ids and fills the
                    // client, car and order combos.
                    Query(DataSourceNameQuery.e_query_96, (int)Data["OrderCarId"], (int)Data["CheckProtocolId"],
                        clientSearchComboBoxEdit, carComboBoxEdit, orderComboBoxEdit);
                    // The check-protocol photos are listed even for a new return protocol, so the
                    // pickup photos can be viewed while the return is recorded.
                    QueryGrid(DataSourceNameGrid.e_grid_29, Data["CheckProtocolId"], photosCheckGrid);
                    // The report result is read by position: [0] is a flag tested with
                    // Convert.ToBoolean, [1] holds the layout bytes and [2] the data source.
                    var reportData = OpenReport(DataSourceNameReport.e_report_7, (int)Data["OrderCarId"],
                        (int)Data["CheckProtocolId"]);
                    // The layout is loaded only when the result has entries and its first flag is
                    // true. With a false flag the viewer keeps its previous document.
                    if (reportData != null && reportData.Count > 0 && Convert.ToBoolean(reportData[0].Item2))
                    {
                        // Wraps the layout bytes from entry [1]; LoadLayout reads the report
                        // definition from this stream.
                        MemoryStream stream = new MemoryStream((byte[])reportData[1].Item2);
                        template = new TemplateReturnProtocol();

                        // Layout must be loaded before DataSource is assigned and before
                        // CreateDocument, so that the controls exist when the data is bound.
                        template.LoadLayout(stream);
                        // Entry [2] is used as the report's data source. Later code casts it to
                        // BindingList<TemplateProtocolsData> and reads element [0], so it must be
                        // that type and hold at least one row.
                        template.DataSource = reportData[2].Item2;
                        // From here on, every helper reaches the report through
                        // documentViewer.DocumentSource rather than through the local variable.
                        documentViewer.DocumentSource = template;

                        (documentViewer.DocumentSource as TemplateReturnProtocol).PropertyChanged += TemplateReturnProtocolNumberEditor_PropertyChanged1;
                        // CreateDocument generates the pages and the PrintingSystem.EditingFields
                        // that ValidateDocument, GetTemplateProtocolsData and RefreshCalculation
                        // iterate. Before this call those loops would find no fields.
                        template.CreateDocument();
                        // Reads every editing field into a TemplateProtocolsData without the
                        // return-side fields. A duplicate field ID, or a missing key from the list
                        // in that method, throws here.
                        GetTemplateProtocolsDataNew();


                    }
                }
            }

            //init return protocol data
            if (Id != null)
            {
                // An existing protocol is loaded only for a real Id. Id == -1 is excluded, and so
                // is null, which covers new mode after a storno.
                if (Id != -1)
                {
                    // Query e_query_95 takes the check-protocol id and this protocol's Id and
                    // fills the id field as well as the three identification combos.
                    Query(DataSourceNameQuery.e_query_95, Data["CheckProtocolId"], Id, idTextEdit, clientSearchComboBoxEdit, carComboBoxEdit, orderComboBoxEdit);
                    // Report e_report_4 returns the same three-entry result as e_report_7 ([0]
                    // flag, [1] layout bytes, [2] data), but for the saved protocol.
                    var reportData = OpenReport(DataSourceNameReport.e_report_4, Data["CheckProtocolId"], Id);

                    // Same guard as in new mode: without a true flag, no new document replaces the
                    // current one.
                    if (reportData != null && reportData.Count > 0 && Convert.ToBoolean(reportData[0].Item2))
                    {
                        MemoryStream stream = new MemoryStream((byte[])reportData[1].Item2);
                        // A fresh report instance per refresh. Its PropertyChanged is wired just
                        // below, so edits in this document trigger the recalculation.
                        template = new TemplateReturnProtocol();

                        template.LoadLayout(stream);
                        template.DataSource = reportData[2].Item2;
                        documentViewer.DocumentSource = template;

                        (documentViewer.DocumentSource as TemplateReturnProtocol).PropertyChanged += TemplateReturnProtocolNumberEditor_PropertyChanged1;
                        // Generates pages and editing fields. It must run before
                        // GetTemplateProtocolsData, which reads EditingFields by ID.
                        template.CreateDocument();
                        (template.DataSource as BindingList<TemplateProtocolsData>).ListChanged += ReturnProtocolView_ListChanged;
                        // Reads the full field set, including return-side fields such as
                        // returnKmSpinEdit and debtSpinEdit; every listed ID must exist in the
                        // document.
                        GetTemplateProtocolsData();
                    }

                    // Both photo grids are reloaded whether or not the report loaded: check photos
                    // by CheckProtocolId with e_grid_29, and return photos by this Id with
                    // e_grid_30.
                    QueryGrid(DataSourceNameGrid.e_grid_29, Data["CheckProtocolId"], photosCheckGrid);
                    QueryGrid(DataSourceNameGrid.e_grid_30, Id, photosReturnGrid);
                }
            }

            // Button and field states depend on ViewMode, Id and Data["editable"]. This call also
            // needs a TemplateReturnProtocol in the viewer when the view is in detail mode.
            RefreshComponentsByState();
            // Runs RefreshCalculation once after loading, so derived fields such as total and debt
            // match the loaded values before the user edits anything. It reads DataSource[0], so a
            // template must already be in the viewer.
            CalculatePrices();
        }

        //Operation when manage data from document new item
        private TemplateProtocolsData GetTemplateProtocolsDataNew()
        {
            // Collects every editing field of the document into ID → EditValue pairs, then maps
            // the known IDs into a TemplateProtocolsData. This variant leaves out all return-side
            // fields. The result is not assigned anywhere in RefreshView.
            Dictionary<string, object> editingFieldValues = new Dictionary<string, object>();

            // Each iteration re-resolves DocumentSource through the cast; the loop bound is the
            // field count of the currently generated document.
            for (int i = 0; i < (documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields.Count; i++)
            {
                object value = (documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields[i].EditValue;
                string key = (documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields[i].ID;

                // Add throws ArgumentException when two fields share an ID. In the mapping below,
                // an ID that is absent throws KeyNotFoundException. A present but null value
                // converts to 0, false, an empty string or DateTime.MinValue.
                editingFieldValues.Add(key, value);
            }

            //Model as a parameter added
            return new TemplateProtocolsData()
            {
                OrderCarId = ((documentViewer.DocumentSource as TemplateReturnProtocol).DataSource as BindingList<TemplateProtocolsData>)
                    [0].OrderCarId,
                CarId = ((documentViewer.DocumentSource as TemplateReturnProtocol).DataSource as BindingList<TemplateProtocolsData>)
                    [0].CarId,
                OrderCarCheckProtocolId = ((documentViewer.DocumentSource as TemplateReturnProtocol).DataSource as BindingList<TemplateProtocolsData>)
                    [0].OrderCarCheckProtocolId,
                OrderCarReturnProtocolId = ((documentViewer.DocumentSource as TemplateReturnProtocol).DataSource as BindingList<TemplateProtocolsData>)
                    [0].OrderCarReturnProtocolId,
                ClientId = ((documentViewer.DocumentSource as TemplateReturnProtocol).DataSource as BindingList<TemplateProtocolsData>)
                    [0].ClientId,
                OrderId = ((documentViewer.DocumentSource as TemplateReturnProtocol).DataSource as BindingList<TemplateProtocolsData>)
                    [0].OrderId,
                CheckStatusId = ((documentViewer.DocumentSource as TemplateReturnProtocol).DataSource as BindingList<TemplateProtocolsData>)
                    [0].CheckStatusId,
                ReturnStatusId = ((documentViewer.DocumentSource as TemplateReturnProtocol).DataSource as BindingList<TemplateProtocolsData>)
                    [0].ReturnStatusId,
                VatRate = ((documentViewer.DocumentSource as TemplateReturnProtocol).DataSource as BindingList<TemplateProtocolsData>)
                    [0].VatRate,

                rentNumberTextEdit = Convert.ToString(editingFieldValues["rentNumberTextEdit"]),
                pickupPlaceTextEdit = Convert.ToString(editingFieldValues["pickupPlaceTextEdit"]),
                pickupTimeDateEdit = Convert.ToDateTime(editingFieldValues["pickupTimeDateEdit"]),
                supposedPlaceTextEdit = Convert.ToString(editingFieldValues["supposedPlaceTextEdit"]),
                supposedTimeDateEdit = Convert.ToDateTime(editingFieldValues["supposedTimeDateEdit"]),
                
                checkKmSpinEdit = Convert.ToInt32(editingFieldValues["checkKmSpinEdit"]),
                routeTypeComboBoxEdit = Convert.ToBoolean(editingFieldValues["routeTypeComboBoxEdit"]),
                limitKmSpinEdit = Convert.ToInt32(editingFieldValues["limitKmSpinEdit"]),
                overLimitKmPriceSpinEdit = Convert.ToDecimal(editingFieldValues["overLimitKmPriceSpinEdit"]),

                checkPaymentType1ComboBoxEdit = Convert.ToBoolean(editingFieldValues["checkPaymentType1ComboBoxEdit"]),
                checkPaymentType2ComboBoxEdit = Convert.ToBoolean(editingFieldValues["checkPaymentType2ComboBoxEdit"]),
                checkPaymentType3ComboBoxEdit = Convert.ToBoolean(editingFieldValues["checkPaymentType3ComboBoxEdit"]),
                checkPaymentType4ComboBoxEdit = Convert.ToBoolean(editingFieldValues["checkPaymentType4ComboBoxEdit"]),

                fuelCheck0 = Convert.ToBoolean(editingFieldValues["fuelCheck0"]),
                fuelCheck1 = Convert.ToBoolean(editingFieldValues["fuelCheck1"]),
                fuelCheck2 = Convert.ToBoolean(editingFieldValues["fuelCheck2"]),
                fuelCheck3 = Convert.ToBoolean(editingFieldValues["fuelCheck3"]),
                fuelCheck4 = Convert.ToBoolean(editingFieldValues["fuelCheck4"]),
                fuelCheck5 = Convert.ToBoolean(editingFieldValues["fuelCheck5"]),
                fuelCheck6 = Convert.ToBoolean(editingFieldValues["fuelCheck6"]),
                fuelCheck7 = Convert.ToBoolean(editingFieldValues["fuelCheck7"]),
                fuelCheck8 = Convert.ToBoolean(editingFieldValues["fuelCheck8"]),
              
                checkDepositSpinEdit = Convert.ToDecimal(editingFieldValues["checkDepositSpinEdit"]),
                checkExtraAccidentInsuranceSpinEdit = Convert.ToDecimal(editingFieldValues["checkExtraAccidentInsuranceSpinEdit"]),
                checkExtraAccidentInsuranceSpinEditToPay = Convert.ToDecimal(editingFieldValues["checkExtraAccidentInsuranceSpinEditToPay"]),

                towRopeCheckEdit = Convert.ToBoolean(editingFieldValues["towRopeCheckEdit"]),
                carEvidenceCheckEdit = Convert.ToBoolean(editingFieldValues["carEvidenceCheckEdit"]),
                radioCheckEdit = Convert.ToBoolean(editingFieldValues["radioCheckEdit"]),
                reserveWheelCheckEdit = Convert.ToBoolean(editingFieldValues["reserveWheelCheckEdit"]),
                hubCapCheckEdit = Convert.ToBoolean(editingFieldValues["hubCapCheckEdit"]),
                bulbsCheckEdit = Convert.ToBoolean(editingFieldValues["bulbsCheckEdit"]),
                vignetteCheckEdit = Convert.ToBoolean(editingFieldValues["vignetteCheckEdit"]),
                safeVestCheckEdit = Convert.ToBoolean(editingFieldValues["safeVestCheckEdit"]),
                firstAidKitCheckEdit = Convert.ToBoolean(editingFieldValues["firstAidKitCheckEdit"]),
                triangleCheckEdit = Convert.ToBoolean(editingFieldValues["triangleCheckEdit"]),
                toolsCheckEdit = Convert.ToBoolean(editingFieldValues["toolsCheckEdit"]),
                childSeatCheckEdit = Convert.ToBoolean(editingFieldValues["childSeatCheckEdit"]),
                scraperBroomCheckEdit = Convert.ToBoolean(editingFieldValues["scraperBroomCheckEdit"]),
                visitCardCheckEdit = Convert.ToBoolean(editingFieldValues["visitCardCheckEdit"]),
                vipCardCheckEdit = Convert.ToBoolean(editingFieldValues["vipCardCheckEdit"]),

                windschieldCheckEdit = Convert.ToBoolean(editingFieldValues["windschieldCheckEdit"]),
                frontPartCheckEdit = Convert.ToBoolean(editingFieldValues["frontPartCheckEdit"]),
                rearPartCheckEdit = Convert.ToBoolean(editingFieldValues["rearPartCheckEdit"]),
                leftSideCheckEdit = Convert.ToBoolean(editingFieldValues["leftSideCheckEdit"]),
                rightSideCheckEdit = Convert.ToBoolean(editingFieldValues["rightSideCheckEdit"]),
                leftFrontWheelCheckEdit = Convert.ToBoolean(editingFieldValues["leftFrontWheelCheckEdit"]),
                leftRearWheelCheckEdit = Convert.ToBoolean(editingFieldValues["leftRearWheelCheckEdit"]),
                rightFrontWheelCheckEdit = Convert.ToBoolean(editingFieldValues["rightFrontWheelCheckEdit"]),
                rightRearWheelCheckEdit = Convert.ToBoolean(editingFieldValues["rightRearWheelCheckEdit"]),
                laggageSpaceCheckEdit = Convert.ToBoolean(editingFieldValues["laggageSpaceCheckEdit"]),
                interiorCleanCheckEdit = Convert.ToBoolean(editingFieldValues["interiorCleanCheckEdit"]),
                frontSeatsCheckEdit = Convert.ToBoolean(editingFieldValues["frontSeatsCheckEdit"]),
                rearSeatsCheckEdit = Convert.ToBoolean(editingFieldValues["rearSeatsCheckEdit"]),
                dashboardCheckEdit = Convert.ToBoolean(editingFieldValues["dashboardCheckEdit"]),
                engineCheckEdit = Convert.ToBoolean(editingFieldValues["engineCheckEdit"]),
                waterCheckEdit = Convert.ToBoolean(editingFieldValues["waterCheckEdit"]),
                oilCheckEdit = Convert.ToBoolean(editingFieldValues["oilCheckEdit"]),
                photoClientCarCheckEdit = Convert.ToBoolean(editingFieldValues["photoClientCarCheckEdit"]),
                descriptionMemoEdit = Convert.ToString(editingFieldValues["descriptionMemoEdit"]),
               
                dayPriceWithDiscountWithVatRateSpinEdit = Convert.ToDecimal(editingFieldValues["dayPriceWithDiscountWithVatRateSpinEdit"]),
                orderPriceWithDiscountWithVatRateSpinEdit = Convert.ToDecimal(editingFieldValues["orderPriceWithDiscountWithVatRateSpinEdit"]),
                orderPriceWithDiscountWithDepositWithVatRateSpinEdit = Convert.ToDecimal(editingFieldValues["orderPriceWithDiscountWithDepositWithVatRateSpinEdit"]),

                returnPlaceTextEdit = Convert.ToString(editingFieldValues["returnPlaceTextEdit"]),
                returnTimeDateEdit = Convert.ToDateTime(editingFieldValues["returnTimeDateEdit"]),

            };
        }

        //Operation when manage data from document
        private TemplateProtocolsData GetTemplateProtocolsData()
        {
            // Same collection step as GetTemplateProtocolsDataNew. It additionally maps the return
            // kilometres, over-limit values, return payments, fuel levels, deposit, fees, return
            // equipment and condition, damages and debt. Save sends this object.
            Dictionary<string, object> editingFieldValues = new Dictionary<string, object>();

            // Iterates the editing fields of the current document. It must be called after
            // CreateDocument has produced them, or the dictionary stays empty and the first lookup
            // below throws.
            for (int i = 0; i < (documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields.Count; i++)
            {
                object value = (documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields[i].EditValue;
                string key = (documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields[i].ID;

                // Unique IDs are required here as well. The key identifiers (OrderCarId, CarId,
                // ids, status ids, VatRate) are not read from fields; they are copied from element
                // [0] of the report's BindingList.
                editingFieldValues.Add(key, value);
            }

            //Model as a parameter added
            return new TemplateProtocolsData()
            {
                OrderCarId = ((documentViewer.DocumentSource as TemplateReturnProtocol).DataSource as BindingList<TemplateProtocolsData>)
                    [0].OrderCarId,
                CarId = ((documentViewer.DocumentSource as TemplateReturnProtocol).DataSource as BindingList<TemplateProtocolsData>)
                    [0].CarId,
                OrderCarCheckProtocolId = ((documentViewer.DocumentSource as TemplateReturnProtocol).DataSource as BindingList<TemplateProtocolsData>)
                    [0].OrderCarCheckProtocolId,
                OrderCarReturnProtocolId = ((documentViewer.DocumentSource as TemplateReturnProtocol).DataSource as BindingList<TemplateProtocolsData>)
                    [0].OrderCarReturnProtocolId,
                ClientId = ((documentViewer.DocumentSource as TemplateReturnProtocol).DataSource as BindingList<TemplateProtocolsData>)
                    [0].ClientId,
                OrderId = ((documentViewer.DocumentSource as TemplateReturnProtocol).DataSource as BindingList<TemplateProtocolsData>)
                    [0].OrderId,
                CheckStatusId = ((documentViewer.DocumentSource as TemplateReturnProtocol).DataSource as BindingList<TemplateProtocolsData>)
                    [0].CheckStatusId,
                ReturnStatusId = ((documentViewer.DocumentSource as TemplateReturnProtocol).DataSource as BindingList<TemplateProtocolsData>)
                    [0].ReturnStatusId,
                VatRate = ((documentViewer.DocumentSource as TemplateReturnProtocol).DataSource as BindingList<TemplateProtocolsData>)
                    [0].VatRate,

                rentNumberTextEdit = Convert.ToString(editingFieldValues["rentNumberTextEdit"]),
                pickupPlaceTextEdit = Convert.ToString(editingFieldValues["pickupPlaceTextEdit"]),
                pickupTimeDateEdit = Convert.ToDateTime(editingFieldValues["pickupTimeDateEdit"]),
                supposedPlaceTextEdit = Convert.ToString(editingFieldValues["supposedPlaceTextEdit"]),
                supposedTimeDateEdit = Convert.ToDateTime(editingFieldValues["supposedTimeDateEdit"]),
                
                checkKmSpinEdit = Convert.ToInt32(editingFieldValues["checkKmSpinEdit"]),
                routeTypeComboBoxEdit = Convert.ToBoolean(editingFieldValues["routeTypeComboBoxEdit"]),
                limitKmSpinEdit = Convert.ToInt32(editingFieldValues["limitKmSpinEdit"]),
                overLimitKmPriceSpinEdit = Convert.ToDecimal(editingFieldValues["overLimitKmPriceSpinEdit"]),

                checkPaymentType1ComboBoxEdit = Convert.ToBoolean(editingFieldValues["checkPaymentType1ComboBoxEdit"]),
                checkPaymentType2ComboBoxEdit = Convert.ToBoolean(editingFieldValues["checkPaymentType2ComboBoxEdit"]),
                checkPaymentType3ComboBoxEdit = Convert.ToBoolean(editingFieldValues["checkPaymentType3ComboBoxEdit"]),
                checkPaymentType4ComboBoxEdit = Convert.ToBoolean(editingFieldValues["checkPaymentType4ComboBoxEdit"]),

                fuelCheck0 = Convert.ToBoolean(editingFieldValues["fuelCheck0"]),
                fuelCheck1 = Convert.ToBoolean(editingFieldValues["fuelCheck1"]),
                fuelCheck2 = Convert.ToBoolean(editingFieldValues["fuelCheck2"]),
                fuelCheck3 = Convert.ToBoolean(editingFieldValues["fuelCheck3"]),
                fuelCheck4 = Convert.ToBoolean(editingFieldValues["fuelCheck4"]),
                fuelCheck5 = Convert.ToBoolean(editingFieldValues["fuelCheck5"]),
                fuelCheck6 = Convert.ToBoolean(editingFieldValues["fuelCheck6"]),
                fuelCheck7 = Convert.ToBoolean(editingFieldValues["fuelCheck7"]),
                fuelCheck8 = Convert.ToBoolean(editingFieldValues["fuelCheck8"]),
              
                checkDepositSpinEdit = Convert.ToDecimal(editingFieldValues["checkDepositSpinEdit"]),
                checkExtraAccidentInsuranceSpinEdit = Convert.ToDecimal(editingFieldValues["checkExtraAccidentInsuranceSpinEdit"]),
                checkExtraAccidentInsuranceSpinEditToPay = Convert.ToDecimal(editingFieldValues["checkExtraAccidentInsuranceSpinEditToPay"]),

                towRopeCheckEdit = Convert.ToBoolean(editingFieldValues["towRopeCheckEdit"]),
                carEvidenceCheckEdit = Convert.ToBoolean(editingFieldValues["carEvidenceCheckEdit"]),
                radioCheckEdit = Convert.ToBoolean(editingFieldValues["radioCheckEdit"]),
                reserveWheelCheckEdit = Convert.ToBoolean(editingFieldValues["reserveWheelCheckEdit"]),
                hubCapCheckEdit = Convert.ToBoolean(editingFieldValues["hubCapCheckEdit"]),
                bulbsCheckEdit = Convert.ToBoolean(editingFieldValues["bulbsCheckEdit"]),
                vignetteCheckEdit = Convert.ToBoolean(editingFieldValues["vignetteCheckEdit"]),
                safeVestCheckEdit = Convert.ToBoolean(editingFieldValues["safeVestCheckEdit"]),
                firstAidKitCheckEdit = Convert.ToBoolean(editingFieldValues["firstAidKitCheckEdit"]),
                triangleCheckEdit = Convert.ToBoolean(editingFieldValues["triangleCheckEdit"]),
                toolsCheckEdit = Convert.ToBoolean(editingFieldValues["toolsCheckEdit"]),
                childSeatCheckEdit = Convert.ToBoolean(editingFieldValues["childSeatCheckEdit"]),
                scraperBroomCheckEdit = Convert.ToBoolean(editingFieldValues["scraperBroomCheckEdit"]),
                visitCardCheckEdit = Convert.ToBoolean(editingFieldValues["visitCardCheckEdit"]),
                vipCardCheckEdit = Convert.ToBoolean(editingFieldValues["vipCardCheckEdit"]),

                windschieldCheckEdit = Convert.ToBoolean(editingFieldValues["windschieldCheckEdit"]),
                frontPartCheckEdit = Convert.ToBoolean(editingFieldValues["frontPartCheckEdit"]),
                rearPartCheckEdit = Convert.ToBoolean(editingFieldValues["rearPartCheckEdit"]),
                leftSideCheckEdit = Convert.ToBoolean(editingFieldValues["leftSideCheckEdit"]),
                rightSideCheckEdit = Convert.ToBoolean(editingFieldValues["rightSideCheckEdit"]),
                leftFrontWheelCheckEdit = Convert.ToBoolean(editingFieldValues["leftFrontWheelCheckEdit"]),
                leftRearWheelCheckEdit = Convert.ToBoolean(editingFieldValues["leftRearWheelCheckEdit"]),
                rightFrontWheelCheckEdit = Convert.ToBoolean(editingFieldValues["rightFrontWheelCheckEdit"]),
                rightRearWheelCheckEdit = Convert.ToBoolean(editingFieldValues["rightRearWheelCheckEdit"]),
                laggageSpaceCheckEdit = Convert.ToBoolean(editingFieldValues["laggageSpaceCheckEdit"]),
                interiorCleanCheckEdit = Convert.ToBoolean(editingFieldValues["interiorCleanCheckEdit"]),
                frontSeatsCheckEdit = Convert.ToBoolean(editingFieldValues["frontSeatsCheckEdit"]),
                rearSeatsCheckEdit = Convert.ToBoolean(editingFieldValues["rearSeatsCheckEdit"]),
                dashboardCheckEdit = Convert.ToBoolean(editingFieldValues["dashboardCheckEdit"]),
                engineCheckEdit = Convert.ToBoolean(editingFieldValues["engineCheckEdit"]),
                waterCheckEdit = Convert.ToBoolean(editingFieldValues["waterCheckEdit"]),
                oilCheckEdit = Convert.ToBoolean(editingFieldValues["oilCheckEdit"]),
                photoClientCarCheckEdit = Convert.ToBoolean(editingFieldValues["photoClientCarCheckEdit"]),
                descriptionMemoEdit = Convert.ToString(editingFieldValues["descriptionMemoEdit"]),
               
                dayPriceWithDiscountWithVatRateSpinEdit = Convert.ToDecimal(editingFieldValues["dayPriceWithDiscountWithVatRateSpinEdit"]),
                orderPriceWithDiscountWithVatRateSpinEdit = Convert.ToDecimal(editingFieldValues["orderPriceWithDiscountWithVatRateSpinEdit"]),
                orderPriceWithDiscountWithDepositWithVatRateSpinEdit = Convert.ToDecimal(editingFieldValues["orderPriceWithDiscountWithDepositWithVatRateSpinEdit"]),

                returnPlaceTextEdit = Convert.ToString(editingFieldValues["returnPlaceTextEdit"]),
                returnTimeDateEdit = Convert.ToDateTime(editingFieldValues["returnTimeDateEdit"]),
                returnKmSpinEdit = Convert.ToInt32(editingFieldValues["returnKmSpinEdit"]),
                overLimitKmSpinEdit = Convert.ToInt32(editingFieldValues["overLimitKmSpinEdit"]),
                overLimitPriceSpinEdit = Convert.ToDecimal(editingFieldValues["overLimitPriceSpinEdit"]),
                returnPaymentType1ComboBoxEdit = Convert.ToBoolean(editingFieldValues["returnPaymentType1ComboBoxEdit"]),
                returnPaymentType2ComboBoxEdit = Convert.ToBoolean(editingFieldValues["returnPaymentType2ComboBoxEdit"]),
                returnPaymentType3ComboBoxEdit = Convert.ToBoolean(editingFieldValues["returnPaymentType3ComboBoxEdit"]),
                returnPaymentType4ComboBoxEdit = Convert.ToBoolean(editingFieldValues["returnPaymentType4ComboBoxEdit"]),

                fuelReturn0 = Convert.ToBoolean(editingFieldValues["fuelReturn0"]),
                fuelReturn1 = Convert.ToBoolean(editingFieldValues["fuelReturn1"]),
                fuelReturn2 = Convert.ToBoolean(editingFieldValues["fuelReturn2"]),
                fuelReturn3 = Convert.ToBoolean(editingFieldValues["fuelReturn3"]),
                fuelReturn4 = Convert.ToBoolean(editingFieldValues["fuelReturn4"]),
                fuelReturn5 = Convert.ToBoolean(editingFieldValues["fuelReturn5"]),
                fuelReturn6 = Convert.ToBoolean(editingFieldValues["fuelReturn6"]),
                fuelReturn7 = Convert.ToBoolean(editingFieldValues["fuelReturn7"]),
                fuelReturn8 = Convert.ToBoolean(editingFieldValues["fuelReturn8"]),
              
                returnDepositSpinEdit = Convert.ToDecimal(editingFieldValues["returnDepositSpinEdit"]),
                participationSpinEdit = Convert.ToDecimal(editingFieldValues["participationSpinEdit"]),
                cleaningSpinEdit = Convert.ToDecimal(editingFieldValues["cleaningSpinEdit"]),
                refuelSpinEdit = Convert.ToDecimal(editingFieldValues["refuelSpinEdit"]),
                otherTextEdit = Convert.ToString(editingFieldValues["otherTextEdit"]),
                otherPriceSpinEdit = Convert.ToDecimal(editingFieldValues["otherPriceSpinEdit"]),

                towRopeReturnCheckEdit = Convert.ToBoolean(editingFieldValues["towRopeReturnCheckEdit"]),
                carEvidenceReturnCheckEdit = Convert.ToBoolean(editingFieldValues["carEvidenceReturnCheckEdit"]),
                radioReturnCheckEdit = Convert.ToBoolean(editingFieldValues["radioReturnCheckEdit"]),
                reserveWheelReturnCheckEdit = Convert.ToBoolean(editingFieldValues["reserveWheelReturnCheckEdit"]),
                hubCapReturnCheckEdit = Convert.ToBoolean(editingFieldValues["hubCapReturnCheckEdit"]),
                bulbsReturnCheckEdit = Convert.ToBoolean(editingFieldValues["bulbsReturnCheckEdit"]),
                vignetteReturnCheckEdit = Convert.ToBoolean(editingFieldValues["vignetteReturnCheckEdit"]),
                safeVestReturnCheckEdit = Convert.ToBoolean(editingFieldValues["safeVestReturnCheckEdit"]),
                firstAidKitReturnCheckEdit = Convert.ToBoolean(editingFieldValues["firstAidKitReturnCheckEdit"]),
                triangleReturnCheckEdit = Convert.ToBoolean(editingFieldValues["triangleReturnCheckEdit"]),
                toolsReturnCheckEdit = Convert.ToBoolean(editingFieldValues["toolsReturnCheckEdit"]),
                childSeatReturnCheckEdit = Convert.ToBoolean(editingFieldValues["childSeatReturnCheckEdit"]),
                scraperBroomReturnCheckEdit = Convert.ToBoolean(editingFieldValues["scraperBroomReturnCheckEdit"]),
                visitReturnCardCheckEdit = Convert.ToBoolean(editingFieldValues["visitReturnCardCheckEdit"]),
                vipCardReturnCheckEdit = Convert.ToBoolean(editingFieldValues["vipCardReturnCheckEdit"]),

                windschieldReturnCheckEdit = Convert.ToBoolean(editingFieldValues["windschieldReturnCheckEdit"]),
                frontPartReturnCheckEdit = Convert.ToBoolean(editingFieldValues["frontPartReturnCheckEdit"]),
                rearPartReturnCheckEdit = Convert.ToBoolean(editingFieldValues["rearPartReturnCheckEdit"]),
                leftSideReturnCheckEdit = Convert.ToBoolean(editingFieldValues["leftSideReturnCheckEdit"]),
                rightSideReturnCheckEdit = Convert.ToBoolean(editingFieldValues["rightSideReturnCheckEdit"]),
                leftFrontWheelReturnCheckEdit = Convert.ToBoolean(editingFieldValues["leftFrontWheelReturnCheckEdit"]),
                leftRearWheelReturnCheckEdit = Convert.ToBoolean(editingFieldValues["leftRearWheelReturnCheckEdit"]),
                rightFrontWheelReturnCheckEdit = Convert.ToBoolean(editingFieldValues["rightFrontWheelReturnCheckEdit"]),
                rightRearWheelReturnCheckEdit = Convert.ToBoolean(editingFieldValues["rightRearWheelReturnCheckEdit"]),
                laggageSpaceReturnCheckEdit = Convert.ToBoolean(editingFieldValues["laggageSpaceReturnCheckEdit"]),
                interiorCleanReturnCheckEdit = Convert.ToBoolean(editingFieldValues["interiorCleanReturnCheckEdit"]),
                frontSeatsReturnCheckEdit = Convert.ToBoolean(editingFieldValues["frontSeatsReturnCheckEdit"]),
                rearSeatsReturnCheckEdit = Convert.ToBoolean(editingFieldValues["rearSeatsReturnCheckEdit"]),
                dashboardReturnCheckEdit = Convert.ToBoolean(editingFieldValues["dashboardReturnCheckEdit"]),
                engineReturnCheckEdit = Convert.ToBoolean(editingFieldValues["engineReturnCheckEdit"]),
                waterReturnCheckEdit = Convert.ToBoolean(editingFieldValues["waterReturnCheckEdit"]),
                oilReturnCheckEdit = Convert.ToBoolean(editingFieldValues["oilReturnCheckEdit"]),
                photoClientCarReturnCheckEdit = Convert.ToBoolean(editingFieldValues["photoClientCarReturnCheckEdit"]),
                descriptionReturnMemoEdit = Convert.ToString(editingFieldValues["descriptionReturnMemoEdit"]),
               
                scratch30SpinEdit = Convert.ToDecimal(editingFieldValues["scratch30SpinEdit"]),
                dent30SpinEdit = Convert.ToDecimal(editingFieldValues["dent30SpinEdit"]),
                scratchOrDentBiggerThan30SpinEdit = Convert.ToDecimal(editingFieldValues["scratchOrDentBiggerThan30SpinEdit"]),
                dentOnWindowSpinEdit = Convert.ToDecimal(editingFieldValues["dentOnWindowSpinEdit"]),
                scratchOnWindowSpinEdit = Convert.ToDecimal(editingFieldValues["scratchOnWindowSpinEdit"]),
                wheelCoverDamagedSpinEdit = Convert.ToDecimal(editingFieldValues["wheelCoverDamagedSpinEdit"]),
                burnedInterieurSpinEdit = Convert.ToDecimal(editingFieldValues["burnedInterieurSpinEdit"]),
                otherDamageTextEdit = Convert.ToString(editingFieldValues["otherDamageTextEdit"]),
                otherDamageSpinEdit = Convert.ToDecimal(editingFieldValues["otherDamageSpinEdit"]),
                debtSpinEdit = Convert.ToDecimal(editingFieldValues["debtSpinEdit"]),
            };
        }

        /// <summary>
        /// Applies view-mode rules to the document fields, the return-photo buttons and the storno
        /// and print buttons, both the standard buttons and their ribbon copies. Each button's mode
        /// behaviours are set, and then UpdateBehaviour(ViewMode) applies them.
        /// </summary>
        private void RefreshComponentsByState()
        {
            // In detail mode every editing field in the document is made read-only, so the report
            // cannot be edited while the protocol is only being viewed.
            if(ViewMode == BaseViewMode.DetailMode)
            {
                // Walks all EditingFields of the loaded TemplateReturnProtocol; this path expects
                // the viewer to hold one.
                for (int i = 0; i < (documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields.Count; i++)
                {
                    (documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields[i].ReadOnly = true;
                } 
            }

            // Data["editable"] must be a boxed bool here. No ContainsKey check precedes this cast,
            // unlike in UpdateViewLayout.
            if (!(bool) Data["editable"])
            {
                // For a non-editable protocol, adding return photos is made read-only in all three
                // modes, overriding the designer setting of Visible in detail mode.
                addReturnPhotoSimpleButton.DetailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                addReturnPhotoSimpleButton.NewModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                addReturnPhotoSimpleButton.EditModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                // The new behaviour values take effect only once UpdateBehaviour is called with
                // the current mode.
                addReturnPhotoSimpleButton.UpdateBehaviour(ViewMode);

                // Deleting return photos gets the same three read-only settings as adding.
                // Downloading stays available.
                deleteReturnPhotoSimpleButton.DetailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                deleteReturnPhotoSimpleButton.NewModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                deleteReturnPhotoSimpleButton.EditModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                deleteReturnPhotoSimpleButton.UpdateBehaviour(ViewMode);
            }

            // StandardButtons are the toolbar controls built for the BaseViewButtons. Each keeps
            // its source BaseViewButton in Tag, and that button's own Tag gives "storno" or
            // "print".
            foreach (var item in StandardButtons)
            {
                // Items whose Tag is not a BaseViewButton are left alone.
                if (item.Tag is BaseViewButton)
                {
                    if ((item.Tag as BaseViewButton).Tag.ToString() == "storno")
                    {
                        // The matched item is treated as the project's SimpleButton, which carries
                        // the per-mode behaviour properties.
                        var cbw = item as elmeVio.CarRental.Components.SimpleButton;

                        // Storno never appears for a protocol that has not been saved yet.
                        cbw.NewModeBehaviour = BaseViewModeComponentBehaviour.Hidden;

                        // if editable is false, hide general + storno button
                        if (!(bool) Data["editable"])
                        {
                            // A non-editable protocol hides storno in edit and detail mode as
                            // well, matching the guard in the storno click handler.
                            cbw.EditModeBehaviour = BaseViewModeComponentBehaviour.Hidden;
                            cbw.DetailModeBehaviour = BaseViewModeComponentBehaviour.Hidden;
                        }
                        else
                        {
                            cbw.EditModeBehaviour = BaseViewModeComponentBehaviour.Visible;
                            cbw.DetailModeBehaviour = BaseViewModeComponentBehaviour.Visible;
                        }
                        // Applies the storno settings for the current mode. For example, editable
                        // true in DetailMode makes the button visible.
                        cbw.UpdateBehaviour(ViewMode);
                    }

                    // print button
                    if ((item.Tag as BaseViewButton).Tag.ToString() == "print")
                    {
                        var cbw = item as elmeVio.CarRental.Components.SimpleButton;

                        // Print is also hidden in new mode.
                        cbw.NewModeBehaviour = BaseViewModeComponentBehaviour.Hidden;

                        // if Id doesnt exists, hide general + print button
                        if (Id == null)
                        {
                            // Without an Id there is no saved protocol to print, for example right
                            // after a storno set Id to null, so print is hidden in every mode.
                            cbw.EditModeBehaviour = BaseViewModeComponentBehaviour.Hidden;
                            cbw.DetailModeBehaviour = BaseViewModeComponentBehaviour.Hidden;
                        }
                        else
                        {
                            cbw.EditModeBehaviour = BaseViewModeComponentBehaviour.Visible;
                            cbw.DetailModeBehaviour = BaseViewModeComponentBehaviour.Visible;
                        }
                        // Applies the print settings for the current mode.
                        cbw.UpdateBehaviour(ViewMode);
                    }
                }
            }

            //ribbon
            foreach (var item in StandardButtonsTab)
            {
                // The ribbon repeats the same rules for the tab's large bar items, so toolbar and
                // ribbon show the same buttons.
                if (item.Tag is BaseViewButton)
                {
                    if ((item.Tag as BaseViewButton).Tag.ToString() == "storno")
                    {
                        // Here the item is a BarLargeButtonItem, which carries the same per-mode
                        // behaviour properties as the toolbar button.
                        var cbw = item as BarLargeButtonItem;

                        // Storno on the ribbon is hidden in new mode too.
                        cbw.NewModeBehaviour = BaseViewModeComponentBehaviour.Hidden;

                        // if editable is false, hide general + storno button
                        if (!(bool)Data["editable"])
                        {
                            // A non-editable protocol hides the ribbon storno in edit and detail
                            // mode as well.
                            cbw.EditModeBehaviour = BaseViewModeComponentBehaviour.Hidden;
                            cbw.DetailModeBehaviour = BaseViewModeComponentBehaviour.Hidden;
                        }
                        else
                        {
                            cbw.EditModeBehaviour = BaseViewModeComponentBehaviour.Visible;
                            cbw.DetailModeBehaviour = BaseViewModeComponentBehaviour.Visible;
                        }
                        // The ribbon storno is updated for the current mode, just like the toolbar
                        // copy.
                        cbw.UpdateBehaviour(ViewMode);
                    }

                    // print button
                    if ((item.Tag as BaseViewButton).Tag.ToString() == "print")
                    {
                        var cbw = item as BarLargeButtonItem;

                        // Print on the ribbon is hidden in new mode.
                        cbw.NewModeBehaviour = BaseViewModeComponentBehaviour.Hidden;

                        // if Id doesnt exists, hide general + print button
                        if (Id == null)
                        {
                            // No Id means nothing to print, so the ribbon print button is hidden
                            // in edit and detail mode too.
                            cbw.EditModeBehaviour = BaseViewModeComponentBehaviour.Hidden;
                            cbw.DetailModeBehaviour = BaseViewModeComponentBehaviour.Hidden;
                        }
                        else
                        {
                            cbw.EditModeBehaviour = BaseViewModeComponentBehaviour.Visible;
                            cbw.DetailModeBehaviour = BaseViewModeComponentBehaviour.Visible;
                        }
                        // The ribbon print button is updated for the current mode.
                        cbw.UpdateBehaviour(ViewMode);
                    }
                }
            }
        }

        /// <summary>
        /// Checks that at least one of the four return payment types is ticked in the document. It
        /// shows a warning and returns false otherwise. Save calls it first and stops on false.
        /// </summary>
        private bool ValidateDocument()
        {
            bool valid = true;

            // Each flag stays false when its field ID does not occur in the document, so a layout
            // without these fields always fails validation.
            bool payment1 = false;
            bool payment2 = false;
            bool payment3 = false;
            bool payment4 = false;

            // One pass over all fields; each of the four IDs is matched separately, and
            // Convert.ToBoolean(null) gives false.
            for (int i = 0; i < (documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields.Count; i++)
            {
                if ((documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields[i].ID == "returnPaymentType1ComboBoxEdit")
                {
                    payment1 = Convert.ToBoolean((documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields[i].EditValue);
                }

                if ((documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields[i].ID == "returnPaymentType2ComboBoxEdit")
                {
                    payment2 = Convert.ToBoolean((documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields[i].EditValue);
                }

                if ((documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields[i].ID == "returnPaymentType3ComboBoxEdit")
                {
                    payment3 = Convert.ToBoolean((documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields[i].EditValue);
                }

                if ((documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields[i].ID == "returnPaymentType4ComboBoxEdit")
                {
                    payment4 = Convert.ToBoolean((documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields[i].EditValue);
                }
            }

            // Any single true flag passes. For example, only returnPaymentType3ComboBoxEdit
            // checked gives payment3 = true and the method returns true.
            if (!payment1 && !payment2 && !payment3 && !payment4)
            {
                MessageBox.Show("Je potrebné vybrať spôsob platby.", "Upozornenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return valid;
        }

        /// <summary>
        /// Overrides the base validations with nothing; the only check before saving is
        /// ValidateDocument, which Save calls itself.
        /// </summary>
        protected override void CustomValidations()
        {}

        //Save function used 'GetTemplateProtocolsData' function
        public override bool Save()
        {
            // Stays false on every path that does not receive a non-empty query result, including
            // detail mode, which matches neither branch.
            bool success = false;

            // Validation runs before the mode checks, so the warning can appear even before a
            // missing access right is reported.
            if (!ValidateDocument())
                return success;

            // New protocols need e_access_205 in the logged-in user's rights. LoginModel must have
            // been injected by then.
            if (ViewMode == BaseViewMode.NewMode)
            {
                if (LoginModel.LoggedUser.AccessRights.Contains(AccessRight.e_access_205))
                {
                    // Query e_query_97 receives the full field set from the document.
                    var result = Query(DataSourceNameQuery.e_query_97, GetTemplateProtocolsData());
                    if (result != null && result.Count > 0)
                    {
                        // The first result tuple's Item2 must be a boxed int; it becomes the
                        // view's Id, so later photo uploads and print refer to the saved protocol.
                        Id = (int)result[0].Item2;
                        success = true;
                    }
                }
                else
                {
                    MessageBox.Show("Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie.", "Potvrdenie",
                        MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            else if (ViewMode == BaseViewMode.EditMode)
            {
                // Editing needs no extra right check here and sends the same field set with query
                // e_query_98.
                var result = Query(DataSourceNameQuery.e_query_98, GetTemplateProtocolsData());
                if (result != null && result.Count > 0)
                {
                    success = true;
                    // After a successful update the view drops back to detail mode, where
                    // RefreshComponentsByState makes the document fields read-only again.
                    ViewMode = BaseViewMode.DetailMode;
                }
            }

            return success;
        }

        //Perform mathematical calculations
        private void RefreshCalculation()
        {
            // RefreshCalculation works in three stages. It reads inputs from the editing fields
            // into these locals, computes the over-limit km and price, and writes the over-limit,
            // total and debt fields. A field missing from the document leaves its local at 0 or
            // false.
            decimal checkDepositSpinEdit = 0;
            decimal checkExtraAccidentInsuranceSpinEdit = 0;
            decimal checkExtraAccidentInsuranceSpinEditToPay = 0;
            decimal receivedRentWithVatSpinEdit = 0;

            decimal orderPriceWithDiscountVatRateSpinEdit = 0;
            decimal orderPriceWithDiscountDepositVatRateSpinEdit = 0;
            decimal scratch30SpinEdit = 0;
            decimal dent30SpinEdit = 0;
            decimal scratchOrDentBiggerThan30SpinEdit = 0;
            decimal dentOnWindowSpinEdit = 0;
            decimal scratchOnWindowSpinEdit = 0;
            decimal wheelCoverDamagedSpinEdit = 0;
            decimal burnedInterieurSpinEdit = 0;
            decimal otherDamageSpinEdit = 0;

            decimal returnDepositSpinEdit = 0;
            decimal participationSpinEdit = 0;
            decimal cleaningSpinEdit = 0;
            decimal refuelSpinEdit = 0;
            decimal otherPriceSpinEdit = 0;

            // Only payment types 1 and 4 matter for the debt formula; types 2 and 3 are not read
            // here.
            bool returnPaymentType1ComboBoxEdit = false;
            bool returnPaymentType4ComboBoxEdit = false;

            // Kilometre readings are whole numbers. Over-limit km = driven km minus the limit,
            // where driven km = return km minus check km, floored at 0.
            int checkKmSpinEdit = 0;
            int returnKmSpinEdit = 0;
            int limitKmSpinEdit = 0;
            decimal overLimitKmPriceSpinEdit = 0;

            var vatRate = ((documentViewer.DocumentSource as TemplateReturnProtocol).DataSource as BindingList<TemplateProtocolsData>)[0].VatRate;
           
            //set protocol control values
            for (int i = 0; i < (documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields.Count; i++)
            {
                // The first pass only reads. Computed fields are written in later passes, so a
                // value written in this call is never read back as input during the same call.
                string key = (documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields[i].ID;

                // The else-if chain assigns each input from the field whose ID matches exactly; an
                // unknown ID is ignored.
                if (key == "checkDepositSpinEdit")
                {
                    checkDepositSpinEdit = Convert.ToDecimal((documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields[i].EditValue);
                }
                else if (key == "checkExtraAccidentInsuranceSpinEdit")
                {
                    checkExtraAccidentInsuranceSpinEdit = Convert.ToDecimal((documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields[i].EditValue);
                }
                else if (key == "checkExtraAccidentInsuranceSpinEditToPay")
                {
                    checkExtraAccidentInsuranceSpinEditToPay = Convert.ToDecimal((documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields[i].EditValue);      
                }
                else if (key == "receivedRentWithVatSpinEdit")
                {
                    receivedRentWithVatSpinEdit = Convert.ToDecimal((documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields[i].EditValue);
                }
                else if (key == "orderPriceWithDiscountWithVatRateSpinEdit")
                {
                    orderPriceWithDiscountVatRateSpinEdit = Convert.ToDecimal((documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields[i].EditValue);
                }
                else if (key == "orderPriceWithDiscountWithDepositWithVatRateSpinEdit")
                {
                    orderPriceWithDiscountDepositVatRateSpinEdit = Convert.ToDecimal((documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields[i].EditValue);
                }
                else if (key == "scratch30SpinEdit")
                {
                    scratch30SpinEdit = Convert.ToDecimal((documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields[i].EditValue);
                }
                else if (key == "dent30SpinEdit")
                {
                    dent30SpinEdit = Convert.ToDecimal((documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields[i].EditValue);
                }
                else if (key == "scratchOrDentBiggerThan30SpinEdit")
                {
                    scratchOrDentBiggerThan30SpinEdit = Convert.ToDecimal((documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields[i].EditValue);
                }
                else if (key == "dentOnWindowSpinEdit")
                {
                    dentOnWindowSpinEdit = Convert.ToDecimal((documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields[i].EditValue);
                }
                else if (key == "scratchOnWindowSpinEdit")
                {
                    scratchOnWindowSpinEdit = Convert.ToDecimal((documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields[i].EditValue);
                }
                else if (key == "wheelCoverDamagedSpinEdit")
                {
                    wheelCoverDamagedSpinEdit = Convert.ToDecimal((documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields[i].EditValue);
                }
                else if (key == "burnedInterieurSpinEdit")
                {
                    burnedInterieurSpinEdit = Convert.ToDecimal((documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields[i].EditValue);
                }
                else if (key == "otherDamageSpinEdit")
                {
                    otherDamageSpinEdit = Convert.ToDecimal((documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields[i].EditValue);
                }
                else if (key == "returnDepositSpinEdit")
                {
                    returnDepositSpinEdit = Convert.ToDecimal((documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields[i].EditValue);
                }
                else if (key == "participationSpinEdit")
                {
                    participationSpinEdit = Convert.ToDecimal((documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields[i].EditValue);
                }
                else if (key == "cleaningSpinEdit")
                {
                    cleaningSpinEdit = Convert.ToDecimal((documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields[i].EditValue);
                }
                else if (key == "refuelSpinEdit")
                {
                    refuelSpinEdit = Convert.ToDecimal((documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields[i].EditValue);
                }
                else if (key == "otherPriceSpinEdit")
                {
                    otherPriceSpinEdit = Convert.ToDecimal((documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields[i].EditValue);
                    
                }
                else if (key == "returnPaymentType1ComboBoxEdit")
                {
                    returnPaymentType1ComboBoxEdit = Convert.ToBoolean((documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields[i].EditValue);
                }
                else if (key == "returnPaymentType4ComboBoxEdit")
                {
                    returnPaymentType4ComboBoxEdit = Convert.ToBoolean((documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields[i].EditValue);
                }
                else if (key == "checkKmSpinEdit")
                {
                    checkKmSpinEdit = Convert.ToInt32((documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields[i].EditValue);
                }
                else if (key == "returnKmSpinEdit")
                {
                    // returnKmSpinEdit goes through decimal first, and Convert.ToInt32(decimal)
                    // rounds to the nearest whole number, with halves going to the even one. For
                    // example, 10450.5 becomes 10450.
                    returnKmSpinEdit = Convert.ToInt32(Convert.ToDecimal((documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields[i].EditValue));
                }
                else if (key == "limitKmSpinEdit")
                {
                    limitKmSpinEdit = Convert.ToInt32((documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields[i].EditValue);
                }
                else if (key == "overLimitKmPriceSpinEdit")
                {
                    overLimitKmPriceSpinEdit = Convert.ToDecimal((documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields[i].EditValue);
                }
            }

            //set protocol calculation data
            for (int i = 0; i < (documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields.Count; i++)
            {
                // Second pass: writes the three over-limit fields. Example: check 10000, return
                // 10450, limit 300 gives 450 driven, which is over 300, so 150 km over the limit.
                string key = (documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields[i].ID;

                // Stored as an int. When driven km do not exceed the limit, including a return
                // reading below the check reading, the field becomes 0.
                if (key == "overLimitKmSpinEdit")
                {
                    (documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields[i].EditValue = Convert.ToInt32(((returnKmSpinEdit - checkKmSpinEdit) > limitKmSpinEdit ? returnKmSpinEdit - checkKmSpinEdit - limitKmSpinEdit : 0));
                }

                // Over-limit km times the price per km. Example: 150 km at 0.20 gives 30.00; 0 km
                // gives 0.
                if (key == "overLimitPriceSpinEdit")
                {
                    (documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields[i].EditValue = (((returnKmSpinEdit - checkKmSpinEdit) > limitKmSpinEdit ? returnKmSpinEdit - checkKmSpinEdit - limitKmSpinEdit : 0) * overLimitKmPriceSpinEdit);
                }

                // The summary field gets the same value as overLimitPriceSpinEdit, so both places
                // in the document show one number.
                if (key == "overLimitPriceSpinEditSummary")
                {
                    (documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields[i].EditValue = (((returnKmSpinEdit - checkKmSpinEdit) > limitKmSpinEdit ? returnKmSpinEdit - checkKmSpinEdit - limitKmSpinEdit : 0) * overLimitKmPriceSpinEdit);     
                }
            }
            // Third pass: the total is the order price including deposit plus all damage items,
            // the over-limit price, participation, cleaning, refuel and other price.
            for (int i = 0; i < (documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields.Count; i++)
            {
                // Example: 700 order price with deposit, plus 50 scratch, plus 30 over-limit
                // price, plus 20 cleaning, with every other item at 0, gives a total of 800.
                if ((documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields[i].ID == "totalPriceWithVatSpinEdit")
                {
                    (documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields[i].EditValue = orderPriceWithDiscountDepositVatRateSpinEdit + scratch30SpinEdit + dent30SpinEdit + scratchOrDentBiggerThan30SpinEdit + dentOnWindowSpinEdit + scratchOnWindowSpinEdit + wheelCoverDamagedSpinEdit + burnedInterieurSpinEdit + otherDamageSpinEdit +
                        (((returnKmSpinEdit - checkKmSpinEdit) > limitKmSpinEdit ? returnKmSpinEdit - checkKmSpinEdit - limitKmSpinEdit : 0) * overLimitKmPriceSpinEdit) + participationSpinEdit + cleaningSpinEdit + refuelSpinEdit + otherPriceSpinEdit;
                }
            }
            // Fourth pass: the debt field, whose formula depends on the chosen return payment
            // type.
            for (int i = 0; i < (documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields.Count; i++)
            {
                if ((documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields[i].ID == "debtSpinEdit")
                {
                    // With payment type 1 or 4 the debt is only the return deposit minus the check
                    // deposit; for example, 200 − 300 = −100. Otherwise the long formula below
                    // applies.
                    if(returnPaymentType1ComboBoxEdit || returnPaymentType4ComboBoxEdit)
                    {
                        (documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields[i].EditValue = returnDepositSpinEdit - checkDepositSpinEdit;
                    }
                    else
                    {
                        (documentViewer.DocumentSource as TemplateReturnProtocol).PrintingSystem.EditingFields[i].EditValue = (
                            orderPriceWithDiscountVatRateSpinEdit - checkDepositSpinEdit - checkExtraAccidentInsuranceSpinEdit +
                            checkExtraAccidentInsuranceSpinEditToPay +
                            returnDepositSpinEdit +
                            scratch30SpinEdit + dent30SpinEdit + scratchOrDentBiggerThan30SpinEdit +
                            dentOnWindowSpinEdit + scratchOnWindowSpinEdit + wheelCoverDamagedSpinEdit +
                            burnedInterieurSpinEdit + otherDamageSpinEdit +
                            (((returnKmSpinEdit - checkKmSpinEdit) > limitKmSpinEdit
                                ? returnKmSpinEdit - checkKmSpinEdit - limitKmSpinEdit
                                : 0) * overLimitKmPriceSpinEdit) + participationSpinEdit + cleaningSpinEdit +
                            refuelSpinEdit + otherPriceSpinEdit - receivedRentWithVatSpinEdit);

                    }
                }
            }
        }
    
        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {

        }
        
        private void cancelBaseViewButton_Click(object sender, EventArgs e)
        {
            var result = MessageBox.Show("Naozaj si prajete požiadavku zrušiť?", "Potvrdenie",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;

            if (result)
            {
                if (Query(DataSourceNameQuery.e_query_67, GetNamesAndValuesFromComponents(idTextEdit, new Tuple<string, dynamic>("statusComboBoxEdit", (int)RequestStatus.e_request_status_2))) != null)
                {
                    MessageBox.Show("Požiadavka bola úspešne zrušená.", "Potvrdenie", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    RefreshView();
                }
            }
        }

        /// <summary>
        /// Opens the selected client in a detail dialog.
        /// </summary>
        private void clientSearchComboBoxEdit_ButtonClick_1(object sender, ButtonPressedEventArgs e)
        {
            // Only the glyph-kind button reacts; the combo dropdown button defined in the designer
            // does nothing here.
            if (e.Button.Kind == ButtonPredefines.Glyph)
            {
                // EditValue must be an ItemWithCaption; its Value, converted to int, is the id the
                // client view opens in DetailMode.
                ControllerUtils.Default.OpenViewAsDialog<ClientView>(BaseViewMode.DetailMode, Convert.ToInt32(((clientSearchComboBoxEdit.EditValue as ItemWithCaption).Value)));
            }
        }

        Dictionary<string, dynamic> ChooseFileToUpload()
        {
            // Lets the user pick one image file and returns the upload payload for it, or null
            // when the dialog is cancelled.
            OpenFileDialog ofd = new OpenFileDialog();

            // The filter offers only JPEG-family and PNG extensions; the file content itself is
            // not checked.
            ofd.Filter = "Image files (*.jpg, *.jpeg, *.jpe, *.jfif, *.png) | *.jpg; *.jpeg; *.jpe; *.jfif; *.png";
            ofd.Title = "Upload File To";

            DialogResult dr = ofd.ShowDialog();

            if (dr == DialogResult.OK)
            {
                // The whole file is read into memory and sent as "fileContent".
                byte[] fileBytes = File.ReadAllBytes(ofd.FileName);
                // Name and extension are stored separately. For "front.jpg" in folder "photos",
                // fileName is "front", fileExtension is ".jpg" including the dot, and filePath is
                // "photos".
                var fileName = Path.GetFileNameWithoutExtension(ofd.FileName);
                var extension = Path.GetExtension(ofd.FileName);
                var filePath = Path.GetDirectoryName(ofd.FileName);

                // "id" is the current Id, so the photo is tied to this return protocol;
                // "tableName" names the photo table the upload targets.
                return new Dictionary<string, dynamic>() { { "fileContent", fileBytes }, { "fileName", fileName }, { "fileExtension", extension }, { "filePath", filePath }, { "id", Id }, { "tableName", "order_car_return_protocol_photos" } };
            }
            // A cancelled dialog gives null, and addReturnPhotoSimpleButton_Click then stops
            // without querying.
            return null;
        }

        // check photos events
        private void downloadCheckPhotoSimpleButton_Click(object sender, EventArgs e)
        {
            // Downloading check photos requires e_access_211; without it, a message box is shown
            // instead.
            if (LoginModel.LoggedUser.AccessRights.Contains(AccessRight.e_access_211))
            {
                // Nothing happens when no row is selected; the first selected row is the one
                // downloaded.
                if (photosCheckGrid.gridView.SelectedRowsCount > 0)
                {
                    //get form gridview
                    var fileID = Convert.ToInt32(photosCheckGrid.gridView.GetRowCellValue(photosCheckGrid.gridView.GetSelectedRows()[0], "file_id"));
                    // The "Prípona" column holds the extension with its dot, for example ".jpg",
                    // which drives the dialog filter and default extension; "Názov" supplies the
                    // suggested file name.
                    var fileExtension = Convert.ToString(photosCheckGrid.gridView.GetRowCellValue(photosCheckGrid.gridView.GetSelectedRows()[0], "Prípona"));
                    var fileName = Convert.ToString(photosCheckGrid.gridView.GetRowCellValue(photosCheckGrid.gridView.GetSelectedRows()[0], "Názov"));
                    // create save file dialog
                    SaveFileDialog saveFileDialog = new SaveFileDialog()
                    {
                        Filter = $"Data Files (*{fileExtension})|*{fileExtension}" ?? "",
                        DefaultExt = fileExtension,
                        FileName = fileName,
                        AddExtension = true
                    };
                    // Cancelling the save dialog ends the handler without loading the file.
                    var open = saveFileDialog.ShowDialog();
                    if (open == DialogResult.OK)
                    {
                        // check if path existt
                        var filePath = Path.GetDirectoryName(saveFileDialog.FileName);
                        // The chosen folder is created when it does not exist yet, so saving does
                        // not fail on a missing directory.
                        if (!Directory.Exists(filePath))
                        {
                            Directory.CreateDirectory(filePath);
                        }

                        //save file
                        using (var ms = new MemoryStream(LoadFile(fileID, false)))
                        {
                            // The stored bytes, loaded with small = false, are decoded into an
                            // Image and saved again through System.Drawing, so the file is written
                            // by the image encoder rather than copied byte for byte.
                            System.Drawing.Image.FromStream(ms).Save(saveFileDialog.FileName);
                            MessageBox.Show("Fotka sa úspešne stiahla.", "Potvrdenie", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie.", "Potvrdenie",
                    MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
        }

        // return photos events
        private void addReturnPhotoSimpleButton_Click(object sender, EventArgs e)
        {
            // Adding a return photo requires e_access_212, the same right that
            // deleteReturnPhotoSimpleButton_Click checks.
            if (LoginModel.LoggedUser.AccessRights.Contains(AccessRight.e_access_212))
            {
                // Photos attach to a saved protocol, so with Id null, as in new mode, the click
                // returns silently.
                if (Id == null)
                {
                    return;
                }

                // Shows the file dialog; the returned dictionary already carries Id and the table
                // name.
                var dataToUpload = ChooseFileToUpload();

                // A cancelled dialog aborts the upload with no message.
                if (dataToUpload == null)
                {
                    return;
                }

                //Upload the file to DB
                if (QueryFile(DataSourceNameFiles.e_files_0, dataToUpload) != null)
                {
                    //loads the img names and ID's to the gridview
                    QueryGrid(DataSourceNameGrid.e_grid_30, Id, photosReturnGrid);
                    // The success message follows the grid reload with e_grid_30, so the new photo
                    // is already listed when the box appears.
                    MessageBox.Show("Fotka sa úspešne nahrala.", "Potvrdenie", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show("Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie.", "Potvrdenie",
                    MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
        }

        private void downloadReturnPhotoSimpleButton_Click(object sender, EventArgs e)
        {
            // Downloading return photos requires e_access_214, which is separate from the
            // check-photo right e_access_211.
            if (LoginModel.LoggedUser.AccessRights.Contains(AccessRight.e_access_214))
            {
                // The same download flow as for check photos, on the return grid: first selected
                // row, save dialog, create the folder, decode and save.
                if (photosReturnGrid.gridView.SelectedRowsCount > 0)
                {
                    //get form gridview
                    var fileID = Convert.ToInt32(photosReturnGrid.gridView.GetRowCellValue(photosReturnGrid.gridView.GetSelectedRows()[0], "file_id"));
                    var fileExtension = Convert.ToString(photosReturnGrid.gridView.GetRowCellValue(photosReturnGrid.gridView.GetSelectedRows()[0], "Prípona"));
                    var fileName = Convert.ToString(photosReturnGrid.gridView.GetRowCellValue(photosReturnGrid.gridView.GetSelectedRows()[0], "Názov"));
                    // create save file dialog
                    SaveFileDialog saveFileDialog = new SaveFileDialog()
                    {
                        Filter = $"Data Files (*{fileExtension})|*{fileExtension}" ?? "",
                        DefaultExt = fileExtension,
                        FileName = fileName,
                        AddExtension = true
                    };
                    var open = saveFileDialog.ShowDialog();
                    if (open == DialogResult.OK)
                    {
                        // check if path existt
                        var filePath = Path.GetDirectoryName(saveFileDialog.FileName);
                        if (!Directory.Exists(filePath))
                        {
                            Directory.CreateDirectory(filePath);
                        }

                        //save file
                        using (var ms = new MemoryStream(LoadFile(fileID, false)))
                        {
                            // Decoded and re-saved through System.Drawing like the check-photo
                            // download, then confirmed with a message box.
                            System.Drawing.Image.FromStream(ms).Save(saveFileDialog.FileName);
                            MessageBox.Show("Fotka sa úspešne stiahla.", "Potvrdenie", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie.", "Potvrdenie",
                    MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
        }

        private void deleteReturnPhotoSimpleButton_Click(object sender, EventArgs e)
        {
            // Deleting uses the same right as adding (e_access_212) and returns right after the
            // warning when it is missing.
            if (!LoginModel.LoggedUser.AccessRights.Contains(AccessRight.e_access_212))
            {
                MessageBox.Show("Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie.", "Potvrdenie",
                    MessageBoxButtons.OK, MessageBoxIcon.Question);
                return;
            }
            // Only the first selected row is deleted; with no selection the click does nothing.
            if (photosReturnGrid.gridView.SelectedRowsCount > 0)
            {
                //Delete the file from DB
                if (QueryFile(DataSourceNameFiles.e_files_1, Convert.ToInt32(photosReturnGrid.gridView.GetRowCellValue(photosReturnGrid.gridView.GetSelectedRows()[0], "file_id"))) != null)
                {
                    // The return grid is reloaded for Id after a non-null delete result, so the
                    // removed photo disappears from the list.
                    QueryGrid(DataSourceNameGrid.e_grid_30, Id, photosReturnGrid);
                    MessageBox.Show("Fotka sa úspešne zmazala.", "Potvrdenie", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
        //other events
        private void checkProtocolIdButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Glyph)
            {
                var dataForPopup = new Dictionary<string, dynamic>
                {
                    { "OrderCarId", Data["OrderCarId"] }
                };

                ControllerUtils.Default.OpenViewAsDialog<CheckProtocolView>(BaseViewMode.DetailMode, Convert.ToInt32(Data["CheckProtocolId"]), dataForPopup);
            }
        }

        /// <summary>
        /// Thin wrapper that RefreshView calls after loading; all price logic lives in
        /// RefreshCalculation.
        /// </summary>
        private void CalculatePrices()
        {
            RefreshCalculation();
        }

        private void priceSpinEdit_EditValueChanged(object sender, EventArgs e)
        {
            CalculatePrices();
        }
        /// <summary>
        /// Opens the linked order in a detail dialog.
        /// </summary>
        private void orderComboBoxEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // As with the client combo, only the glyph-kind button opens the dialog.
            if (e.Button.Kind == ButtonPredefines.Glyph)
            {
                // The selected ItemWithCaption's Value, converted to int, is the order id passed
                // with DetailMode.
                ControllerUtils.Default.OpenViewAsDialog<OrderView>
                (
                    BaseViewMode.DetailMode, 
                    Convert.ToInt32(((orderComboBoxEdit.EditValue as ItemWithCaption).Value))
                );
            }
        }

        /// <summary>
        /// Opens the linked car in a detail dialog.
        /// </summary>
        private void carComboBoxEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Glyph)
            {
                // Requires carComboBoxEdit.EditValue to be an ItemWithCaption; its Value becomes
                // the car id for the CarView opened in DetailMode.
                ControllerUtils.Default.OpenViewAsDialog<CarView>(BaseViewMode.DetailMode, Convert.ToInt32(((carComboBoxEdit.EditValue as ItemWithCaption).Value)));
            }
        }
    }
}
