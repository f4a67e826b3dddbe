/*
 * Runs the life cycle of file exports tracked in the poradca.exporty table. export_file fills a
 * DataTable from one of several summary queries, keeps only columns whose captions begin with an
 * uppercase letter, writes a spreadsheet under Settings.Default.export_path and records the
 * outcome in status_id. ExportXLSCheck reports whether an export has reached status 3.
 * ExportXLSDownload returns the file bytes, deletes the file and sets status 5, while
 * ExportXLSCancel cancels the matching task tokens, deletes any file and sets status 2. Files are
 * always located by export_path plus the stored file name plus the extension name, so export_file
 * must be given the same name and extension that the row holds.
 */
using NO_BriraTro.HponEXCEL;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;
using elmeVio.BriraTro.Shared.Extensions;
using Npgsql;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading;
using System.Data.SqlClient;
using System.IO;
using System.Data;
using System.Linq;
using elmeVio.BriraTro.Services.Properties;
using System.Globalization;
using elmeVio.BriraTro.Shared;
using elmeVio.BriraTro.Services.Localization;

using PostSharp.Aspects;



namespace elmeVio.BriraTro.Services.Implementations
{
    /// <summary>
    /// Static methods with no fields: each call opens its own connection from
    /// ServicesUtils.Default.Connection inside a using block. The only state shared between calls
    /// is the poradca.exporty rows, the export files on disk and the tokens list that callers pass
    /// in.
    /// </summary>
    [ServiceBehavior(
        InstanceContextMode = InstanceContextMode.PerCall,
        Namespace = "http://elmevio.sk/Services"
    )]
    
    public static class ExcelInternalServices
    {
        
        /// <summary>
        /// Answers whether export inputParameters[0] is finished. The result holds one pair keyed
        /// "Pripraveny" whose value is true only when status_id equals 3, the status export_file
        /// writes after a successful file creation. If no row matches, the list stays empty rather
        /// than holding false.
        /// </summary>
        public static void ExportXLSCheck(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            try
            {
                List<Tuple<string, object>> returnResult = new List<Tuple<string, object>>();
                using (NpgsqlConnection connection = ServicesUtils.Default.Connection)
                {
                  
                    connection.Open();
                    NpgsqlTransaction transaction = connection.BeginTransaction();
                
                    String commandText =
                    $@"
select  
status_id
from poradca.exporty 
where exporty_id=:exporty_id";

                    using (var command = new NpgsqlCommand(commandText, connection))
                    {
                        // inputParameters[0] is the export id; it is bound as a parameter rather
                        // than pasted into the SQL text.
                        command.Parameters.AddWithValue("exporty_id", inputParameters[0]);
                        using (NpgsqlDataReader reader = command.ExecuteReader())
                        {
                         
                            if (reader.Read())
                            {

                                // Any status other than 3 reads as false here, including 6 and 7,
                                // which export_file writes on failures.
                                if( reader[0].ObjectToInt32() == 3)
                                {
                                    returnResult.Add(new Tuple<string, object>("Pripraveny", true));
                                }
                                else
                                {
                                    returnResult.Add(new Tuple<string, object>("Pripraveny", false));
                                }
                               
                            }
                        }
                    }
                }
                response.Response = returnResult;
                return;
            }
            catch (Exception ex)
            {
                // A bare throw rethrows with the original stack trace, so the caller sees the same
                // exception.
                throw;
            }
        
        }

        
        /// <summary>
        /// Produces the spreadsheet for one export row. datasourceName picks which summary query
        /// feeds it; an unmatched value leaves nCommand null, and the method then returns without
        /// touching the row's status. Each outcome is recorded on export_id: 6 when the query
        /// fails, 3 when the file was written and 7 when writing it failed. Cancellation through ct
        /// surfaces as OperationCanceledException from the checkpoints.
        /// </summary>
        public static void export_file(
            DataSourceNameGridXLS datasourceName,
            ResponseContract<DataSource> response,
            int export_id,
            List<object> inputParameters,
            String file_name,
            String file_extension,
            CancellationToken ct
        )
        {
            try
            {
                // These two strings are handed unchanged to every summary builder below, together
                // with false for its last argument.
                String filter = "NULL";
                String last_row_num = "0";
              
                using (NpgsqlConnection connection = ServicesUtils.Default.Connection)
                {
                 
                    connection.Open();
                    // The table is placed in this DataSet because CreateExcelDocument takes a
                    // DataSet rather than a single table.
                    DataSet dataSet = new DataSet("exportDS");
                    NpgsqlCommand nCommand = null;
                    switch (datasourceName)
                    {
                        
                        case DataSourceNameGridXLS.TaskAssigner_UsersSummary:
                            nCommand = TaskInternalService.GetCommandForAssignedUsersSummary(response, filter, last_row_num, inputParameters, false);
                            break;

                        case DataSourceNameGridXLS.CarSummary:
                            nCommand = CarInternalService.GetCommandForCarSummary(response, filter, last_row_num, inputParameters, false);
                            break;

                        case DataSourceNameGridXLS.ClientSummaryXLS:
                            nCommand = ClientInternalService.GetCommandForClientSummary(response, filter, last_row_num, inputParameters, false);
                            break;
                       
                    }
                    if (nCommand != null)
                    {
                        // The command is attached to the connection opened here before the adapter
                        // runs it.
                        nCommand.Connection = connection;
                        DataTable dataTable = new DataTable("exportDT");
                        using (var adapter = new NpgsqlDataAdapter(nCommand))
                        {
                            dataSet.Locale = Thread.CurrentThread.CurrentCulture;
                            // The first cancellation checkpoint comes before the query is sent, so
                            // a cancelled export does no query work.
                            ct.ThrowIfCancellationRequested();

                            // Allows the query up to 300 seconds before it times out, instead of
                            // the provider default.
                            adapter.SelectCommand.CommandTimeout = 300;
                            try
                            {
                                adapter.Fill(dataTable);
                            }
                            catch (Exception)
                            {
                                // A failed query is not rethrown. The row gets status 6 and the
                                // method returns, so the caller learns of the failure only through
                                // the stored status or a response error.
                                nCommand = new NpgsqlCommand("update poradca.exporty set status_id=6 where exporty_id=:exporty_id", connection);
                                if (nCommand != null)
                                {
                                    nCommand.Parameters.AddWithValue("exporty_id", export_id);
                                    // If cancellation was requested in the meantime, the status
                                    // update is skipped and the throw below ends the method with
                                    // OperationCanceledException instead.
                                    if (ct.IsCancellationRequested == false)
                                    {
                                        object q = nCommand.ExecuteNonQuery();
                                        if (q == null)
                                        {
                                            ResponseMessage rm = new ResponseMessage("Nepodarilo sa aktualizovať záznam v databáze. Požadovaný záznam sa nenašiel.");
                                            response.AddError(rm);
                                        }
                                    }
                                    else
                                    {
                                        ct.ThrowIfCancellationRequested();
                                    }
                                }
                                return;
                            }

                            ct.ThrowIfCancellationRequested();
                            // The table is added only after a successful fill and a further
                            // cancellation check.
                            dataSet.Tables.Add(dataTable);
                        }
                        // Only one table is ever added, so the outer loop runs once and the inner
                        // loop always works on Tables[0].
                        for (int i = 0; i < dataSet.Tables.Count; i++)
                        {
                            // Columns are walked from last to first so that RemoveAt does not
                            // shift the indexes still to be visited. A caption such as "Export ID"
                            // is kept while "exporty_id" is removed, so queries feeding this
                            // export mark the columns to show by starting their alias with an
                            // uppercase letter.
                            for (int c = dataSet.Tables[0].Columns.Count - 1; c >= 0; c--)
                            {
                                ct.ThrowIfCancellationRequested();
                                if (!isUpper(dataSet.Tables[0].Columns[c].Caption))
                                {
                                    dataSet.Tables[0].Columns.RemoveAt(c);
                                }
                            }


                        }


                        if (ct.IsCancellationRequested == false)
                        {
                            // The target path is export_path plus file_name plus file_extension.
                            // ExportXLSCancel and ExportXLSDownload rebuild the same path from the
                            // stored name and extension name.
                            if (CreateExcelFile.CreateExcelDocument(dataSet, Settings.Default.export_path + file_name + file_extension))
                            {
                                // Status 3 is the value ExportXLSCheck reports as ready.
                                nCommand = new NpgsqlCommand("update poradca.exporty set status_id=3 where exporty_id=:exporty_id", connection);
                                if (nCommand != null)
                                {
                                    nCommand.Parameters.AddWithValue("exporty_id", export_id);
                                    if (ct.IsCancellationRequested == false)
                                    {
                                        object q = nCommand.ExecuteNonQuery();
                                        if (q == null)
                                        {
                                            ResponseMessage rm = new ResponseMessage("Nepodarilo sa aktualizovať záznam v databáze. Požadovaný záznam sa nenašiel.");
                                            response.AddError(rm);
                                        }
                                    }
                                    else
                                    {
                                        ct.ThrowIfCancellationRequested();
                                    }
                                }
                            }
                            else
                            {
                           
                                // Status 7 records that the spreadsheet could not be created even
                                // though the query itself succeeded.
                                nCommand = new NpgsqlCommand("update poradca.exporty set status_id=7 where exporty_id=:exporty_id", connection);
                                if (nCommand != null)
                                {
                                    nCommand.Parameters.AddWithValue("exporty_id", export_id);
                                    if (ct.IsCancellationRequested == false)
                                    {
                                        object q = nCommand.ExecuteNonQuery();
                                        if (q == null)
                                        {
                                            ResponseMessage rm = new ResponseMessage("Nastala chyba pri generovaní súboru. Prosím skúste export ešte raz.");
                                            response.AddError(rm);
                                        }

                                    }
                                    else
                                    {
                                        ct.ThrowIfCancellationRequested();
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Reached when cancellation arrived after the columns were filtered;
                            // it throws before any file is written.
                            ct.ThrowIfCancellationRequested();
                        }
                    }
                }
                return;
            }
            catch (Exception ex)
            {
                throw;
            }

        }



        /// <summary>
        /// Returns true only when the first character is an uppercase letter according to
        /// Char.IsUpper, so "Názov" passes and "nazov" does not. The empty-string test runs first,
        /// so an empty caption returns false without indexing [0].
        /// </summary>
        static bool isUpper(string inString)
        {
            if (inString != string.Empty && Char.IsUpper(inString[0]))
            {
                return true;
            }
            return false;

        }

        

        /// <summary>
        /// Cancels export inputParameters[0]. It looks up the row's task_id and file name, then
        /// cancels and removes every token in tokens whose Task_Id matches, deletes the exported
        /// file if it exists and sets status 2. The caller's tokens list is changed in place.
        /// Nothing is committed unless the response holds no errors.
        /// </summary>
        public static void ExportXLSCancel(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters, List<Token> tokens)
        {
            try
            {
                int task_id = 0;
                String path = "";
                String file_ext = "";
                List<Tuple<string, object>> returnResult = new List<Tuple<string, object>>();
                using (NpgsqlConnection connection = ServicesUtils.Default.Connection)
                {
                   
                    connection.Open();
                    NpgsqlTransaction transaction = connection.BeginTransaction();

                    // The extension is looked up through pripona_subor_id, so file_ext holds the
                    // name stored in cis_subor_pripona, and it is appended to the file name as it
                    // is.
                    String q =
                    $@"
select task_id,
nazov_suboru,
(SELECT nazov FROM poradca.cis_subor_pripona sp where sp.subor_pripona_id=e.pripona_subor_id)
from poradca.exporty e
where exporty_id=:exporty_id";

                    using (var command = new NpgsqlCommand(q, connection))
                    {
                        command.Parameters.AddWithValue("exporty_id", inputParameters[0]);
                        using (NpgsqlDataReader reader = command.ExecuteReader())
                        {
                            if (reader.Read())
                            {

                                task_id = reader[0].ObjectToInt32();
                                path = reader[1].ObjectToString();
                                file_ext = reader[2].ObjectToString();
                                
                            }
                            else
                            {
                                // A missing row only adds information, not an error. task_id stays
                                // 0, so the token steps are skipped, and the method still commits
                                // and reports "Zatvorený" true.
                                ResponseMessage r = new ResponseMessage("Export na zrušenie sa nenašiel.");
                                response.AddInformation(r);
                            }
                        }
                    }
                    // task_id 0 means no task; the token and file steps run only for a found row
                    // with a non-zero task_id.
                    if (task_id != 0)
                    {  
                        // Walking backward lets RemoveAt drop matching tokens without skipping the
                        // next one. When several tokens share the Task_Id, all of them are
                        // cancelled and removed.
                        for (int iTokenIndex = tokens.Count -1; iTokenIndex >=0; iTokenIndex--)
                        {
                            if (tokens.ElementAt(iTokenIndex).Task_Id == task_id)
                            {
                                if (ServicesUtils.Default.Session.User.Id != 0)
                                {
                                    // Cancel is called only when the token has a Task_thread; a
                                    // token without one is still removed from the list.
                                    if (tokens.ElementAt(iTokenIndex).Task_thread != null)
                                    {
                                        tokens.ElementAt(iTokenIndex).Token_Cancelation.Cancel();
                                    }
                                    tokens.RemoveAt(iTokenIndex);

                                    if (System.IO.File.Exists(Settings.Default.export_path + path + file_ext))
                                    {
                                        // A failed delete is reported as an error with the
                                        // exception message, and that error later prevents the
                                        // commit.
                                        try
                                        {
                                            System.IO.File.Delete(Settings.Default.export_path + path + file_ext);
                                        }
                                        catch (Exception ex)
                                        {
                                            ResponseMessage rm = new ResponseMessage(ex.Message);
                                            response.AddError(rm);
                                        }
                                    }
                                    // The update is sent once for each matching token, so the row
                                    // can receive status 2 several times within the same
                                    // transaction.
                                    var command = new NpgsqlCommand("update poradca.exporty set status_id=2 where exporty_id=:exporty_id", connection);
                                    command.Parameters.AddWithValue("exporty_id", inputParameters[0]);
                                 
                                    if (command.ExecuteNonQuery() == null)
                                    {


                                        ResponseMessage rm = new ResponseMessage("Nepodarilo sa aktualizovať záznam v databáze. Požadovaný záznam sa nenašiel.");
                                        response.AddError(rm);
                                    }
                        
                                }
                                else
                                {
                                    if (tokens.ElementAt(iTokenIndex).Task_thread != null)
                                    {
                                        tokens.ElementAt(iTokenIndex).Token_Cancelation.Cancel();
                                    }
                                    tokens.RemoveAt(iTokenIndex);

                                    if (System.IO.File.Exists(Settings.Default.export_path + path + file_ext))
                                    {
                                        try
                                        {
                                            System.IO.File.Delete(Settings.Default.export_path + path + file_ext);
                                        }
                                        catch (Exception ex)
                                        {
                                            ResponseMessage rm = new ResponseMessage(ex.Message);
                                            response.AddError(rm);
                                        }
                                    }
                                    var command = new NpgsqlCommand("update poradca.exporty set status_id=2 where exporty_id=:exporty_id", connection);
                                    command.Parameters.AddWithValue("exporty_id", inputParameters[0]);
                                    if (command.ExecuteNonQuery() == null)
                                    {


                                        ResponseMessage rm = new ResponseMessage("Nepodarilo sa aktualizovať záznam v databáze. Požadovaný záznam sa nenašiel.");
                                        response.AddError(rm);
                                    }
                        
                                }
                            }
                        }

                        
                        // Runs when the list ends up empty, whether removals emptied it or it held
                        // no tokens to begin with. In either case a row with no remaining token
                        // still has its file deleted and its status set to 2.
                        if (tokens.Count == 0)
                        {
                            if (System.IO.File.Exists(Settings.Default.export_path + path + file_ext))
                            {
                                try
                                {
                                    System.IO.File.Delete(Settings.Default.export_path + path + file_ext);
                                }
                                catch (Exception ex)
                                {
                                    ResponseMessage rm = new ResponseMessage(ex.Message);
                                    response.AddError(rm);
                                }
                            }
                            var command = new NpgsqlCommand("update poradca.exporty set status_id=2 where exporty_id=:exporty_id", connection);
                            command.Parameters.AddWithValue("exporty_id", inputParameters[0]);
                            if (command.ExecuteNonQuery() == null)
                            {
                        

                                ResponseMessage rm = new ResponseMessage("Nepodarilo sa aktualizovať záznam v databáze. Požadovaný záznam sa nenašiel.");
                                response.AddError(rm);
                            }
                        }
                    }
                    // When errors were recorded, the updates are not committed and
                    // response.Response is left unset.
                    if (response.Errors.Count == 0)
                    {
                        transaction.Commit();
                        returnResult.Add(new Tuple<string, object>("Zatvorený", true));
                        response.Response = returnResult;
                    }
                }
                return;
            }
            catch (Exception ex)
            {
                throw;
            }

        }

        /// <summary>
        /// Hands the finished file to the caller. It reads the bytes under export_path plus the
        /// stored name and extension, returns them under the key "file", deletes the file and sets
        /// status 5, all in one committed transaction. Any failure in that sequence becomes a
        /// response error instead of an exception.
        /// </summary>
        public static void ExportXLSDownload(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters, List<Token> tokens)
        {
            try
            {
               
                String path = "";
                String file_ext = "";
                byte[] file = null;


                List<Tuple<string, object>> returnResult = new List<Tuple<string, object>>();
                using (NpgsqlConnection connection = ServicesUtils.Default.Connection)
                {
                  
                    connection.Open();
                    NpgsqlTransaction transaction = connection.BeginTransaction();

                    String q =
                    $@"
select 
e.nazov_suboru,
(SELECT nazov FROM poradca.cis_subor_pripona sp where sp.subor_pripona_id=e.pripona_subor_id)
from poradca.exporty e
where exporty_id=:exporty_id";

                    using (var command = new NpgsqlCommand(q, connection))
                    {
                        command.Parameters.AddWithValue("exporty_id", inputParameters[0]);
                        using (NpgsqlDataReader reader = command.ExecuteReader())
                        {
                            if (reader.Read())
                            {


                                path = reader[0].ObjectToString();
                                file_ext = reader[1].ObjectToString();

                            }
                            else
                            {
                                // The missing-row message is only information; the method
                                // continues and attempts the read with the path it has.
                                ResponseMessage r = new ResponseMessage("Export na zrušenie sa nenašiel.");
                                response.AddInformation(r);
                            }
                        }
                    }

                    try
                    {
                        // The whole file is loaded into memory before it is deleted, so afterwards
                        // the response holds the only copy.
                        file = System.IO.File.ReadAllBytes(Settings.Default.export_path + path + file_ext);
                        returnResult.Add(new Tuple<string, object>("file", file));
                        // response.Response is set before the delete and the update. If either of
                        // them throws, the bytes are still returned alongside the error, and the
                        // status change is not committed.
                        response.Response = returnResult;

                        System.IO.File.Delete(Settings.Default.export_path + path + file_ext);

                        var command = new NpgsqlCommand("update poradca.exporty set status_id=5 where exporty_id=:exporty_id", connection);
                        command.Parameters.AddWithValue("exporty_id", inputParameters[0]);

                        if (command.ExecuteNonQuery() == null)
                        {
                            ResponseMessage rm = new ResponseMessage("Nepodarilo sa aktualizovať záznam v databáze. Požadovaný záznam sa nenašiel.");
                            response.AddError(rm);
                        }
                        // Commit runs only when every step above succeeded; an exception skips it.
                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        ResponseMessage rm = new ResponseMessage("Nepodarilo sa načítať súbor zo servera. " + "\r\n" + " Detail chyby: " + ex.Message);
                        response.AddError(rm);
                    }
                }

                return;
            }
            catch (Exception ex)
            {     
                throw;
            }

        }


        /// <summary>
        /// Builds the command behind the current user's export list. inputParameters must hold
        /// exactly two items, a creation date and a status id; any other count adds a validation
        /// error and returns null. With countCommand true it returns a count(*) over the same
        /// filter, otherwise one page of rows. The command is created without a connection, so the
        /// caller has to assign one before running it.
        /// </summary>
        public static NpgsqlCommand GetCommandForPrehladExportov(ResponseContract<DataSource> response, string limit, string offset, List<object> inputParameters, bool countCommand = false)
        {
            try
            {
                NpgsqlCommand t;
                NpgsqlCommand nCommand = null;
                if (inputParameters.Count != 2)
                {
                    response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                    t = null;
                }
                else
                {
                    // The filter always restricts rows to the user id of the current session.
                    String where_clausule = " where e.uzivatel_id=" + ServicesUtils.Default.Session.User.Id;
                    // A null date or DateTime.MinValue means no date filter. The date parts are
                    // concatenated without padding, so month 3 and day 5 give "-3-5" after the
                    // year, which is compared against vytvoreny cast to date.
                    if ((inputParameters[0] != null) && (Convert.ToDateTime(inputParameters[0]) != DateTime.MinValue))
                    {
                        where_clausule = where_clausule +
                        " and e.vytvoreny::date ='" +
                        Convert.ToDateTime(inputParameters[0]).Year + "-" + Convert.ToDateTime(inputParameters[0]).Month + "-" +
                        Convert.ToDateTime(inputParameters[0]).Day + "' ";
                    }


                    // A null status or -1 means all statuses; any other value requires status_id
                    // to equal that integer.
                    if ((inputParameters[1] != null) && (inputParameters[1].ObjectToInt32() != -1))
                    {
                        where_clausule = where_clausule + " and status_id =" + inputParameters[1].ObjectToInt32();
                    }


                    if (countCommand == true)
                    {
                        nCommand = new NpgsqlCommand(
                            $@"SELECT count(*) FROM poradca.exporty e {where_clausule} "
                        );
                    }
                    else
                    {
                        int limitValue;
                        int offsetValue;
                        // A limit that does not parse as an int becomes LIMIT NULL, which
                        // PostgreSQL treats as no limit, and an unparsable offset becomes 0. For
                        // limit "20" and offset "x" the query ends with LIMIT 20 OFFSET 0.
                        String limit_clausule = int.TryParse(limit, out limitValue) ? limitValue.ToString(CultureInfo.InvariantCulture) : "NULL";
                        String offset_clausule = int.TryParse(offset, out offsetValue) ? offsetValue.ToString(CultureInfo.InvariantCulture) : "0";
                        // The first three lowercase columns carry ids for the caller. The quoted
                        // aliases that start with an uppercase letter are the display columns,
                        // matching the caption rule that isUpper applies in export_file. Rows are
                        // ordered newest first.
                        nCommand = new NpgsqlCommand(
                            $@"
SELECT 
e.exporty_id,
e.status_id,
e.pripona_subor_id,
e.exporty_id as ""Export ID"",
to_char(e.vytvoreny, 'DD.MM.YYYY HH24:MI:SS') as ""Dátum vytvorenia"",
(SELECT nazov FROM poradca.cis_export_status where status_id = e.status_id) as ""Stav exportu"",
obrazovka_nazov as ""Názov obrazovky"",
(SELECT nazov FROM poradca.cis_subor_pripona sp where sp.subor_pripona_id=e.pripona_subor_id) as ""Typ súboru""
FROM poradca.exporty e {where_clausule} order by vytvoreny desc LIMIT " + limit_clausule + " OFFSET " + offset_clausule);
                    }
                   

                    t = nCommand;
                }
                return t;
            }
            catch (Exception ex)
            {
                throw;
            }


        }

    }


}
