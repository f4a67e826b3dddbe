/*
 * Checks two report paths against a live services host and its database. The car card test seeds a
 * car, its owner and holder history, and a profile photo file, then opens the report. It checks
 * the data collection, and checks that the returned layout bytes load into a template bound to one
 * data row. The export test creates a test report, waits for its export task, and opens the merged
 * PDF from the export folder.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using elmeVio.BriraTro.Services.Properties;
using elmeVio.BriraTro.Shared.Enums;
using elmeVio.BriraTro.Shared.Reports;
using PdfSharp.Pdf.IO;
using Xunit;
using static elmeVio.Tests.Services.HostFixture;

namespace elmeVio.Tests.Services
{
    [Collection("host")]
    public class ReportTests
    {
        readonly HostFixture host;
        /// <summary>
        /// Creates the export folder up front because the export test opens the written PDF there.
        /// CreateDirectory does nothing when the folder already exists.
        /// </summary>
        public ReportTests(HostFixture host) { this.host = host; Directory.CreateDirectory(Settings.Default.export_path); }

        [Fact]
        public void OpenReportCarReturnsTheCarCardLayoutAndData()
        {
            // Every lookup id is 1, so the expected manufacturer name "Škoda" depends on the
            // seeded lookup row with that id.
            var car = Db.Scalar(@"INSERT INTO briratro.car (manufacturer_id, model_id, wheel_drive_id, fuel_id, transmission_id, color_id, vehicle_classification_id, car_status_id, car_class_id,
                engine_capacity, plate_number, manufactured_year, first_registration, vin) VALUES (1, 1, 1, 1, 1, 1, 1, 1, 1, 1.6, 'BA-123XY', '2019', '2019-05-02', 'VIN1') RETURNING car_id");
            var owner = Db.Scalar("INSERT INTO briratro.client (first_name, surr_name) VALUES ('Ján', 'Novák') RETURNING client_id");
            var holder = Db.Scalar("INSERT INTO briratro.client (name) VALUES ('AgroFarm') RETURNING client_id");
            // Db.Scalar binds values by position as @p0, @p1 and @p2. The first owner's period
            // ended a year ago, and the holder client is the open-ended current owner, so the card
            // must show AgroFarm for both owner and holder.
            Db.Scalar(@"INSERT INTO briratro.car_owner (car_id, owner_client_id, date_from, date_to) VALUES (@p0, @p1, now() - interval '2 year', now() - interval '1 year'), (@p0, @p2, now() - interval '1 day', NULL);
                INSERT INTO briratro.car_holder (car_id, holder_client_id, date_from) VALUES (@p0, @p2, now() - interval '1 day')", car, owner, holder);
            // A Guid in the file name keeps repeated runs from overwriting one another's photo.
            string folder = Path.GetTempPath(), name = "car-" + Guid.NewGuid();
            // The odd 4×3 size lets the photo read back by the report be recognised by its
            // dimensions.
            using (var photo = new Bitmap(4, 3)) photo.Save(Path.Combine(folder, name + ".png"), ImageFormat.Png);
            // The inner insert returns the file_id, which becomes @p1 here. The path is stored
            // with a trailing slash, separately from the name and extension.
            Db.Scalar("INSERT INTO briratro.car_photos (car_id, file_id, profile_photo) VALUES (@p0, @p1, true)", car,
                Db.Scalar("INSERT INTO briratro.file (extension, name, path) VALUES ('.png', @p0, @p1) RETURNING file_id", name, folder + "/"));

            var response = host.Components.OpenReport(DataSourceNameReport.Car, In(null, car, null));
            Assert.Empty(response.Errors);
            // The response holds a flag in slot 0, the layout bytes in slot 1 and the data
            // collection in slot 2.
            Assert.Equal(true, response.Response[0].Item2);
            var data = ((Collection<TemplateCarData>)response.Response[2].Item2).Single();
            // The registration date '2019-05-02' comes back formatted as "02.05.2019". Owner and
            // holder names come back with two leading spaces.
            Assert.Equal(("Škoda", "BA-123XY", "02.05.2019", "  AgroFarm", "  AgroFarm"), (data.manufacturer, data.plate_number, data.first_registration, data.owner, data.holder));
            Assert.Equal(new Size(4, 3), data.photo.Size);

            var report = new TemplateCar();
            // Loading the layout into a fresh TemplateCar must also bind its DataSource to a
            // one-row DataTable.
            report.LoadLayout(new MemoryStream((byte[])response.Response[1].Item2));
            var row = ((DataTable)report.DataSource).Rows.Cast<DataRow>().Single();
            Assert.Equal(("VIN1", 1.6m), (row["vin"], row["engine_capacity"]));
            Assert.IsAssignableFrom<Image>(row["photo"]);
        }

        [Fact]
        public void CreateReportTestReportWritesTheMergedPdfInTheExportQueue()
        {
            // A unique screen name is the only way to find this run's export row among others.
            string screen = "Report " + Guid.NewGuid();
            Assert.Equal("true", host.Components.CreateReport(DataSourceNameReport.TestReport, In(screen)).Response.Single().Item1);
            // The task_id condition picks the export row once a background task has been attached
            // to it.
            int id = (int)Db.Scalar("SELECT exporty_id FROM poradca.exporty WHERE obrazovka_nazov = @p0 AND task_id IS NOT NULL", screen);
            ExportTests.WaitReady(host, id);
            Assert.Equal(".pdf", ExportTests.Listed(host, id)["Typ súboru"]);
            // the report reads the invoices after the first 2 000 000 (none here): one empty part, merged into the export's file
            using (var pdf = PdfReader.Open(Settings.Default.export_path + Db.Scalar("SELECT nazov_suboru FROM poradca.exporty WHERE exporty_id = @p0", id) + ".pdf", PdfDocumentOpenMode.Import))
                Assert.Equal(1, pdf.PageCount);
        }
    }
}
