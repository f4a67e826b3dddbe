/*
 * Covers the check and return protocols, their overview, order invoices, car occupancy and the
 * calendar. Each test first seeds its own client, car, order and order car through direct SQL
 * inserts tagged by Calls.Tag. It then works the views inside UiTests.Client and checks both the
 * views and the database. Protocol views show an XtraReport whose editing fields are read and
 * written through Fields and Field, while Stored reads back the protocol's saved XML data. Dialogs
 * that a click opens are handled by 50 ms timers (Every, Choose and inline ticks), which are armed
 * before the click and dispose themselves once they find their window. Each test resets the shared
 * Answer to OK and clears Prompts first, then checks the collected prompts at its end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.DataContracts.ClientOrderEditable;
using elmeVio.BriraTro.Shared.Enums;
using elmeVio.CarRental;
using elmeVio.CarRental.Components;
using elmeVio.CarRental.Views;
using elmeVio.Tests.Services;
using Xunit;
using Edit = DevExpress.XtraEditors.BaseEdit;
using static elmeVio.Tests.Client.UiTests;

namespace elmeVio.Tests.Client
{
    /// <summary>Jobs 20-24 (check and return protocols, their overview, order invoices, car occupancy and the calendar) through the client's views.</summary>
    [Collection("host")]
    public class ProtocolTests
    {
        /// <summary>
        /// The seeded orders span the days from 20 to 23 days ahead, and the occupancy and calendar
        /// checks look for those days. Both values are fixed once, when the class is initialized.
        /// </summary>
        static readonly DateTime From = DateTime.Today.AddDays(20), To = DateTime.Today.AddDays(23);
        /// <summary>
        /// Converts Db.Scalar's result to long. The inserts below end in RETURNING, so for them
        /// this yields the new key.
        /// </summary>
        static long Sql(string sql, params object[] values) => Convert.ToInt64(Db.Scalar(sql, values));
        static long NewClient(string name) => Sql("INSERT INTO briratro.client (name, email) VALUES (@p0, 'klient@example.com') RETURNING client_id", name);
        /// <summary>
        /// Every lookup id is 1, so only the plate varies. The occupancy tests expect the vehicle
        /// caption that these ids produce, followed by the plate.
        /// </summary>
        static long NewCar(string plate) => Sql(@"INSERT INTO briratro.car (manufacturer_id, model_id, wheel_drive_id, fuel_id, transmission_id, color_id,
            vehicle_classification_id, car_status_id, car_class_id, plate_number) VALUES (1, 1, 1, 1, 1, 1, 1, 1, 1, @p0) RETURNING car_id", plate);
        /// <summary>
        /// Every seeded order gets status 2 and the From to To span.
        /// </summary>
        static long NewOrder(long client) => Sql("INSERT INTO briratro.car_order (client_id, order_status_id, date_from, date_to) VALUES (@p0, 2, @p1, @p2) RETURNING order_id", client, From, To);
        /// <summary>
        /// Every order car starts at filial 1; the edited-order test moves one of them to filial 2
        /// through BaseId.
        /// </summary>
        static int NewOrderCar(long order, long car) => (int)Sql("INSERT INTO briratro.order_car (order_id, car_id, filial_id) VALUES (@p0, @p1, 1) RETURNING order_car_id", order, car);
        /// <summary>
        /// Returns null when the selected page holds a view of another type, so callers fail at
        /// their first use of the view rather than here.
        /// </summary>
        static T Open<T>(MainForm form, BaseViewMode mode, int? id, object data = null) where T : BaseView { ControllerUtils.Default.OpenView<T>(true, mode, id, data); return form.mainTabControl.SelectedTabPage.Tag as T; }
        /// <summary>
        /// Stays null until the document viewer has an XtraReport as its source, which is why tests
        /// wait for Fields(view) != null before calling Field.
        /// </summary>
        static EditingFieldCollection Fields(BaseView view) => (Get<DevExpress.XtraPrinting.Preview.DocumentViewer>(view, "documentViewer").DocumentSource as XtraReport)?.PrintingSystem.EditingFields;
        /// <summary>
        /// Single throws unless exactly one editing field carries the id.
        /// </summary>
        static EditingField Field(BaseView view, string id) => Fields(view).Cast<EditingField>().Single(f => f.ID == id);
        /// <summary>
        /// The protocol's data column. Tests look in it for XML elements named after the fields,
        /// e.g. &lt;checkKmSpinEdit&gt;1234&lt;/checkKmSpinEdit&gt;.
        /// </summary>
        static string Stored(int id) => (string)Db.Scalar("SELECT data FROM briratro.order_car_protocol WHERE protocol_id = @p0", (long)id);
        static DataRow[] Rows(Grid grid) => grid.DataSourceInfo()?.DataTable.Rows.Cast<DataRow>().ToArray() ?? new DataRow[0];
        /// <summary>
        /// The timer starts at once. Each caller's tick handler disposes it when done, which stops
        /// it.
        /// </summary>
        static Timer Every(int ms) => new Timer { Interval = ms, Enabled = true };
        /// <summary>
        /// Scans the data row handles from 0 to DataRowCount - 1; Single throws when no row or
        /// several rows match.
        /// </summary>
        static int Row(GridView grid, Func<ClientOrderItemEditable, bool> car) => Enumerable.Range(0, grid.DataRowCount).Single(h => car((ClientOrderItemEditable)grid.GetRow(h)));
        /// <summary>The order in detail; in its grid of cars, the order car's row button (0 check protocol, 1 return protocol) clicked; the view it opens.</summary>
        static T FromOrder<T>(MainForm form, long order, int orderCar, int button) where T : BaseView
        {
            // Opens the order in detail and focuses the order car's row, so the button press below
            // acts on that row.
            var grid = Get<GridControl>(Open<OrderView>(form, BaseViewMode.DetailMode, (int)order), "orderItemsGridControl");
            ((GridView)grid.MainView).FocusedRowHandle = Row((GridView)grid.MainView, i => i.OrderCarId == orderCar);
            var buttons = grid.RepositoryItems.OfType<RepositoryItemButtonEdit>().Single();
            // GridView's non-public static PressButton is invoked by reflection with the grid's
            // only button-edit repository item, as a click on the row's button would act. The
            // protocol view it opens becomes the selected tab.
            typeof(GridView).GetMethod("PressButton", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { buttons, buttons.Buttons[button] });
            return form.mainTabControl.SelectedTabPage.Tag as T;
        }
        /// <summary>Types the file into the next open dialog.</summary>
        static void Choose(string file) => Every(50).Tick += (s, e) =>
        {
            // View dialogs and message boxes are skipped, so the timer acts only on a file dialog.
            var f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Modal && !(x is ViewDialog) && x.GetType().Name != "MessageBoxForm");
            var open = f == null ? null : All(f).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Open");
            // Returns until the Open button exists and can be selected; only then is the timer
            // disposed, so it acts once.
            if (open == null || !open.CanSelect) return;
            ((Timer)s).Dispose();
            All(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
            // BeginInvoke defers the click until this tick handler has returned.
            f.BeginInvoke(new Action(open.PerformClick));
        };

        [Fact]
        public void CheckProtocolIsMadeFromAnOrderCarSavedEditedGetsPhotosIsCopiedListedAndCancelled()
        {
            string tag = Calls.Tag(); long client = NewClient("Nájomca " + tag), order = NewOrder(client);
            int orderCar = NewOrderCar(order, NewCar(tag));
            var png = Path.GetTempFileName() + ".png";
            using (var bitmap = new Bitmap(40, 30)) bitmap.Save(png, ImageFormat.Png);
            UiTests.Client(form =>
            {
                Answer = "OK"; Prompts.Clear();
                var view = FromOrder<CheckProtocolView>(form, order, orderCar, 0);
                Until(() => Fields(view) != null);
                // A new check protocol is prefilled from its order: the rent number is the order
                // id as text, and the pickup time is the order's From.
                Assert.Equal((order.ToString(), From), (Field(view, "rentNumberTextEdit").EditValue, Field(view, "pickupTimeDateEdit").EditValue));
                Assert.Equal("Nájomca " + tag, (Get<SearchComboBoxEdit>(view, "clientSearchComboBoxEdit").SelectedItem as ItemWithCaption)?.Caption);
                Field(view, "checkKmSpinEdit").EditValue = 1234;
                Field(view, "descriptionMemoEdit").EditValue = tag;
                // The stored XML is checked straight after the save, while the view's return to
                // DetailMode with the saved km is waited for.
                Call(view, "saveButton_Click", null, EventArgs.Empty);
                int id = view.Id.Value;
                Assert.Contains("<checkKmSpinEdit>1234</checkKmSpinEdit>", Stored(id));
                Until(() => view.ViewMode == BaseViewMode.DetailMode && Fields(view) != null && Equals(Field(view, "checkKmSpinEdit").EditValue, 1234));
                // edit
                Call(view, "editButton_Click", null, EventArgs.Empty);
                // The report is rebuilt on the mode switch, so its fields are waited for again
                // before one is edited.
                Until(() => Fields(view) != null);
                Field(view, "descriptionMemoEdit").EditValue = tag + " upravený";
                Call(view, "saveButton_Click", null, EventArgs.Empty);
                Assert.Contains(tag + " upravený", Stored(id));
                // photos: uploaded, listed, deleted
                var photos = Get<Grid>(view, "photosCheckGrid");
                // The file-dialog timer is armed before the add click, which blocks while the
                // dialog is open.
                Choose(png);
                Click(Get<Control>(view, "addCheckPhotoSimpleButton"));
                Until(() => Rows(photos).Length == 1);
                Assert.Equal(".png", Rows(photos)[0]["Prípona"]);
                // Row 0 is focused so that the delete acts on the uploaded photo. Answer is Yes
                // for its confirmation and goes back to OK afterwards.
                photos.gridView.FocusedRowHandle = 0;
                Answer = "Yes";
                Click(Get<Control>(view, "deleteCheckPhotoSimpleButton"));
                Until(() => Rows(photos).Length == 0);
                Answer = "OK";
                // job 22: the overview lists it and opens it (its tab closed first)
                Call(form, "mainTabControl_CloseButtonClick", form.mainTabControl, new DevExpress.XtraTab.ViewInfo.ClosePageButtonEventArgs(view.TabPage));
                var summary = Open<ProtocolSummaryView>(form, BaseViewMode.CustomMode, 0);
                var grid = Get<Grid>(summary, "protocolSummaryGrid");
                Get<TextEdit>(summary, "orderIdTextEdit").Text = order.ToString();
                Call(summary, "useFilterSimpleButton_Click", null, EventArgs.Empty);
                // Filtering by the order id must list this protocol and nothing else.
                Until(() => Rows(grid).Select(r => Convert.ToInt32(r["protocol_id"])).SequenceEqual(new[] { id }));
                Assert.Equal(("Preberací", "Platný"), (Rows(grid)[0]["Typ"], Rows(grid)[0]["Stav"]));
                grid.gridView.FocusedRowHandle = 0;
                Call(summary, "detailSimpleButton_Click", null, EventArgs.Empty);
                var detail = form.mainTabControl.SelectedTabPage.Tag as CheckProtocolView;
                Until(() => detail != null && Fields(detail) != null && Equals(Field(detail, "descriptionMemoEdit").EditValue, tag + " upravený"));
                // a copy, picked in the overview, into the protocol opened there: for its order car
                Field(detail, "descriptionMemoEdit").EditValue = "";
                // Handles the overview that CopyProtocol_Click shows as a dialog. Once the dialog
                // is visible and has rows, it focuses this protocol's row and presses detail; a
                // second timer then disposes the dialog after it hides.
                Every(50).Tick += (s, e) =>
                {
                    var d = Application.OpenForms.OfType<ViewDialog>().FirstOrDefault(x => Get<BaseView>(x, "view") is ProtocolSummaryView v && v.Visible && Rows(Get<Grid>(v, "protocolSummaryGrid")).Length > 0);
                    if (d == null) return;
                    ((Timer)s).Dispose();
                    var picker = Get<BaseView>(d, "view"); var pickerGrid = Get<Grid>(picker, "protocolSummaryGrid");
                    pickerGrid.gridView.FocusedRowHandle = Array.FindIndex(Rows(pickerGrid), r => Convert.ToInt32(r["protocol_id"]) == id);
                    Call(picker, "detailSimpleButton_Click", null, EventArgs.Empty);
                    Every(50).Tick += (s2, e2) => { if (d.Visible) return; ((Timer)s2).Dispose(); d.Dispose(); };
                };
                Call(detail, "CopyProtocol_Click", null, EventArgs.Empty);
                // The copy restores the picked protocol's description and keeps this protocol's
                // own order car in OrderCarId.
                Assert.Equal((tag + " upravený", orderCar), (Field(detail, "descriptionMemoEdit").EditValue, Field(detail, "OrderCarId").EditValue));
                // cancelled
                Answer = "Yes";
                // Cancelling with Yes leaves the row in place, with active false and status 2.
                Call(detail, "CheckProtocolView_Click", null, EventArgs.Empty);
                Assert.Equal((false, 2), ((bool)Db.Scalar("SELECT active FROM briratro.order_car_protocol WHERE protocol_id = @p0", (long)id),
                    Convert.ToInt32(Db.Scalar("SELECT protocol_status_id FROM briratro.order_car_protocol WHERE protocol_id = @p0", (long)id))));
                // The exact messages of the whole run, in order: the photo upload, the delete
                // question and its result, and the cancel question. The saves and the copy add
                // none.
                Assert.Equal(new[] { "Fotka sa úspešne nahrala.", "Naozaj si želáte zmazať fotku?", "Fotka sa úspešne zmazala.", "Naozaj si prajete protokol stornovať?" }, Prompts);
            });
        }

        [Fact]
        public void OrderInvoiceIsMadeForAnOrderAndEdited()
        {
            long order = NewOrder(NewClient("Faktúra " + Calls.Tag()));
            UiTests.Client(form =>
            {
                Answer = "OK"; Prompts.Clear();
                Open<OrderView>(form, BaseViewMode.DetailMode, (int)order);
                // The toolbar item's OnClick is invoked by name, as a click on it would be; it
                // opens an OrderInvoiceView for the order shown.
                Call(Toolbar(form).Single(i => i.Caption == "Nová faktúra"), "OnClick", (object)null);
                var view = form.mainTabControl.SelectedTabPage.Tag as OrderInvoiceView;
                var type = Get<ComboBoxEdit>(view, "typeComboBoxEdit");
                // The view is ready once the three invoice types are loaded and the order combo
                // holds an item.
                Until(() => type.Properties.Items.Count == 3 && Get<ComboBoxEdit>(view, "orderComboBoxEdit").SelectedItem is ItemWithCaption);
                // The due date defaults to 14 days from today.
                Assert.Equal(DateTime.Today.AddDays(14), Get<Edit>(view, "toDateEdit").EditValue);
                Assert.True(Math.Max(type.Height, Get<Control>(view, "paidCheckEdit").Height) < 30, "Typ and Zaplatená stay one line high in their tall layout items");
                // The invoice type is chosen by its value 2, not by its position.
                type.SelectedItem = type.Properties.Items.Cast<ItemWithCaption>().Single(i => Convert.ToInt32(i.Value) == 2);
                Get<Edit>(view, "priceSpinEdit").EditValue = 250.5m;
                Call(view, "saveButton_Click", null, EventArgs.Empty);
                int id = view.Id.Value;
                // concat_ws joins the stored columns with spaces, e.g. order 17 with type 2 reads
                // "17 2 250.50 f" before paid is checked and ends in "t" after.
                Func<object> stored = () => Db.Scalar("SELECT concat_ws(' ', order_id, invoice_type_id, price, paid) FROM briratro.order_invoice WHERE order_invoice_id = @p0", (long)id);
                Assert.Equal($"{order} 2 250.50 f", stored());
                Call(view, "editButton_Click", null, EventArgs.Empty);
                Get<Edit>(view, "paidCheckEdit").EditValue = true;
                Call(view, "saveButton_Click", null, EventArgs.Empty);
                Assert.Equal($"{order} 2 250.50 t", stored());
                // Neither save raises a message.
                Assert.Empty(Prompts);
            });
        }

        [Fact]
        public void CarOccupancyShowsTheOrderHoldingACarAndTheCalendarMarksItsDays()
        {
            string tag = Calls.Tag(); long car = NewCar(tag), order = NewOrder(NewClient("Obsadenie " + tag));
            NewOrderCar(order, car);
            UiTests.Client(form =>
            {
                Answer = "OK"; Prompts.Clear();
                var view = Open<CarOccupancyView>(form, BaseViewMode.CustomMode, 0);
                var grid = Get<DevExpress.XtraGrid.GridControl>(view, "carClientGridControl");
                // The grid is loaded once its source is a DataTable, and that table has one column
                // per day, named dd.MM.yyyy.
                Until(() => grid.DataSource is DataTable);
                var row = ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Single(r => Convert.ToInt64(r["car_id"]) == car);
                // The car's row shows the client with the order id in brackets on the From day and
                // is empty on the day before.
                Assert.Equal(("Škoda Fabia " + tag, "Obsadenie " + tag + " (" + order + ")", DBNull.Value), (row["Vozidlo"], row[From.ToString("dd.MM.yyyy")], row[From.AddDays(-1).ToString("dd.MM.yyyy")]));
                // another class hides the car; the cleared filter shows it again
                var carClass = Get<ComboBoxEdit>(view, "carClassComboBoxEdit");
                UiTests.Choose(carClass, 2);  // ProtocolTests' own Choose(file) hides the imported one
                // Applying the class chosen at position 2 hides the seeded car; erasing the filter
                // shows it again and clears the class combo.
                Call(view, "useFilterSimpleButton_Click", null, EventArgs.Empty);
                Func<bool> shown = () => ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Any(r => Convert.ToInt64(r["car_id"]) == car);
                Assert.False(shown());
                Call(view, "eraseFilterSimpleButton_Click", null, EventArgs.Empty);
                Assert.True(shown() && carClass.SelectedItem == null);
                // the calendar of the order's car, opened by a click on the "Kalendár" cell of its row in the order's grid: on the order's month
                var items = Get<GridControl>(Open<OrderView>(form, BaseViewMode.DetailMode, (int)order), "orderItemsGridControl");
                // The order's car grid draws its rows through an inner DataGridView named grid,
                // whose columns point back to the GridView's columns through their Tag.
                var cars = (GridView)items.MainView; var cells = Get<DataGridView>(cars, "grid");
                int carRow = Row(cars, i => i.Id == car);
                // The car's calendar holds a single entry, Reserved, for the seeded order.
                Assert.Equal(new[] { OfferStatus.Reserved }, ((ClientOrderItemEditable)cars.GetRow(carRow)).Calendar.Select(c => c.Status).ToArray()); // a kind the order grid draws
                var at = Point.Empty;
                Until(() => cells.Rows[0].Displayed);
                Until(() =>
                {   // the row scrolled into view
                    // Scrolls the car's row into view when it is not displayed; the cell's
                    // rectangle is only meaningful for a displayed row.
                    if (!cells.Rows[carRow].Displayed) cells.FirstDisplayedScrollingRowIndex = carRow;
                    var cell = cells.GetCellDisplayRectangle(cells.Columns.Cast<DataGridViewColumn>().Single(c => c.Tag == cars.Columns["Kalendar"]).Index, carRow, false);
                    // The cell's corner, 2 px in, is converted from the inner DataGridView's
                    // coordinates to the GridControl's. The loop ends only once the view's hit
                    // test lands on the Kalendar column of the car's row, so the click below
                    // reaches that cell.
                    at = items.PointToClient(cells.PointToScreen(new Point(cell.X + 2, cell.Y + 2)));
                    return cars.CalcHitInfo(at).Column?.FieldName == "Kalendar" && cars.CalcHitInfo(at).RowHandle == carRow;
                });
                CalendarView calendar = null; int dayWidth = 0, numberWidth = 0;
                // Armed before the click. It finds the visible CalendarView in a dialog, draws it
                // into a 600 by 300 bitmap, records the width of one day and of the text "30",
                // then closes the dialog so the click returns.
                Every(50).Tick += (s, e) =>
                {
                    calendar = Application.OpenForms.OfType<ViewDialog>().Select(d => Get<BaseView>(d, "view")).OfType<CalendarView>().FirstOrDefault(v => v.Visible);
                    if (calendar == null) return;
                    ((Timer)s).Dispose();
                    var control = Get<Control>(calendar, "calendarControl1");
                    using (var bitmap = new Bitmap(600, 300)) control.DrawToBitmap(bitmap, new Rectangle(0, 0, 600, 300));
                    (dayWidth, numberWidth) = (control.Width / (3 * 7), TextRenderer.MeasureText("30", control.Font).Width);
                    calendar.FindForm().Close();
                };
                // Raised through the view's RaiseClick at the hit point found above, as a single
                // left click.
                Call(cars, "RaiseClick", new DevExpress.Utils.DXMouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0));
                // The calendar opens on the first day of From's month and intersects exactly one
                // order period.
                Assert.Equal((new DateTime(From.Year, From.Month, 1), 1), (Get<DateTime?>(calendar, "Month").Value, Get<Itenso.TimePeriod.ITimePeriodCollection>(calendar, "intersectedPeriodsOrders").Count));
                // The mark is 20 px narrower than its cell and sits inside a 1 px margin on each
                // side, hence 22. For example, a 30 px day leaves 8 px, into which the number "30"
                // must fit.
                Assert.True(dayWidth - 22 >= numberWidth, "a part day's mark (20 px narrower than its cell, inside a 1 px margin) leaves room for the day's number, three months side by side");
                Assert.Empty(Prompts);
            });
        }

        [Fact]
        public void OccupancyScrolledToItsLastDayIsFilteredToAWeekAndTheOrdersCarRowOpensItsNameAndDayPrices()
        {
            string tag = Calls.Tag(); long car = NewCar(tag), order = NewOrder(NewClient("Týždeň " + tag));
            NewOrderCar(order, car);
            // Prices for 1 and 7 days, 40 and 250; the RETURNING clause lets Sql run the insert as
            // a scalar query.
            Sql("INSERT INTO briratro.car_price (car_id, days, price) VALUES (@p0, 1, 40), (@p0, 7, 250) RETURNING car_id", car);
            UiTests.Client(form =>
            {
                Answer = "OK"; Prompts.Clear();
                var view = Open<CarOccupancyView>(form, BaseViewMode.CustomMode, 0);
                var grid = Get<GridControl>(view, "carClientGridControl");
                Until(() => grid.DataSource is DataTable);
                var cells = Get<DataGridView>(grid.MainView, "grid");
                Until(() => cells.Rows.Count > 0 && cells.Rows[0].Displayed);
                // The filter is applied while the grid is scrolled to its last column; the
                // assertion below then expects the day columns to end exactly at the new date-to.
                cells.CurrentCell = cells[cells.Columns.Count - 1, 0]; // scrolled to the month's last day
                Get<Edit>(view, "dateToDateEdit").EditValue = DateTime.Today.AddDays(6);
                Call(view, "useFilterSimpleButton_Click", null, EventArgs.Empty);
                var days = ((DataTable)grid.DataSource).Columns;
                // Today plus 6 is present as a day column and today plus 7 is not.
                Assert.Equal((true, false), (days.Contains(DateTime.Today.AddDays(6).ToString("dd.MM.yyyy")), days.Contains(DateTime.Today.AddDays(7).ToString("dd.MM.yyyy"))));
                // the order's row of the car opens the car's name and its price for each rental length
                var cars = (GridView)Get<GridControl>(Open<OrderView>(form, BaseViewMode.DetailMode, (int)order), "orderItemsGridControl").MainView;
                int row = Row(cars, i => i.Id == car);
                // Expanding the master row gives its detail view of prices. Den1 holds a price
                // object for a one-day rental, and Den7's caption names the seven-day length.
                cars.ExpandMasterRow(row);
                var prices = (GridView)cars.GetDetailView(row, cars.DefaultRelationIndex);
                var day = (elmeVio.BriraTro.Shared.DataContracts.ClientOffer.ClientOfferItemPrice)prices.GetRowCellValue(0, prices.Columns["Den1"]);
                Assert.Equal(("Škoda Fabia " + tag, 1, 40m, "7 dní"), (prices.GetRowCellValue(0, "Name"), day.Days, day.CatalogPrice, prices.Columns["Den7"].Caption));
                Assert.Empty(Prompts);
            });
        }

        [Fact]
        public void AnEditedOrderKeepsItsCarWhoseCheckProtocolStartsTheReturnProtocolAndLosesTheCarWhoseBaseIsCleared()
        {
            string tag = Calls.Tag(); long order = NewOrder(NewClient("Úprava " + tag)), car = NewCar(tag), gone = NewCar(tag + "X");
            int orderCar = NewOrderCar(order, car);
            NewOrderCar(order, gone);
            // A check protocol with empty template data for the kept order car, so that the return
            // protocol has one to start from.
            long check = Sql(@"INSERT INTO briratro.order_car_protocol (protocol_type_id, order_car_id, protocol_status_id, created_timestamp, data) VALUES (1, @p0, 1, now(),
                '<TemplateProtocolsData xmlns=""http://schemas.datacontract.org/2004/07/elmeVio.BriraTro.Shared.Reports""/>') RETURNING protocol_id", orderCar);
            UiTests.Client(form =>
            {
                Answer = "OK"; Prompts.Clear();
                var view = Open<OrderView>(form, BaseViewMode.DetailMode, (int)order);
                Call(view, "editButton_Click", null, EventArgs.Empty);
                var cars = (List<ClientOrderItemEditable>)Get<GridControl>(view, "orderItemsGridControl").DataSource;
                // The cars are edited in the grid's data source list: one is moved to base 2, and
                // the other has its base cleared.
                cars.Single(i => i.Id == car).BaseId = 2;
                cars.Single(i => i.Id == gone).BaseId = null;
                Call(view, "saveButton_Click", null, EventArgs.Empty);
                // The kept car remains the same order_car row, now at filial 2. The car whose base
                // was cleared is dropped, leaving a single row for the order.
                Assert.Equal((long)orderCar, Sql("SELECT order_car_id FROM briratro.order_car WHERE order_id = @p0 AND filial_id = 2", order));
                Assert.Equal(1, Sql("SELECT count(*) FROM briratro.order_car WHERE order_id = @p0", order));
                // Button 1 opens the return protocol, and its Data carries the seeded check
                // protocol's id under CheckProtocolId.
                var back = FromOrder<ReturnProtocolView>(form, order, orderCar, 1);
                Assert.Equal((int)check, ((IDictionary<string, object>)(object)back.Data)["CheckProtocolId"]);
                Assert.Empty(Prompts);
            });
        }

        [Fact]
        public void ReturnProtocolStartsFromTheCheckProtocolIsSavedEditedGetsPhotosAndIsCancelled()
        {
            string tag = Calls.Tag(); long order = NewOrder(NewClient("Vrátenie " + tag));
            int orderCar = NewOrderCar(order, NewCar(tag));
            // A check protocol with 5000 km and a place, which the new return protocol takes over
            // as its starting values.
            int check = (int)Sql(@"INSERT INTO briratro.order_car_protocol (protocol_type_id, order_car_id, protocol_status_id, created_timestamp, data) VALUES (1, @p0, 1, now(),
                '<TemplateProtocolsData xmlns=""http://schemas.datacontract.org/2004/07/elmeVio.BriraTro.Shared.Reports""><checkKmSpinEdit>5000</checkKmSpinEdit><supposedPlaceTextEdit>Žilina</supposedPlaceTextEdit></TemplateProtocolsData>') RETURNING protocol_id", orderCar);
            var png = Path.GetTempFileName() + ".png";
            using (var bitmap = new Bitmap(40, 30)) bitmap.Save(png, ImageFormat.Png);
            UiTests.Client(form =>
            {
                Answer = "OK"; Prompts.Clear();
                var view = FromOrder<ReturnProtocolView>(form, order, orderCar, 1);
                Until(() => Fields(view) != null);
                // The return place and km are filled from the check protocol's
                // supposedPlaceTextEdit and checkKmSpinEdit.
                Assert.Equal(("Žilina", 5000), (Field(view, "returnPlaceTextEdit").EditValue, Field(view, "returnKmSpinEdit").EditValue));
                Field(view, "returnKmSpinEdit").EditValue = 5300;
                Field(view, "returnPaymentType1ComboBoxEdit").EditValue = true; // a payment must be chosen
                Call(view, "saveButton_Click", null, EventArgs.Empty);
                int id = view.Id.Value;
                // Saved as protocol type 2 and linked to the seeded check protocol through
                // check_protocol_id.
                Assert.Equal((2L, (long)check), (Convert.ToInt64(Db.Scalar("SELECT protocol_type_id FROM briratro.order_car_protocol WHERE protocol_id = @p0", (long)id)),
                    Convert.ToInt64(Db.Scalar("SELECT check_protocol_id FROM briratro.order_car_protocol WHERE protocol_id = @p0", (long)id))));
                Assert.Contains("<returnKmSpinEdit>5300</returnKmSpinEdit>", Stored(id));
                Until(() => view.ViewMode == BaseViewMode.DetailMode && Fields(view) != null && Equals(Field(view, "returnKmSpinEdit").EditValue, 5300));
                Call(view, "editButton_Click", null, EventArgs.Empty);
                Until(() => Fields(view) != null);
                Field(view, "descriptionReturnMemoEdit").EditValue = tag;
                Call(view, "saveButton_Click", null, EventArgs.Empty);
                Assert.Contains(tag, Stored(id));
                var photos = Get<Grid>(view, "photosReturnGrid");
                Choose(png);
                Click(Get<Control>(view, "addReturnPhotoSimpleButton"));
                Until(() => Rows(photos).Length == 1);
                // The delete runs with Answer still OK, and the grid still empties.
                photos.gridView.FocusedRowHandle = 0;
                Click(Get<Control>(view, "deleteReturnPhotoSimpleButton"));
                Until(() => Rows(photos).Length == 0);
                // With a payment chosen above, no save raised the message that asks for one.
                Assert.DoesNotContain("Je potrebné vybrať spôsob platby.", Prompts);
                // job 22: the overview opens it with its check protocol
                var summary = Open<ProtocolSummaryView>(form, BaseViewMode.CustomMode, 0);
                var grid = Get<Grid>(summary, "protocolSummaryGrid");
                // The overview is filtered by the protocol's own id, and the detail must reopen it
                // with the edited description.
                Get<TextEdit>(summary, "idTextEdit").Text = id.ToString();
                Call(summary, "useFilterSimpleButton_Click", null, EventArgs.Empty);
                Until(() => Rows(grid).Length == 1 && Convert.ToInt32(Rows(grid)[0]["protocol_id"]) == id);
                grid.gridView.FocusedRowHandle = 0;
                Call(summary, "detailSimpleButton_Click", null, EventArgs.Empty);
                var detail = form.mainTabControl.SelectedTabPage.Tag as ReturnProtocolView;
                Until(() => detail != null && Fields(detail) != null && Equals(Field(detail, "descriptionReturnMemoEdit").EditValue, tag));
                Answer = "Yes";
                // Cancelled through the first view, which is still open, with Yes answered. The
                // detail opened from the overview is a separate instance.
                Call(view, "ReturnProtocolView_Click", null, EventArgs.Empty);
                Assert.Equal(false, Db.Scalar("SELECT active FROM briratro.order_car_protocol WHERE protocol_id = @p0", (long)id));
                // the overview's status "Stornovaný" lists it
                var status = Get<ComboBoxEdit>(summary, "statusComboBoxEdit");
                // Picks the status item whose value is 2. Filtering with it must list this
                // protocol with that status's caption.
                status.EditValue = status.Properties.Items.Cast<ItemWithCaption>().Single(i => Convert.ToInt32(i.Value) == 2);
                Call(summary, "useFilterSimpleButton_Click", null, EventArgs.Empty);
                Until(() => Rows(grid).Length == 1 && Equals(Rows(grid)[0]["Stav"], "Stornovaný"));
            });
        }
    }
}
