/*
 * Drives the client's car views against the shared host database. Each test first seeds rows with
 * direct SQL. It then opens a view in the main form through the controller, sets its editors and
 * calls its handlers by name. Finally it checks grid contents, database rows and the prompts
 * recorded in Prompts. A modal dialog is answered by a WinForms timer armed before the call that
 * shows it, because that call only returns once the dialog has closed. Plates and client names
 * carry the value of Calls.Tag(), so the asserts can tell this run's rows from rows left by
 * earlier runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.DataContracts.ClientCarItemPrice;
using elmeVio.BriraTro.Shared.DataContracts.ClientCarPrice;
using elmeVio.BriraTro.Shared.Enums;
using elmeVio.CarRental;
using elmeVio.CarRental.Components;
using elmeVio.CarRental.Models;
using elmeVio.CarRental.Views;
using elmeVio.Tests.Services;
using Unity;
using Xunit;
using Edit = DevExpress.XtraEditors.BaseEdit;
using static elmeVio.Tests.Client.UiTests;

namespace elmeVio.Tests.Client
{
    /// <summary>Jobs 12-15 (cars, their owners and holders, the client's price lists) through the client's views against the host.</summary>
    [Collection("host")]
    public class CarTests
    {
        /// <summary>
        /// Injected by the "host" collection, so every test here shares one host instance; only the
        /// export test reads from it directly.
        /// </summary>
        readonly HostFixture host;
        public CarTests(HostFixture host) { this.host = host; }

        /// <summary>
        /// Runs a scalar query and widens its result to long, so RETURNING ids and COUNT results
        /// compare as long in the asserts.
        /// </summary>
        static long Sql(string sql, params object[] values) => Convert.ToInt64(Db.Scalar(sql, values));
        static long NewClient(string name) => Sql("INSERT INTO briratro.client (name) VALUES (@p0) RETURNING client_id", name);
        /// <summary>
        /// Inserts a car with fixed code ids and the given plate and returns its id. The summary
        /// test relies on these codes: it expects manufacturer 2 and model 4 to read "Volkswagen"
        /// and "Golf", and it expects fuel 1 to fall out of a fuel 2 filter.
        /// </summary>
        static long NewCar(string plate) => Sql(@"INSERT INTO briratro.car (manufacturer_id, model_id, wheel_drive_id, fuel_id, transmission_id, color_id,
            vehicle_classification_id, car_status_id, car_class_id, plate_number) VALUES (2, 4, 1, 1, 1, 1, 1, 1, 1, @p0) RETURNING car_id", plate);

        /// <summary>
        /// Reads one column from the grid's bound DataTable. It yields an empty sequence while the
        /// grid has no data source yet, so Until loops can poll it before the first load.
        /// </summary>
        static IEnumerable<object> Column(Grid grid, string name) => grid.DataSourceInfo()?.DataTable.Rows.Cast<DataRow>().Select(r => r[name]) ?? new object[0];
        /// <summary>
        /// Matches items by the string form of their values, so a long id finds an int-valued item.
        /// Single throws when no item or more than one item matches.
        /// </summary>
        static ItemWithCaption Item(ComboBoxEdit combo, object value) => combo.Properties.Items.Cast<ItemWithCaption>().Single(i => i.Value.ToString() == value.ToString());
        /// <summary>
        /// Opens view T and returns the page the main tab control has selected. The cast throws if
        /// the newly selected page's Tag is not a T.
        /// </summary>
        static T Open<T>(MainForm form, BaseViewMode mode, long? id = null) where T : BaseView
        {
            ControllerUtils.Default.OpenView<T>(true, mode, (int?)id);
            return (T)form.mainTabControl.SelectedTabPage.Tag;
        }
        /// <summary>
        /// Switches the client view's inner tab control to the page at this index, which is what
        /// the ClientView tests do before reading that page's grid.
        /// </summary>
        static void Tab(ClientView view, int index) => Get<XtraTabControl>(view, "xtraTabControl1").SelectedTabPageIndex = index;
        /// <summary>
        /// Focuses the one data row of the grid's main view whose object passes the predicate.
        /// Single throws if no row matches or if several do.
        /// </summary>
        static void Focus<T>(GridControl grid, Func<T, bool> row) { var v = (GridView)grid.MainView; v.FocusedRowHandle = Enumerable.Range(0, v.DataRowCount).Single(h => row((T)v.GetRow(h))); }

        /// <summary>Answers the next dialog of view T as its user: once ready, fills it and saves it with "save and close".</summary>
        static void OnDialog<T>(Func<T, bool> ready, Action<T> fill) where T : BaseView
        {
            // A WinForms timer ticks on the UI thread, so it keeps firing while the modal dialog's
            // own message loop runs inside the blocking call that opened it.
            var timer = new Timer { Interval = 50, Enabled = true };
            timer.Tick += (s, e) =>
            {
                // Looks inside every open ViewDialog for its hosted view and takes the first one
                // of type T; dialogs hosting other view types are skipped.
                var view = Application.OpenForms.OfType<ViewDialog>().Select(d => Get<BaseView>(d, "view")).OfType<T>().FirstOrDefault();
                if (view == null || !view.Visible || !ready(view)) return;
                // The timer is disposed before the fill, because filling and saving can pump
                // messages and would otherwise let a second tick answer the same dialog again.
                timer.Dispose();
                fill(view);
                Call(view, "SaveAndCloseView");
            };
        }

        /// <summary>
        /// Returns a dialog filler that selects the given car in the car combo and sets the start
        /// date to yesterday. The owner test later checks that yesterday's date in the reopened
        /// record.
        /// </summary>
        static Action<T> Link<T>(long car) where T : BaseView =>
            d => (Get<ComboBoxEdit>(d, "carComboBoxEdit").EditValue, Get<Edit>(d, "dateFromDateEdit").EditValue) = (Item(Get<ComboBoxEdit>(d, "carComboBoxEdit"), car), DateTime.Today.AddDays(-1));
        /// <summary>
        /// The car combo fills asynchronously, so a dialog counts as ready only once it holds at
        /// least one car.
        /// </summary>
        static bool CarsLoaded(BaseView d) => Get<ComboBoxEdit>(d, "carComboBoxEdit").Properties.Items.Count > 0;
        /// <summary>Types the value into the dialog's editor, which must be shown.</summary>
        static void Enter(BaseView d, string editor, decimal value) { Assert.True(Get<Edit>(d, editor).Visible, editor + " is hidden"); Get<Edit>(d, editor).EditValue = value; }

        /// <summary>
        /// Job 12: a new client gets the new car first as owner, then as holder. The test checks
        /// both tabs, reopens the owner record in detail and deletes it after the confirmation.
        /// </summary>
        [Fact]
        public void CarsAddedAsOwnedAndHeldShowInTheClientsTabsAndLeaveWhenDeleted()
        {
            string plate = Calls.Tag();
            long client = NewClient("Vlastník " + plate), car = NewCar(plate);
            UiTests.Client(form =>
            {
                Answer = "OK";
                var view = Open<ClientView>(form, BaseViewMode.DetailMode, client);
                Tab(view, 4);
                var owned = Get<Grid>(view, "ownedCarsGrid");
                // Waits for the owned-cars grid's first load so the empty check sees real data and
                // not a missing source.
                Until(() => owned.DataSourceInfo() != null);
                Assert.Empty(Column(owned, "EČV"));
                // Prompts is cleared after opening, so the final assert sees only the delete
                // confirmation.
                Prompts.Clear();
                // The owner dialog is armed before the button call, which opens the dialog modally
                // and returns only after the save and close.
                OnDialog<CarOwnerView>(CarsLoaded, Link<CarOwnerView>(car));
                Call(view, "addOwnedVehicleSimpleButton_Click", null, EventArgs.Empty);
                Until(() => Column(owned, "EČV").Contains(plate));
                OnDialog<CarHolderView>(CarsLoaded, Link<CarHolderView>(car));
                Call(view, "addHolderSimpleButton_Click", null, EventArgs.Empty);
                Tab(view, 5);
                var held = Get<Grid>(view, "holdedCarsGrid");
                Until(() => Column(held, "EČV").Contains(plate));
                // the owner's dialog in detail shows the record; a delete asks first, then the car leaves the tab
                var owner = Convert.ToInt32(Column(owned, "car_owner_id").Single());
                // A CarOwnerView resolved under the "dialog" name and refreshed directly, not
                // shown in a form, so no modal loop or timer is needed.
                var detail = ControllerUtils.Default.UnityContainer.Resolve<CarOwnerView>("dialog");
                (detail.Id, detail.Data, detail.ViewMode) = (owner, new Dictionary<string, int?> { { "clientId", (int)client } }, BaseViewMode.DetailMode);
                detail.RefreshView();
                // The car combo's caption is expected to end with the plate once the record has
                // loaded.
                Until(() => Get<ComboBoxEdit>(detail, "carComboBoxEdit").SelectedItem is ItemWithCaption i && i.Caption.EndsWith(plate));
                Assert.Equal(DateTime.Today.AddDays(-1), Get<Edit>(detail, "dateFromDateEdit").EditValue);
                Assert.Empty(Prompts);
                Answer = "Yes";
                // Row 0 is the only owned row, so the delete button acts on this car.
                owned.gridView.FocusedRowHandle = 0;
                Call(view, "deleteOwnedVehicleSimpleButton_Click", null, EventArgs.Empty);
                Until(() => !Column(owned, "EČV").Contains(plate));
                // Exactly one prompt, the delete confirmation, which the "Yes" answer accepted.
                Assert.Equal(new[] { "Naozaj si želáte zmazať vlastníka?" }, Prompts);
            });
        }

        /// <summary>
        /// Job 14: the client's price lists on tab 3 (cars) and tab 2 (car items) are changed
        /// through their dialogs. The test checks that each grid row then carries the new client
        /// price.
        /// </summary>
        [Fact]
        public void PriceChangedInTheDialogShowsInTheClientsPriceLists()
        {
            string plate = Calls.Tag();
            long client = NewClient("Cenník " + plate), car = NewCar(plate);
            // Tolerates an existing row, so reruns against the same database do not fail. It
            // supplies the catalog price 20 that the item dialog later shows for item 1 at 7 days.
            Db.Scalar("INSERT INTO briratro.car_item_price VALUES (1, 7, 20) ON CONFLICT DO NOTHING");
            UiTests.Client(form =>
            {
                Answer = "OK";
                var view = Open<ClientView>(form, BaseViewMode.DetailMode, client);
                Prompts.Clear();
                Tab(view, 3);
                var cars = Get<GridControl>(view, "clientCarGridControl");
                // no price names a rental length yet: the car is listed with no rows, its first price entered in the dialog
                Func<List<ClientCarPrice>> prices = () => ((List<CarPriceDetail>)cars.DataSource).Single(r => r.Id == car).ClientCarPriceList;
                Assert.Empty(prices());
                Focus<CarPriceDetail>(cars, r => r.Id == car);
                Form dialog = null;
                OnDialog<ClientCarPriceView>(d => true, d =>
                {
                    dialog = d.FindForm();
                    Assert.EndsWith(plate, Get<TextEdit>(d, "nameTextEdit").Text);
                    Enter(d, "daysSpinEdit", 7m);
                    Enter(d, "clientPriceSpinEdit", 280m);
                });
                Call(view, "changeCarPriceSimpleButton_Click", null, EventArgs.Empty);
                // One price row: 7 days, no catalog price for the new car, client price 280.
                Assert.Equal((7, (decimal?)null, (decimal?)280m), prices().Select(p => (p.Days, p.CatalogPrice, p.ClientPrice)).Single());
                Assert.True(dialog.IsDisposed, "the closed dialog is left to the finalizer");
                Tab(view, 2);
                var items = Get<GridControl>(view, "clientCarItemGridControl");
                Func<ClientCarItemPrice> seat = () => ((List<CarItemPriceDetail>)items.DataSource).Single(r => r.Id == 1).ClientCarItemPriceList.Single(p => p.Days == 7);
                Focus<CarItemPriceDetail>(items, r => r.Id == 1);
                // Before the client price is typed, the item dialog for 7 days shows the seeded
                // catalog price of 20.
                OnDialog<ClientCarItemPriceView>(d => true, d => { Enter(d, "daysSpinEdit", 7m); Assert.Equal(20m, Get<Edit>(d, "catalogPriceSpinEdit").EditValue); Enter(d, "clientPriceSpinEdit", 15m); });
                Call(view, "changeCarItemPriceSimpleButton_Click", null, EventArgs.Empty);
                // Here the catalog price carries over and only the client price is the new value.
                Assert.Equal((20m, (decimal?)15m), (seat().CatalogPrice.Value, seat().ClientPrice));
                Assert.Empty(Prompts);
            });
        }

        /// <summary>
        /// Job 15: the car summary is filtered down to this car by plate, manufacturer and owner,
        /// then exported. The downloaded workbook is checked, and a fuel filter the car does not
        /// match empties the grid.
        /// </summary>
        [Fact]
        public void CarSummaryFiltersTheCarsAndExportsThemToAnXlsFile()
        {
            string plate = Calls.Tag();
            long owner = NewClient("Majiteľ " + plate), car = NewCar(plate);
            // Gives the car an owner whose name the summary's "Vlastník" column shows and the
            // owner filter can match.
            Db.Scalar("INSERT INTO briratro.car_owner (car_id, owner_client_id, date_from) VALUES (@p0, @p1, now() - interval '1 day')", car, owner);
            UiTests.Client(form =>
            {
                Answer = "OK";
                Prompts.Clear();
                var view = Open<CarSummaryView>(form, BaseViewMode.CustomMode, 0);
                var grid = Get<Grid>(view, "carSummaryGrid");
                // Counts the grid's Loaded events, so each filter call can wait for the load it
                // triggered rather than read stale rows.
                int loads = 0;
                grid.Loaded += (s, e) => loads++;
                // Saves the count before clicking and waits until it rises, then returns the
                // plates of the fresh result.
                Func<string[]> filter = () => { int n = loads; Call(view, "useFilterSimpleButton_Click", null, EventArgs.Empty); Until(() => loads > n); return Column(grid, "EČV").Cast<string>().ToArray(); };
                // Checks the item whose value matches by string in the named checked list; other
                // items keep their state.
                Action<string, object> check = (list, value) => Get<CheckedListBoxControl>(view, list).Properties.Items.Cast<CheckedListBoxItem>().Single(i => i.Value.ToString() == value.ToString()).CheckState = CheckState.Checked;
                Get<TextEdit>(view, "plateNumberTextEdit").Text = plate;
                check("manufacturerComboBoxEdit", 2);
                PickClient(Get<SearchCheckedListBoxControl>(view, "ownerSearchComboBoxEdit"), ButtonPredefines.Plus, owner);
                Assert.Equal(new[] { plate }, filter());
                var row = grid.DataSourceInfo().DataTable.Rows[0];
                Assert.Equal(("Volkswagen", "Golf", "Majiteľ " + plate), (row["Výrobca"], row["Model"], row["Vlastník"]));
                // the export's file, as ExportXLSView downloads it (the view's XLSExported handler opens that dialog: left out here)
                grid.XLSExported -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), view, "FileExported");
                Answer = "Yes";
                Call(view, "export_Click", null, EventArgs.Empty);
                // The export first gets an id, which the test polls for. It then waits on the host
                // until the export is ready and downloads the file's bytes by that id.
                Until(() => grid.Actual_Export_ID_Info() > 0);
                ExportTests.WaitReady(host, grid.Actual_Export_ID_Info());
                var xls = (byte[])host.Components.Query(DataSourceNameQuery.ExportXLSDownload, HostFixture.In(grid.Actual_Export_ID_Info())).Response.Single().Item2;
                using (var book = new XLWorkbook(new MemoryStream(xls)))
                {
                    var sheet = book.Worksheets.Single();
                    // Finds the header cell "EČV" in row 1, takes that column's used cells and
                    // skips the header. What remains are the exported plates.
                    var plates = sheet.Column(sheet.Row(1).CellsUsed().Single(c => c.GetString() == "EČV").Address.ColumnNumber).CellsUsed().Skip(1);
                    Assert.Equal(new[] { plate }, plates.Select(c => c.GetString()));
                }
                Assert.Equal(new[] { "Naozaj si želáte vytvoriť export dát?" }, Prompts);
                // The new car has fuel 1, so checking fuel 2 as well leaves no car matching every
                // filter.
                check("fuelComboBoxEdit", 2);
                Assert.Empty(filter());
            });
        }

        /// <summary>
        /// Job 13: a car is saved without codes or engine capacity, then reopened in a separate
        /// view with an empty code cache, and finally edited with every code set to 2.
        /// </summary>
        [Fact]
        public void CarEnteredInCarViewIsSavedShownInDetailAndEdited()
        {
            string plate = Calls.Tag();
            UiTests.Client(form =>
            {
                Answer = "OK";
                var view = Open<CarView>(form, BaseViewMode.NewMode);
                Func<BaseView, List<ComboBoxEdit>> codes = v => new[] { "manufacturer", "model", "transmision", "fuel", "wheelDrive", "color", "vehicleClassification", "carStatus", "carClass" }.Select(c => Get<ComboBoxEdit>(v, c + "ComboBoxEdit")).ToList();
                // The nine code combos load asynchronously; more than one item in each means its
                // list has arrived.
                Until(() => codes(view).All(c => c.Properties.Items.Count > 1));
                Get<TextEdit>(view, "plateNumberTextEdit").Text = plate;
                Get<TextEdit>(view, "manufacturedYearTextEdit").Text = "2021";
                Get<Edit>(view, "firstRegistrationDateEdit").EditValue = new DateTime(2021, 3, 4);
                Prompts.Clear();
                Call(view, "saveButton_Click", null, EventArgs.Empty); // no codes, no engine capacity
                Assert.Equal(BaseViewMode.DetailMode, view.ViewMode);
                // The view's id after the save is the database id found by the plate.
                Assert.Equal(Sql("SELECT car_id FROM briratro.car WHERE plate_number = @p0", plate), (long)view.Id);
                Assert.Equal(("2021", ""), (Get<TextEdit>(view, "manufacturedYearTextEdit").Text, Get<TextEdit>(view, "engineCapacityTextEdit").Text));
                // opened again, as the overview's detail opens it, by a client that has no code list yet: the codes fill empty combos
                ((System.Collections.IDictionary)typeof(ComponentsModel).GetField("comboBoxEditValuesCache", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null)).Clear();
                // The second view is disposed at the end of the block; the first view stays open
                // for the edit below.
                using (var again = ControllerUtils.Default.UnityContainer.Resolve<CarView>("dialog"))
                {
                    (again.Id, again.ViewMode) = (view.Id, BaseViewMode.DetailMode);
                    again.RefreshView();
                    Until(() => codes(again).All(c => c.Properties.Items.Count > 1));
                    Assert.Equal(plate, Get<TextEdit>(again, "plateNumberTextEdit").Text);
                    // With no codes saved, every loaded combo shows empty text and has no
                    // selection.
                    Assert.All(codes(again), c => Assert.Equal(("", null), (c.Text, c.SelectedItem)));
                }
                Assert.Empty(Prompts);
                // codes picked in edit are saved and shown
                view.ViewMode = BaseViewMode.EditMode;
                // Item 2 exists in every combo, because each was seen to hold more than one item.
                codes(view).ForEach(c => c.EditValue = Item(c, 2));
                Get<TextEdit>(view, "engineCapacityTextEdit").Text = "1.6";
                Get<Edit>(view, "noteMemoEdit").Text = "po servise";
                Call(view, "saveButton_Click", null, EventArgs.Empty);
                // After the save the view reloads, so the test waits until every combo again shows
                // value 2.
                Until(() => codes(view).All(c => (c.SelectedItem as ItemWithCaption)?.Value.ToString() == "2"));
                // Fuel item 2 reads "Nafta", and the database row now holds fuel_id 2.
                Assert.Equal(("Nafta", 2L), (Get<ComboBoxEdit>(view, "fuelComboBoxEdit").Text, Sql("SELECT fuel_id FROM briratro.car WHERE car_id = @p0", view.Id.Value)));
                Assert.Equal(("po servise", 1.6m), ((string)Db.Scalar("SELECT note FROM briratro.car WHERE car_id = @p0", view.Id.Value), decimal.Parse(Get<TextEdit>(view, "engineCapacityTextEdit").Text)));
                Assert.Equal(new DateTime(2021, 3, 4), Get<Edit>(view, "firstRegistrationDateEdit").EditValue);
                Assert.Empty(Prompts);
            });
        }
    }
}
