/*
 * Builds report data and files with DevExpress XtraReports, PostgreSQL through Npgsql, and
 * PdfSharp. GenerateTemplateCar reads one car with its current owner, holder and photo, and
 * returns a serialized TemplateCar layout together with the bound data. TestReportTMP starts a
 * background task that loads invoice rows and renders them in 100-row PDF parts into a temporary
 * folder. MergePDFs then joins those parts into one file, and the task records the outcome in the
 * export's status row. Both report methods report results and errors through the ResponseContract
 * they are given, and neither returns a value.
 */
using DevExpress.XtraReports.UI;
using PdfSharp.Pdf;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using elmeVio.BriraTro.Services.Localization;
using elmeVio.BriraTro.Services.Properties;
using elmeVio.BriraTro.Services.Reports;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;
using elmeVio.BriraTro.Shared.Extensions;
using Newtonsoft.Json;
using Npgsql;
using elmeVio.BriraTro.Shared.Reports;


namespace elmeVio.BriraTro.Services.Implementations
{
    public static class ReportsInternalServices
    {

        /// <summary>
        /// Expects exactly three input parameters but reads only the second one, the car id. On
        /// success the response holds three tuples, all keyed "result": true, the layout bytes, and
        /// the data collection. The caller can reload the layout and bind the data itself.
        /// </summary>
        public static void GenerateTemplateCar(ResponseContract<List<Tuple<string, object>>> response,
            List<object> inputParameters)
        {
            var resultList = new List<Tuple<string, object>>();

            // Any other count is rejected before a connection is opened.
            if (inputParameters.Count != 3)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return;
            }

            Collection<TemplateCarData> templateCarData = new Collection<TemplateCarData>();

            using (var conn = ServicesUtils.Default.Connection)
            {
                conn.Open();

                // A missing or unconvertible id is not an error here. It falls through to the
                // information message in the else branch, and no report is built.
                long? car_id = inputParameters[1].ObjectToInt64();                                    

                if (car_id != null)
                {                    

                    // Every lookup table is joined with an inner join, so a car with any unmatched
                    // code id returns no row. In that case the report is still built, over an
                    // empty collection. The owner and holder subqueries take the newest active
                    // assignment whose date range covers now, joining first_name, surr_name and
                    // name with spaces; NULL parts become empty strings. The photo column prefers
                    // the highest non-deleted profile photo file id and otherwise falls back to
                    // the highest non-deleted photo of the car.
                    var command = new NpgsqlCommand(@"
                        SELECT 
c.car_id as ""Car_id"",
cma.name as ""Manufacturer_id"",
cmo.name as ""Model_id"",
c.engine_capacity as ""Engine_capacity"",
wd.name as ""Wheel_drive_id"",
f.name as ""Fuel_id"",
t.name as ""Transmission_id"",
co.name as ""Color_id"",
c.plate_number as ""Plate_number"",
c.manufactured_year as ""Manufactured_year"",
wc.name as ""Vehicle_classification_id"",
c.first_registration as ""First_registration"",
c.note as ""Note"",
c.vin as ""Vin"",
cs.name as ""Car_status_id"",
cc.name as ""Car_class_id"",
c.unregistered as ""Unregistered"",
(select COALESCE(c.first_name, '')||' '||COALESCE(c.surr_name,'')||' '||COALESCE(c.name,'') from " + Settings.Default.DBSchema + @".car_owner co join " + Settings.Default.DBSchema + @".client c on (c.client_id = co.owner_client_id) where co.car_id = :car_id and co.date_from < now() and (co.date_to > now() or co.date_to is null) and co.active = true order by co.date_from desc LIMIT 1 ),
(select COALESCE(c.first_name, '')||' '||COALESCE(c.surr_name,'')||' '||COALESCE(c.name,'') from " + Settings.Default.DBSchema + @".car_holder co join " + Settings.Default.DBSchema + @".client c on (c.client_id = co.holder_client_id) where co.car_id = :car_id and co.date_from < now() and (co.date_to > now() or co.date_to is null) and co.active = true order by co.date_from desc LIMIT 1 ),
(select (COALESCE((select max(cp.file_id) from " + Settings.Default.DBSchema + @".car_photos cp join " + Settings.Default.DBSchema + @".file f on (f.file_id = cp.file_id) where f.deleted = false and cp.profile_photo = true and car_id = :car_id), (select max(f.file_id) from " + Settings.Default.DBSchema + @".car_photos cp join " + Settings.Default.DBSchema + @".file f on (f.file_id = cp.file_id) where f.deleted = false and car_id = :car_id))))
                        FROM
" + Settings.Default.DBSchema + @".car c 
join " + Settings.Default.DBSchema + @".code_manufacturer cma on (c.manufacturer_id = cma.manufacturer_id) 
join " + Settings.Default.DBSchema + @".code_model cmo on (c.model_id = cmo.model_id)
join " + Settings.Default.DBSchema + @".code_wheel_drive wd on (c.wheel_drive_id = wd.wheel_drive_id)
join " + Settings.Default.DBSchema + @".code_fuel f on (c.fuel_id = f.fuel_id)
join " + Settings.Default.DBSchema + @".code_transmission t on (c.transmission_id = t.transmission_id)
join " + Settings.Default.DBSchema + @".code_color co on (c.color_id = co.color_id)
join " + Settings.Default.DBSchema + @".code_vehicle_classification wc on (c.vehicle_classification_id = wc.vehicle_classification_id)
join " + Settings.Default.DBSchema + @".code_car_status cs on (c.car_status_id = cs.car_status_id)
join " + Settings.Default.DBSchema + @".code_car_class cc on (c.car_class_id = cc.car_class_id)
WHERE c.car_id = :car_id", conn);

                    if (command != null)
                    {
                        command.Parameters.AddWithValue("car_id", car_id);

                        using (var reader = command.ExecuteReader())
                        {
                            // The query filters on the car's key, so at most one row is read.
                            if (reader.Read())
                            {
                                // Reader indexes follow the SELECT order, with the three unnamed
                                // subqueries at 17, 18 and 19. Dates are formatted day first, so 7
                                // March 2015 becomes "07.03.2015", and NULL becomes an empty
                                // string.
                                TemplateCarData tmp =
                                    new TemplateCarData
                                    {
                                        car_id = reader[0].ObjectToInt64(),
                                        manufacturer = reader[1].ObjectToString(),
                                        model = reader[2].ObjectToString(),
                                        engine_capacity = reader[3].ObjectToDecimal(),
                                        wheel_drive = reader[4].ObjectToString(),
                                        fuel = reader[5].ObjectToString(),
                                        transmission = reader[6].ObjectToString(),
                                        color = reader[7].ObjectToString(),
                                        plate_number = reader[8].ObjectToString(),
                                        manufactured_year = reader[9].ObjectToString(),
                                        vehicle_classification = reader[10].ObjectToString(),
                                        first_registration = ((reader[11].ObjectToNullableDateTime() != null) ? reader[11].ObjectToDateTime().Date.ToString("dd.MM.yyyy") : ""),
                                        note = reader[12].ObjectToString(),
                                        vin = reader[13].ObjectToString(),
                                        car_status = reader[14].ObjectToString(),
                                        car_class = reader[15].ObjectToString(),
                                        unregistered = ((reader[16].ObjectToNullableDateTime() != null) ? reader[16].ObjectToDateTime().Date.ToString("dd.MM.yyyy") : ""),
                                        owner = reader[17].ObjectToString(),
                                        holder = reader[18].ObjectToString(),
                                        file_id = reader[19].ObjectToInt32()
                                    };


                                //nacitanie obrazka
                                ResponseContract<List<Tuple<string, object>>> responseFile = new ResponseContract<List<Tuple<string, object>>>();

                                // The photo request passes the file id and false, in that order.
                                List<object> inputParametersFile = new List<object>()
                            {
                            tmp.file_id,
                            false
                            };

                                FileInternalService.DownloadPhoto(DataSourceNameFiles.Publication, responseFile, inputParametersFile);

                                if (responseFile.Response.Count > 0)
                                {
                                    // The first returned item's payload is cast to a byte array.
                                    // The MemoryStream is not disposed because GDI+ needs the
                                    // source stream to stay open for as long as the image lives.
                                    tmp.photo = Image.FromStream(new MemoryStream((byte[])responseFile.Response[0].Item2));
                                }

                                templateCarData.Add(tmp);
                            }
                        }
                    }

                }
                else
                {
                    response.AddInformation(new ResponseMessage(Errors.NO_DATA_FOR_REPORT_WARNING));
                    return;
                }
            }


            // The report class is found by name in the assembly that holds AccessRight. If that
            // name does not resolve, GetType returns null and CreateInstance throws.
            Assembly asm = typeof(AccessRight).Assembly;
            Type type = asm.GetType("elmeVio.BriraTro.Shared.Reports.TemplateCar");
            var tmpReportObject = Activator.CreateInstance(type);

            ((XtraReport)tmpReportObject).DataSource = templateCarData;

            byte[] layout = null;
            // SaveLayout serializes only the report definition; the data travels separately in the
            // third tuple.
            using (var ms = new MemoryStream())
            {
                ((XtraReport)tmpReportObject).SaveLayout(ms);
                layout = ms.ToArray();
            }

            resultList.Add(new Tuple<string, object>("result", true));
            resultList.Add(new Tuple<string, object>("result", layout));

            resultList.Add(new Tuple<string, object>("result", templateCarData));
            response.Response = resultList;
        }


		/// <summary>
		/// Copies every page of each source PDF, in argument order, into a new document. It returns
		/// false and writes nothing when the total page count is zero, for example when no paths
		/// are given. A source path that cannot be opened throws out of the method.
		/// </summary>
		public static bool MergePDFs(string targetPath, params string[] pdfs)
		{
			using (PdfDocument targetDoc = new PdfDocument())
			{
				foreach (string pdf in pdfs)
				{

					// PdfSharp only allows pages to be added to another document when the source
					// is opened in Import mode. Each source is closed as soon as its pages have
					// been copied.
					using (PdfDocument pdfDoc = PdfSharp.Pdf.IO.PdfReader.Open(pdf, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import))
					{
						for (int i = 0; i < pdfDoc.PageCount; i++)
						{
							targetDoc.AddPage(pdfDoc.Pages[i]);
						}
					}
				}
				if (targetDoc.PageCount > 0)
				{
					targetDoc.Save(targetPath);
					return true;
				}
				else
					return false;
			}
		}

		/// <summary>
		/// Accepts only an empty parameter list. The work is queued with Task.Run and not awaited,
		/// so the method returns immediately with an empty result list. Later errors are added to
		/// the same response object from the background thread. The token is checked only before
		/// each status update, not during the query or rendering.
		/// </summary>
		public static void TestReportTMP(
            ResponseContract<List<Tuple<string, object>>> response,
            List<object> inputParameters,
            int export_id,
            string file_name,
            string fileExtensionString,
            CancellationToken ct)
        {
            var resultList = new List<Tuple<string, object>>();

            if (inputParameters.Count != 0)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return;
            }

            var tmp = Task.Run(() =>
			{
                List<string> partFiles = new List<string>();

                DataTable exportDT = new DataTable("exportDT");

                // A fresh GUID-named folder keeps part files of concurrent exports apart.
                string create_dir = Path.Combine(Settings.Default.export_path_tmp, Guid.NewGuid().ToString());
                Directory.CreateDirectory(create_dir);

                using (var conn = ServicesUtils.Default.Connection)
                {
                    conn.Open();

                    // Column positions matter: the row mapping below reads the result by index in
                    // this SELECT order.
                    var command = new NpgsqlCommand(@"
SELECT
fa.variabilny_symbol,
fi.ico,
fi.dic,
fi.icodph,
fi.nazov,
fi.sidlo_mesto,
fi.sidlo_psc,
fi.sidlo_ulica,
fa.datum_vystavenia,
fa.datum_splatnosti,
fa.datum_dodania,
fa.cena_bez_dph,            
fa.cena_s_dph, 
fa.dph1_spolu,
fa.dph2_spolu,
fa.dph1_zaklad_dane,
fa.dph2_zaklad_dane,
fa.dph1_zaklad_dane_zlava,
fa.dph2_zaklad_dane_zlava,
fa.dph1_zaklad_dane_produkty,
fa.dph2_zaklad_dane_produkty
FROM poradca.faktura fa
LEFT JOIN poradca.firma fi ON (fa.firma_id = fi.firma_id)
LIMIT 100000
OFFSET 2000000", conn);

                    if (command != null)
                    {
                        command.Connection = conn;

                        using (NpgsqlDataAdapter da = new NpgsqlDataAdapter(command))
                        {
                            // Gives the fill up to 300 seconds before timing out.
                            da.SelectCommand.CommandTimeout = 300;

                            try
                            {
                                da.Fill(exportDT);
                            }
                            catch (Exception)
                            {
                                // When the fill fails, the export row gets status 6 and the
                                // export stops here.
                                command = new NpgsqlCommand(@"update poradca.exporty set status_id=6 where exporty_id=:exporty_id", conn);

                                if (command != null)
                                {
                                    command.Parameters.AddWithValue("exporty_id", export_id);

                                    if (!ct.IsCancellationRequested)
                                    {
                                        var resultCommand = command.ExecuteNonQuery();

                                        if (resultCommand == null)
                                        {
                                            var message = new ResponseMessage(
                                                "Nepodarilo sa aktualizovať záznam v databáze. Požadovaný záznam sa nenašiel.");
                                            response.AddError(message);
                                        }
                                    }
                                }

                                return;
                            }
                        }
                    }
                }


                int counter = 0;

                Collection<TestXtraReportData> TestXtraReportDataCollection = new Collection<TestXtraReportData>();

                // Rows are rendered in batches, each with a new report instance, so that memory
                // use is bounded by the batch size rather than by the whole result.
                TestXtraReport testXtraReportPart = new TestXtraReport();

                string part_name = "";

                for (int i = 0; i < exportDT.Rows.Count; i++)
                {
                    // Before row 100, 200 and so on is added, the previous 100 rows are exported
                    // as counter.pdf. With 250 rows, 0.pdf holds rows 0–99, 1.pdf holds rows
                    // 100–199, and the final export after the loop writes rows 200–249 as 2.pdf.
                    if (i != 0 && i % 100 == 0)
                    {
                        testXtraReportPart.DataSource = TestXtraReportDataCollection;
                        part_name = Path.Combine(create_dir, counter + ".pdf");
                        testXtraReportPart.CreateDocument();
                        testXtraReportPart.ExportToPdf(part_name);

                        partFiles.Add(part_name);

                        counter++;


                        // The forced collection releases the finished report's rendering memory
                        // before the next batch starts.
                        System.GC.Collect();
                        System.GC.WaitForPendingFinalizers();

                        TestXtraReportDataCollection = new Collection<TestXtraReportData>();

                        testXtraReportPart = new TestXtraReport();
                    }

                    // The first column encodes the part number and the row index; row 150 becomes
                    // "#i= 1; #j= 150". Arguments map to SELECT positions as noted, and the last
                    // ten take columns 11 to 20 in order.
                    TestXtraReportDataCollection.Add(new TestXtraReportData(
                        "#i= " + counter+"; #j= "+i, //nFirstColumn
                        exportDT.Rows[i][2].ObjectToString(), //nDic
                        exportDT.Rows[i][3].ObjectToString(), //nIcDPH
                        exportDT.Rows[i][4].ObjectToString(), //nNameOne
                        exportDT.Rows[i][7].ObjectToString(), //nSida
                        exportDT.Rows[i][5].ObjectToString(), //nAdresa
                        exportDT.Rows[i][6].ObjectToString(), //nPSC
                        "inCisloUctu", //inCisloUctu
                        exportDT.Rows[i][8].ObjectToDateTime(), //nDatumVystavenia
                        exportDT.Rows[i][9].ObjectToDateTime(), //nDatumSplatnosti
                        exportDT.Rows[i][10].ObjectToDateTime(), //nDatumDodania
                        exportDT.Rows[i][0].ObjectToString(), //nVZ
                        "0308", //inVZ_Source
                        exportDT.Rows[i][11].ObjectToString(),
                        exportDT.Rows[i][12].ObjectToString(),
                        exportDT.Rows[i][13].ObjectToString(),
                        exportDT.Rows[i][14].ObjectToString(),
                        exportDT.Rows[i][15].ObjectToString(),
                        exportDT.Rows[i][16].ObjectToString(),
                        exportDT.Rows[i][17].ObjectToString(),
                        exportDT.Rows[i][18].ObjectToString(),
                        exportDT.Rows[i][19].ObjectToString(),
                        exportDT.Rows[i][20].ObjectToString()
                        ));
                }



                // Always runs after the loop, so even zero rows produce a 0.pdf from an empty
                // collection.
                testXtraReportPart.DataSource = TestXtraReportDataCollection;
                testXtraReportPart.CreateDocument();
                part_name = Path.Combine(create_dir, counter + ".pdf");
                testXtraReportPart.ExportToPdf(part_name);
                partFiles.Add(part_name);



                // The target path is built by plain concatenation, not Path.Combine, so
                // export_path must end with a directory separator.
                MergePDFs(Settings.Default.export_path + file_name + fileExtensionString, partFiles.ToArray());


                // A new connection sets the export's status_id to 3 after the merge, unless
                // cancellation was requested.
                using (var conn = ServicesUtils.Default.Connection)
                {
                    conn.Open();
                    var command = new NpgsqlCommand(@"update poradca.exporty set status_id=3 where exporty_id=:exporty_id", conn);
                    if (command != null)
                    {
                        command.Parameters.AddWithValue("exporty_id", export_id);

                        if (!ct.IsCancellationRequested)
                        {
                            var resultCommand = command.ExecuteNonQuery();

                            if (resultCommand == null)
                            {
                                var message =
                                    new ResponseMessage(
                                        "Nepodarilo sa aktualizovať záznam v databáze. Požadovaný záznam sa nenašiel.");
                                response.AddError(message);
                            }
                        }
                    }
                }

                // Failure to remove the temporary folder is ignored, so cleanup cannot affect the
                // export's recorded status.
                try
                {
                    Directory.Delete(create_dir, true);
                }
                catch (Exception)
                {
                }

            });
            // Set before the background task finishes, so callers see only the empty list.
            response.Response = resultList;
        }
    }
}
