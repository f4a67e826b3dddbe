/*
 * Uploads a text document and a photo for a newly inserted animal and records each one against the
 * animal with the returned file id. It then follows each through its grid, download and delete.
 * The photo test also marks the photo as the animal's profile picture and checks the animal
 * detail's file_id before and after the deletes.
 */
using System;
using System.Text;
using elmeVio.BriraTro.Shared.Enums;
using Xunit;
using static elmeVio.BriraTro.Shared.Enums.DataSourceNameQuery;
using static elmeVio.Tests.Services.HostFixture;

namespace elmeVio.Tests.Services
{
    /// <summary>Documents and photos of an animal: upload (the dictionary of BaseView.ChooseFileToUpload), record, list, download, delete.</summary>
    [Collection("host")]
    public class FilesTests
    {
        readonly HostFixture host;
        public FilesTests(HostFixture host) { this.host = host; }

        /// <summary>
        /// Returned as a one-element array, which File takes as its whole argument list, so the
        /// form is the only input item.
        /// </summary>
        static object[] Upload(byte[] content, string extension, int animal, string table) => new object[] { Form("fileContent", content, "fileName", "karta",
            "fileExtension", extension, "filePath", "/home/user", "id", animal, "tableName", table) };

        [Fact]
        public void DocumentIsUploadedListedDownloadedAndDeleted()
        {
            int cow = host.NewAnimal(Calls.Tag());
            var content = Encoding.UTF8.GetBytes("Plemenný preukaz");
            int fileId = (int)host.File(DataSourceNameFiles.FileAdd, Upload(content, ".txt", cow, "breed_document"))["file_id"];
            int id = (int)host.Q(DocumentInsert, Form("documentTypeComboBoxEdit", 1, "noteMemoEdit", "", "breeding_id", cow, "fileId", fileId, "nameTextEdit", "Preukaz"))["document_id"];
            var grid = host.Grid(DataSourceNameGrid.DocumentSummary, 1, "breedingIdSearchComboBoxEdit", (long)cow);
            Assert.Equal(new long[] { id }, grid.Ids());
            // Assert.Equal compares boxed values here, so the file_id column must come back as an
            // int.
            Assert.Equal(fileId, grid.DataTable.Rows[0]["file_id"]);

            var download = host.File(DataSourceNameFiles.FileDownload, fileId);
            // The download must return exactly the uploaded bytes.
            Assert.Equal(content, (byte[])download["data"]);
            Assert.EndsWith(".txt", (string)download["fileName"]);

            // FileDelete must report one affected row; the document row is removed after its file.
            Assert.Equal(1, host.File(DataSourceNameFiles.FileDelete, fileId)["affectedRows"]);
            host.Q(DocumentDelete, Form("Id", id));
            Assert.Empty(host.Grid(DataSourceNameGrid.DocumentSummary, 1, "breedingIdSearchComboBoxEdit", (long)cow).Ids());
        }

        [Fact]
        public void PhotoIsUploadedMarkedAsProfileDownloadedAndDeleted()
        {
            int cow = host.NewAnimal(Calls.Tag());
            // Image bytes that are uploaded with the .png extension.
            var png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNk+M9QDwADhgGAWjR9awAAAABJRU5ErkJggg==");
            int fileId = (int)host.File(DataSourceNameFiles.PhotoAdd, Upload(png, ".png", cow, "breed_photo"))["file_id"];
            int id = (int)host.Q(PhotoInsert, Form("noteMemoEdit", "", "photoDateEdit", new DateTime(2024, 5, 6), "breeding_id", cow, "fileId", fileId))["photo_id"];
            Assert.Equal(new long[] { id }, host.Grid(DataSourceNameGrid.AnimalPhotoSummary, 1, "breedingIdSearchComboBoxEdit", (long)cow).Ids());

            // PhotoMark takes the photo id and the animal id; afterwards the animal detail points
            // at the photo's file.
            host.File(DataSourceNameFiles.PhotoMark, id, cow);
            Assert.Equal(fileId, host.Q(BreedingDetail, cow)["file_id"]);
            Assert.NotEmpty((byte[])host.File(DataSourceNameFiles.PhotoDownload, fileId, true)["data"]);
            Assert.NotEmpty((byte[])host.File(DataSourceNameFiles.FileDownload, fileId)["data"]);

            // The file is deleted first, then the photo record; after both, the grid is empty and
            // the animal's file_id is null.
            host.File(DataSourceNameFiles.PhotoDelete, fileId);
            host.Q(DataSourceNameQuery.PhotoDelete, Form("Id", id));
            Assert.Empty(host.Grid(DataSourceNameGrid.AnimalPhotoSummary, 1, "breedingIdSearchComboBoxEdit", (long)cow).Ids());
            Assert.Null(host.Q(BreedingDetail, cow)["file_id"]);
        }
    }
}
