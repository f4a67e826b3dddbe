/*
 * Drives the client views end to end inside UiTests.Client, and each test first creates a tagged
 * client through NewClient, which fills and saves a ClientView. The tests then work that view, or
 * overviews opened through ControllerUtils.Default, by calling the views' private handlers by
 * name. Grid refreshes are awaited in one of two ways: Loads counts the grid's Loaded events, and
 * Shows polls the shown rows until a predicate holds. Dialogs are handled by OnModal timers, which
 * must be armed before the click that opens them, because a modal window runs its own message loop
 * and the click returns only after it closes. The shared statics Answer and SaveAs are set before
 * the step that raises a prompt or a save, and results are checked in grids, in an exported
 * workbook and through direct SQL reads.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;
using elmeVio.CarRental;
using elmeVio.CarRental.Components;
using elmeVio.CarRental.Views;
using elmeVio.Tests.Services;
using Unity;
using Xunit;
using static elmeVio.Tests.Client.UiTests;
using DateEdit = DevExpress.XtraEditors.DateEdit;
using PictureEdit = DevExpress.XtraEditors.PictureEdit;

namespace elmeVio.Tests.Client
{
    /// <summary>
    /// Jobs 8-11 through the car-rental client's own views against the host: the client overview with its
    /// filter and export, the client card, its contacts and its photos.
    /// </summary>
    [Collection("host")]
    public class CarRentalClientTests
    {
        /// <summary>
        /// Supplied by xUnit's "host" collection fixture, so every test of the collection shares
        /// one host and none of them runs in parallel with another.
        /// </summary>
        readonly HostFixture host;
        public CarRentalClientTests(HostFixture host) { this.host = host; }

        /// <summary>Enters a client (a person from Slovakia) in a new ClientView and saves it as the toolbar does.</summary>
        static ClientView NewClient(MainForm form, string surname)
        {
            ControllerUtils.Default.OpenView<ClientView>(true, BaseViewMode.NewMode);
            // A view opened this way is found as the Tag of the tab page that becomes selected,
            // which is how every test here gets hold of the view it just opened.
            var view = (ClientView)form.mainTabControl.SelectedTabPage.Tag;
            Get<TextEdit>(view, "firstNameTextEdit").Text = "Ján";
            Get<TextEdit>(view, "surrnameTextEdit").Text = surname;
            Get<TextEdit>(view, "cityTextEdit").Text = "Nitra";
            Get<DateEdit>(view, "birthdateDateEdit").EditValue = new DateTime(1980, 5, 6);
            // The type and state are picked by position.
            // ClientViewShowsTheSavedClientAndSavesAnEdit asserts the captions these positions
            // yield, so reordering the combo items changes what both tests see.
            Choose(Get<ComboBoxEdit>(view, "typeComboBoxEdit"), 3);
            Choose(Get<ComboBoxEdit>(view, "stateComboBoxEdit"), 1);
            // The save goes through the private toolbar handler. The switch to DetailMode asserted
            // next is the sign that it succeeded, and callers rely on the view having an Id after
            // this.
            Call(view, "saveButton_Click", null, EventArgs.Empty);
            Assert.Equal(BaseViewMode.DetailMode, view.ViewMode);
            return view;
        }

        /// <summary>What the combo shows (the item's caption, not its value).</summary>
        static string Caption(ComboBoxEdit combo) => combo.Text;

        /// <summary>Counts the loads of a grid; Rows waits for the next one.</summary>
        class Loads
        {
            /// <summary>
            /// The grid watched; the handler attached in the constructor stays on it for the grid's
            /// lifetime, so count grows by one for each load.
            /// </summary>
            readonly Grid grid;
            int count;
            public Loads(Grid grid) { this.grid = grid; grid.Loaded += (s, e) => count++; }
            public DataRow[] Rows(Action action)
            {
                // The count is taken before the action runs, so only a Loaded raised after this
                // point ends the wait. With an empty action, as the overview test first uses it,
                // Rows simply waits for the next load.
                int n = count;
                action();
                Until(() => count > n);
                return Shown(grid);
            }
        }

        /// <summary>
        /// Returns an empty array while the grid has no data source info yet, so row predicates can
        /// be evaluated before the first load without a null check.
        /// </summary>
        static DataRow[] Shown(Grid grid) => grid.DataSourceInfo()?.DataTable.Rows.Cast<DataRow>().ToArray() ?? new DataRow[0];

        /// <summary>Clicks the button and waits until the grid shows the rows expected.</summary>
        static DataRow[] Shows(Grid grid, Control button, Func<DataRow[], bool> expected)
        {
            // Unlike Loads, this polls, so it returns as soon as the predicate holds. A predicate
            // that is already true before the click ends the wait at once; each caller therefore
            // passes one that the click has to change, e.g. r.Length == 0 after a removal from one
            // row.
            Click(button);
            Until(() => expected(Shown(grid)));
            return Shown(grid);
        }

        /// <summary>The toolbar's "Upraviť": contacts and photos are changed in edit mode.</summary>
        static void Edit(BaseView view) => Call(view, "editButton_Click", null, EventArgs.Empty);

        /// <summary>Does the step in the next modal window it accepts (a ViewDialog, Mono's file dialog).</summary>
        static void OnModal(Func<Form, bool> step)
        {
            // The timer ticks on the UI thread every 50 ms while the blocking click waits. A step
            // that returns false leaves the timer running for the next tick; returning true
            // disposes it, which stops it.
            var timer = new Timer { Interval = 50 };
            // LastOrDefault takes the most recently opened modal form, so a step sees the dialog
            // on top rather than an older modal window beneath it.
            timer.Tick += (s, e) => { var f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal); if (f != null && step(f)) timer.Dispose(); };
            timer.Start();
        }

        [Fact]
        public void ClientEnteredInClientViewIsListedByTheOverviewsMatchingFilterOnlyAndExported()
        {
            // The tag makes the surname unique to this run, which lets the filter and export
            // assertions expect exactly this one client.
            string surname = "Kováč" + Calls.Tag();
            UiTests.Client(form =>
            {
                var client = NewClient(form, surname);
                // The overview is opened in CustomMode with id 0, and its grid's loads are counted
                // from here on.
                ControllerUtils.Default.OpenView<ClientSummaryView>(true, BaseViewMode.CustomMode, 0);
                var summary = (ClientSummaryView)form.mainTabControl.SelectedTabPage.Tag;
                var loads = new Loads(Get<Grid>(summary, "clientSummaryGrid"));
                // Waits out the overview's first load, so that each later Rows call is ended by
                // the load its own filter click causes.
                loads.Rows(() => { });
                // The first five characters of the surname are replaced by an unaccented spelling,
                // e.g. Kováč plus the tag becomes Kovac plus the tag. The expected hit below
                // therefore means the surname filter matches across accents.
                Get<TextEdit>(summary, "surrnameTextEdit").Text = "Kovac" + surname.Substring(5);
                // Checks only the type item whose value equals type, applies the filter and
                // returns the client_id column of the load that this click triggers.
                Func<int, long[]> listed = type =>
                {
                    foreach (CheckedListBoxItem i in Get<CheckedListBoxControl>(summary, "typeComboBoxEdit").Properties.Items)
                        i.CheckState = Convert.ToInt32(i.Value) == type ? CheckState.Checked : CheckState.Unchecked;
                    return loads.Rows(() => Click(Get<Control>(summary, "useFilterSimpleButton"))).Select(r => (long)r["client_id"]).ToArray();
                };
                // The same surname with type 1 lists nothing, while type 3 lists only this client,
                // so the type filter narrows the surname hits.
                Assert.Empty(listed(1));
                Assert.Equal(new[] { (long)client.Id }, listed(3));

                // the export of the overview: confirmed, then ExportXLSView waits for the file and saves it
                var file = SaveAs = Path.GetTempFileName() + ".xlsx";
                Answer = "Yes";
                Call(summary, "export_Click", null, EventArgs.Empty);
                Answer = "OK"; // Mono's save dialog asks whether to create the file
                Until(() => File.Exists(file));
                // After the header row, column 5 must hold only this client's surname, so the
                // export carries the overview's filtered rows and not all clients.
                using (var book = new XLWorkbook(file))
                    Assert.Equal(new[] { surname }, book.Worksheets.Single().Column(5).CellsUsed().Skip(1).Select(c => c.GetString()));
            });
        }

        [Fact]
        public void ClientViewShowsTheSavedClientAndSavesAnEdit()
        {
            UiTests.Client(form =>
            {
                // The tagged surname keeps the saved client apart from clients made by other runs
                // against the same database.
                var view = NewClient(form, "Horváth" + Calls.Tag());
                Assert.Equal("Ján", Get<TextEdit>(view, "firstNameTextEdit").Text);
                Assert.Equal(new DateTime(1980, 5, 6), Get<DateEdit>(view, "birthdateDateEdit").EditValue);
                // Checked with Until rather than at once, so captions that are filled in after the
                // save still pass.
                Until(() => Caption(Get<ComboBoxEdit>(view, "typeComboBoxEdit")) == "Fyzická osoba" && Caption(Get<ComboBoxEdit>(view, "stateComboBoxEdit")) == "Slovensko");
                // the detail mode's buttons ("Zmeniť", "Obnoviť") are in the toolbar's strip right after the save
                var shown = Toolbar(form).Where(i => i.Visibility == BarItemVisibility.Always && view.StandardButtonsTab.Contains(i)).ToList();
                Assert.Contains(shown, i => i.Caption == "Zmeniť");
                Assert.All(shown, i => Assert.Equal(ToolStripItemPlacement.Main, Get<ToolStripItem>(Get<System.Collections.IList>(i, "Links")[0], "Strip").Placement));

                // Edit, change one field, save: the SQL reads below check that the new city was
                // written and that the untouched first name was kept.
                Call(view, "editButton_Click", null, EventArgs.Empty);
                Get<TextEdit>(view, "cityTextEdit").Text = "Trnava";
                Call(view, "saveButton_Click", null, EventArgs.Empty);
                Assert.Equal(BaseViewMode.DetailMode, view.ViewMode);
                Assert.Equal("Trnava", Calls.Sql("SELECT city FROM briratro.client WHERE client_id = @i", "i", (long)view.Id));
                Assert.Equal("Ján", Calls.Sql("SELECT first_name FROM briratro.client WHERE client_id = @i", "i", (long)view.Id));

                // closed and opened again as the overview opens it, the detail shows the type's and the state's captions
                Call(form, "RemovePage", form.mainTabControl.SelectedTabPage);
                ControllerUtils.Default.OpenView<ClientView>(true, BaseViewMode.DetailMode, view.Id);
                var detail = (ClientView)form.mainTabControl.SelectedTabPage.Tag;
                Assert.NotSame(view, detail);
                Until(() => Caption(Get<ComboBoxEdit>(detail, "typeComboBoxEdit")) == "Fyzická osoba" && Caption(Get<ComboBoxEdit>(detail, "stateComboBoxEdit")) == "Slovensko");
            });
        }

        [Fact]
        public void ContactAddedEditedAndRemovedInTheClientsContactTab()
        {
            UiTests.Client(form =>
            {
                var view = NewClient(form, "Kontakt" + Calls.Tag());
                // The contact buttons are used in edit mode.
                Edit(view);
                var grid = Get<Grid>(view, "contactsGrid");
                // Armed before the new-contact click. The step returns false for modal windows
                // without a ClientContactView, so it keeps waiting for the contact dialog.
                OnModal(f =>
                {
                    var contact = All(f).OfType<ClientContactView>().SingleOrDefault();
                    if (contact == null) return false;
                    Get<TextEdit>(contact, "nameTextEdit").Text = "Eva";
                    Get<TextEdit>(contact, "surnameTextEdit").Text = "Malá";
                    Get<TextEdit>(contact, "functionTextEdit").Text = "konateľka";
                    Get<TextEdit>(contact, "phoneTextEdit").Text = "0900";
                    Call(contact, "saveCloseButton_Click", null, EventArgs.Empty);
                    return true;
                });
                // The new contact must be the grid's only row; its values are read by the grid's
                // display column names.
                var row = Shows(grid, Get<Control>(view, "newContactSimpleButton"), r => r.Length == 1).Single();
                Assert.Equal(new object[] { "Eva", "Malá", "konateľka", "0900" }, new[] { row["Meno"], row["Priezvisko"], row["Funkcia"], row["Telefón"] });

                // the edit dialog opens with the contact's detail
                string shown = null;
                OnModal(f =>
                {
                    var contact = All(f).OfType<ClientContactView>().SingleOrDefault();
                    if (contact == null) return false;
                    shown = Get<TextEdit>(contact, "functionTextEdit").Text + " " + Get<TextEdit>(contact, "phoneTextEdit").Text;
                    Get<TextEdit>(contact, "phoneTextEdit").Text = "0911";
                    Call(contact, "saveCloseButton_Click", null, EventArgs.Empty);
                    return true;
                });
                // Waits for the new phone in the single row, so a refresh that still shows the old
                // value does not end the wait.
                Shows(grid, Get<Control>(view, "editContactSimpleButton"), r => r.Length == 1 && (string)r[0]["Telefón"] == "0911");
                Assert.Equal("konateľka 0900", shown);

                // With Yes answered, the row leaves the grid, yet the query still finds the
                // contact with active false, so the removal keeps the database row.
                Answer = "Yes";
                Shows(grid, Get<Control>(view, "removeContactSimpleButton"), r => r.Length == 0);
                Assert.Equal(false, Calls.Sql("SELECT active FROM briratro.client_contact WHERE contact_id = @c", "c", (long)row["client_contact_id"]));
            });
        }

        [Fact]
        public void PhotoUploadedInClientViewIsListedWithItsThumbnailAndDeleted()
        {
            // A 40 by 30 PNG written to a temp path; the downloaded copy is checked later for the
            // same size.
            var png = Path.GetTempFileName() + ".png";
            using (var bitmap = new Bitmap(40, 30)) bitmap.Save(png, ImageFormat.Png);
            UiTests.Client(form =>
            {
                var view = NewClient(form, "Fotka" + Calls.Tag());
                Edit(view);
                var grid = Get<Grid>(view, "clientPhotosGrid");
                // Selecting tab index 1 brings the photo grid into use; the next line waits until
                // the grid has a data source before any photo is added.
                Get<XtraTabControl>(view, "xtraTabControl1").SelectedTabPageIndex = 1;
                Until(() => grid.DataSourceInfo() != null);

                // the file is typed into Mono's open dialog; the upload is confirmed by a message
                OnModal(f =>
                {
                    // The dialog counts only once its Open button exists and can be selected. The
                    // path is then typed into its editable combo and the click is posted with
                    // BeginInvoke, so it runs after this tick returns.
                    var open = All(f).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Open");
                    if (open == null || !open.CanSelect) return false;
                    All(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = png;
                    f.BeginInvoke(new Action(open.PerformClick));
                    return true;
                });
                Answer = "OK";
                var row = Shows(grid, Get<Control>(view, "addPhotoSimpleButton"), r => r.Length == 1).Single();
                // The grid splits the file into its name without extension and the extension
                // itself.
                Assert.Equal(new object[] { Path.GetFileNameWithoutExtension(png), ".png" }, new[] { row["Názov"], row["Prípona"] });
                // The thumbnail's bytes are waited for before the download is started.
                Until(() => Get<PictureEdit>(view, "smallPhotoPictureEdit").EditValue is byte[]);
                var saved = SaveAs = Path.GetTempFileName() + ".png"; // downloaded through the save dialog
                Click(Get<Control>(view, "savePhotoSimpleButton"));
                // The image is read right after the click with no wait, so the download is
                // complete when the click returns; its size must match the 40 by 30 bitmap.
                using (var image = Image.FromFile(saved)) Assert.Equal(new Size(40, 30), image.Size);

                // the delete needs its right, then a Yes
                var rights = ControllerUtils.Default.UnityContainer.Resolve<elmeVio.CarRental.Models.LoginModel>().LoggedUser.AccessRights;
                rights.Remove(AccessRight.PhotoDelete);
                // Cleared so that the assertion below sees only the message raised by the refused
                // delete.
                Prompts.Clear();
                Click(Get<Control>(view, "deletePhotoSimpleButton"));
                rights.Add(AccessRight.PhotoDelete);
                Assert.Equal(new[] { "Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie." }, Prompts);
                // The refused delete leaves the file unflagged. After Yes, the grid empties and
                // the row is flagged deleted rather than removed.
                Assert.Equal(false, Calls.Sql("SELECT deleted FROM briratro.file WHERE file_id = @f", "f", Convert.ToInt32(row["file_id"])));
                Answer = "Yes";
                Shows(grid, Get<Control>(view, "deletePhotoSimpleButton"), r => r.Length == 0);
                Assert.Equal(true, Calls.Sql("SELECT deleted FROM briratro.file WHERE file_id = @f", "f", Convert.ToInt32(row["file_id"])));
            });
        }
    }
}
