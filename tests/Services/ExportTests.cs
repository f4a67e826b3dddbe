/*
 * Drives the export jobs end to end. A grid export request returns an export id while the file is
 * produced in the background, so each test polls ExportXLSCheck until the export is ready before
 * it reads the export's row in the PrehladExportov list or downloads it. Downloading removes the
 * file and closes the export, cancelling removes the file too, and an export whose query fails
 * ends in an error state. The last test writes an invoice and a credit note straight to the
 * database and checks the tab-separated lines of the VAT text export.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using ClosedXML.Excel;
using elmeVio.BriraTro.Services.Properties;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;
using Xunit;
using static elmeVio.Tests.Services.HostFixture;

namespace elmeVio.Tests.Services
{
    [Collection("host")]
    public class ExportTests
    {
        readonly HostFixture host;
        /// <summary>
        /// The export folder must exist before any export is written; CreateDirectory does nothing
        /// when the folder is already there.
        /// </summary>
        public ExportTests(HostFixture host) { this.host = host; Directory.CreateDirectory(Settings.Default.export_path); }

        internal static bool Ready(HostFixture host, int id) => (bool)host.Components.Query(DataSourceNameQuery.ExportXLSCheck, In(id)).Response.Single(t => t.Item1 == "Pripraveny").Item2;

        internal static void WaitReady(HostFixture host, int id)
        {
            // Checks up to 150 times, 100 ms apart, which is about 15 s; the closing assert turns
            // a timeout into a failure.
            for (int i = 0; i < 150 && !Ready(host, id); i++) Thread.Sleep(100);
            Assert.True(Ready(host, id));
        }

        byte[] Download(int id)
        {
            var response = host.Components.Query(DataSourceNameQuery.ExportXLSDownload, In(id));
            Assert.Empty(response.Errors);
            return (byte[])response.Response.Single(t => t.Item1 == "file").Item2;
        }

        /// <summary>
        /// Looks only in the list of today's exports; SingleOrDefault gives null when the id is
        /// absent.
        /// </summary>
        internal static DataRow Listed(HostFixture host, int id, int status = -1) =>
            host.Components.QueryGrid(DataSourceNameGrid.PrehladExportov, true, 0, true, In(DateTime.Today, status)).Response.DataTable.Rows.Cast<DataRow>().SingleOrDefault(r => (int)r["Export ID"] == id);

        /// <summary>
        /// The stored file name carries no extension, so callers append '.xlsx'.
        /// </summary>
        static string File(int id) => Settings.Default.export_path + Db.Scalar("SELECT nazov_suboru FROM poradca.exporty WHERE exporty_id = @p0", id);

        int ExportAssignedUsers(object task = null)
        {
            // Without a given task, inserts one assigned to the logged-in user, so the
            // assigned-users grid, and with it the workbook, has a row.
            if (task == null)
            {
                task = Db.Scalar("INSERT INTO briratro.task (name, task_status_id, created_by_user_id) VALUES ('Export', 1, @p0) RETURNING task_id", host.User.Id);
                Db.Scalar("INSERT INTO briratro.task_assignment (task_id, assignment_type_id, assigned_user_id) VALUES (@p0, 1, @p1)", task, host.User.Id);
            }
            // The caption becomes the screen name shown in the export list.
            var response = host.Components.QueryGridExportXLS(DataSourceNameGridXLS.TaskAssigner_UsersSummary, false, 0, false, In(Form("Id", task), "Priradení používatelia"));
            Assert.Empty(response.Errors);
            return response.Response.Export_ID;
        }

        [Fact]
        public void XlsExportIsListedCheckedAndDownloadedAsAWorkbook()
        {
            int id = ExportAssignedUsers();
            WaitReady(host, id);
            var row = Listed(host, id, 3);
            Assert.Equal("Pripravený", row["Stav exportu"]);
            Assert.Equal(".xlsx", row["Typ súboru"]);
            Assert.Equal("Priradení používatelia", row["Názov obrazovky"]);

            using (var book = new XLWorkbook(new MemoryStream(Download(id))))
            {
                var sheet = book.Worksheets.Single();
                Assert.Equal(new[] { "ID", "Užívateľ", "Email" }, sheet.Row(1).CellsUsed().Select(c => c.GetString()));
                Assert.Equal("admin@localhost", sheet.Cell(2, 3).GetString());
            }
            // A download takes the file off the disk and marks the export as downloaded, and a
            // second download then returns errors.
            Assert.False(System.IO.File.Exists(File(id) + ".xlsx"));
            Assert.Equal("Stiahnutý", Listed(host, id)["Stav exportu"]);
            Assert.NotEmpty(host.Components.Query(DataSourceNameQuery.ExportXLSDownload, In(id)).Errors);
        }

        [Fact]
        public void CancelledXlsExportLosesItsFileAndAFailedOneIsMarked()
        {
            int id = ExportAssignedUsers();
            WaitReady(host, id);
            Assert.True(System.IO.File.Exists(File(id) + ".xlsx"));
            var response = host.Components.Query(DataSourceNameQuery.ExportXLSCancel, In(id));
            Assert.True((bool)response.Response.Single(t => t.Item1 == "Zatvorený").Item2);
            Assert.False(System.IO.File.Exists(File(id) + ".xlsx"));
            Assert.Equal("Zrušený", Listed(host, id)["Stav exportu"]);
            Assert.False(Ready(host, id));

            // an export whose query fails is marked so and never gets ready
            int failed = ExportAssignedUsers("x");
            // Waits up to 50 × 100 ms while the export is still being processed, then expects the
            // query-error state.
            for (int i = 0; i < 50 && (string)Listed(host, failed)["Stav exportu"] == "Spracováva sa"; i++) Thread.Sleep(100);
            Assert.Equal("Chyba dotazu", Listed(host, failed)["Stav exportu"]);
        }

        [Fact]
        public void VatOmegaTextExportWritesTheInvoicesAndCreditNotes()
        {
            var address = Db.Scalar("INSERT INTO poradca.adresa (nazov, ico, dic, icodph, ulica, psc, mesto) VALUES ('Farma Háj', '123', '202', 'SK202', 'Hlavná 1', '90101', 'Malacky') RETURNING adresa_id");
            var subject = Db.Scalar("INSERT INTO poradca.subjekt (aktualna_fakturacna_adresa) VALUES (@p0) RETURNING subjekt_id", address);
            // Inserts a document for the subject and address above and returns its new id as text.
            string Invoice(string vs, bool credit, object master) => Db.Scalar(@"INSERT INTO poradca.faktura (faktura_master_id, subjekt_id, adresa_fakturacna_id, mena_id, variabilny_symbol,
                datum_vystavenia, datum_splatnosti, cena_s_dph, dph1_sadzba, dph2_sadzba, dph1_zaklad_dane, dph1_spolu, dobropis) VALUES (@p0, @p1, @p2, 1, @p3, '2026-03-01', '2026-03-15', 120, 20, 0, 100, 20, @p4) RETURNING faktura_id",
                master, subject, address, vs, credit).ToString();
            // The credit note points at the invoice through faktura_master_id; the invoice itself
            // has none.
            string invoice = Invoice("VS-1", false, DBNull.Value), credit = Invoice("VS-2", true, int.Parse(invoice));

            // The document ids go in as one comma-separated string.
            var response = host.Components.QueryGridExportTXT(DataSourceNameGridTXT.VATSummaryOMEGA, In(invoice + "," + credit, 100, "DPH Omega"));
            Assert.Empty(response.Errors);
            int id = ((DataSource)response.Response).Export_ID;
            WaitReady(host, id);
            Assert.Equal(".txt", Listed(host, id)["Typ súboru"]);

            // The file is read as code page 1252 and split on CRLF.
            var lines = Encoding.GetEncoding(1252).GetString(Download(id)).Split(new[] { "\r\n" }, StringSplitOptions.None);
            Assert.Equal(new[] { "R00\tT00", "R00\tT04", "R00\tT01" }, lines.Where(l => l.StartsWith("R00")));
            // rows come in no set order: the T00 and T01 rows of one document share its number (100, 101, ...)
            string Number(string line) => line.Split('\t')[4].Trim();
            string invoiceLine = lines.Single(l => l.StartsWith("R01\t100\tOF\tOFA\t")), creditLine = lines.Single(l => l.StartsWith("R01\t120\tOD\tOD\t"));
            // Which document gets 100 and which gets 101 is not fixed, so the pair is sorted
            // before comparing.
            Assert.Equal(new[] { "100", "101" }, new[] { Number(invoiceLine), Number(creditLine) }.OrderBy(n => n));
            Assert.StartsWith("R01\t100\tOF\tOFA\t" + Number(invoiceLine).PadLeft(20) + "\tVS-1\tFarma Háj\t123\t202\t01.03.2026\t\t15.03.2026", invoiceLine);
            Assert.EndsWith("\t" + invoice + "\tVS-2", creditLine);
            Assert.Contains(lines, l => l.StartsWith("R01\t" + Number(invoiceLine) + "\tFarma Háj\t123\t01.03.2026/01.03.2026\t15.03.2026") && l.Contains("\tOF\tOFA\t"));
            Assert.Contains(lines, l => l.StartsWith("R01\t" + Number(creditLine) + "\tFarma Háj\t123\t") && l.Contains("\t4\tOD\tOD\t"));
            // One address line is written per document.
            Assert.Equal(2, lines.Count(l => l.StartsWith("R01\tFarma Háj\t123\tHlavná 1\t90101\tMalacky\t202\tSVK")));
            // Each of the marks A1 and C1 must appear on its own R02 line with the same leading
            // fields.
            foreach (var mark in new[] { "\tA1\t", "\tC1\t" }) Assert.Contains(lines, l => l.StartsWith("R02\t0\t\t\t601\t200\t100.00\t100.00\tTovar - spolu (20.00)\t03\t") && l.Contains(mark));
        }
    }
}
