using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors.Controls;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;
using elmeVio.CarRental.Components;
using elmeVio.Tests.Services;
using Xunit;
using static elmeVio.Tests.Services.HostFixture;

namespace elmeVio.Tests.Client
{
    /// <summary>BriraTro calls with the inputs the 003 views send (DocumentView, PhotoView, BreedingView's ear number) against the host; the picker buttons on the client's SearchComboBoxEdit.</summary>
    [Collection("host")]
    public class BriraTroTests
    {
        readonly HostFixture host;
        public BriraTroTests(HostFixture host) { this.host = host; }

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
        public void EarNumberComesBackAsTheCardsComboItem()
        {
            string number = Calls.Tag();
            var ear = host.Q(DataSourceNameQuery.EarNumberInsert, Form("earNumberTextEdit", number, "breedingIdSearchComboBoxEdit", null, "noteMemoEdit", "", "earNumberTypeComboBoxEdit", 1));
            int id = Convert.ToInt32(ear.Values.First());
            var item = (ItemWithCaption)host.Components.Query(DataSourceNameQuery.EarNumberGetByParentId, In(id)).Response.Single().Item2;
            Assert.Equal(new object[] { (long)id, number }, new object[] { Convert.ToInt64(item.Value), item.Caption });
        }

        [Fact]
        public void PickerAndDetailButtonsTheViewsHandleAppear()
        {
            using (var combo = new SearchComboBoxEdit { PickerButton = ButtonPredefines.Plus, DetailButton = ButtonPredefines.OK, ShowDetailButton = true })
            {
                combo.UpdateBehaviour(BaseViewMode.NewMode);
                Assert.Equal(new[] { ButtonPredefines.Plus, ButtonPredefines.Delete }, combo.Properties.Buttons.Cast<EditorButton>().Select(b => b.Kind).ToArray());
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
