/*
 * Drives the client's requirement, offer and order views against the host and checks both what the
 * views show and what the database holds afterwards. Each test seeds its own rows through the SQL
 * helpers below, marked with a fresh tag so that filters and lookups find only those rows. It then
 * works inside UiTests.Client on the main form. Views are opened through the controller and found
 * again as the Tag of the selected tab page, their handlers are called by name, and Until waits
 * for asynchronous loads before anything is asserted. Prompts gathers the texts shown to the user
 * and Answer sets the reply, so each test clears Prompts first and usually ends by checking it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Controls;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.DataContracts.ClientOffer;
using elmeVio.BriraTro.Shared.DataContracts.ClientOfferEditable;
using elmeVio.BriraTro.Shared.DataContracts.ClientOrderEditable;
using elmeVio.BriraTro.Shared.Enums;
using elmeVio.CarRental;
using elmeVio.CarRental.Components;
using elmeVio.CarRental.Views;
using elmeVio.Tests.Services;
using Unity;
using Xunit;
using Edit = DevExpress.XtraEditors.BaseEdit;
using static elmeVio.Tests.Client.UiTests;

namespace elmeVio.Tests.Client
{
    /// <summary>Jobs 16-19 (requirements, their offers and orders) through the client's views against the host.</summary>
    [Collection("host")]
    public class RequirementTests
    {
        /// <summary>
        /// The fixture shared by the "host" collection; only the price test queries it directly,
        /// the others reach the host through the client.
        /// </summary>
        readonly HostFixture host;
        public RequirementTests(HostFixture host) { this.host = host; }
        /// <summary>
        /// The rental window of every seeded requirement, 10 to 14 days ahead; From is also what a
        /// copied requirement's start date is compared against.
        /// </summary>
        static readonly DateTime From = DateTime.Today.AddDays(10), To = DateTime.Today.AddDays(14);
        static long Sql(string sql, params object[] values) => Convert.ToInt64(Db.Scalar(sql, values));
        /// <summary>
        /// Every seeded client gets the same e-mail address, which the send test later looks for in
        /// the saved e-mail file.
        /// </summary>
        static long NewClient(string name) => Sql("INSERT INTO briratro.client (name, email) VALUES (@p0, 'klient@example.com') RETURNING client_id", name);
        /// <summary>
        /// Seeds a car with fixed catalogue ids; the overviews and the printed report show it as
        /// "Volkswagen Golf" followed by its plate, which is why the tests pass the tag as the
        /// plate.
        /// </summary>
        static long NewCar(string plate) => Sql(@"INSERT INTO briratro.car (manufacturer_id, model_id, wheel_drive_id, fuel_id, transmission_id, color_id,
            vehicle_classification_id, car_status_id, car_class_id, plate_number) VALUES (2, 4, 1, 1, 1, 1, 1, 1, 2, @p0) RETURNING car_id", plate);
        /// <summary>
        /// Seeds a requirement over From..To with fixed places and type; the note goes into
        /// description, by which views and queries find it again.
        /// </summary>
        static long NewRequirement(long client, string note) => Sql(@"INSERT INTO briratro.requirement (client_id, date_from, date_to, pickup_place, return_place, description,
            requirement_type_id, route_type_id, payment_type_id) VALUES (@p0, @p1, @p2, 'Bratislava', 'Košice', @p3, 2, 1, 1) RETURNING requirement_id", client, From, To, note);
        /// <summary>
        /// One statement inserts the offer, copying client and dates from the requirement, then
        /// inserts one offer item for the car through the second CTE and returns the offer id. Both
        /// inserts stand or fall together.
        /// </summary>
        static long NewOffer(long requirement, long car) => Sql(@"WITH o AS (INSERT INTO briratro.offer (requirement_id, client_id, offer_status_id, date_from, date_to)
            SELECT requirement_id, client_id, 1, date_from, date_to FROM briratro.requirement WHERE requirement_id = @p0 RETURNING offer_id),
            i AS (INSERT INTO briratro.offer_item SELECT offer_id, @p1, 1 FROM o) SELECT offer_id FROM o", requirement, car);
        /// <summary>
        /// Reads one column of a summary grid's data table; a grid with no data yet yields an empty
        /// sequence instead of throwing, so the call can sit inside Until.
        /// </summary>
        static IEnumerable<object> Column(Grid grid, string name) => grid.DataSourceInfo()?.DataTable.Rows.Cast<DataRow>().Select(r => r[name]) ?? new object[0];
        /// <summary>
        /// Matches by string form, so a test can pass an int while the items hold another numeric
        /// type; Single throws when no item or several items match.
        /// </summary>
        static ItemWithCaption Item(ComboBoxEdit combo, object value) => combo.Properties.Items.Cast<ItemWithCaption>().Single(i => i.Value.ToString() == value.ToString());
        /// <summary>
        /// A combo with one entry, or with entries that are not ItemWithCaption, is not yet taken
        /// as loaded.
        /// </summary>
        static bool Loaded(ComboBoxEdit combo) => combo.Properties.Items.Count > 1 && combo.Properties.Items.Cast<object>().All(i => i is ItemWithCaption);
        /// <summary>
        /// The id is cast to int? as the controller takes it; the result relies on the opened view
        /// becoming the selected tab.
        /// </summary>
        static T Open<T>(MainForm form, BaseViewMode mode, long? id = null) where T : BaseView { ControllerUtils.Default.OpenView<T>(true, mode, (int?)id); return Selected<T>(form); }
        /// <summary>
        /// Views sit in the Tag of their tab page; gives null when the selected tab holds another
        /// view type.
        /// </summary>
        static T Selected<T>(MainForm form) where T : BaseView => form.mainTabControl.SelectedTabPage.Tag as T;
        /// <summary>Runs the filter of a summary view and waits for its grid to load again.</summary>
        static void Filter(BaseView view, Grid grid) { int loads = 0; grid.Loaded += (s, e) => loads++; Call(view, "useFilterSimpleButton_Click", null, EventArgs.Empty); Until(() => loads > 0); }
        /// <summary>
        /// The cast fails if the grid is bound to anything other than a List of T.
        /// </summary>
        static List<T> Items<T>(BaseView view, string grid) => (List<T>)Get<GridControl>(view, grid).DataSource;
        static object Of(string table, string column, long id) => Db.Scalar("SELECT " + column + " FROM briratro." + table + " WHERE " + (table == "car_order" ? "order" : table) + "_id = @p0", id);

        /// <summary>Chooses the base of the car's row by its name in the grid's "Stredisko" look-up, as a click on the cell and the name does.</summary>
        static void PickBase(GridControl grid, long car, string name)
        {
            // The grid view draws its cells with a DataGridView held in its field "grid".
            var view = (DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView; var cells = Get<DataGridView>(view, "grid");
            // Row handle of the car's item; Single fails if the car is missing or listed twice.
            int row = Enumerable.Range(0, view.DataRowCount).Single(h => ((ClientOrderItemEditable)view.GetRow(h)).Id == car);
            // Grid columns are matched to DataGridView columns through the Tag, which holds the
            // GridView column.
            cells.CurrentCell = cells.Rows[row].Cells[cells.Columns.Cast<DataGridViewColumn>().Single(c => c.Tag == view.Columns["Stredisko"]).Index];
            // Entering edit mode on the cell brings up the look-up combo read next.
            cells.BeginEdit(true);
            var box = Get<ComboBox>(view, "lookupBox");
            // Selects by display text; IndexOf gives -1 for an unknown name, which clears the
            // selection instead of failing.
            box.SelectedIndex = box.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf(name);
            // Setting SelectedIndex from code does not raise SelectionChangeCommitted, so the
            // event is raised by hand as a user's pick would raise it.
            Call(box, "OnSelectionChangeCommitted", EventArgs.Empty);
        }
        /// <summary>Once find gives a form that the next call shows modally (a dialog, a preview), acts on it.</summary>
        static void When<T>(Func<T> find, Action<T> act) where T : class =>
            new Timer { Interval = 50, Enabled = true }.Tick += (s, e) => { var found = find(); if (found == null) return; ((Timer)s).Dispose(); act(found); };
        /// <summary>Answers the next dialog of view T as its user: once ready, fills it and saves it with "save and close".</summary>
        static void OnDialog<T>(Func<T, bool> ready, Action<T> fill) where T : BaseView =>
            When(() => Application.OpenForms.OfType<ViewDialog>().FirstOrDefault(d => Get<BaseView>(d, "view") is T v && v.Visible && ready(v)), d =>
            {
                // Saving with "save and close" ends the modal dialog and so lets the call that
                // opened it return.
                var view = (T)Get<BaseView>(d, "view"); fill(view); Call(view, "SaveAndCloseView");
            });

        [Fact]
        public void RequirementSummaryFiltersOpensDetailCopiesAndPicksOnlyCreated()
        {
            // Two requirements of one new client; the second has " storno" appended to its note,
            // so a note filter can tell the two apart.
            string tag = Calls.Tag(); long client = NewClient("Firma " + tag), requirement = NewRequirement(client, tag), cancelled = NewRequirement(client, tag + " storno");
            // The cancelled one gets status 3, the status the picker below refuses with its
            // "Stornovaná" message.
            Db.Scalar("UPDATE briratro.requirement SET requirement_status_id = 3 WHERE requirement_id = @p0", cancelled);
            UiTests.Client(form =>
            {
                // "OK" answers any prompt; Prompts is cleared so that the checks see only this
                // test's texts.
                Answer = "OK"; Prompts.Clear();
                // Summaries are opened in custom mode with id 0.
                var view = Open<RequirementSummaryView>(form, BaseViewMode.CustomMode, 0); var grid = Get<Grid>(view, "requirementSummaryGrid");
                // Waits for the load on opening, so that Filter's counter is not satisfied by that
                // load instead of its own.
                Until(() => grid.DataSourceInfo() != null);
                // Checks the client in the filter list through its plus button.
                PickClient(Get<SearchCheckedListBoxControl>(view, "clientSearchCheckedListBoxControl"), ButtonPredefines.Plus, client);
                Filter(view, grid);
                // The cancelled requirement comes first: it was inserted later, so this expects
                // the grid in descending order of id.
                Assert.Equal(new object[] { (long)cancelled, (long)requirement }, Column(grid, "ID"));
                // Row 1 is therefore the requirement that was not cancelled.
                var row = grid.DataSourceInfo().DataTable.Rows[1];
                Assert.Equal(("Firma " + tag, "Nová", "Dlhodobý prenájom"), (row["Zákazník"], row["Stav"], row["Typ"]));
                // A note filter that only the cancelled requirement matches.
                Get<TextEdit>(view, "noteTextEdit").Text = tag + " storno";
                Filter(view, grid);
                Assert.Equal(new object[] { (long)cancelled }, Column(grid, "ID"));
                // detail of the selected requirement, then a copy of it: a new requirement with its fields
                Get<TextEdit>(view, "noteTextEdit").Text = "";
                // Filtering by id leaves only the requirement, so row 0 is the one the buttons
                // below act on.
                Get<TextEdit>(view, "idTextEdit").Text = requirement.ToString();
                Filter(view, grid);
                grid.gridView.FocusedRowHandle = 0;
                // a double click on the row asks for the Detail button's right as well
                var rights = ControllerUtils.Default.UnityContainer.Resolve<elmeVio.CarRental.Models.LoginModel>().LoggedUser.AccessRights;
                // A point just inside the first visible cell of row 0, taken from the cell grid's
                // coordinates through the screen into the grid control's, as a mouse event would
                // carry it.
                var cells = Get<DataGridView>(grid.gridView, "grid"); var cell = cells.GetCellDisplayRectangle(cells.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index, 0, false);
                rights.Remove(AccessRight.EditRequirementDetail);
                Call(view, "DoRowDoubleClick", grid.gridView, grid.gridControl.PointToClient(cells.PointToScreen(new System.Drawing.Point(cell.X + 2, cell.Y + 2))));
                // The right is restored right away, so the Detail button below works.
                rights.Add(AccessRight.EditRequirementDetail);
                // Without the right, the double click only shows the refusal and opens nothing.
                Assert.Equal(new[] { "Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie." }, Prompts); Prompts.Clear();
                Call(view, "detailSimpleButton_Click", null, EventArgs.Empty);
                var detail = Selected<RequirementView>(form);
                // Detail opens in detail mode on the focused requirement's id.
                Assert.Equal((requirement, BaseViewMode.DetailMode), ((long)detail.Id, detail.ViewMode));
                Until(() => Get<Edit>(detail, "descriptionMemoEdit").Text == tag);
                // The copy button still acts on the summary's focused row.
                Call(view, "copySimpleButton_Click", null, EventArgs.Empty);
                var copy = Selected<RequirementView>(form);
                // A copy has no id and stays in new mode until it is saved.
                Assert.Equal((null, BaseViewMode.NewMode), ((int?)copy.Id, copy.ViewMode));
                // The copied fields arrive asynchronously, so the test waits for description and
                // pickup place.
                Until(() => Get<Edit>(copy, "descriptionMemoEdit").Text == tag && Get<Edit>(copy, "pickupPlaceTextEdit").Text == "Bratislava");
                // The id box stays empty while the dates are carried over.
                Assert.Equal(("", From), (Get<Edit>(copy, "idTextEdit").Text, Get<Edit>(copy, "fromDateEdit").EditValue));
                Assert.Empty(Prompts);
                // the picker hands back requirements in state new and refuses cancelled ones
                using (var picker = ControllerUtils.Default.UnityContainer.Resolve<RequirementSummaryView>("dialog"))  // disposed here: not on the finalizer's thread
                {
                    // With "onlyCreated" the picker's save refuses requirements in other states;
                    // the rows it accepts are written back into this dictionary under
                    // "Requirements".
                    var data = new Dictionary<string, object> { { "onlyCreated", true } };
                    (picker.Data, picker.ViewMode) = (data, BaseViewMode.NewMode);
                    // The client filter is set by adding an already checked item for the client
                    // instead of using the plus button.
                    Get<SearchCheckedListBoxControl>(picker, "clientSearchCheckedListBoxControl").Properties.Items.Add(new DevExpress.XtraEditors.Controls.CheckedListBoxItem((int)client, "Firma", CheckState.Checked));
                    var pickerGrid = Get<Grid>(picker, "requirementSummaryGrid");
                    Filter(picker, pickerGrid);
                    // By the descending order seen above, row 0 is the cancelled requirement.
                    pickerGrid.gridView.FocusedRowHandle = 0;
                    // Save returns false and leaves only the refusal text in Prompts.
                    Assert.False(picker.Save());
                    Assert.Equal(new[] { "Nie je možné vybrať požiadavku v stave 'Stornovaná'." }, Prompts);
                    pickerGrid.gridView.FocusedRowHandle = 1;
                    picker.Save();
                    // The picker hands back pairs of id and description.
                    Assert.Equal(new[] { Tuple.Create((int)requirement, tag) }, (List<Tuple<int, string>>)data["Requirements"]);
                }
            });
        }

        [Fact]
        public void RequirementEnteredIsSavedEditedAndItsOffersArePrintedAndSent()
        {
            // The car's plate is the tag, so the printed report can be checked for it.
            string tag = Calls.Tag(); long client = NewClient("Zákazník " + tag), car = NewCar(tag);
            UiTests.Client(form =>
            {
                Answer = "OK"; Prompts.Clear();
                var view = Open<RequirementView>(form, BaseViewMode.NewMode);
                var combos = new[] { "requirementType", "routeType", "paymentType" }.Select(c => Get<ComboBoxEdit>(view, c + "ComboBoxEdit")).ToList();
                // Values can only be set once the combos hold their items, because Item looks them
                // up there.
                Until(() => combos.All(Loaded) && Get<Edit>(view, "stateButtonEdit").EditValue is ItemWithCaption);
                // A new requirement starts in the state shown as "Nová".
                Assert.Equal("Nová", Get<Edit>(view, "stateButtonEdit").Text);
                // Picks the item of value 2 in each combo; the database check below expects 2 for
                // route and payment.
                combos.ForEach(c => c.EditValue = Item(c, 2));
                (Get<Edit>(view, "fromDateEdit").EditValue, Get<Edit>(view, "toDateEdit").EditValue) = (From, To);
                (Get<Edit>(view, "pickupPlaceTextEdit").Text, Get<Edit>(view, "returnPlaceTextEdit").Text, Get<Edit>(view, "descriptionMemoEdit").Text) = ("Bratislava", "Žilina", tag);
                var clientEdit = Get<SearchComboBoxEdit>(view, "clientSearchComboBoxEdit");
                // Chooses the client through the ellipsis button.
                PickClient(clientEdit, ButtonPredefines.Ellipsis, client);
                Get<Edit>(view, "limitHourPriceSpinEdit").EditValue = 10m;
                // A save that succeeds switches the view to detail mode.
                Call(view, "saveButton_Click", null, EventArgs.Empty);
                Assert.Equal(BaseViewMode.DetailMode, view.ViewMode);
                // Found by description, which holds the unique tag.
                long id = Sql("SELECT requirement_id FROM briratro.requirement WHERE description = @p0", tag);
                Assert.Equal(id, (long)view.Id);
                // Compares the saved columns in order; status 1 is the one a new requirement is
                // saved with, shown as "Nová" above.
                Assert.Equal(new object[] { client, To, "Žilina", 2, 2, 10m, 1 }, new[] { "client_id", "return_time", "return_place", "route_type_id", "payment_type_id", "limit_hour_price", "requirement_status_id" }
                    .Select(c => Of("requirement", c, id)).ToArray());
                // The client's caption is shown with two leading spaces; the test waits for it and
                // for the price with VAT, which load after the save.
                Until(() => (clientEdit.SelectedItem as ItemWithCaption)?.Caption == "  Zákazník " + tag && Get<Edit>(view, "limitHourPriceWithVatRateSpinEdit").EditValue is decimal);
                // The 10 entered without VAT is shown as 12 with it, a 20% rate.
                Assert.Equal(12m, Get<Edit>(view, "limitHourPriceWithVatRateSpinEdit").EditValue);
                // Switches to edit mode directly instead of through the edit button.
                view.ViewMode = BaseViewMode.EditMode;
                Get<Edit>(view, "returnPlaceTextEdit").Text = "Košice";
                Call(view, "saveButton_Click", null, EventArgs.Empty);
                Assert.Equal("Košice", Of("requirement", "return_place", id));
                // its offers: printed in a preview, then sent as a PDF in an e-mail file the desktop opens
                long offer = NewOffer(id, car);
                view.RefreshView();
                var offers = Get<Grid>(view, "offersGrid");
                Until(() => Column(offers, "offer_id").SequenceEqual(new object[] { offer }));
                Assert.Empty(Prompts);
                DataTable shown = null;
                // Armed before the print call because the preview is shown modally. The handler
                // takes the report's data source from the page view and then closes the preview,
                // which lets the print call return.
                When(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "PreviewForm"), f =>
                {
                    shown = (DataTable)((DevExpress.XtraReports.UI.XtraReport)Get<object>(All(f).First(c => c.GetType().Name == "PagesView"), "report")).DataSource;
                    f.Close();
                });
                Call(view, "printRequirementReport_Click", null, EventArgs.Empty);
                // The report has a single row naming the car by make, model and plate.
                Assert.Equal(new object[] { "Volkswagen Golf " + tag }, shown.Rows.Cast<DataRow>().Select(r => r["Vozidlo"]));
                // Sending acts on the focused offer.
                offers.gridView.FocusedRowHandle = 0;
                Call(view, "sendOffers_Click", null, EventArgs.Empty);
                // no program opens the e-mail file here, so the view says where it is
                string saved = Prompts.Single().Substring("E-mail s ponukami bol uložený do súboru ".Length).TrimEnd('.');
                // The PDF is saved beside the e-mail file under the same name.
                Assert.True(File.Exists(Path.ChangeExtension(saved, ".pdf")));
                // The e-mail file holds the client's address and a PDF part.
                Assert.True(File.ReadAllText(saved).Contains("klient@example.com") && File.ReadAllText(saved).Contains("application/pdf"));
                // Sending moves the requirement to status 4 and stamps the offer's send time.
                Assert.Equal((4, true), (Of("requirement", "requirement_status_id", id), Of("offer", "sent_timestamp", offer) is DateTime));
            });
        }

        [Fact]
        public void OfferAddedFromTheRequirementShowsInTheOfferOverviewAndItsDetail()
        {
            string tag = Calls.Tag(); long client = NewClient("Ponuka " + tag), car = NewCar(tag), requirement = NewRequirement(client, tag);
            UiTests.Client(form =>
            {
                Answer = "OK"; Prompts.Clear();
                var view = Open<RequirementView>(form, BaseViewMode.DetailMode, requirement);
                var offers = Get<Grid>(view, "offersGrid");
                // The offers grid must have loaded before the new offer is added.
                Until(() => offers.DataSourceInfo() != null);
                // Armed before the click because the offer dialog is modal. It waits for the
                // status combo to load with a selection and for the items to be bound, then sets
                // the car's base to 2 and saves.
                OnDialog<OfferView>(d => Loaded(Get<ComboBoxEdit>(d, "statusComboBoxEdit")) && Get<ComboBoxEdit>(d, "statusComboBoxEdit").SelectedItem is ItemWithCaption && Get<GridControl>(d, "offerItemsGridControl").DataSource != null,
                    d => Items<ClientOfferItemEditable>(d, "offerItemsGridControl").Single(i => i.Id == car).BaseId = 2);
                // Returns only after the dialog has been saved and closed.
                Call(view, "newOfferSimpleButton_Click", null, EventArgs.Empty);
                long offer = Sql("SELECT offer_id FROM briratro.offer WHERE requirement_id = @p0", requirement);
                Until(() => Column(offers, "offer_id").SequenceEqual(new object[] { offer }));
                // The offer takes client and start date from the requirement and status 1, and the
                // base chosen in the dialog is stored as the item's filial_id.
                Assert.Equal(new object[] { client, 1, From, 2 }, new[] { Of("offer", "client_id", offer), Of("offer", "offer_status_id", offer), Of("offer", "date_from", offer),
                    Db.Scalar("SELECT filial_id FROM briratro.offer_item WHERE offer_id = @p0 AND car_id = @p1", offer, car) });
                // Opens the offer overview.
                var summary = Open<OfferSummaryView>(form, BaseViewMode.CustomMode, 0); var grid = Get<Grid>(summary, "offerSummaryGrid");
                Until(() => grid.DataSourceInfo() != null); // the unfiltered load on opening comes first
                // Filtering by the requirement's id leaves only this offer.
                Get<TextEdit>(summary, "requirementIdTextEdit").Text = requirement.ToString();
                Filter(summary, grid);
                var row = grid.DataSourceInfo().DataTable.Rows.Cast<DataRow>().Single();
                // "Vozidlá" lists the car the same way the printed report does.
                Assert.Equal((offer, "Ponuka " + tag, "Nová", "Volkswagen Golf " + tag), ((long)row["offer_id"], row["Zákazník"], row["Stav"], row["Vozidlá"]));
                // Opens the detail of the only row.
                grid.gridView.FocusedRowHandle = 0; Call(summary, "detailSimpleButton_Click", null, EventArgs.Empty);
                var detail = Selected<OfferView>(form);
                Assert.Equal((offer, BaseViewMode.DetailMode), ((long)detail.Id, detail.ViewMode));
                // The detail shows the client's name and the requirement id as text.
                Assert.Equal(("Ponuka " + tag, requirement.ToString()), (Get<Edit>(detail, "clientTextEdit").Text, Get<Edit>(detail, "requirementIdTextEdit").Text));
                Assert.Equal(2, Items<ClientOfferItemEditable>(detail, "offerItemsGridControl").Single(i => i.Id == car).BaseId);
                // its delete button takes the car out of the saved offer
                Call(detail, "editButton_Click", null, EventArgs.Empty);
                // Focuses the car's item row; Single fails if the car is listed twice or missing.
                var items = Get<GridControl>(detail, "offerItemsGridControl"); var rows = (DevExpress.XtraGrid.Views.Grid.GridView)items.MainView;
                rows.FocusedRowHandle = Enumerable.Range(0, rows.DataRowCount).Single(h => ((ClientOfferItemEditable)rows.GetRow(h)).Id == car);
                // The items grid has exactly one button editor, and its first button is pressed.
                var buttons = items.RepositoryItems.OfType<DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit>().Single();
                // GridView's non-public static PressButton is invoked through reflection with that
                // editor and button, in place of a mouse click on the cell's button.
                typeof(DevExpress.XtraGrid.Views.Grid.GridView).GetMethod("PressButton", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, new object[] { buttons, buttons.Buttons[0] });
                Call(detail, "saveButton_Click", null, EventArgs.Empty);
                // After saving, no item is left in the offer, so the scalar query yields null.
                Assert.Null(Db.Scalar("SELECT car_id FROM briratro.offer_item WHERE offer_id = @p0", offer));
                Assert.Empty(Prompts);
            });
        }

        [Fact]
        public void OrderEnteredForARequirementCompletesItAndShowsInTheOrderOverview()
        {
            string tag = Calls.Tag(); long client = NewClient("Objednávateľ " + tag), car = NewCar(tag), requirement = NewRequirement(client, tag);
            UiTests.Client(form =>
            {
                Answer = "OK"; Prompts.Clear();
                // The new order is opened through the main menu's accordion item, as a user would
                // open it.
                Call(form, "accordionControlNovaObjednavka_Click", null, EventArgs.Empty);
                var view = Selected<OrderView>(form);
                var status = Get<ComboBoxEdit>(view, "statusComboBoxEdit");
                // Waits for the statuses and the item grid to load before setting anything.
                Until(() => Loaded(status) && Get<GridControl>(view, "orderItemsGridControl").DataSource != null);
                Assert.Equal(BaseViewMode.NewMode, view.ViewMode);
                // Status of value 2, which the overview below shows as "Potvrdená".
                status.EditValue = Item(status, 2);
                // The order is tied to the requirement by typing its id; the saved order takes the
                // requirement's client.
                Get<TextEdit>(view, "requirementIdTextEdit").Text = requirement.ToString();
                (Get<Edit>(view, "dateFromDateEdit").EditValue, Get<Edit>(view, "dateToDateEdit").EditValue) = (From, To);
                // Chooses the base "Žilina" for the car, which is saved as filial_id 3.
                PickBase(Get<GridControl>(view, "orderItemsGridControl"), car, "Žilina");
                Call(view, "saveButton_Click", null, EventArgs.Empty);
                long order = Sql("SELECT order_id FROM briratro.car_order WHERE requirement_id = @p0", requirement);
                Assert.Equal(order, (long)view.Id);
                // Checks the order's client and the filial_id of the car's row in order_car.
                Assert.Equal(new object[] { client, 3 }, new[] { Of("car_order", "client_id", order), Db.Scalar("SELECT filial_id FROM briratro.order_car WHERE order_id = @p0 AND car_id = @p1", order, car) });
                var summary = Open<OrderSummaryView>(form, BaseViewMode.CustomMode, 0); var grid = Get<Grid>(summary, "orderSummaryGrid");
                Until(() => grid.DataSourceInfo() != null); // the unfiltered load on opening comes first
                // Filtering by the tagged client name leaves only this order.
                Get<TextEdit>(summary, "clientTextEdit").Text = "Objednávateľ " + tag;
                Filter(summary, grid);
                var row = grid.DataSourceInfo().DataTable.Rows.Cast<DataRow>().Single();
                Assert.Equal((order, "Potvrdená", "Volkswagen Golf " + tag), ((long)row["order_id"], row["Stav"], row["Vozidlá"]));
                grid.gridView.FocusedRowHandle = 0; Call(summary, "detailSimpleButton_Click", null, EventArgs.Empty);
                var detail = Selected<OrderView>(form);
                // The detail opens in detail mode, and the car's base is still 3.
                Assert.Equal((order, BaseViewMode.DetailMode, 3), ((long)detail.Id, detail.ViewMode, Items<ClientOrderItemEditable>(detail, "orderItemsGridControl").Single(i => i.Id == car).BaseId));
                // the requirement is completed: it names the order and can no longer be edited
                var requirementView = Open<RequirementView>(form, BaseViewMode.DetailMode, requirement);
                // Waits until the requirement's order combo has the new order selected.
                Until(() => Get<SearchComboBoxEdit>(requirementView, "orderSearchComboBoxEdit").SelectedItem is ItemWithCaption i && i.Value.ToString() == order.ToString());
                // An order puts the requirement in the "Kompletne vybavená" state and makes it
                // read-only.
                Assert.Equal(("Kompletne vybavená", false), (Get<Edit>(requirementView, "stateButtonEdit").Text, requirementView.EditModeEnabled));
                // the client's tabs of requirements and orders
                var clientView = Open<ClientView>(form, BaseViewMode.DetailMode, client);
                // Tab pages 6 and 8 hold the requirements and orders grids. The tab index is set
                // again on each check while the grid loads; the assignment gives 6 or 8, so the
                // condition always rests on the ID column.
                foreach (var tab in new[] { Tuple.Create(6, "requirementsGrid", requirement), Tuple.Create(8, "ordersGrid", order) })
                    Until(() => (Get<DevExpress.XtraTab.XtraTabControl>(clientView, "xtraTabControl1").SelectedTabPageIndex = tab.Item1) > 0 && Column(Get<Grid>(clientView, tab.Item2), "ID").SequenceEqual(new object[] { tab.Item3 }));
                // its copy is a new requirement without the order
                ControllerUtils.Default.OpenView<RequirementView>(true, BaseViewMode.NewMode, null, new Dictionary<string, object> { { "CopyRequirementId", (int)requirement } });
                var copy = Selected<RequirementView>(form);
                Until(() => Get<Edit>(copy, "descriptionMemoEdit").Text == tag);
                Call(copy, "saveButton_Click", null, EventArgs.Empty);
                // The saved copy keeps the client, but its order_id is NULL.
                Assert.Equal(new object[] { client, DBNull.Value }, new[] { Of("requirement", "client_id", copy.Id.Value), Of("requirement", "order_id", copy.Id.Value) });
                Assert.Empty(Prompts);
            });
        }

        [Fact]
        public void OfferGridGivesTheClientsDayPriceBesideTheCatalogueAndEveryCarTheSameDays()
        {
            // Two cars with different prices for one requirement.
            string tag = Calls.Tag(); long client = NewClient("Cenník " + tag), car = NewCar(tag), other = NewCar(tag + "b"), requirement = NewRequirement(client, tag);
            long offer = NewOffer(requirement, car);
            // Catalogue prices: the first car for 1 and 3 days, the other car for 1 day only.
            Db.Scalar("INSERT INTO briratro.car_price (car_id, days, price) VALUES (@p0, 1, 50), (@p0, 3, 140), (@p1, 1, 60)", car, other);
            // A client price only for the first car, 1 day.
            Db.Scalar("INSERT INTO briratro.client_car_price (client_id, car_id, days, price) VALUES (@p0, @p1, 1, 45)", client, car);
            // The items are loaded both ways: from a saved offer's id alone, and for a new offer
            // from its requirement's id alone.
            foreach (var input in new[] { new object[] { offer, null }, new object[] { null, requirement } }) // the saved offer's client, a new offer's requirement's
            {
                // The query's result holds the editable offer items under "items".
                var items = (List<ClientOfferItemEditable>)host.Q(DataSourceNameQuery.FillOfferItemsEditable, input)["items"];
                // The price list of a car is read from its first price detail.
                Func<long, List<ClientOfferItemPrice>> prices = id => items.Single(i => i.Id == id).ClientOfferItemPriceDetail[0].ClientOfferItemPriceList;
                // For 1 day, the first car has a catalogue price of 50 and a client price of 45;
                // the other car has a catalogue price of 60 and no client price.
                Assert.Equal(new object[] { 50m, 45m, 60m, null }, new[] { prices(car), prices(other) }.SelectMany(p => new object[] { p.Single(d => d.Days == 1).CatalogPrice, p.Single(d => d.Days == 1).ClientPrice }));
                // The other car still has a 3-day entry, without a catalogue price, because every
                // car lists the same days.
                Assert.Null(prices(other).Single(d => d.Days == 3).CatalogPrice);
                // Every item lists the same days in the same order as the first item.
                Assert.All(items, i => Assert.Equal(prices(items[0].Id.Value).Select(d => d.Days), i.ClientOfferItemPriceDetail[0].ClientOfferItemPriceList.Select(d => d.Days)));
            }
        }

        [Fact]
        public void CancellingARequirementCancelsItsOffers()
        {
            string tag = Calls.Tag(); long client = NewClient("Storno " + tag), requirement = NewRequirement(client, tag), offer = NewOffer(requirement, NewCar(tag));
            UiTests.Client(form =>
            {
                // "Yes" answers the question about cancelling.
                Answer = "Yes"; Prompts.Clear();
                var view = Open<RequirementView>(form, BaseViewMode.DetailMode, requirement);
                // Waits until the requirement has loaded in its "Nová" state.
                Until(() => Get<Edit>(view, "stateButtonEdit").Text == "Nová");
                Call(view, "storno_Click", null, EventArgs.Empty);
                // Cancelling asks exactly once, naming the offers too.
                Assert.Equal(new[] { "Naozaj si prajete požiadavku stornovať? Stornujú sa aj všetky jej ponuky." }, Prompts);
                // The requirement goes to status 3 and its offer to status 5.
                Assert.Equal((3, 5), (Of("requirement", "requirement_status_id", requirement), Of("offer", "offer_status_id", offer)));
                Until(() => Get<Edit>(view, "stateButtonEdit").Text == "Stornovaná");
                // After cancelling, the view stays in detail mode and can no longer be edited.
                Assert.Equal((BaseViewMode.DetailMode, false), (view.ViewMode, view.EditModeEnabled));
            });
        }
    }
}
