using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraDiagram;
using DevExpress.XtraEditors.Controls;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;
using elmeVio.BriraTro.Views;
using elmeVio.CarRental;
using elmeVio.CarRental.Components;
using elmeVio.CarRental.Views;
using elmeVio.Tests.Services;
using Unity;
using Xunit;
using static elmeVio.Tests.Client.UiTests;
using static elmeVio.Tests.Services.HostFixture;
using DX = DevExpress.XtraEditors;

namespace elmeVio.Tests.Client
{
    /// <summary>
    /// Jobs 25-36 (BriraTro) through the client's views, opened from MainForm's menu or from the view that opens them, against the host;
    /// a few calls with the inputs the 003 views send.
    /// </summary>
    [Collection("host")]
    public class BriraTroTests
    {
        readonly HostFixture host;
        public BriraTroTests(HostFixture host) { this.host = host; }

        static BaseView Selected(MainForm form) => (BaseView)form.mainTabControl.SelectedTabPage.Tag;
        static IEnumerable<object> Column(BaseView v, string grid, string name) => Get<Grid>(v, grid).DataSourceInfo()?.DataTable.Rows.Cast<DataRow>().Select(r => r[name]) ?? new object[0];
        static string Text(BaseView v, string editor) => Get<DX.BaseEdit>(v, editor).Text;
        static int Items(BaseView v, string combo) => Get<DX.ComboBoxEdit>(v, combo).Properties.Items.Count;
        /// <summary>Fills editors as their user does: a code list gets its item of that value (an int), any other editor the value.</summary>
        static void Fill(BaseView v, params object[] pairs)
        {
            for (int i = 0; i < pairs.Length; i += 2)
                Get<DX.BaseEdit>(v, (string)pairs[i]).EditValue = Get<DX.BaseEdit>(v, (string)pairs[i]) is DX.ComboBoxEdit c && pairs[i + 1] is int code
                    ? c.Properties.Items.Cast<ItemWithCaption>().Single(x => x.Value.ToString() == code.ToString()) : pairs[i + 1];
        }
        /// <summary>A toolbar button of the view's tab (save, edit), clicked.</summary>
        static void Press(BaseView v, string item) => Call(Get<BarItem>(v, item + "ButtonTab"), "OnClick", (object)null);
        /// <summary>A button the view adds to the toolbar, clicked; it must be shown.</summary>
        static void Toolbar(BaseView v, string caption) => Call(v.StandardButtonsTab.Single(i => i.Caption == caption && i.Visibility == BarItemVisibility.Always), "OnClick", (object)null);
        /// <summary>The view's button, clicked where its user sees it: its whole height and its left edge inside the view.</summary>
        static void Tap(BaseView v, string button)
        {
            var b = Get<Control>(v, button);
            var r = v.RectangleToClient(b.RectangleToScreen(b.ClientRectangle));
            Assert.True(r.Top >= 0 && r.Bottom <= v.ClientSize.Height && r.Left < v.ClientSize.Width, button + " is cut off");
            Click(b);
        }
        /// <summary>The editor's button of that kind, clicked; it must be shown.</summary>
        static void Button(BaseView v, string combo, ButtonPredefines kind) =>
            Call(Get<SearchComboBoxEdit>(v, combo), "RaiseButtonClick", Get<SearchComboBoxEdit>(v, combo).Properties.Buttons.Cast<EditorButton>().Single(b => b.Kind == kind));
        static void Tab(BaseView card, int index) => Get<TabControl>(card, "tabControl1").SelectedIndex = index;
        /// <summary>The view a menu element of MainForm opens.</summary>
        static BaseView Menu(MainForm form, string element) { Call(form, "accordionControl" + element + "_Click", null, EventArgs.Empty); return Selected(form); }
        /// <summary>The card as the overview's detail opens it, switched to edit mode (the tabs' buttons work in edit mode).</summary>
        static BaseView Card(MainForm form, int animal) { ControllerUtils.Default.OpenView<BreedingView>(true, BaseViewMode.DetailMode, animal); Press(Selected(form), "edit"); return Selected(form); }

        /// <summary>Types the filter into the view's box and refreshes it as its refresh button does, or by Enter in the box; the grid's rows once loaded.</summary>
        static DataRow[] Filter(BaseView v, string box, string text, string grid, bool enter = false)
        {
            var g = Get<Grid>(v, grid);
            Until(() => g.DataSourceInfo() != null); // the load the view started on opening comes first
            var before = g.DataSourceInfo();
            Fill(v, box, text);
            if (enter) Call(Get<TextBox>(Get<DX.TextEdit>(v, box), "Box"), "OnKeyDown", new KeyEventArgs(Keys.Enter));
            else Call(v, "refreshButton_Click", null, EventArgs.Empty);
            Until(() => g.DataSourceInfo() != before);
            return g.DataSourceInfo().DataTable.Rows.Cast<DataRow>().ToArray();
        }

        /// <summary>The view laid out for the editors it shows: each group lies within the view's width and holds its controls whole, and no caption lies over an editor.</summary>
        static void LaidOut(BaseView v)
        {
            foreach (var g in All(v).OfType<DX.GroupControl>().Where(g => g.Visible))
            {
                var shown = g.Controls.Cast<Control>().Where(x => x.Visible).ToList();
                Assert.True(g.Right <= g.Parent.ClientSize.Width, g.Name + " lies past the view");
                Assert.All(shown, x => Assert.True(x.Right <= g.ClientSize.Width && x.Bottom <= g.ClientSize.Height, $"{x.Name} {x.Bounds} lies past {g.Name} {g.ClientSize}"));
                Assert.All(shown.OfType<DX.LabelControl>(), l => Assert.All(shown.OfType<DX.BaseEdit>(), e => Assert.False(e.Bounds.IntersectsWith(l.Bounds), $"{l.Text} lies over {e.Name}")));
            }
        }

        static Exception failed;
        static readonly List<Timer> timers = new List<Timer>();
        static readonly List<Form> dialogs = new List<Form>(); // closed dialogs are disposed here: left to the finalizer, Mono's double buffers touch X from its thread
        static Timer Every(int ms) { var t = new Timer { Interval = ms, Enabled = true }; timers.Add(t); return t; }
        /// <summary>The job in the logged-in client, message boxes answered OK; a failure inside a dialog is the one reported.</summary>
        static void Run(Action<MainForm> job) => UiTests.Client(form =>
        {
            (Answer, failed) = ("OK", null); Prompts.Clear();
            try { job(form); } catch when (failed != null) { }
            finally { timers.ForEach(t => t.Dispose()); dialogs.ForEach(d => d.Dispose()); timers.Clear(); dialogs.Clear(); }
            if (failed != null) ExceptionDispatchInfo.Capture(failed).Throw();
        });

        /// <summary>Answers the next dialog of view T as its user: once ready, fills it and saves it with "save and close" (or closes it, unless the fill did).</summary>
        static void OnDialog<T>(Func<T, bool> ready, Action<T> fill, bool save = true) where T : BaseView => Every(50).Tick += (s, e) =>
        {
            var view = Application.OpenForms.OfType<ViewDialog>().Select(d => Get<BaseView>(d, "view")).OfType<T>().FirstOrDefault();
            if (view == null || !view.Visible || !ready(view)) return;
            ((Timer)s).Dispose();
            dialogs.Add(view.FindForm());
            try
            {
                // the dialog's buttons show their whole captions beside their images
                Assert.All(view.FindForm().Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<DX.SimpleButton>().Where(b => b.Visible), b => Assert.True(b.Width >= TextRenderer.MeasureText(b.Text, b.Font).Width + (b.Image?.Width ?? 0), b.Text + " is cut"));
                LaidOut(view);
                fill(view); if (save) Call(view, "SaveAndCloseView"); else if (view.FindForm().DialogResult == DialogResult.None) view.FindForm().Close();
            }
            catch (Exception x) { failed = failed ?? x; view.FindForm().Close(); }
        };
        /// <summary>The next picker dialog T (an overview in new mode): filtered by the text and Enter, its only row chosen with "Vybrať", which closes it.</summary>
        static void Pick<T>(string box, string text, string grid) where T : BaseView => OnDialog<T>(d => true, d =>
        {
            Assert.Single(Filter(d, box, text, grid, enter: true));
            Click(All(d.FindForm()).OfType<DX.SimpleButton>().Single(b => b.Visible && b.Text == "Vybrať"));
            Assert.True(d.FindForm().DialogResult == DialogResult.OK, "the picker stays open");
        }, save: false);
        /// <summary>Answers the next file dialog: an open dialog gets the file's path typed and opened; a folder dialog is accepted (its SelectedPath set before).</summary>
        static void Choose(string file) => Every(50).Tick += (s, e) =>
        {
            var f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Modal && !(x is ViewDialog) && x.GetType().Name != "MessageBoxForm");
            var button = f == null ? null : All(f).OfType<System.Windows.Forms.Button>().FirstOrDefault(b => b.Text.Replace("&", "") == (file == null ? "OK" : "Open"));
            if (button == null || !button.CanSelect) return;
            ((Timer)s).Dispose();
            dialogs.Add(f);
            if (file != null) All(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
            f.BeginInvoke(new Action(button.PerformClick));
        };

        /// <summary>Clicks a delete button: its question is answered Yes (the report after it has only OK).</summary>
        static void Delete(BaseView v, string button)
        {
            Answer = "Yes";
            Tap(v, button);
            Answer = "OK";
        }

        [Fact]
        public void EarNumberEnteredIsPickedOnANewAnimalCardWhichTheOverviewFindsByIt()
        {
            string tag = Calls.Tag();
            Run(form =>
            {
                // job 35: the overview's new ear number
                var overview = Menu(form, "UsneZnamky");
                Toolbar(overview, "Nová známka");
                var ear = Selected(form);
                Until(() => Items(ear, "earNumberTypeComboBoxEdit") > 0);
                Fill(ear, "earNumberTextEdit", tag, "earNumberTypeComboBoxEdit", 1);
                Press(ear, "save");
                var row = Filter(Menu(form, "UsneZnamky"), "earNumberTextEdit", tag, "earNumberSummaryGrid").Single();
                Assert.Equal(new object[] { (long)ear.Id, tag }, new[] { Convert.ToInt64(row["ID"]), row["Známka"] });

                // job 26: the card from the menu, filled and saved from the toolbar; the ear number picked with the field's Minus button
                var codes = new[] { "gender", "animalType", "breed", "drove", "status" }.Select(c => c + "ComboBoxEdit").ToList();
                Func<BaseView> newCard = () =>
                {
                    var c = Menu(form, "NoveZviera");
                    // the data groups hold their editors whole, with no sideways scrolling
                    Assert.All(new[] { "groupControl1", "groupControl2" }.SelectMany(g => Get<Control>(c, g).Controls.Cast<Control>()), x => Assert.True(x.Right <= x.Parent.ClientSize.Width, x.Name + " is cut off"));
                    Until(() => codes.All(x => Items(c, x) > 0));
                    codes.ForEach(x => Fill(c, x, 2));
                    Fill(c, "nameTextEdit", "Lucka", "zliVliTextEdit", tag, "farmTextEdit", "Farma Brezno", "birthDateDateEdit", new DateTime(2021, 4, 1));
                    Pick<EarNumbersSummaryView>("earNumberTextEdit", tag, "earNumberSummaryGrid");
                    Button(c, "earNumberSearchComboBoxEdit", ButtonPredefines.Minus);
                    Assert.Equal($"{ear.Id}, {tag}", Text(c, "earNumberSearchComboBoxEdit"));
                    return c;
                };
                var card = newCard();
                Press(card, "save");
                Assert.Equal(tag, Db.Scalar("SELECT en.ear_number FROM briratro.breeding b JOIN briratro.ear_number en USING (ear_number_id) WHERE b.breeding_id = @p0", (long)card.Id));
                // a second animal with the same ear number gets the server's message and its card stays new
                var second = newCard();
                Press(second, "save");
                Assert.Equal(BaseViewMode.NewMode, second.ViewMode);
                Assert.Null(second.Id);
                // the field's detail button shows the ear number and leaves it in the field
                OnDialog<EarNumberView>(d => Text(d, "earNumberTextEdit") == tag, d => { }, save: false);
                Button(card, "earNumberSearchComboBoxEdit", ButtonPredefines.Glyph);
                Assert.Equal($"{ear.Id}, {tag}", Text(card, "earNumberSearchComboBoxEdit"));
                Press(card, "edit");
                Fill(card, "nameTextEdit", "Lucia");
                Press(card, "save");
                Assert.Equal(("Lucia", "Farma Brezno"), (Text(card, "nameTextEdit"), Text(card, "farmTextEdit")));

                // job 25: the overview from the menu finds the animal by its ear number
                row = Filter(Menu(form, "PrehladZvierat"), "earNumberTextEdit", tag, "breedingSummaryGrid").Single();
                Assert.Equal(new object[] { (long)card.Id, "Lucia", tag, "Býk" }, new[] { Convert.ToInt64(row["ID"]), row["Meno"], row["Zli/Vli"], row["Typ"] });

                // job 35: the ear number deleted from its overview leaves it
                Assert.Single(Filter(Menu(form, "UsneZnamky"), "earNumberTextEdit", tag, "earNumberSummaryGrid"));
                Answer = "Yes";
                Toolbar(overview, "Zmazať známku");
                Until(() => !Column(overview, "earNumberSummaryGrid", "ID").Any());
                Assert.Equal(new[] { "Zadané ušné číslo sa používa u iného zvieraťa. Prosím opravte si zvolené ušné číslo.", "Naozaj si prajete zmazať ušnú známku?", "Záznam úspešne vymazaný." }, Prompts);
            });
        }

        [Fact]
        public void ParentAndChildAddedInTheFamilyTreeShowAsLinksADeletedLinkLeavesAndANodeOpensItsCard()
        {
            string tag = Calls.Tag();
            int calf = host.NewAnimal("t" + tag), dam = host.NewAnimal("m" + tag), offspring = host.NewAnimal("p" + tag);
            Run(form =>
            {
                ControllerUtils.Default.OpenView<BreedingView>(true, BaseViewMode.DetailMode, calf);
                var card = Selected(form);
                var diagram = Get<DiagramControl>(card, "diagramControl3");
                Func<(int, int)[]> links = () => diagram.Items.OfType<DiagramConnector>().Select(c => (GenealogyLink)c.DataContext).Select(l => (l.Item1.Id, l.Item2.Id)).OrderBy(l => l).ToArray();
                Action<Func<object, bool>> select = which => // a click on the item: it alone is selected
                { diagram.SelectedItems.Clear(); diagram.SelectedItems.Add(diagram.Items.Single(i => which(i.DataContext))); Call(card, "diagramControl3_SelectionChanged", diagram, new DiagramSelectionChangedEventArgs()); };
                Func<int, Func<object, bool>> node = id => d => (d as GenealogyItem)?.Id == id;
                Until(() => diagram.Items.Any(i => node(calf)(i.DataContext)));

                select(node(calf));
                Pick<BreedingSummaryView>("zliVliTextEdit", "m" + tag, "breedingSummaryGrid");
                Tap(card, "addParentSimpleButton");
                select(node(calf));
                Pick<BreedingSummaryView>("zliVliTextEdit", "p" + tag, "breedingSummaryGrid");
                Tap(card, "addChildSimpleButton");
                Assert.Equal(new[] { (dam, calf), (calf, offspring) }.OrderBy(l => l), links());

                select(d => d is GenealogyLink l && l.Item1.Id == dam);
                Tap(card, "deleteConnectionSimpleButton");
                Assert.Equal(new[] { (calf, offspring) }, links());
                Assert.Equal(0L, Db.Scalar("SELECT count(*) FROM briratro.genealogy_connection WHERE parent_id = @p0 AND active", (long)dam));

                select(node(offspring));
                Tap(card, "detailSimpleButton2");
                Assert.Equal(offspring, Selected(form).Id);
                Assert.Empty(Prompts);
            });
        }

        [Fact]
        public void RecordsAddedAndEditedInTheCardsTabsShowInTheirListsAndEachDeleteRemovesItsOwnRecord()
        {
            int animal = host.NewAnimal(Calls.Tag());
            Run(form =>
            {
                var card = Card(form, animal);
                Func<BaseView, bool> animalSet = d => Get<DX.ComboBoxEdit>(d, d is InseminationView ? "animalIdSearchComboBoxEdit" : "breedingIdSearchComboBoxEdit").SelectedItem != null;
                Func<int, string, string, string, object[]> add = (tab, button, grid, column) =>
                { Tab(card, tab); Tap(card, button); Until(() => Column(card, grid, column).Any()); return Column(card, grid, column).ToArray(); };
                // job 28: insemination, added and edited (the edit dialog loads the animal into its own field)
                OnDialog<InseminationView>(d => animalSet(d) && Items(d, "typeComboBoxEdit") > 0, d => Fill(d, "inseminationDateEdit", new DateTime(2024, 5, 2), "typeComboBoxEdit", 2, "successCheckEdit", true));
                Assert.Equal(new object[] { "Umelá" }, add(1, "addInsemRecordButton", "inseminationGrid", "Typ"));
                OnDialog<InseminationView>(d => animalSet(d) && Items(d, "typeComboBoxEdit") > 1, d => Fill(d, "typeComboBoxEdit", 1));
                Tap(card, "editInsemRecordButton");
                Until(() => Column(card, "inseminationGrid", "Typ").SequenceEqual(new[] { "Prirodzená" }));
                Assert.Equal((long)animal, Convert.ToInt64(Column(card, "inseminationGrid", "Inseminátor ID").Single()));
                // job 29: weighing, added (saved under the create right alone) and edited
                var rights = ControllerUtils.Default.UnityContainer.Resolve<elmeVio.CarRental.Models.LoginModel>().LoggedUser.AccessRights;
                rights.Remove(AccessRight.GrowHistoryEdit);
                OnDialog<GrowHistoryView>(d => animalSet(d) && Get<DX.BaseEdit>(d, "birthDateDateEdit").EditValue != null, d => { Assert.True(Get<Control>(d, "saveCloseButton").Visible); Fill(d, "birthWeightSpinEdit", 38m, "d120WeightSpinEdit", 150m); });
                Assert.Equal(new[] { 38m }, add(2, "addWeightGainSimpleButton", "weightGainControlGrid", "Váha pri narodení").Select(Convert.ToDecimal));
                rights.Add(AccessRight.GrowHistoryEdit);
                OnDialog<GrowHistoryView>(d => Get<DX.BaseEdit>(d, "d120WeightSpinEdit").EditValue is decimal w && w == 150m, d => Fill(d, "d120WeightSpinEdit", 155m));
                Tap(card, "editWeightGainSimpleButton");
                Until(() => Column(card, "weightGainControlGrid", "Váha - 120 dní").Select(Convert.ToDecimal).SequenceEqual(new[] { 155m }));
                // job 30: veterinary check
                OnDialog<VeterinaryChecksView>(d => animalSet(d) && new[] { "drove", "checkType", "aplicationType" }.All(c => Items(d, c + "ComboBoxEdit") > 0), d => Fill(d,
                    "checkActionDateEdit", new DateTime(2024, 5, 3), "droveComboBoxEdit", 1, "checkTypeComboBoxEdit", 3, "aplicationTypeComboBoxEdit", 2, "diagnosisMemoEdit", "kašeľ"));
                Assert.Equal(new object[] { "kašeľ" }, add(3, "addVeterinaryChecksSimpleButton", "veterinaryChecksGrid", "Diagnóza"));
                // job 31: deworming
                OnDialog<DewormingView>(animalSet, d => Fill(d, "dewormingDateEdit", new DateTime(2024, 5, 4), "medicamentMemoEdit", "Ivomec", "medicamentAmountTextEdit", "5"));
                Assert.Equal(new object[] { "Ivomec" }, add(4, "dewormingAddSimpleButton", "dewormingGrid", "Liečivo"));
                // job 33: activity, listed after those the weighing, its edit, the check and the deworming wrote
                OnDialog<ActivityView>(d => Items(d, "activityTypeComboBoxEdit") > 0, d => Fill(d, "activityTypeComboBoxEdit", 5, "noteMemoEdit", "presun na pasienok"));
                Tab(card, 6);
                Tap(card, "addActivitySimpleButton");
                Until(() => Column(card, "activityGrid", "Typ úkonu").Count() == 5);
                Assert.Equal(new object[] { "Presun", "Odčervenie", "Veterinárna prehliadka", "Zmena prírastku hmotnosti", "Prírastok hmotnosti" }, Column(card, "activityGrid", "Typ úkonu"));

                // each delete asks, removes its own record and reports it; the weighing's does not remove the insemination (BreedingView.2.cs:71)
                foreach (var (tab, button, grid) in new[] { (2, "deleteWeightGainSimpleButton", "weightGainControlGrid"), (1, "deleteInseminationRecordSimpleButton", "inseminationGrid"),
                    (3, "deleteVeterinaryChecksSimpleButton", "veterinaryChecksGrid"), (4, "dewormingDeleteSimpleButton", "dewormingGrid"), (6, "deleteActivitySimpleButton", "activityGrid") })
                {
                    Tab(card, tab);
                    Until(() => Column(card, grid, "ID").Any());
                    int rows = Column(card, grid, "ID").Count();
                    Delete(card, button);
                    Until(() => Column(card, grid, "ID").Count() == rows - 1);
                    if (tab == 2) Assert.Equal(1L, Db.Scalar("SELECT count(*) FROM briratro.insemination_history WHERE animal_id = @p0 AND active", (long)animal));
                }
                // with no insemination left, its delete asks nothing
                Tab(card, 1);
                Tap(card, "deleteInseminationRecordSimpleButton");
                Assert.Equal(5, Prompts.Count(p => p == "Záznam úspešne vymazaný."));
                Assert.Equal(10, Prompts.Count);
            });
        }

        [Fact]
        public void DocumentUploadedFromTheCardIsDownloadedAndAPhotoMarkedAsProfilePhotoShowsOnTheCard()
        {
            string tag = Calls.Tag();
            int animal = host.NewAnimal(tag);
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), tag)).FullName;
            var down = Directory.CreateDirectory(Path.Combine(dir, "stiahnute")).FullName;
            string document = Path.Combine(dir, "rodokmen.pdf"), photo = Path.Combine(dir, "lucka.png");
            File.WriteAllBytes(document, new byte[] { 37, 80, 68, 70 });
            using (var bitmap = new Bitmap(40, 30)) bitmap.Save(photo, ImageFormat.Png);
            Run(form =>
            {
                var card = Card(form, animal);
                // job 32: the document dialog, its file chosen in the open dialog; downloaded into a chosen folder
                Tab(card, 5);
                OnDialog<DocumentView>(d => Items(d, "documentTypeComboBoxEdit") > 0, d => { Fill(d, "nameTextEdit", "Rodokmeň", "documentTypeComboBoxEdit", 2); Choose(document); Tap(d, "openFileSimpleButton"); Assert.Equal(document, Text(d, "filePathTextEdit")); });
                Tap(card, "documentAddSimpleButton");
                Until(() => Column(card, "documentGrid", "Názov").Contains("Rodokmeň"));
                Assert.Equal("Rodokmeň", Column(card, "documentGrid", "Typ dokumentu").Single());
                Get<FolderBrowserDialog>(card, "folderBrowserDialog1").SelectedPath = down;
                Choose(null);
                Tap(card, "downloadDocumentSimpleButton");
                Assert.Equal(File.ReadAllBytes(document), File.ReadAllBytes(Directory.GetFiles(down).Single()));

                // job 34: the photo dialog, its file chosen; marked as profile photo, shown on the card
                Tab(card, 8);
                OnDialog<PhotoView>(d => true, d => { Fill(d, "noteMemoEdit", "na pasienku", "photoDateEdit", new DateTime(2024, 5, 6)); Choose(photo); Tap(d, "openFileSimpleButton"); });
                Tap(card, "addPhotoSimpleButton");
                Until(() => Column(card, "animalPhotosGrid", "Poznámky").Contains("na pasienku"));
                Assert.Null(Get<DX.PictureEdit>(card, "profilPictureEdit").EditValue);
                Tap(card, "markAsProfilePhotoSimpleButton");
                Assert.NotNull(Image.FromStream(new MemoryStream((byte[])Get<DX.PictureEdit>(card, "profilPictureEdit").EditValue))); // the small copy of the photo
                // the document and the photo each wrote their automatic activity
                Tab(card, 6);
                Until(() => Column(card, "activityGrid", "Typ úkonu").SequenceEqual(new[] { "Dokument alebo fotografia", "Dokument alebo fotografia" }));
                Assert.Equal(new[] { "Súbor sa úspešne stiahol.", "Fotka sa úspešne označila." }, Prompts);
            });
        }

        [Fact]
        public void StockItemForAClientAndAnAnimalPickedInTheirOverviewsIsSavedAndEdited()
        {
            string tag = Calls.Tag();
            int animal = host.NewAnimal(tag);
            long client = Convert.ToInt64(Db.Scalar("INSERT INTO briratro.client (name, surname, ico) VALUES ('Ján', @p0, @p0) RETURNING client_id", tag));
            Run(form =>
            {
                var view = Menu(form, "SkladovaPolozka"); // job 36
                Until(() => Items(view, "typeComboBoxEdit") > 0);
                LaidOut(view);
                Pick<ClientSummaryView>("icoTextEdit", tag, "clientSummaryGrid");
                Button(view, "clientIdSearchComboBoxEdit", ButtonPredefines.Plus);
                Pick<BreedingSummaryView>("zliVliTextEdit", tag, "breedingSummaryGrid");
                Button(view, "breedingIdSearchComboBoxEdit", ButtonPredefines.Plus);
                Assert.Equal((tag, tag), (Text(view, "surNametextEdit"), Text(view, "zliVliTextEdit")));
                Fill(view, "typeComboBoxEdit", 2, "priceWithoutVATSpinEdit", 12.5m, "totalPCSspinEdit", 10m, "usedPCSSpinEdit", 4m, "damagedPCSSpinEdit", 1m);
                Press(view, "save");
                Assert.Equal(5m, Convert.ToDecimal(Get<DX.BaseEdit>(view, "unusedPCSSpinEdit").EditValue));
                Assert.Equal($"{client}, Ján {tag}", Text(view, "clientIdSearchComboBoxEdit")); // the stored partner with its caption
                Func<object> stored = () => Db.Scalar("SELECT concat_ws(' ', client_id, breeding_id, total_count, used_count, damaged_count, nullif(note, '')) FROM briratro.stock_invertory WHERE item_id = @p0", (long)view.Id);
                Assert.Equal($"{client} {animal} 10 4 1", stored());
                Press(view, "edit");
                Fill(view, "noteMemoEdit", "sklad 2");
                Press(view, "save");
                Assert.Equal($"{client} {animal} 10 4 1 sklad 2", stored());
                // a total below the used and damaged pieces is refused
                Press(view, "edit");
                Fill(view, "totalPCSspinEdit", 4m);
                Press(view, "save");
                Assert.Equal($"{client} {animal} 10 4 1 sklad 2", stored());
                Assert.Empty(Prompts);
            });
        }

        static Dictionary<string, object> Upload(string table, int animal, string ext) => new Dictionary<string, object> {
            { "fileContent", new byte[] { 1, 2, 3 } }, { "fileName", "subor" }, { "fileExtension", ext }, { "filePath", "/tmp/" }, { "id", animal }, { "tableName", table } };

        [Fact]
        public void DocumentIsLinkedToTheAnimalInDataAndReadBackAsDocumentViewShowsIt()
        {
            int animal = host.NewAnimal(Calls.Tag());
            var file = host.File(DataSourceNameFiles.FileAdd, Upload("breed_document", animal, ".pdf")); // DocumentView.Save puts Data in "id"
            Assert.Equal((long)animal, Calls.Sql("SELECT breeding_id FROM briratro.breeding_file WHERE file_id = @f", "f", (int)file["file_id"]));
            var doc = host.Q(DataSourceNameQuery.DocumentInsert, Form("documentTypeComboBoxEdit", 2, "noteMemoEdit", "rodokmen", "breeding_id", animal, "fileId", file["file_id"], "nameTextEdit", "Rodokmeň"));
            var detail = host.Components.Query(DataSourceNameQuery.DocumentDetail, In(doc["document_id"])).Response;
            Assert.Equal(new object[] { doc["document_id"], 2, "rodokmen" }, detail.Select(t => t.Item2));
        }

        [Fact]
        public void PhotoDetailGivesTheDateAndNoteForPhotoView()
        {
            int animal = host.NewAnimal(Calls.Tag());
            var photo = host.Q(DataSourceNameQuery.PhotoInsert, Form("noteMemoEdit", "na pasienku", "photoDateEdit", new DateTime(2024, 5, 6), "breeding_id", animal, "fileId", null));
            var detail = host.Components.Query(DataSourceNameQuery.BreedingPhotoDetail, In(photo.Values.First())).Response;
            Assert.Equal(new object[] { new DateTime(2024, 5, 6), "na pasienku" }, detail.Select(t => t.Item2));
            Assert.Empty(host.Components.Query(DataSourceNameQuery.BreedingPhotoDetail, In(-1)).Response);
        }

        [Fact]
        public void PickerAndDetailButtonsTheViewsHandleAppear()
        {
            using (var combo = new SearchComboBoxEdit { PickerButton = ButtonPredefines.Plus, DetailButton = ButtonPredefines.OK, ShowDetailButton = true })
            {
                combo.UpdateBehaviour(BaseViewMode.NewMode);
                Assert.Equal(new[] { ButtonPredefines.Plus, ButtonPredefines.Combo }, combo.Properties.Buttons.Cast<EditorButton>().Select(b => b.Kind).ToArray());
                combo.Properties.Items.Add(new ItemWithCaption(1, "Lucka"));
                combo.SelectedIndex = 0;
                combo.UpdateBehaviour(BaseViewMode.EditMode);
                Assert.Contains(ButtonPredefines.OK, combo.Properties.Buttons.Cast<EditorButton>().Select(b => b.Kind));
                combo.UpdateBehaviour(BaseViewMode.DetailMode);
                Assert.DoesNotContain(ButtonPredefines.Plus, combo.Properties.Buttons.Cast<EditorButton>().Select(b => b.Kind));
            }
        }
    }
}
