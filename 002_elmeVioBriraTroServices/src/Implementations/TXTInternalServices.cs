/*
 * Builds a tab-separated text export of selected invoices, writes it to a file under
 * Settings.Default.export_path, and tracks each export through the status_id column of
 * poradca.exporty. export_file chooses a generator by grid data source, and GetVATOmega is the
 * only one here. It writes the generated text to disk and then sets status 3. ExportTXTCheck
 * reports whether that status has been reached. ExportTXTCancel aborts the matching worker thread,
 * deletes the file and sets status 2, while ExportTXTDownload returns the file bytes, deletes the
 * file and sets status 5. export_file builds the path from the file name and extension its caller
 * passes, but cancel and download rebuild it from the exporty row, so the caller must pass values
 * that match that row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;
using elmeVio.BriraTro.Services;
using elmeVio.BriraTro.Shared.Extensions;
using Npgsql;
using System.Threading;
using Font = System.Drawing.Font;
using Image = System.Drawing.Image;
using PdfSharp.Pdf;
using PdfSharp.Drawing.Layout;
using PdfSharp.Pdf.Security;
using elmeVio.BriraTro.Services.Properties;

namespace elmeVio.BriraTro.Services.Implementations
{
    /// <summary>
    /// Holds no state of its own; each method opens its own connection from
    /// ServicesUtils.Default.Connection and disposes it through using.
    /// </summary>
    public static class TXTInternalServices
    {
        /// <summary>
        /// Looks up the export row whose id is inputParameters[0] and returns a single tuple
        /// "Pripraveny" that is true only when status_id is 3, the value export_file writes once
        /// the file is on disk. If no row matches, toReturn stays empty and the caller receives an
        /// empty list.
        /// </summary>
        public static void ExportTXTCheck(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            {
                List<Tuple<string, object>> toReturn = new List<Tuple<string, object>>();


                using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
                {
                    conn.Open();

                    NpgsqlTransaction tran = conn.BeginTransaction();

                    NpgsqlCommand command;

                    #region Status
                    command = new NpgsqlCommand(String.Format(@"
select  
status_id
from poradca.exporty 
where exporty_id=:exporty_id"), conn);
                    if (command != null)
                    {
                        // inputParameters[0] must hold the export id; it is bound to the named
                        // parameter :exporty_id rather than formatted into the SQL.
                        command.Parameters.AddWithValue("exporty_id", inputParameters[0]);

                        using (var _reader = command.ExecuteReader())
                        {
                            if (_reader.Read())
                            {
                                // Only the first returned row is examined; ObjectToInt32 converts
                                // the status column before it is compared with 3.
                                if(_reader[0].ObjectToInt32()== 3)
                                {
                                    toReturn.Add(new Tuple<string, object>("Pripraveny", true));
                                }
                                else
                                {
                                    toReturn.Add(new Tuple<string, object>("Pripraveny", false));
                                }
                            }
                        }
                    }
                    #endregion

                }

                // Set even when no row was read, so the caller gets an empty list rather than a
                // missing response.
                response.Response = toReturn;
            }
        }
        /// <summary>
        /// Generates the export text for datasourceName, writes it to export_path + file_name +
        /// file_extension, and then marks row export_id with status 3. inputParameters is passed to
        /// the generator unchanged. Cancellation is checked before the write and again before the
        /// update, so a cancel between the two leaves a written file whose status was never set.
        /// </summary>
        public static void export_file(DataSourceNameGridTXT datasourceName, ResponseContract<Object> response, Int32 export_id, List<Object> inputParameters, string file_name, string file_extension, CancellationToken ct)
        {
            String export_text_new = "NULL";

            String export_text_PD = "0";



            using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
            {
                conn.Open();
                String export_text = null;
                // Only VATSummaryOMEGA has a generator; any other value returns without writing a
                // file, changing the status or adding a response message.
                switch (datasourceName)
                {
                    case DataSourceNameGridTXT.VATSummaryOMEGA:
                        export_text = GetVATOmega(inputParameters);
                        break;
                    default:
                        return;
                }
                // Stops before touching the disk when a generator yields nothing; GetVATOmega
                // always returns at least its section header lines, so for it this check passes.
                if (export_text == null || export_text == "")
                {
                    return;
                }
                if (!ct.IsCancellationRequested)
                {
                    // The path is plain concatenation, so export_path must already end with a
                    // directory separator. WriteAllText replaces any existing file of that name,
                    // and the text is encoded with the Windows-1252 code page.
                    System.IO.File.WriteAllText(Settings.Default.export_path + file_name + file_extension, export_text, Encoding.GetEncoding(1252));
                }
                else
                {
                    // Reached only when cancellation was requested, so this always throws
                    // OperationCanceledException and the status update below is skipped.
                    ct.ThrowIfCancellationRequested();
                }


                // Runs only after the file is written, so ExportTXTCheck cannot report it ready
                // before it exists.
                NpgsqlCommand command = new NpgsqlCommand("update poradca.exporty set status_id=3 where exporty_id=:exporty_id", conn);
                if (command != null)
                {
                    command.Parameters.AddWithValue("exporty_id", export_id);
                    if (!ct.IsCancellationRequested)
                    {
                        // No transaction is started in this method, so the update takes effect as
                        // soon as it executes.
                        object resultCommand = command.ExecuteNonQuery();
                        if (resultCommand == null)
                        {
                            ResponseMessage error = new ResponseMessage("Nepodarilo sa aktualizovať záznam v databáze. Požadovaný záznam sa nenašiel.", null);
                            response.AddError(error);
                        }
                    }
                    else
                    {
                        ct.ThrowIfCancellationRequested();
                    }
                }
            }

        }


        /// <summary>
        /// Builds the OMEGA text for the invoices listed in inputParameters[0], a comma-separated
        /// string of faktura ids, numbering them from inputParameters[1]. Two buffers grow in
        /// parallel: export_text_new gets the T00 section (one R01 header plus R02 lines per
        /// invoice) followed by the T04 partner section, and export_text_PD gets the T01 section,
        /// which is appended last. The file order is therefore T00, T04, T01.
        /// </summary>
        private static String GetVATOmega(List<Object> inputParameters)
         {
            String export_text_new = "";
            String export_text_PD = "";
            // Gives each invoice row its own number, with the same value used in both sections so
            // their lines correspond. For example, a start of 5 and three invoices yields 5, 6 and
            // 7.
            Int32 counter = inputParameters[1].ObjectToInt32();
            using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
            {
                conn.Open();

                NpgsqlTransaction tran = conn.BeginTransaction();

                NpgsqlCommand command;

                // Each section opens with an R00 line carrying its section code, and every line
                // ends in CRLF.
                export_text_new += "R00\tT00" + "\r\n";
                export_text_PD += "R00\tT01" + "\r\n";
                #region Command
                // The code below reads columns by position, so their order here must stay fixed. 0
                // is the variable symbol, 1 the name, 4 and 5 the issue and due dates, and 7 the
                // total. 8 and 9 are the two VAT rates, 10 and 11 their bases, and 12 and 13 their
                // VAT amounts. 15 is the days from issue to due, 16 and 17 are icodph split after
                // its first two characters, 18 is the credit-note flag, and 20 the master invoice
                // id. The left joins keep invoices that lack an address, currency or subject, with
                // those columns returned as DBNull.
                command = new NpgsqlCommand(String.Format(@"
select 
f.variabilny_symbol,
a.nazov,
a.ico,
a.dic,
f.datum_vystavenia,
f.datum_splatnosti,
m.skratka,
f.cena_s_dph,
f.dph1_sadzba,
f.dph2_sadzba,
f.dph1_zaklad_dane,
f.dph2_zaklad_dane,
f.dph1_spolu,
f.dph2_spolu,
f.subjekt_id,
DATE_PART('day', f.datum_splatnosti - f.datum_vystavenia),
substring(a.icodph from 1 for 2),
substring(a.icodph from 3 for char_length(a.icodph)),
f.dobropis,
f.dobropis_kuhrade,
f.faktura_master_id,
s.subjekt_id,
a.ulica,
a.psc,
a.mesto
from poradca.faktura f 
left JOIN poradca.adresa a ON (a.adresa_id=f.adresa_fakturacna_id)
left JOIN poradca.cis_mena m ON (f.mena_id=m.mena_id)
left JOIN poradca.subjekt s ON (s.subjekt_id=f.subjekt_id)
where faktura_id=ANY (string_to_array(:zasielky_array, ',')::integer[])"), conn);
                #endregion
                // Allows up to 300 seconds for the invoice query.
                command.CommandTimeout = 300;

                if (command != null)
                {
                    // The ids string is split on commas and cast to integer[] by PostgreSQL, so
                    // any non-numeric entry makes ExecuteReader throw.
                    command.Parameters.AddWithValue("zasielky_array", inputParameters[0]);
                    using (var reader = command.ExecuteReader())
                    {
                        #region dalsie jednotky
                        // The query has no ORDER BY, so the order in which invoices receive
                        // counter values is whatever order PostgreSQL returns.
                        while (reader.Read())
                        {
                            // Rows whose dobropis column is false take this branch, with codes
                            // 100/OF/OFA and A1. Rows where it is true take the else branch, with
                            // 120/OD/OD and C1.
                            if (!reader[18].ObjectToBoolean())
                            {
                                // Writes the R01 header. The counter is right-aligned in 20
                                // characters (7 becomes 19 spaces then "7") and the name is cut to
                                // 75 characters. Dates are written as dd.MM.yyyy, with the due
                                // date repeated three times and the total (column 7) twice.
                                // Convert.ToDateTime throws on a NULL date, which ends the whole
                                // export. ToString on a DBNull column yields an empty field.
                                export_text_new += "R01" + "\t" + "100" + "\t" + "OF" + "\t" + "OFA" + "\t" + counter.ToString().PadLeft(20, ' ') + "\t" + reader[0].ObjectToString() + "\t" +
                                    (reader[1].ObjectToString().Length > 75 ? reader[1].ObjectToString().Substring(0, 75) : reader[1].ObjectToString()) + "\t" + (reader[2].ObjectToString()) + "\t" +
                                    (reader[3].ObjectToString()) + "\t" + (Convert.ToDateTime(reader[4]).Date.ToString("dd.MM.yyyy")) + "\t" + "" + "\t" +
                                    (Convert.ToDateTime(reader[5]).Date.ToString("dd.MM.yyyy")) + "\t" + (Convert.ToDateTime(reader[5]).Date.ToString("dd.MM.yyyy")) + "\t" +
                                    (Convert.ToDateTime(reader[5]).Date.ToString("dd.MM.yyyy")) + "\t" + (reader[6].ToString()) + "\t" + "1" + "\t" + "1" + "\t" + "0" + "\t" +
                                    (reader[7].ToString()) + "\t" + (reader[7].ToString()) + "\t" + (reader[8].ToString()) + "\t" + (reader[9].ToString()) + "\t" +
                                    (reader[10].ToString()) + "\t" + (reader[11].ToString()) + "\t" + "0.00" + "\t" + "0.00" + "\t" + (reader[12].ToString()) + "\t" +
                                    (reader[13].ToString()) + "\t" + "0.00" + "\t" + "" + "\t" + "0308" + "\t" + "" + "\t" + "" + "\t" + "" + "\t" + " " + "\t" + "\t" +
                                    (reader[14].ToString()) + "\t" + "" + "\t" + "00:00:00" + "\t" + "" + "\t" + "Tržba" + "\t" + reader[15].ObjectToInt32() + "\t" + "\t" +
                                    (reader[16].ObjectToString()) + "\t" + (reader[17].ObjectToString()) + "\t" + "" + "\t" + "0" + "\t" + "" + "\t" + "" + "\t" + "" + "\t" + "0" + "\t" + "" + "\t" + "" + "\t" +
                                    (reader[0].ObjectToString()) + "\t" + "\r\n";

                                // Records whether the 311 total line has been written for this
                                // invoice, so the second rate's block does not write it again.
                                Boolean DPHexists = false; // pouzivat iba ak je DPH vacsia ako 0
                                // For a nonzero first rate, writes the 311 total line, a 601 line
                                // carrying the base from column 10 and a 343 line carrying the VAT
                                // from column 12. Numbers are turned into text with the current
                                // culture, so the decimal separator follows the thread's culture.
                                if (reader[8].ObjectToInt32() != 0)
                                {
                                    export_text_new = export_text_new + "R02\t0\t311\t200\t\t\t" + (reader[7].ObjectToDouble()) + "\t" + (reader[7].ObjectToDouble()) + "\t" +
                                    ((reader[1].ObjectToString().Length > 75) ? reader[1].ObjectToString().Substring(0, 75) : reader[1].ObjectToString()) + "\tS\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tX\t\t\t\t0\t\t\t\t\r\n";
                                    export_text_new = export_text_new + "R02\t0\t\t\t601\t200\t" + reader[10].ToString() + "\t" + reader[10].ToString() + "\tTovar - spolu (" + reader[8].ToString() + ")\t03\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tA1\t\t\t\t0\t\t\t\t\r\n";
                                    export_text_new = export_text_new + "R02\t0\t\t\t343\t220\t" + (reader[12].ToString()) + "\t" + (reader[12].ToString()) + "\tZákladná sadzba DPH - DPH\t04\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tA1\t\t\t\t0\t\t\t\t\r\n";
                                    DPHexists = true;
                                }
                                // For a nonzero second rate, adds its own 601 and 343 lines. For
                                // example, rates 20 and 10 give 311, 601, 343, 601, 343, while
                                // rates 0 and 10 give 311, 601, 343, because the total line is
                                // then written here. When both rates are zero, no R02 line is
                                // written.
                                if (reader[9].ObjectToInt32() != 0)
                                {
                                    if (!DPHexists) {
                                        export_text_new = export_text_new + "R02\t0\t311\t200\t\t\t" + (reader[7].ObjectToDouble()) + "\t" + (reader[7].ObjectToDouble()) + "\t" +
                                       ((reader[1].ObjectToString().Length > 75) ? reader[1].ObjectToString().Substring(0, 75) : reader[1].ObjectToString()) + "\tS\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tX\t\t\t\t0\t\t\t\t\r\n";
                                    }
                                     export_text_new = export_text_new + "R02\t0\t\t\t601\t200\t" + (reader[11].ToString()) + "\t" + (reader[11].ToString()) + "\tTovar - spolu (" + (reader[9].ToString()) + ")\t03\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tA1\t\t\t\t0\t\t\t\t\r\n";
                                    export_text_new = export_text_new + "R02\t0\t\t\t343\t220\t" + (reader[13].ToString()) + "\t" + (reader[13].ToString()) + "\tZákladná sadzba DPH - DPH\t04\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tA1\t\t\t\t0\t\t\t\t\r\n";
                                }

                                // Writes the T01 header for the same invoice. The name is cut to
                                // 20 characters here and to 15 characters further along the line.
                                // The issue date appears twice joined by "/", and the line also
                                // carries the subject id (column 21), street, postcode and city
                                // (22–24), the fixed currency EUR and the variable symbol at the
                                // end.
                                export_text_PD += "R01\t" + counter + "\t" + (reader[1].ObjectToString().Length > 20 ? reader[1].ObjectToString().Substring(0, 20) : reader[1].ObjectToString()) + "\t" + reader[2].ObjectToString() + "\t" + Convert.ToDateTime(reader[4]).Date.ToString("dd.MM.yyyy") + "/" + Convert.ToDateTime(reader[4]).Date.ToString("dd.MM.yyyy") + "\t" + Convert.ToDateTime(reader[5]).Date.ToString("dd.MM.yyyy") + "\t" + Convert.ToDateTime(reader[5]).Date.ToString("dd.MM.yyyy") + "\t" + reader[10].ToString() + "\t" + reader[11].ToString() + "\t0.00\t" + reader[8].ToString() + "\t" + reader[9].ToString() + "\t" + reader[12].ToString() + "\t" + reader[13].ToString() + "\t0.00\t" + reader[7].ObjectToDouble() + "\t0\tOF\tOFA\t" + reader[21].ToString() + "\t\t\t\t" + reader[22].ToString() + "\t" + reader[23].ToString() + "\t" + reader[24].ToString() + "\t\t00:00:00\t\t\t\t\t\t\t0308\t\t\t\tEUR\t1\t1\t" + (reader[7].ObjectToDouble()) + "\t\t\tTržba\tSVK\t\t\t\t\t\t\t\t" + (reader[1].ObjectToString().Length > 15 ? reader[1].ObjectToString().Substring(0, 15) : reader[1].ObjectToString()) + "\t\t\t\t\t\t-2\t3\t0\t-2\t\t0.00\t0\t0\t\t\t" + (reader[0].ObjectToString()) + "\t\t\t\t\t\t\t\t\r\n";
                                if (reader[8].ObjectToInt32() != 0)
                                {


                                    // Writes one T01 item per nonzero rate, labelled with that
                                    // rate and "%", quantity 1 KS, with the rate's base as the
                                    // amount.
                                    export_text_PD += "R02\tTovar - spolu (" + reader[8].ToString() + "%)\t1\tKS\t" + reader[10].ToString() + "\tV\t" + reader[10].ToString() + "\t0.00\t0.00\tV\t\t\t0\t601\t  200\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t0.00\t0.00\t0.00\t0.00\t0.00\t0.00\t0.00\t\t0.00\t\t\t\t\t\t-2\t3\t2\r\n";
                                }

                                if (reader[9].ObjectToInt32() != 0)
                                {


                                    export_text_PD += "R02\tTovar - spolu (" + reader[9].ToString() + "%)\t1\tKS\t" + reader[11].ToString() + "\tV\t" + reader[11].ToString() + "\t0.00\t0.00\tV\t\t\t0\t601\t  200\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t0.00\t0.00\t0.00\t0.00\t0.00\t0.00\t0.00\t\t0.00\t\t\t\t\t\t-2\t3\t2\r\n";
                                }

                                // Advanced only after both sections have received this invoice's
                                // lines, keeping the numbering aligned.
                                counter++;
                            }
                            else
                            {
                                // Writes the credit-note R01 header. It matches the invoice layout
                                // up to the subject id, then carries a fixed description and the
                                // master invoice id (column 20) before the variable symbol.
                                export_text_new += "R01" + "\t" + "120" + "\t" + "OD" + "\t" + "OD" + "\t" + counter.ToString().PadLeft(20, ' ') + "\t" + reader[0].ObjectToString() + "\t" +
                                    (reader[1].ObjectToString().Length > 75 ? reader[1].ObjectToString().Substring(0, 75) : reader[1].ObjectToString()) + "\t" + (reader[2].ObjectToString()) + "\t" +
                                    (reader[3].ObjectToString()) + "\t" + (Convert.ToDateTime(reader[4]).Date.ToString("dd.MM.yyyy")) + "\t" + "" + "\t" +
                                    (Convert.ToDateTime(reader[5]).Date.ToString("dd.MM.yyyy")) + "\t" + (Convert.ToDateTime(reader[5]).Date.ToString("dd.MM.yyyy")) + "\t" +
                                    (Convert.ToDateTime(reader[5]).Date.ToString("dd.MM.yyyy")) + "\t" + (reader[6].ToString()) + "\t" + "1" + "\t" + "1" + "\t" + "0" + "\t" +
                                    (reader[7].ToString()) + "\t" + (reader[7].ToString()) + "\t" + (reader[8].ToString()) + "\t" + (reader[9].ToString()) + "\t" +
                                    (reader[10].ToString()) + "\t" + (reader[11].ToString()) + "\t" + "0.00" + "\t" + "0.00" + "\t" + (reader[12].ToString()) + "\t" +
                                    (reader[13].ToString()) + "\t" + "0.00" + "\t" + "" + "\t" + "0308" + "\t" + "" + "\t" + "" + "\t" + "" + "\t" + " " + "\t" + "\t" +
                                    (reader[14].ToString()) + "\t\t00:00:00\t\tZníženie ceny § 25 ods.1 a,b\t0\t\t\t\t\t0\t\t\t\t0\t\t\t" + (reader[20].ObjectToString()) + "\t" +
                                    (reader[0].ObjectToString()) + "\r\n";

                                Boolean DPHexists = false; // pouzivat iba ak je DPH vacsia ako 0
                                if (reader[8].ObjectToInt32() != 0)
                                {
                                    // In credit-note lines, the 311/200 pair sits two fields
                                    // further right than in the invoice branch, in the same
                                    // position as the 601 and 343 accounts.
                                    export_text_new = export_text_new + "R02\t0\t\t\t311\t200\t" + (reader[7].ObjectToDouble()) + "\t" + (reader[7].ObjectToDouble()) + "\t" +
                                    ((reader[1].ObjectToString().Length > 75) ? reader[1].ObjectToString().Substring(0, 75) : reader[1].ObjectToString()) + "\tS\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tX\t\t\t\t0\t\t\t\t\r\n";
                                    export_text_new = export_text_new + "R02\t0\t\t\t601\t200\t" + reader[10].ToString() + "\t" + reader[10].ToString() + "\tTovar - spolu (" + reader[8].ToString() + ")\t03\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tC1\t\t\t\t0\t\t\t\t\r\n";
                                    export_text_new = export_text_new + "R02\t0\t\t\t343\t220\t" + (reader[12].ToString()) + "\t" + (reader[12].ToString()) + "\tZákladná sadzba DPH - DPH\t04\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tC1\t\t\t\t0\t\t\t\t\r\n";
                                    DPHexists = true;
                                }
                                if (reader[9].ObjectToInt32() != 0)
                                {
                                    if (!DPHexists)
                                    {
                                        export_text_new = export_text_new + "R02\t0\t\t\t311\t200\t" + (reader[7].ObjectToDouble()) + "\t" + (reader[7].ObjectToDouble()) + "\t" +
                                       ((reader[1].ObjectToString().Length > 75) ? reader[1].ObjectToString().Substring(0, 75) : reader[1].ObjectToString()) + "\tS\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tX\t\t\t\t0\t\t\t\t\r\n";
                                    }
                                    // The second rate's lines carry 2603 and 2704 in the field
                                    // where the first rate's lines carry 03 and 04.
                                    export_text_new = export_text_new + "R02\t0\t\t\t601\t200\t" + (reader[11].ToString()) + "\t" + (reader[11].ToString()) + "\tTovar - spolu (" + (reader[9].ToString()) + ")\t2603\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tC1\t\t\t\t0\t\t\t\t\r\n";
                                    export_text_new = export_text_new + "R02\t0\t\t\t343\t220\t" + (reader[13].ToString()) + "\t" + (reader[13].ToString()) + "\tZákladná sadzba DPH - DPH\t2704\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tC1\t\t\t\t0\t\t\t\t\r\n";
                                }

                                // Same T01 layout as the invoice branch, but with 4/OD/OD in place
                                // of 0/OF/OFA and the credit-note description in place of Tržba.
                                export_text_PD += "R01\t" + counter + "\t" + (reader[1].ObjectToString().Length > 20 ? reader[1].ObjectToString().Substring(0, 20) : reader[1].ObjectToString()) + "\t" + reader[2].ObjectToString() + "\t" + Convert.ToDateTime(reader[4]).Date.ToString("dd.MM.yyyy") + "/" + Convert.ToDateTime(reader[4]).Date.ToString("dd.MM.yyyy") + "\t" + Convert.ToDateTime(reader[5]).Date.ToString("dd.MM.yyyy") + "\t" + Convert.ToDateTime(reader[5]).Date.ToString("dd.MM.yyyy") + "\t" + reader[10].ToString() + "\t" + reader[11].ToString() + "\t0.00\t" + reader[8].ToString() + "\t" + reader[9].ToString() + "\t" + reader[12].ToString() + "\t" + reader[13].ToString() + "\t0.00\t" + reader[7].ObjectToDouble() + "\t4\tOD\tOD\t" + reader[21].ToString() + "\t\t\t\t" + reader[22].ToString() + "\t" + reader[23].ToString() + "\t" + reader[24].ToString() + "\t\t00:00:00\t\t\t\t\t\t\t0308\t\t\t\tEUR\t1\t1\t" + (reader[7].ObjectToDouble()) + "\t\t\tZníženie ceny § 25 ods.1 a,b\tSVK\t\t\t\t\t\t\t\t" + (reader[1].ObjectToString().Length > 15 ? reader[1].ObjectToString().Substring(0, 15) : reader[1].ObjectToString()) + "\t\t\t\t\t\t-2\t3\t0\t-2\t\t0.00\t0\t0\t\t\t" + (reader[0].ObjectToString()) + "\t\t\t\t\t\t\t\t\r\n";
                                if (reader[8].ObjectToInt32() != 0)
                                {


                                    export_text_PD += "R02\tZníženie ceny § 25 ods.1 a,b (" + reader[8].ToString() + "%)\t1\tKS\t" + reader[10].ToString() + "\tV\t" + reader[10].ToString() + "\t0.00\t0.00\tV\t\t\t0\t601\t  200\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t0.00\t0.00\t0.00\t0.00\t0.00\t0.00\t0.00\t\t0.00\t\t\t\t\t\t-2\t3\t2\r\n";
                                }

                                if (reader[9].ObjectToInt32() != 0)
                                {


                                    export_text_PD += "R02\tZníženie ceny § 25 ods.1 a,b (" + reader[9].ToString() + "%)\t1\tKS\t" + reader[11].ToString() + "\tV\t" + reader[11].ToString() + "\t0.00\t0.00\tV\t\t\t0\t601\t  200\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t0.00\t0.00\t0.00\t0.00\t0.00\t0.00\t0.00\t\t0.00\t\t\t\t\t\t-2\t3\t2\r\n";
                                }

                                // Keeps credit notes in the same numbering sequence as the
                                // invoices.
                                counter++;
                            }
                        }
                        #endregion
                    }
                }
                #region TXT Veci na dodacom liste

                // Starts the T04 partner section, which follows all T00 invoice lines.
                export_text_new += "R00\tT04" + "\r\n";
                // Produces one row per selected invoice, not one per subject, because the subject
                // is joined through faktura and filtered by invoice id; a subject with three
                // selected invoices therefore appears three times. The address is the subject's
                // current billing address, not the invoice's. dic is selected twice, so positions
                // 5 and 6 both hold it.
                command = new NpgsqlCommand(String.Format(@"
select 
a.nazov,
a.ico,
a.ulica,
a.psc,
a.mesto,
a.dic,
a.dic,
substring(a.icodph from 1 for 2),
substring(a.icodph from 3 for char_length(a.icodph))
from poradca.subjekt s
left JOIN poradca.firma fi ON (fi.firma_id=s.firma_id)
left JOIN poradca.adresa a ON (a.adresa_id=s.aktualna_fakturacna_adresa)
left JOIN poradca.faktura f ON (f.subjekt_id=s.subjekt_id)
WHERE faktura_id=ANY (string_to_array(:zasielky_array, ',')::integer[])
"), conn);
                if (command != null)
                {
                    command.CommandTimeout = 300;
                    command.Parameters.AddWithValue("zasielky_array", inputParameters[0]);
                    using (var reader = command.ExecuteReader())
                    {
                        #region dalsie jednotky
                        while (reader.Read())
                        {
                            // The fields are name, ico, street, postcode, city and dic, then the
                            // fixed SVK, then dic again and the two icodph parts, followed by
                            // fixed trailing fields.
                            export_text_new += "R01" + "\t" + reader[0].ObjectToString() + "\t" + reader[1].ObjectToString() + "\t" + reader[2].ObjectToString() + "\t" + reader[3].ObjectToString() + "\t" +
                                reader[4].ObjectToString() + "\t" + reader[5].ObjectToString() + "\tSVK\t\t\t\t \t \t\t\t0\t\t\t\t\t\t\t\t" + reader[6].ObjectToString() + "\t" + reader[7].ObjectToString() + "\t" + reader[8].ObjectToString() + "\t" + "" + "\t" +
                                "" + "\t" + "0.00" + "\t" + "0.00" + "\t" + "0";
                            export_text_new += "\r\n";
                        }
                        #endregion
                    }
                }
                #endregion

                // Appends the T01 section after T04, giving the final order T00, T04, T01.
                export_text_new += export_text_PD;
            }
            

            // A final CRLF follows the last section, which already ends in one, so the text ends
            // with an empty line.
            return export_text_new + "\r\n";
        }

        /// <summary>
        /// Returns true only when the string is non-empty and char.IsUpper accepts its first
        /// character. A null argument passes the Empty comparison and then throws on indexing.
        /// </summary>
        private static Boolean isUpper(string inString)
        {
            if (inString != string.Empty && char.IsUpper(inString[0]))
            {
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Cancels the export given by inputParameters[0]. It reads the task id, file name and
        /// extension from the row, then finds tokens in the shared list with that Task_Id. For each
        /// match, it aborts the token's thread, removes the token, deletes the file, sets status 2
        /// and commits. The caller's tokens list is modified in place.
        /// </summary>
        public static void ExportTXTCancel(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters, List<Token> tokens)
        {
            Int32 task_id = 0;
            String nazov_suboru = "";
            Int32 DPH = 2;
            // Defaults to ".txt" but is replaced by the extension name from cis_subor_pripona
            // whenever the row is found.
            String export_text = ".txt";
            {
                List<Tuple<string, object>> toReturn = new List<Tuple<string, object>>();


                using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
                {
                    conn.Open();

                    NpgsqlTransaction tran = conn.BeginTransaction();

                    NpgsqlCommand command;
                    #region record

                    // The subselect turns the row's pripona_subor_id into the extension text used
                    // to rebuild the file path.
                    command = new NpgsqlCommand(String.Format(@"
select task_id,
nazov_suboru,
(SELECT nazov FROM poradca.cis_subor_pripona sp where sp.subor_pripona_id=e.pripona_subor_id)
from poradca.exporty e
where exporty_id=:exporty_id"), conn);
                    if (command != null)
                    {
                        command.Parameters.AddWithValue("exporty_id", inputParameters[0]);

                        using (var _reader = command.ExecuteReader())
                        {
                            if (_reader.Read())
                            {
                                task_id = _reader[0].ObjectToInt32();
                                nazov_suboru = _reader[1].ObjectToString();
                                export_text = _reader[2].ObjectToString();
                            }
                            else
                            {
                                // When no row is found, only an information message is added;
                                // task_id stays 0, so nothing else runs and response.Response is
                                // never set.
                                ResponseMessage error = new ResponseMessage("Export na zrušenie sa nenašiel.", null);
                                response.AddInformation(error);
                            }
                        }
                    }
                    #endregion
                    // A task id of 0 is treated as having no running task, so no token is touched.
                    if (task_id != 0)
                    {
                        // Walks the list from the end so that RemoveAt(i) only shifts entries that
                        // have already been visited.
                        for (int i = tokens.Count - 1; i >= 0; i--)
                        {
                            if (tokens.ElementAt(i).Task_Id == task_id)
                            {
                                // Both branches run the same steps, so the result does not depend
                                // on the session user id.
                                if (ServicesUtils.Default.Session.User.Id != 0)
                                {
                                    // Requests the abort before the token is removed and before
                                    // the file is deleted, so the export thread is signalled
                                    // before its output disappears.
                                    if (tokens.ElementAt(i).Task_thread != null)
                                        tokens.ElementAt(i).Task_thread.Abort();


                                    tokens.RemoveAt(i);
                                    // A failed delete is reported as an error, but the status
                                    // update still runs afterwards.
                                    if (System.IO.File.Exists(Settings.Default.export_path + nazov_suboru + export_text))
                                    {
                                        try
                                        {
                                            System.IO.File.Delete(Settings.Default.export_path + nazov_suboru + export_text);
                                        }
                                        catch (Exception ex)
                                        {
                                            ResponseMessage messages = new ResponseMessage(ex.Message, null);
                                            response.AddError(messages);
                                        }
                                    }
                                    command = new NpgsqlCommand("update poradca.exporty set status_id=2 where exporty_id=:exporty_id", conn);
                                    if (command != null)
                                    {
                                        command.Parameters.AddWithValue("exporty_id", inputParameters[0]);
                                        object resultCommand = command.ExecuteNonQuery();
                                        if (resultCommand == null)
                                        {
                                            ResponseMessage error = new ResponseMessage("Nepodarilo sa aktualizovať záznam v databáze. Požadovaný záznam sa nenašiel.", null);

                                            response.AddError(error);
                                        }
                                    }
                                }
                                else
                                {
                                    if (tokens.ElementAt(i).Task_thread != null)
                                        tokens.ElementAt(i).Task_thread.Abort();


                                    tokens.RemoveAt(i);
                                    if (System.IO.File.Exists(Settings.Default.export_path + nazov_suboru + export_text))
                                    {
                                        try
                                        {
                                            System.IO.File.Delete(Settings.Default.export_path + nazov_suboru + export_text);
                                        }
                                        catch (Exception ex)
                                        {
                                            ResponseMessage messages = new ResponseMessage(ex.Message, null);
                                            response.AddError(messages);
                                        }
                                    }
                                    command = new NpgsqlCommand("update poradca.exporty set status_id=2 where exporty_id=:exporty_id", conn);
                                    if (command != null)
                                    {
                                        command.Parameters.AddWithValue("exporty_id", inputParameters[0]);
                                        object resultCommand = command.ExecuteNonQuery();
                                        if (resultCommand == null)
                                        {
                                            ResponseMessage error = new ResponseMessage("Nepodarilo sa aktualizovať záznam v databáze. Požadovaný záznam sa nenašiel.", null);

                                            response.AddError(error);
                                        }
                                    }
                                }

                                // Commits inside the loop, once for each matched token.
                                tran.Commit();

                                // The "Zatvorený" result is returned only when at least one token
                                // matched; otherwise response.Response stays unset.
                                toReturn.Add(new Tuple<string, object>("Zatvorený", true));
                                response.Response = toReturn;

                            }
                        }
                    }
                }



            }
        }
        /// <summary>
        /// Returns the export file for inputParameters[0] as bytes under the key "file", then
        /// deletes the file, sets status 5 and commits. If the row is missing, the name and
        /// extension stay empty, so the read targets export_path alone, and any exception from that
        /// is reported by the catch.
        /// </summary>
        public static void ExportTXTDownload(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters, List<Token> tokens)
        {
            String nazov_suboru = "";
            String export_text = "";
            {
                byte[] Fil = null;
                List<Tuple<string, object>> toReturn = new List<Tuple<string, object>>();


                using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
                {
                    conn.Open();

                    NpgsqlTransaction tran = conn.BeginTransaction();

                    NpgsqlCommand command;
                    #region record

                    command = new NpgsqlCommand(String.Format(@"
select 
nazov_suboru,
(SELECT nazov FROM poradca.cis_subor_pripona sp where sp.subor_pripona_id=e.pripona_subor_id)
from poradca.exporty e
where exporty_id=:exporty_id"), conn);
                    if (command != null)
                    {
                        command.Parameters.AddWithValue("exporty_id", inputParameters[0]);

                        using (var _reader = command.ExecuteReader())
                        {
                            if (_reader.Read())
                            {
                                nazov_suboru = _reader[0].ObjectToString();
                                export_text = _reader[1].ObjectToString();
                            }
                            else
                            {
                                ResponseMessage error = new ResponseMessage("Export na zrušenie sa nenašiel.", null);
                                response.AddInformation(error);
                            }
                        }
                    }
                    #endregion
                    // convert file to byteArray
                    try
                    {
                        // Reads the whole file into memory before anything is deleted.
                        Fil = System.IO.File.ReadAllBytes(Settings.Default.export_path + nazov_suboru + export_text);
                        toReturn.Add(new Tuple<string, object>("file", Fil));
                        // Set before the delete, so if the delete throws, the caller still gets
                        // the bytes together with an error, and the status is not updated.
                        response.Response = toReturn;
                        //remove file
                        System.IO.File.Delete(Settings.Default.export_path + nazov_suboru + export_text);
                        // After this the file no longer exists, so a second download of the same
                        // export fails in ReadAllBytes and is reported as an error.
                        command = new NpgsqlCommand("update poradca.exporty set status_id=5 where exporty_id=:exporty_id", conn);
                        if (command != null)
                        {
                            command.Parameters.AddWithValue("exporty_id", inputParameters[0]);
                            object resultCommand = command.ExecuteNonQuery();
                            if (resultCommand == null)
                            {
                                ResponseMessage error = new ResponseMessage("Nepodarilo sa aktualizovať záznam v databáze. Požadovaný záznam sa nenašiel.", null);

                                response.AddError(error);
                            }
                            // Commits only after the read, delete and update have all succeeded,
                            // since any exception jumps to the catch.
                            tran.Commit();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Wraps any read, delete or database failure in one error message that
                        // includes the exception text and passes ex.Data along.
                        ResponseMessage messages = new ResponseMessage("Nepodarilo sa načítať súbor zo servera. \r\n Detail chyby: " + ex.Message, null, ex.Data);
                        response.AddError(messages);
                    }
                }
            }
        }

    }
}
