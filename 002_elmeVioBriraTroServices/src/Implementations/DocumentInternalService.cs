/*
 * Supports a document list and edit screen over the breed_document table in the PostgreSQL schema
 * named by Settings.Default.DBSchema. GetCommandForDocumentSummary only builds a paged select or a
 * matching count command from a filter dictionary and leaves execution and the connection to its
 * caller. DocumentDelete, DocumentDetail and DocumentInsert each open their own connection from
 * ServicesUtils.Default and report bad input or missing rights through response.AddError instead
 * of throwing. Delete and insert check an access right before touching the database and commit
 * their transaction only when the response has no errors, and delete only sets active to false.
 */
using elmeVio.BriraTro.Services.Localization;
using elmeVio.BriraTro.Services.Properties;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;
using elmeVio.BriraTro.Shared.Extensions;
using Npgsql;
using System;
using System.Collections.Generic;

namespace elmeVio.BriraTro.Services.Implementations
{
    public static class DocumentInternalService
    {
        #region  DocumentSummary
        /// <summary>
        /// Needs exactly one input parameter, the filter dictionary; any other count adds a
        /// validation error and returns null. With countCommand true it returns a count(*) over the
        /// same WHERE clause and binds no limit or offset, so a caller can build both commands from
        /// the same filters to page the list and show its total.
        /// </summary>
        public static NpgsqlCommand GetCommandForDocumentSummary(ResponseContract<DataSource> response, string limit, string offset, List<object> inputParameters, bool countCommand = false)
        {
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return null;
            }

            var searchFilters = inputParameters[0] as Dictionary<string, object>;

            var inParameters = new List<Tuple<string, object>>();

            // Starting the clause with bd.active keeps soft-deleted rows out, and because a
            // condition is already present whereEntered starts true so every added filter is
            // joined with AND.
            string whereString = " WHERE bd.active ";

            bool whereEntered = true;

            // The breeding filter applies only when its key exists with a non-null value; for a
            // selected breeding 5 the clause becomes " WHERE bd.active AND bd.breeding_id =
            // :breeding_id " with breeding_id bound to 5 after ObjectToInt32.
            if (searchFilters.ContainsKey("breedingIdSearchComboBoxEdit") && searchFilters["breedingIdSearchComboBoxEdit"] != null)
            {
                if (!whereEntered) { whereEntered = true; whereString += " where "; } else { whereString += " AND "; }
                whereString += " bd.breeding_id = :breeding_id ";
                inParameters.Add(new Tuple<string, object>("breeding_id", searchFilters["breedingIdSearchComboBoxEdit"].ObjectToInt32()));
            }

            NpgsqlCommand command = new NpgsqlCommand();

            if (countCommand)
                command= new NpgsqlCommand(string.Format(@"SELECT count(*) 
FROM " + Settings.Default.DBSchema + @".breed_document bd 
{0} ", whereString));
            else
            {
                // Limit and offset are bound as the strings passed in and converted by CAST(... AS
                // bigint) inside the SQL, so non-numeric text fails in the database rather than
                // here.
                inParameters.Add(new Tuple<string, object>("limit", limit));
                inParameters.Add(new Tuple<string, object>("offset", offset));
                // The quoted aliases are the column headers shown to the user, file_id keeps its
                // own name, and order by 1 desc sorts on document_id so the highest ids come
                // first.
                command= new NpgsqlCommand(string.Format(@"
SELECT
bd.document_id as ""ID"",
bd.name as ""Názov"",
cbdt.name as ""Typ dokumentu"",
bd.note as ""Poznámky"",
file_id
FROM " + Settings.Default.DBSchema + @".breed_document bd
JOIN " + Settings.Default.DBSchema + @".breeding b ON (b.breeding_id=bd.breeding_id)
JOIN " + Settings.Default.DBSchema + @".code_breed_document_type cbdt ON (cbdt.type_id=bd.type_id)
{0} order by 1 desc limit CAST(:limit AS bigint) OFFSET CAST(:offset AS bigint)", whereString));
            }
            if (command != null)
            {
                if (inParameters.Count > 0)
                {
                    // Parameter names are stored without the colon and match the :name
                    // placeholders in whichever query text was built above.
                    for (var i = 0; i < inParameters.Count; i++)
                    {
                        command.Parameters.AddWithValue(inParameters[i].Item1, inParameters[i].Item2);
                    }
                }
            }
            return command;
        }
        #endregion


        /// <summary>
        /// Reads the document id from the "Id" key of the single dictionary parameter and needs the
        /// DocumentDelete right. On success the response is an empty list, since nothing is added
        /// to outParameters.
        /// </summary>
        public static void DocumentDelete(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            var outParameters = new List<Tuple<string, object>>();
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return;
            }
            if (!FrameworkService.CheckRight(AccessRight.DocumentDelete))
            {
                response.AddError(new ResponseMessage(Errors.NOT_ALLOWED_PERMISION));
                return;
            }
            var formInputParameters = (Dictionary<string, object>)inputParameters[0];

            using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
            {
                conn.Open();
                // The update runs in a transaction that is committed only when the response has no
                // errors and at least one row changed; an id that matches no document affects 0
                // rows and nothing is committed.
                NpgsqlTransaction trans = conn.BeginTransaction();
                var command = new NpgsqlCommand(@"UPDATE " + Settings.Default.DBSchema + @".breed_document bd set active=false
where bd.document_id = :indocument_id", conn);

                if (command != null)
                {
                    command.Parameters.AddWithValue("indocument_id", formInputParameters["Id"]);
                    // The formatted SQL is logged at Debug level before it runs, for each command
                    // here.
                    ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);
                    int affectedRows = command.ExecuteNonQuery();
                    if (response.Errors.Count == 0 && affectedRows > 0)
                    {
                        ServicesUtils.Default.Log("Affected rows: " + affectedRows, ServiceLogLevel.Debug);
                        trans.Commit();
                    }
                }
                response.Response = outParameters;
            }
        }

        /// <summary>Loads one document for DocumentView: id, type id, note. inputParameters[0] is the document id.</summary>
        public static void DocumentDetail(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            var outParameters = new List<Tuple<string, object>>();
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return;
            }
            using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
            {
                conn.Open();
                var command = new NpgsqlCommand(@"SELECT document_id, type_id, note FROM " + Settings.Default.DBSchema + @".breed_document WHERE document_id = :indocument_id", conn);
                // The id is bound as Int64, while document_id is read back below as Int32.
                command.Parameters.AddWithValue("indocument_id", inputParameters[0].ObjectToInt64());
                ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);
                using (NpgsqlDataReader reader = command.ExecuteReader())
                {
                    // Only the first row is read; when no document matches, the response is an
                    // empty list rather than an error.
                    if (reader.Read())
                    {
                        // Tuple keys come from the reader's column names, document_id, type_id and
                        // note, and type_id and note may come back null.
                        outParameters.Add(new Tuple<string, object>(reader.GetName(0), reader[0].ObjectToInt32()));
                        outParameters.Add(new Tuple<string, object>(reader.GetName(1), reader[1].ObjectToNullableInt32()));
                        outParameters.Add(new Tuple<string, object>(reader.GetName(2), reader[2].ObjectToNullableString()));
                    }
                }
            }
            response.Response = outParameters;
        }

        /// <summary>
        /// Needs the DocumentCreate right and one dictionary holding the keys nameTextEdit,
        /// breeding_id, noteMemoEdit, fileId and documentTypeComboBoxEdit; a missing key throws
        /// KeyNotFoundException from the indexer.
        /// </summary>
        public static void DocumentInsert(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            var outParameters = new List<Tuple<string, object>>();
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return;
            }
            if (!FrameworkService.CheckRight(AccessRight.DocumentCreate))
            {
                response.AddError(new ResponseMessage(Errors.NOT_ALLOWED_PERMISION));
                return;
            }

            var formInputParameters = (Dictionary<string, object>)inputParameters[0];
            using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
            {
                conn.Open();
                NpgsqlTransaction trans = conn.BeginTransaction();
                var command = new NpgsqlCommand(@" INSERT INTO " + Settings.Default.DBSchema + @".breed_document 
( 
created_by_user_id,
created_timestamp,
name,
breeding_id,
note,
file_id,
type_id
)
VALUES 
(
:increated_by_user_id, 
CURRENT_TIMESTAMP(6),
:inname,
:inbreeding_id,
:innote,
:infile_id,
:intype_id
)
	returning document_id", conn);

                if (command != null)
                {
                    // With no session the creator is recorded as user id 0.
                    command.Parameters.AddWithValue("increated_by_user_id", ServicesUtils.Default.Session == null ? 0 : ServicesUtils.Default.Session.User.Id);
                    command.Parameters.AddWithValue("inname", formInputParameters["nameTextEdit"]);
                    command.Parameters.AddWithValue("inbreeding_id", formInputParameters["breeding_id"]);
                    command.Parameters.AddWithValue("innote", formInputParameters["noteMemoEdit"]);
                    command.Parameters.AddWithValue("infile_id", formInputParameters["fileId"]);
                    command.Parameters.AddWithValue("intype_id", formInputParameters["documentTypeComboBoxEdit"]);
                    ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);
                    // ExecuteScalar yields the RETURNING document_id; only a boxed long is passed
                    // back, under "document_id" and narrowed with ObjectToNullableInt32.
                    object insertedDocumentId = command.ExecuteScalar();
                    if (insertedDocumentId is long)
                    {
                        outParameters.Add(new Tuple<string, object>("document_id", ((Int64)insertedDocumentId).ObjectToNullableInt32()));
                    }
                }
                // Commit depends only on the response having no errors, so it also happens when no
                // id was returned.
                if (response.Errors.Count == 0)
                {
                    trans.Commit();
                }
                response.Response = outParameters;
            }
        }

    }
}
