/*
 * Data-access routines for breeding activity records in the breed_activity table of the configured
 * schema. They build a filtered, paged list query or its count, and they insert, edit, read one
 * record and soft-delete. Each routine takes a ResponseContract and a one-element parameter list.
 * Bad input or missing rights become errors on the contract, and results go into
 * response.Response. Writes run in a transaction on a connection from ServicesUtils.Default. Soft
 * delete clears the active flag, which the summary query filters on but the detail read does not.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Npgsql;
using elmeVio.BriraTro.Business.Data;
using elmeVio.BriraTro.Services.Localization;
using elmeVio.BriraTro.Services.Properties;
using elmeVio.BriraTro.Shared.Constants;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;
using elmeVio.BriraTro.Shared.Extensions;

namespace elmeVio.BriraTro.Services.Implementations
{
    public static class ActivityInternalService
    {
        /// <summary>
        /// Builds, but does not execute, either the paged list query or, when countCommand is true,
        /// a matching count(*) query. Both share the same WHERE clause and filter parameters, so a
        /// caller can pair them for paging. Unless exactly one parameter is passed, it adds a
        /// validation error and returns null. That parameter is expected to be a
        /// Dictionary&lt;string, object&gt; of filter values keyed by form control names. The
        /// returned command has no connection attached.
        /// </summary>
        public static NpgsqlCommand GetCommandForActivitySummary(ResponseContract<DataSource> response, string limit, string offset, List<object> inputParameters, bool countCommand = false)
        {
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return null;
            }
            var inputData = inputParameters[0] as Dictionary<string, Object>;
            List<Tuple<String, Object>> allParameters = new List<Tuple<String, Object>>();
            // Every query starts by excluding rows whose active flag is false, so each filter
            // below is appended to this clause with AND.
            String whereCondition = " WHERE ba.active";
            Boolean newCondition = true;
            // A missing, null or empty item id adds no filter; otherwise the value is converted to
            // int and bound as a parameter.
            if (inputData.ContainsKey("itemIdTextEdit") && inputData["itemIdTextEdit"] != null && !inputData["itemIdTextEdit"].ObjectToString().Equals(""))
            {
                if (!newCondition)
                {
                    newCondition = true;
                    whereCondition += " where ";
                }
                else
                {
                    whereCondition += " AND ";
                }
                whereCondition += " ba.activity_id=:inactivity_id ";
                allParameters.Add(new Tuple<String, Object>("inactivity_id", inputData["itemIdTextEdit"].ObjectToInt32()));
            }



            if (inputData.ContainsKey("activityTypeComboBoxEdit") && inputData["activityTypeComboBoxEdit"] != null && (inputData["activityTypeComboBoxEdit"] as List<object>).Count > 0)
            {
                if (!newCondition)
                {
                    newCondition = true;
                    whereCondition += " where ";
                }
                else
                {
                    whereCondition += " AND ";
                }
                // The list opens with a literal 0 so each selected status can follow a comma. For
                // a selection of 3 and 5 the clause becomes ba.status_id IN (0 , 3, 5 ). Status
                // ids are converted to int and written into the SQL text rather than bound.
                whereCondition += " ba.status_id IN (0 ";
                for (int i = 0; i < (inputData["activityTypeComboBoxEdit"] as List<object>).Count; i++)
                {
                    whereCondition += ", " + (inputData["activityTypeComboBoxEdit"] as List<object>).ElementAt<object>(i).ObjectToInt32();
                }
                whereCondition += " ) ";
            }

            // Unlike the item id filter, an empty string is not skipped here; any non-null value
            // is passed through ObjectToInt32.
            if (inputData.ContainsKey("breedingIdSearchComboBoxEdit") && inputData["breedingIdSearchComboBoxEdit"] != null)
            {
                if (!newCondition)
                {
                    newCondition = true;
                    whereCondition += " where ";
                }
                else
                {
                    whereCondition += " AND ";
                }
                whereCondition += " ba.breeding_id = :breeding_id ";
                allParameters.Add(new Tuple<String, Object>("breeding_id", inputData["breedingIdSearchComboBoxEdit"].ObjectToInt32()));
            }

            var command = new NpgsqlCommand();

            if (countCommand == true)
            {
                // The count query omits the status join and the limit and offset placeholders, so
                // only the filter parameters are bound to it.
                command = new NpgsqlCommand(string.Format(@"SELECT count(*) 
FROM " + Settings.Default.DBSchema + @".breed_activity ba 
{0} ", whereCondition));
            }
            else
            {
                // Columns are aliased to display captions and sorted by the first column,
                // activity_id, descending. The schema name is concatenated from settings, while
                // filter values travel as parameters.
                command = new NpgsqlCommand(string.Format(@"
SELECT
ba.activity_id as ""ID"",
bas.name as ""Typ úkonu"",
ba.status_change_timestamp as ""Dátum úkonu"",
ba.note as ""Poznámka""
FROM " + Settings.Default.DBSchema + @".breed_activity ba
JOIN " + Settings.Default.DBSchema + @".code_breed_activity_status bas ON (bas.status_id=ba.status_id)
{0} order by 1 desc limit :inlimit OFFSET :inoffset", whereCondition));
                long limitValue;
                long offsetValue;
                // A limit or offset that does not parse as a long, such as null or "abc", is bound
                // as NULL; PostgreSQL treats LIMIT NULL as no limit and OFFSET NULL as zero. For
                // limit "20" and offset "40" the query returns rows 41 to 60 of the ordering.
                allParameters.Add(new Tuple<String, Object>("inlimit", long.TryParse(limit, out limitValue) ? (object)limitValue : DBNull.Value));
                allParameters.Add(new Tuple<String, Object>("inoffset", long.TryParse(offset, out offsetValue) ? (object)offsetValue : DBNull.Value));
            }
            
            if (command != null)
            {
                if (allParameters.Count > 0)
                {
                    for (int i = 0; i < allParameters.Count; i++)
                    {
                        // Parameter names match the colon-prefixed placeholders in the command
                        // text.
                        command.Parameters.AddWithValue(allParameters[i].Item1, allParameters[i].Item2);
                    }
                }
            }
            return command;
        }

        
        /// <summary>
        /// Inserts one activity for the breeding record given under the animalId key, reading type,
        /// date and note from the form keys. It returns the new activity_id in response.Response.
        /// It requires the ActivityCreate right; without it, or with a parameter count other than
        /// one, only an error is added.
        /// </summary>
        public static void ActivityInsert(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            var reponseValue = new List<Tuple<String, Object>>();

            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
            }
            else
            if (FrameworkService.CheckRight(AccessRight.ActivityCreate))
            {
                var inputData = (Dictionary<string, Object>)inputParameters[0];
                using (NpgsqlConnection connection = ServicesUtils.Default.Connection)
                {
                    connection.Open();
                    // The insert is committed only if the response has no errors afterwards.
                    // Otherwise the transaction is left uncommitted when the using block disposes
                    // the connection.
                    var transaction = connection.BeginTransaction();

                    NpgsqlCommand command = new NpgsqlCommand(@" INSERT INTO " + Settings.Default.DBSchema + @".breed_activity 
( 
    created_by_user_id, 
    created_timestamp,
    breeding_id,
    status_change_timestamp,
    status_id,
    note
)
VALUES 
(
    :increated_by_user_id, 
    CURRENT_TIMESTAMP(6),
    :inbreeding_id,
    :instatus_change_timestamp,
    :instatus_id,
    :innote
)
	returning activity_id", connection);

                    if (command != null)
                    {
                        // Without a session the creator id is recorded as 0. The created_timestamp
                        // is set by the database with microsecond precision.
                        command.Parameters.AddWithValue("increated_by_user_id", (ServicesUtils.Default.Session == null ? 0 : ServicesUtils.Default.Session.User.Id));
                        command.Parameters.AddWithValue("inbreeding_id", inputData["animalId"]);
                        command.Parameters.AddWithValue("instatus_change_timestamp", inputData["activityDateDateEdit"]);
                        command.Parameters.AddWithValue("instatus_id", inputData["activityTypeComboBoxEdit"]);
                        command.Parameters.AddWithValue("innote", inputData["noteMemoEdit"]);

                        ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);
                        // The RETURNING clause makes ExecuteScalar yield the generated
                        // activity_id.
                        object result = command.ExecuteScalar();
                        // Only an Int64 result is added to the response; any other result type
                        // leaves the response list empty.
                        if (result is Int64) // PostgresSQL
                        { // PostgresSQL give its value as an Int64
                            reponseValue.Add(new Tuple<String, Object>("activity_id", ((Int64)result).ObjectToNullableInt32()));
                        }
                    }

                    if (response.Errors.Count == 0)
                    {
                        transaction.Commit();
                    }
                }
                response.Response = reponseValue;
            }
            else
            {
                response.AddError(new ResponseMessage(Errors.NOT_ALLOWED_PERMISION));
            }
        }

        
        /// <summary>
        /// Overwrites the date, type and note of the activity whose id is under the Id key; the
        /// breeding link and creator are not touched. It requires the ActivityEdit right. The
        /// response list is always empty, so callers judge success by the absence of errors.
        /// </summary>
        public static void ActivityEdit(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            var reponseValue = new List<Tuple<String, Object>>();

            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
            }
            else
            if (FrameworkService.CheckRight(AccessRight.ActivityEdit))
            {
                var inputData = (Dictionary<string, Object>)inputParameters[0];
                using (NpgsqlConnection connection = ServicesUtils.Default.Connection)
                {
                    connection.Open();
                    var transaction = connection.BeginTransaction();

                    NpgsqlCommand command = new NpgsqlCommand(@"UPDATE " + Settings.Default.DBSchema + @".breed_activity ba set ( 
    status_change_timestamp,
    status_id,
    note
) = (
    :instatus_change_timestamp,
    :instatus_id,
    :innote
) 
where ba.activity_id = :inactivity_id", connection);

                    if (command != null)
                    {
                        command.Parameters.AddWithValue("inactivity_id", inputData["Id"]);
                        command.Parameters.AddWithValue("instatus_change_timestamp", inputData["activityDateDateEdit"]);
                        command.Parameters.AddWithValue("instatus_id", inputData["activityTypeComboBoxEdit"]);
                        command.Parameters.AddWithValue("innote", inputData["noteMemoEdit"]);

                        ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);
                        var affectedRows = command.ExecuteNonQuery();
                        // Commits only if at least one row matched. An unknown id leaves the
                        // transaction uncommitted and adds no error.
                        if (response.Errors.Count == 0 && affectedRows > 0)
                        {
                            ServicesUtils.Default.Log("Affected rows: " + affectedRows, ServiceLogLevel.Debug);
                            transaction.Commit();
                        }
                    }
                }
                response.Response = reponseValue;
            }
            else
            {
                response.AddError(new ResponseMessage(Errors.NOT_ALLOWED_PERMISION));
            }
        }

        /// <summary>
        /// Reads one activity by id. Unlike the other routines, the single parameter is the id
        /// value itself rather than a dictionary. Rows whose active flag is false are still
        /// returned, since this query does not filter on it.
        /// </summary>
        public static void ActivityDetail(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            var reponseValue = new List<Tuple<String, Object>>();
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
            }
            else
            {
                using (NpgsqlConnection connection = ServicesUtils.Default.Connection)
                {
                    connection.Open();
                    NpgsqlCommand command = new NpgsqlCommand(@"
SELECT
ba.activity_id,
ba.status_id,
ba.status_change_timestamp,
ba.note
FROM " + Settings.Default.DBSchema + @".breed_activity ba
WHERE ba.activity_id=:inactivity_id ", connection);

                    if (command != null)
                    {
                        command.Parameters.AddWithValue("inactivity_id", inputParameters[0]);

                        ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);
                        using (NpgsqlDataReader dataReader = command.ExecuteReader())
                        {
                            // Only the first row is read, and with no match the response list
                            // stays empty. The ActivityInsertTable values serve as column
                            // ordinals, so the SELECT column order must match them. GetName
                            // supplies the column names, such as activity_id and note, as tuple
                            // keys.
                            if (dataReader.Read())
                            {
                                reponseValue.Add(new Tuple<String, Object>(dataReader.GetName((int)ActivityInsertTable.ActivityId), dataReader[(int)ActivityInsertTable.ActivityId].ObjectToInt32()));
                                reponseValue.Add(new Tuple<String, Object>(dataReader.GetName((int)ActivityInsertTable.ActivityStatusId), dataReader[(int)ActivityInsertTable.ActivityStatusId].ObjectToInt32()));
                                // The timestamp is converted to a nullable DateTime, so a NULL
                                // status_change_timestamp yields a null value rather than a date.
                                reponseValue.Add(new Tuple<String, Object>(dataReader.GetName((int)ActivityInsertTable.ActivityStatusTimestamp), dataReader[(int)ActivityInsertTable.ActivityStatusTimestamp].ObjectToNullableDateTime()));
                                reponseValue.Add(new Tuple<String, Object>(dataReader.GetName((int)ActivityInsertTable.ActivityNote), dataReader[(int)ActivityInsertTable.ActivityNote].ObjectToString()));
                            }
                        }
                    }
                }
                response.Response = reponseValue;
            }
        }

        /// <summary>
        /// Soft-deletes the activity under the Id key by setting active to false, which hides it
        /// from the summary query while the row remains. It requires the ActivityDelete right. As
        /// in ActivityEdit, it commits only when a row was updated and returns an empty response
        /// list.
        /// </summary>
        public static void ActivityDelete(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            var reponseValue = new List<Tuple<String, Object>>();

            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
            }
            else
            if (FrameworkService.CheckRight(AccessRight.ActivityDelete))
            {
                var inputData = (Dictionary<string, Object>)inputParameters[0];
                using (NpgsqlConnection connection = ServicesUtils.Default.Connection)
                {
                    connection.Open();
                    var transaction = connection.BeginTransaction();

                    NpgsqlCommand command = new NpgsqlCommand(@"UPDATE " + Settings.Default.DBSchema + @".breed_activity ba set active=false
where ba.activity_id = :inactivity_id", connection);

                    if (command != null)
                    {
                        command.Parameters.AddWithValue("inactivity_id", inputData["Id"]);

                        ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);
                        var affectedRows = command.ExecuteNonQuery();
                        if (response.Errors.Count == 0 && affectedRows > 0)
                        {
                            ServicesUtils.Default.Log("Affected rows: " + affectedRows, ServiceLogLevel.Debug);
                            transaction.Commit();
                        }
                    }
                }
                response.Response = reponseValue;
            }
            else
            {
                response.AddError(new ResponseMessage(Errors.NOT_ALLOWED_PERMISION));
            }
        }


    }

}
