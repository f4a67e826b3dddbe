/*
 * Drives the requirement editor: it loads one requirement and its offers from the backend, decides
 * from the requirement's state which editors and buttons can be used, saves the requirement, and
 * lets the user create, edit, copy, print and e-mail offers. RefreshView is the main entry: it
 * fills the code lists, queries the offers grid and loads the requirement's fields, and then
 * RefreshComponentsByState reads the state editor to set component behaviour and may force detail
 * mode. Offer actions work on the rows selected in offersGrid and read their offer id column.
 * Print and send build an XtraReport from the layout bytes and data that OpenReport returns, and
 * sending also writes a PDF and an .eml draft to the temp folder and opens the draft. The two
 * price editors keep each other in step through a factor of 1.2, and the from/to dates are copied
 * into the pickup/return times.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraTab;
using elmeVio.CarRental.Components;
using elmeVio.BriraTro.Shared;
using elmeVio.BriraTro.Shared.Enums;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using System.IO;
using DevExpress.XtraReports.UI;
using elmeVio.BriraTro.Shared.DataContracts;
using DevExpress.XtraEditors.Repository;
using System.Net.Mail;

namespace elmeVio.CarRental.Views
{
    public partial class RequirementView : BaseView
    {
        /// <summary>
        /// Wires the cancel button, enables multi-row selection in the offers grid and applies the
        /// create/edit access rights. InitializeComponent must run first, because the Buttons
        /// collection and offersGrid come from it.
        /// </summary>
        public RequirementView()
        {
            this.InitializeComponent();

            // Buttons holds the buttons that the designer code adds. Each button needs a non-null
            // Tag, because Tag.ToString() is called on every one of them.
            foreach (BaseViewButton barItem in this.Buttons)
            {
                // Only the button tagged "storno" gets the cancel handler. The continue skips
                // nothing, because it is the last statement in the loop.
                if (barItem.Tag.ToString() == "storno")
                {
                    barItem.Click += this.storno_Click;
                    continue;
                }
            }

            // Loaded fires after the grid receives data, and OffersGrid_Loaded then decides how
            // the client editor behaves.
            this.offersGrid.Loaded += this.OffersGrid_Loaded;
            // Multi-select lets the print and send buttons act on several offers at once. Detail,
            // edit and copy still use only the first selected row.
            this.offersGrid.gridView.OptionsSelection.MultiSelect = true;
            this.offersGrid.gridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
            this.UpdateAccessRights(AccessRight.RequirementCreate, AccessRight.RequirementEdit);
        }

        /// <summary>
        /// Sets how the client editor behaves from the loaded offers. If every offer has status_id
        /// 1, or the grid is empty, the editor is ReadOnly in new and edit modes; otherwise it is
        /// Hidden there. It becomes mandatory as soon as any offer exists. Example: statuses 1 and
        /// 1 give ReadOnly and mandatory; statuses 1 and 3 give Hidden and mandatory; no rows give
        /// ReadOnly and not mandatory.
        /// </summary>
        private void OffersGrid_Loaded(object sender, EventArgs e)
        {
            bool isOnlyNew = true;
            bool mandatory = false;
            if (this.offersGrid.gridView.DataRowCount > 0) mandatory = true;

            for (int rowHandle = 0; rowHandle < this.offersGrid.gridView.DataRowCount; rowHandle++)
            {
                // A single row with a status other than 1 is enough to clear the flag. The loop
                // does not stop early, so the result does not depend on row order.
                if (Convert.ToInt32(this.offersGrid.gridView.GetRowCellValue(rowHandle, "status_id")) != 1)
                {
                    isOnlyNew = false;
                }
            }
            this.clientSearchComboBoxEdit.NewModeBehaviour = isOnlyNew ? BaseViewModeComponentBehaviour.ReadOnly : BaseViewModeComponentBehaviour.Hidden;
            this.clientSearchComboBoxEdit.EditModeBehaviour = isOnlyNew ? BaseViewModeComponentBehaviour.ReadOnly : BaseViewModeComponentBehaviour.Hidden;
            this.clientSearchComboBoxEdit.DetailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
            this.clientSearchComboBoxEdit.Mandatory = mandatory;
            // Setting the three behaviour properties has no visible effect until UpdateBehaviour
            // applies them for the current ViewMode.
            this.clientSearchComboBoxEdit.UpdateBehaviour(this.ViewMode);
        }

        /// <summary>
        /// Opens the first selected offer in a detail dialog and reloads the whole view when the
        /// dialog closes, so any status changes show. The caller must make sure at least one row is
        /// selected, because GetSelectedRows()[0] is read without a check.
        /// </summary>
        private void showOfferDetail()
        {
            ControllerUtils.Default.OpenViewAsDialog<OfferView>(
            BaseViewMode.DetailMode,
            Convert.ToInt32(this.offersGrid.gridView.GetRowCellValue(this.offersGrid.gridView.GetSelectedRows()[0], "offer_id")),
            null);
            this.RefreshView();
        }

        // stornovanie
        private void storno_Click(object sender, EventArgs e)
        {
            // After the user confirms, the backend cancels the requirement. A null result counts
            // as failure and leaves the view as it is; any other result triggers a reload, which
            // also hides the cancel button once the state becomes 3.
            if (MessageBox.Show("Naozaj si prajete požiadavku stornovať? Stornujú sa aj všetky jej ponuky.", "Potvrdenie", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                 == DialogResult.Yes)
            {
                var result = this.Query(DataSourceNameQuery.StornoRequirement, GetNamesAndValuesFromComponents(new Tuple<String, object>("requirement_id", Id)), null);
                
                if (result != null)
                { this.RefreshView(); }
            }
        }

        //tlač reportu ponúk
        private void printRequirementReport_Click(object sender, EventArgs e)
        {
            // The wait form stays up until after the preview dialog closes, because
            // ShowPreviewDialog is modal and CloseForm runs only after it returns.
            DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(WaitForm1));
            
            // Offer ids are collected in the order GetSelectedRows returns the row handles. An
            // empty selection passes an empty array to OpenReport.
            List<int> offerIds = new List<int>();
            for (int i = 0; i < this.offersGrid.gridView.SelectedRowsCount; i++)
            {
                int offerId = Convert.ToInt32(this.offersGrid.gridView.GetRowCellValue(Convert.ToInt32(this.offersGrid.gridView.GetSelectedRows()[i]), "offer_id"));
                offerIds.Add(offerId);
            }

            // The last argument is false here; the "without end" print button passes true. The
            // outputs are read by position: item 0 is a success flag, item 1 the report layout
            // bytes, and item 2 the report data source.
            List<Tuple<string, object>> outputs = this.OpenReport(DataSourceNameReport.RequirementOffers, Id, offerIds.ToArray(), false);
            if (outputs != null && outputs.Count > 0 && Convert.ToBoolean(outputs.ElementAt(0).Item2))
            {
                MemoryStream reportDataStream = new MemoryStream((byte[])outputs.ElementAt(1).Item2);
                XtraReport report = new XtraReport();
                report.LoadLayout(reportDataStream);
                report.DataSource = outputs.ElementAt(2).Item2;

                ReportPrintTool outputPrintTool = new ReportPrintTool(report);
                // CreateDocument builds the pages before the preview opens, so the dialog shows
                // the finished report.
                outputPrintTool.Report.CreateDocument();
                outputPrintTool.ShowPreviewDialog();
            }

            DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
        }

        /// <summary>
        /// Builds the offers report, exports it to a temporary PDF, wraps that PDF in an e-mail
        /// saved as an .eml draft, and opens the draft with the system's handler. withoutEnd is
        /// passed straight to OpenReport. Besides items 0 to 2 (success, layout, data), items 3, 4
        /// and 5 of the outputs give the recipient, subject and body.
        /// </summary>
        private void PrepareOffersEmail(List<int> offerIds, bool withoutEnd)
        {
            DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(WaitForm1));

            List<Tuple<string, object>> mailOutputs = 
                this.OpenReport(DataSourceNameReport.RequirementOffers, this.Id,  offerIds.ToArray(), withoutEnd);

            if (mailOutputs != null && mailOutputs.Count > 0 && Convert.ToBoolean(mailOutputs.ElementAt(0).Item2))
            {
                MemoryStream reportDataStream = new MemoryStream((byte[])mailOutputs.ElementAt(1).Item2);
                XtraReport report = new XtraReport();
                report.LoadLayout(reportDataStream);
                report.DataSource = mailOutputs.ElementAt(2).Item2;
                string mailTo = mailOutputs.ElementAt(3).Item2 as string;
                string mailSubject = mailOutputs.ElementAt(4).Item2 as string;
                string mailBody = mailOutputs.ElementAt(5).Item2 as string;

                if (report == null)
                {
                    MessageBox.Show("Nastala chyba pri generovaní reportu.\nProsím informujte správcu aplikácie.", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Both files share one name built from the requirement Id under a "carRental"
                // folder in the user's temp path, so the PDF and the mail can be matched with each
                // other.
                string temporaryPdfFile = Path.GetTempPath() + "carRental\\" + Id.ToString() + ".pdf";
                string temporaryMailFile = Path.GetTempPath() + "carRental\\" + Id.ToString() + ".eml";

                var directoryName = Path.GetDirectoryName(temporaryPdfFile);
                // The folder is created on first use. File.Open and FileStream would fail if it
                // were missing.
                if (!Directory.Exists(directoryName)) Directory.CreateDirectory(directoryName);

                // Collisions are resolved for both files together, so they keep the same suffix.
                // Example: if 42.pdf or 42.eml exists, the names 42-2.pdf and 42-2.eml are tried
                // next, then 42-3, and so on. The first alternative uses -2 because suffix starts
                // at 1 and is incremented before use.
                int suffix = 1;
                while (File.Exists(temporaryPdfFile) || File.Exists(temporaryMailFile))
                {
                    suffix++;
                    temporaryPdfFile = Path.GetTempPath() + "carRental\\" + Id.ToString() + "-" + suffix + ".pdf";
                    temporaryMailFile = Path.GetTempPath() + "carRental\\" + Id.ToString() + "-" + suffix + ".eml";
                }

                // From the logged-in user to the client, with the subject and body the service gives.
                MailMessage message = report.ExportToMail(
                    this.LoginModel.LoggedUser.Email,
                    mailTo,
                    mailSubject);
                // The body from the service replaces whatever body ExportToMail put into the
                // message.
                message.Body = mailBody;

                // The PDF is written and the stream closed before the attachment is created,
                // because Attachment opens the file by path and needs the complete content.
                FileStream pdfFileStream = new FileStream(temporaryPdfFile, FileMode.Create, FileAccess.ReadWrite);
                report.ExportToPdf(pdfFileStream);
                pdfFileStream.Flush();
                pdfFileStream.Close();
                pdfFileStream.Dispose();

                message.Attachments.Add(new Attachment(temporaryPdfFile));

                // The message is saved with the X-Unsent header, so mail programs that honour it
                // open the file as a draft that can still be edited.
                this.SaveMailMessage(message, temporaryMailFile, true);
                try
                {
                    // Process.Start with a file path opens it in the program associated with .eml
                    // files.
                    System.Diagnostics.Process.Start(temporaryMailFile);
                }
                catch (System.ComponentModel.Win32Exception)
                {
                    // No program opens .eml files here (Mono without a desktop): the user is told where the file is.
                    MessageBox.Show("E-mail s ponukami bol uložený do súboru " + temporaryMailFile + ".", "Upozornenie", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            // CloseForm also runs when the report fails, so the wait form does not stay open in
            // that case.
            DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
        }

        /// <summary>
        /// Writes a MailMessage to a file in .eml form without sending it. The optional first line
        /// "X-Unsent: 1" has to come before the message headers, so it is written to the stream
        /// before any message bytes.
        /// </summary>
        private void SaveMailMessage(System.Net.Mail.MailMessage message, string filename, bool addUnsentHeader = true)
        {
            using (var filestream = System.IO.File.Open(filename, System.IO.FileMode.Create))
            {
                if (addUnsentHeader) new BinaryWriter(filestream).Write(System.Text.Encoding.UTF8.GetBytes("X-Unsent: 1" + Environment.NewLine));

                // MailWriter is an internal type of System.Net.Mail, so it is looked up through
                // reflection. When the lookup returns null, the pickup-directory branch is used
                // instead.
                Type mailWriterType = typeof(System.Net.Mail.SmtpClient).Assembly.GetType("System.Net.Mail.MailWriter");
                if (mailWriterType == null)
                {
                    // Mono has no MailWriter: its SmtpClient writes the message into a pickup directory,
                    // from where it is copied after the header.
                    string pickup = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
                    // The SmtpClient only drops the message as a file into the new unique folder.
                    // The file is then appended to filestream after the header, and the folder is
                    // deleted afterwards.
                    using (var smtp = new SmtpClient { DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory, PickupDirectoryLocation = pickup }) smtp.Send(message);
                    foreach (string written in Directory.GetFiles(pickup)) using (var eml = File.OpenRead(written)) eml.CopyTo(filestream);
                    Directory.Delete(pickup, true);
                    return;
                }

                // Looks for the non-public MailWriter constructor that takes a Stream, so the
                // message is written straight into the open file.
                var mailWriterContructor = mailWriterType.GetConstructor(
                        System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
                        null,
                        new Type[] { typeof(Stream) },
                        null);

                var mailWriter = mailWriterContructor.Invoke(new object[] { filestream });

                // The internal MailMessage.Send is invoked with the writer and two true flags.
                // This is the same serialization path SmtpClient uses, so the output matches a
                // real sent message.
                var sendMethod = typeof(System.Net.Mail.MailMessage).GetMethod("Send",
                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

                sendMethod.Invoke(message,
                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
                    null,
                    new object[] { mailWriter, true, true },
                    null);

                // Close on the writer finishes the MIME output. If the using block closed the file
                // before this call, the message would be incomplete.
                var closeMethod = mailWriter.GetType().GetMethod("Close",
                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                closeMethod.Invoke(mailWriter, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
                    null,
                    new object[] { },
                    null);
            }
        }

        //odoslanie ponúk
        private void sendOffers_Click(object sender, EventArgs e)
        {
            // Collects the selected offer ids, prepares the e-mail draft, and then reports the
            // sent offers to the backend. The SendOffers query runs after PrepareOffersEmail
            // returns, whether or not a report came back.
            List<int> offerIds = new List<int>();
            for (int i = 0; i < this.offersGrid.gridView.SelectedRowsCount; i++)
            {
                int offerId = Convert.ToInt32(this.offersGrid.gridView.GetRowCellValue(Convert.ToInt32(this.offersGrid.gridView.GetSelectedRows()[i]), "offer_id"));
                offerIds.Add(offerId);
            }

            this.PrepareOffersEmail(offerIds, false);

            var result = this.Query(DataSourceNameQuery.SendOffers,
                GetNamesAndValuesFromComponents(
                            new Tuple<string, object>("requirement_id", Id),
                            new Tuple<string, object>("offerIds", offerIds.ToArray())));
            // A non-null result reloads the view, so the offers' new statuses show in the grid.
            if (result != null)
            { RefreshView(); }
        }

        /// <summary>
        /// After the base layout, users without the OrderView right have the order editor hidden in
        /// all three modes. RefreshComponentsByState can later set it to Visible again for state 2.
        /// </summary>
        public override void UpdateViewLayout()
        {
            base.UpdateViewLayout();
            if (!this.LoginModel.LoggedUser.AccessRights.Contains(AccessRight.OrderView))
            {
                this.orderSearchComboBoxEdit.NewModeBehaviour = BaseViewModeComponentBehaviour.Hidden;
                this.orderSearchComboBoxEdit.EditModeBehaviour = BaseViewModeComponentBehaviour.Hidden;
                this.orderSearchComboBoxEdit.DetailModeBehaviour = BaseViewModeComponentBehaviour.Hidden;
                this.orderSearchComboBoxEdit.UpdateBehaviour(this.ViewMode);
            }
        }

        //načítanie dát z BE do komponentov v OV
        public override void RefreshView()
        {
            // Clearing the tab Tag empties the list of already-loaded tabs, so the ReloadGrids
            // call at the end queries the current tab again.
            base.RefreshView();
            this.xtraTabControl1.Tag = null;
            // Edit and new modes offer only active code-list entries (parameter true). Detail mode
            // loads the "All" lists, so a requirement that refers to an entry that is no longer
            // active still shows its caption.
            if (this.ViewMode == null || this.ViewMode != BaseViewMode.DetailMode)
            {
                this.QueryCis(DataSourceNameCis.RequirementType, new object[] { true }, this.requirementTypeComboBoxEdit);
                this.QueryCis(DataSourceNameCis.RequirementStatus, new object[] { true }, this.stateButtonEdit);
                this.QueryCis(DataSourceNameCis.RouteType, new object[] { true }, this.routeTypeComboBoxEdit);
                this.QueryCis(DataSourceNameCis.PaymentType, new object[] { true }, this.paymentTypeComboBoxEdit);
            }
            else
            {
                this.QueryCis(DataSourceNameCis.RequirementTypeAll, new object[] { }, this.requirementTypeComboBoxEdit);
                this.QueryCis(DataSourceNameCis.RequirementStatusAll, new object[] { }, this.stateButtonEdit);
                this.QueryCis(DataSourceNameCis.RouteTypeAll, new object[] { }, this.routeTypeComboBoxEdit);
                this.QueryCis(DataSourceNameCis.PaymentTypeAll, new object[] { }, this.paymentTypeComboBoxEdit);
            }
            
            // A new requirement has no offers yet, so the grid is not queried in new mode.
            if (this.ViewMode == null || this.ViewMode != BaseViewMode.NewMode)
            {
                this.QueryGrid(DataSourceNameGrid.Requirement_MergedOffersWithClientFilterAll, GetNamesAndValuesFromComponents(
                    new Tuple<string, object>("idTextEdit", this.Id), new Tuple<string, object>("active", true)
                ), this.offersGrid);
            }

            // A copy request passes the source requirement's id through Data. The key is cleared
            // after use, so later refreshes load this view's own Id rather than the source again.
            if (this.Data != null && this.Data.ContainsKey("CopyRequirementId") && this.Data["CopyRequirementId"] != null)
            {
                this.Id = (int)this.Data["CopyRequirementId"];
                this.Data["CopyRequirementId"] = null;
            }

            // Null or -1 means there is no stored requirement to load; the else branch then asks
            // only for the initial state.
            if (this.Id != null && this.Id != -1)
            {
                this.Query(DataSourceNameQuery.RequirementDetail, this.Id,
                     new List<BaseComponent>()
                    { this.idTextEdit, this.fromDateEdit, this.toDateEdit, this.clientSearchComboBoxEdit, this.pickupPlaceTextEdit,
                        this.pickupTimeDateEdit, this.returnPlaceTextEdit, this.returnTimeDateEdit, this.limitKmSpinEdit,
                        this.limitHourPriceSpinEdit, this.routeTypeComboBoxEdit,this.stateButtonEdit, this.descriptionMemoEdit,
                        this.requirementTypeComboBoxEdit, this.orderSearchComboBoxEdit, this.paymentTypeComboBoxEdit,
                        this.limitHourPriceWithVatRateSpinEdit
                    });

                // A copy opened in new mode loads its fields from the source but takes a fresh
                // initial state, a blank ID and no order.
                if(this.ViewMode == BaseViewMode.NewMode)
                {
                    // Requirement_GetStateId fills stateButtonEdit, so the copy starts in the
                    // state the backend gives, not the source's state.
                    this.Query(DataSourceNameQuery.Requirement_GetStateId, this.Id, this.stateButtonEdit);
                    this.idTextEdit.EditValue = null;
                    this.orderSearchComboBoxEdit.SelectedItem = null;
                }
            }
            else
            {
                this.Query(DataSourceNameQuery.Requirement_GetStateId, this.Id, this.stateButtonEdit);
            }

            // RefreshComponentsByState casts the state editor's value to ItemWithCaption. Every
            // branch above must therefore have filled stateButtonEdit before this call.
            this.RefreshComponentsByState();
            this.ReloadGrids();

            if (this.ViewMode == BaseViewMode.NewMode)
            {
                // Clearing Id after loading makes Save run an insert for a copied requirement
                // instead of updating the source.
                this.Id = null;
            }
            
        }

        /// <summary>
        /// Maps the requirement state to editor and button behaviour. State 1 keeps the view
        /// editable and hides the order. States 2 and 3 make the offer buttons ReadOnly in every
        /// mode, switch the view to detail mode and disable editing. Other state values change only
        /// the cancel button.
        /// </summary>
        private void RefreshComponentsByState()
        {
            int id = (int)(this.stateButtonEdit.EditValue as ItemWithCaption).Value;
            if (id == 1) // nová
            {
                this.orderSearchComboBoxEdit.NewModeBehaviour = BaseViewModeComponentBehaviour.Hidden;
                this.orderSearchComboBoxEdit.EditModeBehaviour = BaseViewModeComponentBehaviour.Hidden;
                this.orderSearchComboBoxEdit.DetailModeBehaviour = BaseViewModeComponentBehaviour.Hidden;
                this.orderSearchComboBoxEdit.UpdateBehaviour(this.ViewMode);
                this.newOfferSimpleButton.NewModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                this.newOfferSimpleButton.EditModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                this.newOfferSimpleButton.DetailModeBehaviour = BaseViewModeComponentBehaviour.Visible;
                this.newOfferSimpleButton.UpdateBehaviour(this.ViewMode);
                this.editOfferSimpleButton.NewModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                this.editOfferSimpleButton.EditModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                this.editOfferSimpleButton.DetailModeBehaviour = BaseViewModeComponentBehaviour.Visible;
                this.editOfferSimpleButton.UpdateBehaviour(this.ViewMode);
                this.offerCopySimpleButton.NewModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                this.offerCopySimpleButton.EditModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                this.offerCopySimpleButton.DetailModeBehaviour = BaseViewModeComponentBehaviour.Visible;
                this.offerCopySimpleButton.UpdateBehaviour(this.ViewMode);
                
                this.EditModeEnabled = true;
            }
            // State 2 shows the order editor in every mode, which overrides a Hidden value set
            // earlier by UpdateViewLayout for users without OrderView.
            if (id == 2) // kompletne vybavena
            {
                this.orderSearchComboBoxEdit.NewModeBehaviour = BaseViewModeComponentBehaviour.Visible;
                this.orderSearchComboBoxEdit.EditModeBehaviour = BaseViewModeComponentBehaviour.Visible;
                this.orderSearchComboBoxEdit.DetailModeBehaviour = BaseViewModeComponentBehaviour.Visible;
                this.orderSearchComboBoxEdit.UpdateBehaviour(this.ViewMode);
                this.newOfferSimpleButton.NewModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                this.newOfferSimpleButton.EditModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                this.newOfferSimpleButton.DetailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                this.newOfferSimpleButton.UpdateBehaviour(this.ViewMode);
                this.editOfferSimpleButton.NewModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                this.editOfferSimpleButton.EditModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                this.editOfferSimpleButton.DetailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                this.editOfferSimpleButton.UpdateBehaviour(this.ViewMode);
                this.offerCopySimpleButton.NewModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                this.offerCopySimpleButton.EditModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                this.offerCopySimpleButton.DetailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                this.offerCopySimpleButton.UpdateBehaviour(this.ViewMode);
                
                // UpdateBehaviour above ran with the earlier ViewMode. Setting DetailMode here
                // changes the mode after the offer buttons have already been updated.
                this.ViewMode = BaseViewMode.DetailMode;
                this.EditModeEnabled = false;
            }

            if (id == 3) // stornovana
            {
                this.newOfferSimpleButton.NewModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                this.newOfferSimpleButton.EditModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                this.newOfferSimpleButton.DetailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                this.newOfferSimpleButton.UpdateBehaviour(this.ViewMode);
                this.editOfferSimpleButton.NewModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                this.editOfferSimpleButton.EditModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                this.editOfferSimpleButton.DetailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                this.editOfferSimpleButton.UpdateBehaviour(this.ViewMode);
                this.offerCopySimpleButton.NewModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                this.offerCopySimpleButton.EditModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                this.offerCopySimpleButton.DetailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                this.offerCopySimpleButton.UpdateBehaviour(this.ViewMode);

                this.EditModeEnabled = false;
                this.ViewMode = BaseViewMode.DetailMode;
            }
                
            // The cancel button exists both as a SimpleButton in StandardButtons and as a bar item
            // in StandardButtonsTab; each is found through its Tag, which holds the BaseViewButton
            // carrying the "storno" tag. It is always hidden in new mode, and hidden in edit and
            // detail modes once the state is 3, so a cancelled requirement cannot be cancelled
            // again.
            foreach (DevExpress.XtraEditors.SimpleButton barItem in this.StandardButtons)
            {
                if (barItem.Tag is BaseViewButton && (barItem.Tag as BaseViewButton).Tag.ToString() == "storno")
                {
                    Components.SimpleButton sb = barItem as Components.SimpleButton;
                    sb.NewModeBehaviour = BaseViewModeComponentBehaviour.Hidden;
                    if ((int)(this.stateButtonEdit.EditValue as ItemWithCaption).Value == 3) //storno
                    {
                        sb.EditModeBehaviour = BaseViewModeComponentBehaviour.Hidden;
                        sb.DetailModeBehaviour = BaseViewModeComponentBehaviour.Hidden;
                    } else
                    {
                        sb.EditModeBehaviour = BaseViewModeComponentBehaviour.Visible;
                        sb.DetailModeBehaviour = BaseViewModeComponentBehaviour.Visible;
                    }
                    sb.UpdateBehaviour(this.ViewMode);
                }
            }

            foreach (DevExpress.XtraBars.BarLargeButtonItem barItem in this.StandardButtonsTab)
            {
                if (barItem.Tag is BaseViewButton && (barItem.Tag as BaseViewButton).Tag.ToString() == "storno")
                {
                    Components.BarLargeButtonItem sb = barItem as Components.BarLargeButtonItem;
                    sb.NewModeBehaviour = BaseViewModeComponentBehaviour.Hidden;
                    if ((int)(this.stateButtonEdit.EditValue as ItemWithCaption).Value == 3) //storno
                    {
                        sb.EditModeBehaviour = BaseViewModeComponentBehaviour.Hidden;
                        sb.DetailModeBehaviour = BaseViewModeComponentBehaviour.Hidden;
                    }
                    else
                    {
                        sb.EditModeBehaviour = BaseViewModeComponentBehaviour.Visible;
                        sb.DetailModeBehaviour = BaseViewModeComponentBehaviour.Visible;
                    }
                    sb.UpdateBehaviour(this.ViewMode);
                }
            }
        }

        //custom validacie aka datum od je mensi ako datum do, datum a cas prevzatia je mensi ako datum a cas odovzdania
        protected override void CustomValidations()
        {
            // Adds an error rule to both editors of a pair, so each of them shows the message. The
            // from/to pair allows equal values (only > 0 fails). The pickup/return pair rejects
            // equal values (>= 0 fails). Example: pickup and return both at 10:00 on the same day
            // fail, while from and to both at 10:00 pass.
            if (this.fromDateEdit.EditValue != null && this.toDateEdit.EditValue != null)
            {
                if (((DateTime)this.fromDateEdit.EditValue).CompareTo(this.toDateEdit.EditValue) > 0)
                {
                    actualValidationProvider.SetValidationRule(this.fromDateEdit, new CustomValidationRule(
                        "Dátum a čas 'Od' musí byť skôr ako 'Do'"));
                    actualValidationProvider.SetValidationRule(this.toDateEdit, new CustomValidationRule(
                        "Dátum a čas 'Od' musí byť skôr ako 'Do'"));
                }
            }
            if (this.pickupTimeDateEdit.EditValue != null && this.returnTimeDateEdit.EditValue != null)
            {
                if (((DateTime)this.pickupTimeDateEdit.EditValue).CompareTo(this.returnTimeDateEdit.EditValue) >= 0)
                {
                    actualValidationProvider.SetValidationRule(this.pickupTimeDateEdit, new CustomValidationRule(
                        "Dátum a čas 'Čas prevzatia' musí byť skôr ako 'Čas odovzdania'"));
                    actualValidationProvider.SetValidationRule(this.returnTimeDateEdit, new CustomValidationRule(
                        "Dátum a čas 'Čas prevzatia' musí byť skôr ako 'Čas odovzdania'"));
                }
            }
        }

        //save
        public override bool Save()
        {
            // The right is checked again at save time, not only through the button access rights,
            // and a missing right shows a message and returns false.
            bool ok = false;
            if (this.ViewMode == BaseViewMode.NewMode)
            {
                if (this.LoginModel.LoggedUser.AccessRights.Contains(AccessRight.RequirementCreate))
                {
                    // The with-VAT price editor is not sent; only the net price goes to the
                    // backend, and the VAT value is rebuilt from it by the EditValueChanged
                    // handlers.
                    List<Tuple<string, object>> result = this.Query(DataSourceNameQuery.RequirementInsert, GetNamesAndValuesFromComponents (
                        this.idTextEdit, this.fromDateEdit, this.toDateEdit, this.clientSearchComboBoxEdit, this.pickupPlaceTextEdit,
                        this.pickupTimeDateEdit, this.returnPlaceTextEdit, this.returnTimeDateEdit, this.requirementTypeComboBoxEdit, 
                        this.routeTypeComboBoxEdit, this.stateButtonEdit,this.descriptionMemoEdit, this.orderSearchComboBoxEdit,
                        this.limitKmSpinEdit, this.limitHourPriceSpinEdit, this.paymentTypeComboBoxEdit) 
                    );
                    if (result != null)
                    {
                        // The first output of the insert is the new requirement id. Setting Id
                        // lets later refreshes load the saved record.
                        this.Id = (int)result[0].Item2;
                        ok = true;
                    }
                }
                else
                {
                    MessageBox.Show("Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie.", "Potvrdenie",
                     MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            // This is a separate if, not an else. Save has already set ok for new mode, and that
            // mode does not reach this branch.
            if (this.ViewMode == BaseViewMode.EditMode)
            {
                if (this.LoginModel.LoggedUser.AccessRights.Contains(AccessRight.RequirementEdit))
                {
                    if (this.Query(DataSourceNameQuery.RequirementUpdate, GetNamesAndValuesFromComponents(
                        this.idTextEdit, this.fromDateEdit, this.toDateEdit, this.clientSearchComboBoxEdit, this.pickupPlaceTextEdit,
                        this.pickupTimeDateEdit, this.returnPlaceTextEdit, this.returnTimeDateEdit, this.requirementTypeComboBoxEdit, 
                        this.routeTypeComboBoxEdit, this.stateButtonEdit,this.descriptionMemoEdit, this.orderSearchComboBoxEdit,
                        this.limitKmSpinEdit, this.limitHourPriceSpinEdit, this.paymentTypeComboBoxEdit)
                    ) != null)
                    {
                        ok = true;
                    }
                }
                else
                {
                    MessageBox.Show("Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie.", "Potvrdenie",
                     MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            return ok;
        }

        /// <summary>
        /// Loads a tab's grid only the first time that tab is shown after each RefreshView.
        /// xtraTabControl1.Tag holds the list of tab indexes already loaded, and RefreshView resets
        /// it to null.
        /// </summary>
        private void ReloadGrids()
        {
            if (this.ViewMode == BaseViewMode.NewMode) return;
            if (object.Equals(null, this.xtraTabControl1.Tag))
            {
                this.xtraTabControl1.Tag = new List<Int32>();
            }
            // Indexes are recorded before the query runs, so a failing query is not retried until
            // the next RefreshView.
            if ((this.xtraTabControl1.Tag as List<Int32>).Contains(this.xtraTabControl1.SelectedTabPageIndex)) return;
            (this.xtraTabControl1.Tag as List<Int32>).Add(this.xtraTabControl1.SelectedTabPageIndex);
            switch (this.xtraTabControl1.SelectedTabPageIndex)
            {
                case 0: //offers
                    // This check repeats the new-mode guard at the top of the method, so in
                    // practice only the tab index decides whether the grid is queried here.
                    if (this.ViewMode == null || this.ViewMode != BaseViewMode.NewMode)
                    {
                        this.QueryGrid(DataSourceNameGrid.Requirement_MergedOffersWithClientFilterAll, GetNamesAndValuesFromComponents(
                            new Tuple<string, object>("idTextEdit", this.Id), new Tuple<string, object>("active", true)
                        ), this.offersGrid);
                    }
                    break;
            }

        }

        //detail klienta
        private void clientDetailSimpleButton_Click(object sender, EventArgs e)
        {
            // Opens the client view in detail mode for the selected client, and only when a client
            // is selected.
            if (this.clientSearchComboBoxEdit.SelectedItem != null)
            {
                ControllerUtils.Default.OpenView<ClientView>(
                    true,
                    BaseViewMode.DetailMode,
                    Convert.ToInt32((this.clientSearchComboBoxEdit.SelectedItem as ItemWithCaption).Value)
                );
            }
        }

        //detail objednavky
        private void orderDetailSimpleButton_Click(object sender, EventArgs e)
        {
            var selectedOrder = this.orderSearchComboBoxEdit.SelectedItem;
        }

        //klik na ponuku
        private void detailOfferSimpleButton_Click_1(object sender, EventArgs e)
        {
            // A detail view is opened only when at least one row is selected, which
            // showOfferDetail needs.
            if (this.offersGrid.gridView.SelectedRowsCount > 0)
            {
                this.showOfferDetail();
            }
        }

        //menu: novy
        private void newOfferSimpleButton_Click(object sender, EventArgs e)
        {
            // The new offer is linked to this requirement through the "RequirementId" entry in the
            // dialog data. After the dialog closes, only the grid is requeried, not the whole
            // view.
            Dictionary<String, object> data = new Dictionary<string, object>()
                {
                    {"RequirementId", this.Id }
                };
            ControllerUtils.Default.OpenViewAsDialog<OfferView>(
            BaseViewMode.NewMode, null, data);
            this.QueryGrid(DataSourceNameGrid.Requirement_MergedOffersWithClientFilterAll, GetNamesAndValuesFromComponents(
                new Tuple<string, object>("idTextEdit", this.Id), new Tuple<string, object>("active", true)
            ), this.offersGrid);
        }

        //menu: uprava
        private void editOfferSimpleButton_Click(object sender, EventArgs e)
        {
            // Edits the first selected offer and then requeries only the offers grid.
            if (this.offersGrid.gridView.SelectedRowsCount > 0)
            {
                Dictionary<String, object> data = new Dictionary<string, object>()
                {
                    {"RequirementId", this.Id }
                };
                ControllerUtils.Default.OpenViewAsDialog<OfferView>(
                BaseViewMode.EditMode,
                Convert.ToInt32(this.offersGrid.gridView.GetRowCellValue(this.offersGrid.gridView.GetSelectedRows()[0], "offer_id")),
                data);
                this.QueryGrid(DataSourceNameGrid.Requirement_MergedOffersWithClientFilterAll, GetNamesAndValuesFromComponents(
                new Tuple<string, object>("idTextEdit", this.Id), new Tuple<string, object>("active", true)
            ), this.offersGrid);

            }
        }

        //menu: delete
        private void deleteOfferSimpleButton_Click(object sender, EventArgs e)
        {
            // Deletes the first selected offer after confirmation, and requeries the grid only
            // when the delete query returns a non-null result.
            if (this.offersGrid.gridView.SelectedRowsCount > 0)
            {
                if (MessageBox.Show("Naozaj si prajete požiadavku zrušiť?", "Potvrdenie", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                     == DialogResult.Yes)
                    if (this.Query(DataSourceNameQuery.OfferDelete, GetNamesAndValuesFromComponents(new Tuple<string, object>("offer_id", Convert.ToInt32(this.offersGrid.gridView.GetRowCellValue(this.offersGrid.gridView.GetSelectedRows()[0], "offer_id"))))) != null)
                    { 
                        this.QueryGrid(DataSourceNameGrid.Requirement_MergedOffersWithClientFilterAll, GetNamesAndValuesFromComponents(
                            new Tuple<string, object>("idTextEdit", this.Id), new Tuple<string, object>("active", true)
                        ), this.offersGrid);
                        MessageBox.Show("Požiadavka bola úspešne zrušená.", "Potvrdenie",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
            }
        }

        //editovanie klienta
        private void clientSearchComboBoxEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The Ellipsis button opens a client picker. It warns first when the client is
            // mandatory, which is the case as soon as any offer exists, because changing the
            // client also changes it on those offers when the requirement is saved.
            if (e.Button.Kind == ButtonPredefines.Ellipsis)
            {
                if (this.clientSearchComboBoxEdit.Mandatory)
                    MessageBox.Show(
                        "Pozor! Po zmene zákazníka a uložení požiadavky sa automaticky zmenia aj zákazníci všetkých vytvorených ponúk."
                        , "Upozornenie",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);

                // The dictionary is shared with the dialog. If the dialog adds "Clients" as a list
                // of (id, caption) pairs, those replace the combo items and the first one is
                // selected.
                Dictionary<String, object> data = new Dictionary<string, object>();

                ControllerUtils.Default.OpenViewAsDialog<ClientSummaryView>(BaseViewMode.NewMode, null, data);

                if (data.ContainsKey("Clients"))
                {
                    this.clientSearchComboBoxEdit.Properties.Items.Clear();
                    foreach (Tuple<int, String> client in (data["Clients"] as List<Tuple<int, String>>))
                    {
                        this.clientSearchComboBoxEdit.Properties.Items.Add(
                            new ItemWithCaption(client.Item1, client.Item2));
                    }
                    // SelectedIndex 0 assumes the returned list is not empty.
                    this.clientSearchComboBoxEdit.SelectedIndex = 0;
                }
            }
            else if (e.Button.Kind == ButtonPredefines.Glyph)
            {
                // The Glyph button opens the selected client in detail mode and expects a client
                // to be selected, because SelectedItem is cast and dereferenced.
                ControllerUtils.Default.OpenViewAsDialog<ClientView>(
                    BaseViewMode.DetailMode,
                    Convert.ToInt32((this.clientSearchComboBoxEdit.SelectedItem as ItemWithCaption).Value),
                    null);
            }
        }

        private void orderSearchComboBoxEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Only the Glyph button is handled here; it opens the chosen order in detail mode and
            // reads the order id from EditValue.
            if (e.Button.Kind == ButtonPredefines.Glyph)
            {
                ControllerUtils.Default.OpenViewAsDialog<OrderView>(
                    BaseViewMode.DetailMode,
                    Convert.ToInt32((this.orderSearchComboBoxEdit.EditValue as ItemWithCaption).Value));
            }
        }

        private void xtraTabControl1_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // Switching tabs loads that tab's grid the first time it is shown, as recorded in the
            // tab Tag list.
            ReloadGrids();
        }

        private void stornoSimpleButton_Click(object sender, EventArgs e)
        {
            // After confirmation, sets the first selected offer to status_id 5, reading the id
            // from the "ID ponuky" column, and reloads the whole view when the query succeeds.
            if (this.offersGrid.gridView.SelectedRowsCount > 0)
            {
                if (MessageBox.Show("Naozaj si prajete ponuku stornovať?", "Potvrdenie", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                     == DialogResult.Yes)
                {
                    var result = this.Query(DataSourceNameQuery.OfferStatusUpdate, GetNamesAndValuesFromComponents(
                new Tuple<string, object>("offer_id", Convert.ToInt32(this.offersGrid.gridView.GetRowCellValue(this.offersGrid.gridView.GetSelectedRows()[0], "ID ponuky"))),
                new Tuple<string, object>("status_id", 5)));
                    if (result != null)
                    { this.RefreshView(); }
                }
            }
            return;
        }

        private void offerCopySimpleButton_Click(object sender, EventArgs e)
        {
            // The copy dialog opens in new mode with "CopyOfferId" and "RequirementId" in its
            // data. The full view is refreshed afterwards, so the grid and the state-dependent
            // buttons are rebuilt.
            if (this.offersGrid.gridView.SelectedRowsCount > 0)
            {
                Dictionary<String, object> data = new Dictionary<string, object>()
                {
                    { "CopyOfferId",  Convert.ToInt32(this.offersGrid.gridView.GetRowCellValue(this.offersGrid.gridView.GetSelectedRows()[0], "ID ponuky")) },
                    { "RequirementId", this.Id }
                };
                ControllerUtils.Default.OpenViewAsDialog<OfferView>(
                    BaseViewMode.NewMode, null, data);

                this.RefreshView();
            }
        }

        /// <summary>
        /// Keeps the with-VAT price at the net price × 1.2, rounded to 3 decimals. Example: net
        /// 0.125 gives 0.150.
        /// </summary>
        private void limitHourPriceSpinEdit_EditValueChanged(object sender, EventArgs e)
        {
            this.limitHourPriceWithVatRateSpinEdit.EditValue =
                Math.Round(Convert.ToDecimal(this.limitHourPriceSpinEdit.EditValue) * (decimal)1.2, 3);
        }

        /// <summary>
        /// Snaps the entered with-VAT price to a value that a 3-decimal net price can produce,
        /// warns when that changes the entry, and then derives the net price. Math.Round on
        /// decimals rounds half to even. Example: 0.003 / 1.2 = 0.0025, which rounds to 0.002;
        /// 0.002 × 1.2 = 0.0024, which rounds to 0.002. So 0.003 triggers the warning and becomes
        /// 0.002.
        /// </summary>
        private void limitHourPriceWithVatRateSpinEdit_EditValueChanged(object sender, EventArgs e)
        {
            if(Math.Round(Math.Round(Convert.ToDecimal(this.limitHourPriceWithVatRateSpinEdit.EditValue) / (decimal) 1.2, 3) * (decimal) 1.2, 3) != 
                Convert.ToDecimal(this.limitHourPriceWithVatRateSpinEdit.EditValue))
            {
                MessageBox.Show("Pozor! Zadaná suma " + Convert.ToDecimal(this.limitHourPriceWithVatRateSpinEdit.EditValue) 
                    + "€ s DPH by sa nekorektne zaokrúhlila. Suma bude zmenená na: "
                    + Math.Round(Math.Round(Convert.ToDecimal(this.limitHourPriceWithVatRateSpinEdit.EditValue) / (decimal)1.2, 3) * (decimal)1.2, 3) + "€."
                    , "Upozornenie",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Each handler sets the other editor, so the two editors feed each other. The snapped
            // values are chosen so that one more pass gives the same numbers. In the 0.003
            // example, net 0.002 maps back to 0.002 with VAT.
            this.limitHourPriceWithVatRateSpinEdit.EditValue =
                Math.Round(Math.Round(Convert.ToDecimal(this.limitHourPriceWithVatRateSpinEdit.EditValue) / (decimal)1.2, 3) * (decimal)1.2, 3);
            this.limitHourPriceSpinEdit.EditValue =
                Math.Round(Convert.ToDecimal(this.limitHourPriceWithVatRateSpinEdit.EditValue) / (decimal)1.2, 3);
        }

        /// <summary>
        /// Does the same as sendOffers_Click but passes true to PrepareOffersEmail, which sends the
        /// other variant of the offers report.
        /// </summary>
        private void sendWithoutEndSimpleButton_Click(object sender, EventArgs e)
        {
            List<int> offerIds = new List<int>();
            for (int i = 0; i < this.offersGrid.gridView.SelectedRowsCount; i++)
            {
                int offerId = Convert.ToInt32(this.offersGrid.gridView.GetRowCellValue(Convert.ToInt32(this.offersGrid.gridView.GetSelectedRows()[i]), "offer_id"));
                offerIds.Add(offerId);
            }

            this.PrepareOffersEmail(offerIds, true);

            var result = this.Query(DataSourceNameQuery.SendOffers,
                GetNamesAndValuesFromComponents(
                            new Tuple<string, object>("requirement_id", Id),
                            new Tuple<string, object>("offerIds", offerIds.ToArray())));
            if (result != null)
            { RefreshView(); }
        }

        /// <summary>
        /// Does the same as the plain print handler but passes true to OpenReport, so the preview
        /// shows the other variant of the report.
        /// </summary>
        private void printWithoutEndSimpleButton_Click(object sender, EventArgs e)
        {
            DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(WaitForm1));

            List<int> offerIds = new List<int>();
            for (int i = 0; i < this.offersGrid.gridView.SelectedRowsCount; i++)
            {
                int offerId = Convert.ToInt32(this.offersGrid.gridView.GetRowCellValue(Convert.ToInt32(this.offersGrid.gridView.GetSelectedRows()[i]), "offer_id"));
                offerIds.Add(offerId);
            }

            List<Tuple<string, object>> outputs = this.OpenReport(DataSourceNameReport.RequirementOffers, Id, offerIds.ToArray(), true);
            if (outputs != null && outputs.Count > 0 && Convert.ToBoolean(outputs.ElementAt(0).Item2))
            {
                MemoryStream reportDataStream = new MemoryStream((byte[])outputs.ElementAt(1).Item2);
                XtraReport report = new XtraReport();
                report.LoadLayout(reportDataStream);
                report.DataSource = outputs.ElementAt(2).Item2;

                ReportPrintTool outputPrintTool = new ReportPrintTool(report);
                outputPrintTool.Report.CreateDocument();
                outputPrintTool.ShowPreviewDialog();
            }

            DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
        }

        private void fromDateEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Any change of the rental start is copied into the pickup time, overwriting a pickup
            // time entered before. Clearing the start date clears the pickup time too.
            this.pickupTimeDateEdit.EditValue = (sender as Components.DateEdit).EditValue;
        }

        private void toDateEdit_EditValueChanged(object sender, EventArgs e)
        {
            // The rental end is copied into the return time in the same way, so the pickup/return
            // check in CustomValidations starts from the from/to values.
            this.returnTimeDateEdit.EditValue = (sender as Components.DateEdit).EditValue;
        }
    }
}
