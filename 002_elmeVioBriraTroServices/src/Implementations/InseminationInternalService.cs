/*
 * Reads, inserts, edits and soft-deletes insemination history rows, and reads breeding and stock
 * details, in a PostgreSQL schema named by Settings.Default.DBSchema. Most methods take a
 * one-element parameter list and fill a ResponseContract with (column name, value) tuples, or add
 * an error and return early. Writes check an access right through FrameworkService, open a
 * transaction and commit only when the response holds no errors, plus at least one affected row
 * for updates. GetCommandForBreedingInseminationSummary does not run SQL: it returns a paged
 * select or a count command with no connection, built from the same optional filters.
 */
using elmeVio.BriraTro.Services.Localization;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;
using elmeVio.BriraTro.Shared.Extensions;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Drawing.Imaging;
using Npgsql;
using NpgsqlTypes;

using elmeVio.BriraTro.Services.Properties;
using elmeVio.BriraTro.Shared;

namespace elmeVio.BriraTro.Services.Implementations
{
    public static class InseminationInternalService
    {

        /// <summary>
        /// 0 - inbreeding_id
        /// </summary>
        /// <param name="response"></param>
        /// <param name="inputParameters"></param>
        public static void InseminatorDetail(ResponseContract<List<Tuple<string, object>>> response, List<Object> inputParameters)
        {
            List<Tuple<String, Object>> outputValues = new List<Tuple<string, object>>(); //define the output collection
            if (inputParameters.Count != 1) //if the input parameter count is not correct...
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC)); //...add validation error
                return;
            }

            using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
            {
                conn.Open();
                // The LEFT JOINs keep the breeding row when it has no active profile photo, no
                // undeleted file or no ear number; those columns then come back as NULL. If
                // several active profile photos exist, the join yields several rows and only the
                // first is read below.
                NpgsqlCommand command = new NpgsqlCommand(@"
SELECT 
b.breeding_id,
b.name,
b.zli_vli,
en.ear_number,
b.birth_date,
f.file_id
FROM " + Settings.Default.DBSchema + @".breeding b LEFT JOIN  " + Settings.Default.DBSchema + @".breed_photo bp ON (b.breeding_id=bp.breeding_id AND bp.profile_photo and bp.active) LEFT JOIN " + Settings.Default.DBSchema + @".file f ON (bp.file_id=f.file_id AND f.deleted = false) 
LEFT JOIN " + Settings.Default.DBSchema + @".ear_number en ON(en.ear_number_id = b.ear_number_id)
WHERE b.breeding_id=:inbreeding_id ", conn);
                if (command != null)
                {
                    // The single input value is bound as given, so its type decides how Npgsql
                    // sends it.
                    command.Parameters.AddWithValue("inbreeding_id", inputParameters[0]);
                    ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Command);
                    using (var reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            // The conversion helpers fix each value's type: breeding_id as int,
                            // birth_date as nullable DateTime and file_id as nullable int, because
                            // the photo file may be absent.
                            outputValues.Add(new Tuple<string, object>(reader.GetName(0), reader[0].ObjectToInt32()));
                            outputValues.Add(new Tuple<string, object>(reader.GetName(1), reader[1].ObjectToString()));
                            outputValues.Add(new Tuple<string, object>(reader.GetName(2), reader[2].ObjectToString()));
                            outputValues.Add(new Tuple<string, object>(reader.GetName(3), reader[3].ObjectToString()));
                            outputValues.Add(new Tuple<string, object>(reader.GetName(4), reader[4].ObjectToNullableDateTime()));
                            outputValues.Add(new Tuple<string, object>(reader.GetName(5), reader[5].ObjectToNullableInt32()));
                        }
                    }
                }
            }
            response.Response = outputValues; //assign the output collection to the response
        }

        /// <summary>
        /// 0 - inbreeding_id
        /// </summary>
        /// <param name="response"></param>
        /// <param name="inputParameters"></param>
        public static void SimpleInseminatorDetail(ResponseContract<List<Tuple<string, object>>> response, List<Object> inputParameters)
        {
            List<Tuple<String, Object>> outputValues = new List<Tuple<string, object>>(); //define the output collection
            if (inputParameters.Count != 1) //if the input parameter count is not correct...
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC)); //...add validation error
                return;
            }

            using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
            {
                conn.Open();
                // No breed_photo column is selected, but the join can still multiply rows when
                // more than one active profile photo exists; only the first row is read.
                NpgsqlCommand command = new NpgsqlCommand(@"
SELECT 
en.ear_number,
b.birth_date
FROM " + Settings.Default.DBSchema + @".breeding b LEFT JOIN  " + Settings.Default.DBSchema + @".ear_number en ON (en.ear_number_id=b.ear_number_id) LEFT JOIN  " + Settings.Default.DBSchema + @".breed_photo bp ON (b.breeding_id=bp.breeding_id AND bp.profile_photo and bp.active) WHERE b.breeding_id=:inbreeding_id ", conn);
                if (command != null)
                {
                    command.Parameters.AddWithValue("inbreeding_id", inputParameters[0]);
                    ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Command);
                    using (var reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            outputValues.Add(new Tuple<string, object>(reader.GetName(0), reader[0].ObjectToString()));
                            outputValues.Add(new Tuple<string, object>(reader.GetName(1), reader[1].ObjectToNullableDateTime()));
                        }
                    }
                }
            }
            response.Response = outputValues; //assign the output collection to the response
        }

        /// <summary>
        /// 0 - Instance of Dictionary&lt;string, object&gt;
        /// </summary>
        /// <param name="response"></param>
        /// <param name="inputParameters"></param>
        public static void InseminationInsert(ResponseContract<List<Tuple<string, object>>> response, List<Object> inputParameters)
        {
            List<Tuple<String, Object>> outputValues = new List<Tuple<string, object>>(); //define the output collection
            if (inputParameters.Count != 1) //if the input parameter count is not correct...
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC)); //...add validation error
                return;
            }

            // The right is checked after the count check, so a wrong parameter count reports a
            // validation error even for a user without the right.
            if (FrameworkService.CheckRight(AccessRight.InseminationCreate) == false)
            {
                response.AddError(new ResponseMessage(Errors.NOT_ALLOWED_PERMISION)); //...add permission denied error, if the user doesn't have the required right
                return;
            }

            var details = (Dictionary<string, object>)inputParameters[0]; //extract the input parameters

            using (var conn = ServicesUtils.Default.Connection)
            {
                conn.Open(); //open the database connection
                NpgsqlTransaction tran = conn.BeginTransaction(); //begin new transaction
                // The "returning insemination_id" clause lets ExecuteScalar below return the
                // generated key in the same round trip. created_timestamp is set by the database
                // clock, not by the caller.
                NpgsqlCommand command = new NpgsqlCommand(@" INSERT INTO " + Settings.Default.DBSchema + @".insemination_history 
( 
 created_by_user_id, 
 created_timestamp,
 date_of_insemination,
 breeding_id,
 insemination_dose_id,
 type_id,
 animal_id,
success
)
VALUES 
(
 :increated_by_user_id, 
 CURRENT_TIMESTAMP(6),
 :indate_of_insemination,
 :inbreeding_id,
 :ininsemination_dose_id,
 :intype_id,
 :inanimal_id,
 :insuccess
)
	returning insemination_id", conn);
                if (command != null)
                {
                    // The creator id falls back to 0 when there is no session, so inserts made
                    // outside a user session are stored under user id 0.
                    command.Parameters.AddWithValue("increated_by_user_id", (ServicesUtils.Default.Session == null) ? 0 : ServicesUtils.Default.Session.User.Id);
                    command.Parameters.AddWithValue("indate_of_insemination", details["inseminationDateEdit"]);
                    // The value under "animalIdSearchComboBoxEdit" goes into breeding_id, and the
                    // separate "animalId" value goes into animal_id; InseminationEdit uses the
                    // same mapping.
                    command.Parameters.AddWithValue("inbreeding_id", details["animalIdSearchComboBoxEdit"]);
                    command.Parameters.AddWithValue("ininsemination_dose_id", details["inseminationDoseIdSearchComboBoxEdit"]);
                    command.Parameters.AddWithValue("intype_id", details["typeComboBoxEdit"]);
                    command.Parameters.AddWithValue("inanimal_id", details["animalId"]);
                    command.Parameters.AddWithValue("insuccess", details["successCheckEdit"]);
                    ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Command);
                    object resultObj = command.ExecuteScalar(); //execute the command and get the new id of the insemination record
                    // The id comes back as a boxed long from a bigint column; any other type skips
                    // the output tuple, leaving an empty list while the insert is still committed.
                    if (resultObj is long) //if the column has an integer value
                        outputValues.Add(new Tuple<string, object>("insemination_id", ((long)resultObj).ObjectToNullableInt32())); //...add it to the output collection

                }
                // The transaction is committed only when no error was added to the response;
                // otherwise nothing is committed before the connection is disposed.
                if (response.Errors.Count == 0) //if not errors occured during the commands...
                    tran.Commit(); //...commit the transaction
            }
            response.Response = outputValues; //assign the output collection to the response
        }

        /// <summary>
        /// 0 - Dictionary&lt;string, object&gt;
        /// </summary>
        /// <param name="response"></param>
        /// <param name="inputParameters"></param>
        public static NpgsqlCommand GetCommandForBreedingInseminationSummary(ResponseContract<DataSource> response, string limit, string offset, List<Object> inputParameters, bool countCommand = false)
        {
            if (inputParameters.Count != 1) //if the input parameter count is not correct...
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC)); //...add validation error
                return null;
            }

            var details = inputParameters[0] as Dictionary<string, object>; //extract the input parameters
            List<Tuple<string, object>> whereParameters = new List<Tuple<string, object>>();

            // The clause starts with the active filter, so rows soft-deleted by InseminationDelete
            // never appear, and each filter below appends " AND " plus its condition. Example:
            // animalId 5 and inseminationDoseIdComboBoxEdit 12 give " WHERE ih.active  AND
            // ih.animal_id = :animal_id  AND  ih.insemination_dose_id = :insemination_dose_id ".
            string whereClause = " WHERE ih.active ";
            bool whereSet = true;
            // A filter applies only when its key exists and its value is non-null; an absent key
            // leaves that column unfiltered.
            if (details.ContainsKey("animalId") && details["animalId"] != null)
            {
                if (whereSet == false)
                {
                    whereSet = true;
                    whereClause += " where ";
                }
                else
                {
                    whereClause += " AND ";
                }
                whereClause += @" ih.animal_id = :animal_id ";
                whereParameters.Add(new Tuple<string, object>("animal_id", details["animalId"].ObjectToInt32()));
            }
            // An empty string in the id text box also skips this filter, so a cleared box lists
            // all ids instead of failing the Int64 conversion.
            if (details.ContainsKey("inseminationIdTextEdit") && details["inseminationIdTextEdit"]!=null && !details["inseminationIdTextEdit"].ObjectToString().Equals(""))
            {
                if (whereSet == false)
                {
                    whereSet = true;
                    whereClause += " where ";
                }
                else
                {
                    whereClause += " AND ";
                }
                whereClause += @" ih.insemination_id = :insemination_id ";
                // The text passes through GetFormatedCompareParameter before being converted to
                // Int64 and bound as insemination_id.
                whereParameters.Add(new Tuple<string, object>("insemination_id", ServicesUtils.Default.GetFormatedCompareParameter(details["inseminationIdTextEdit"].ToString()).ObjectToInt64()));
            }
            // This filter uses the same SQL condition and parameter name, animal_id, as the
            // animalId filter above.
            if (details.ContainsKey("animalSearchComboBoxEdit") && details["animalSearchComboBoxEdit"] != null)
            {
                if (whereSet == false)
                {
                    whereSet = true;
                    whereClause += " where ";
                }
                else
                {
                    whereClause += " AND ";
                }
                whereClause += @" ih.animal_id = :animal_id ";
                whereParameters.Add(new Tuple<string, object>("animal_id", details["animalSearchComboBoxEdit"].ObjectToInt32()));
            }
            if (details.ContainsKey("inseminationDoseIdComboBoxEdit") && details["inseminationDoseIdComboBoxEdit"] != null)
            {
                if (whereSet == false)
                {
                    whereSet = true;
                    whereClause += " where ";
                }
                else
                {
                    whereClause += " AND ";
                }
                whereClause += @" ih.insemination_dose_id = :insemination_dose_id ";
                whereParameters.Add(new Tuple<string, object>("insemination_dose_id", details["inseminationDoseIdComboBoxEdit"].ObjectToInt32()));
            }
            if (details.ContainsKey("breedingIdSearchComboBoxEdit") && details["breedingIdSearchComboBoxEdit"] != null)
            {
                if (whereSet == false)
                {
                    whereSet = true;
                    whereClause += " where ";
                }
                else
                {
                    whereClause += " AND ";
                }
                whereClause += @" ih.breeding_id = :breeding_id ";
                whereParameters.Add(new Tuple<string, object>("breeding_id", details["breedingIdSearchComboBoxEdit"].ObjectToInt32()));
            }

       
            // Both branches replace this instance, so the command returned always comes from one
            // of them.
            NpgsqlCommand command = new NpgsqlCommand();

            if(countCommand)
            {
                // The count query has no joins, while the page query inner-joins the type and
                // breeding tables, so rows without a matching type or breeding are counted here
                // but not listed.
                command = new NpgsqlCommand(string.Format(@"SELECT count(*) 
FROM " + Settings.Default.DBSchema + @".insemination_history ih 
{0} ", whereClause));
            } else
            {

                // The quoted aliases are the column headers shown to the user. "order by 3 desc"
                // sorts by the third column, the insemination date, newest first. Example: limit
                // "50" and offset "100" return rows 101 to 150 in that order.
                command = new NpgsqlCommand(string.Format(@"
SELECT
ih.insemination_id as ""ID"",
it.name as ""Typ"",
ih.date_of_insemination as ""Dátum inseminácie"",
ih.insemination_dose_id as ""Insem. dávka ID"",
ih.success as ""Úspešnosť"",
ih.breeding_id as ""Inseminátor ID"",
b.name|| ', ' ||b.zli_vli|| ', ' ||COALESCE(en.ear_number, '') as ""Inseminátor detail""
FROM " + Settings.Default.DBSchema + @".insemination_history ih
JOIN " + Settings.Default.DBSchema + @".code_insemination_type it ON (ih.type_id=it.type_id)
JOIN " + Settings.Default.DBSchema + @".breeding b ON (b.breeding_id=ih.breeding_id)
LEFT JOIN " + Settings.Default.DBSchema + @".ear_number en ON(en.ear_number_id = b.ear_number_id) 
{0} order by 3 desc limit :limit OFFSET :offset", whereClause));
                long limitValue;
                long offsetValue;
                // A limit or offset that does not parse as a long is bound as NULL; PostgreSQL
                // treats LIMIT NULL as no limit and OFFSET NULL as no offset, so a bad value
                // returns every matching row instead of failing.
                command.Parameters.Add("limit", NpgsqlDbType.Bigint).Value = long.TryParse(limit, out limitValue) ? (object)limitValue : DBNull.Value;
                command.Parameters.Add("offset", NpgsqlDbType.Bigint).Value = long.TryParse(offset, out offsetValue) ? (object)offsetValue : DBNull.Value;
            }
            


            if (command != null)
            {
                // The filter values are bound only now, after the command exists; each name
                // matches a placeholder that the matching filter added to whereClause.
                if (whereParameters.Count > 0)
                {
                    for (int i = 0; i < whereParameters.Count; i++)
                    {
                        command.Parameters.AddWithValue(whereParameters[i].Item1, whereParameters[i].Item2);
                    }
                }
            }
            return command;
        }

        /// <summary>
        /// Loads one insemination for the edit form; an id with no row returns an empty list. Dose
        /// and breeding are returned as ItemWithCaption pairs so a lookup control can show a
        /// caption for the stored id.
        /// </summary>
        public static void InseminatioDetail(ResponseContract<List<Tuple<string, object>>> response, List<Object> inputParameters)
        {
            List<Tuple<String, Object>> outputValues = new List<Tuple<string, object>>(); //define the output collection
            if (inputParameters.Count != 1) //if the input parameter count is not correct...
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC)); //...add validation error
                return;
            }

            using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
            {
                conn.Open();
                // The concatenated columns have no alias, which is why the code below reads their
                // values by index but takes its keys only from the named columns. In PostgreSQL ||
                // gives NULL when any part is NULL, so a dose with no stock_invertory match (LEFT
                // JOIN) has a NULL caption; only the ear number is wrapped in COALESCE.
                NpgsqlCommand command = new NpgsqlCommand(@"
SELECT 
ih.insemination_id,
ih.date_of_insemination,
ih.type_id,
ih.insemination_dose_id,
si.item_id || ', ' ||b.name|| ', ' ||b.zli_vli|| ', ' ||COALESCE(en.ear_number,''),
ih.breeding_id,
ih.breeding_id || ', ' ||b.name|| ', ' ||b.zli_vli|| ', ' ||COALESCE(en.ear_number,''),
ih.success
FROM " + Settings.Default.DBSchema + @".insemination_history ih
JOIN " + Settings.Default.DBSchema + @".breeding b ON (b.breeding_id=ih.breeding_id)
LEFT JOIN " + Settings.Default.DBSchema + @".stock_invertory si ON (ih.insemination_dose_id=si.item_id)
LEFT JOIN " + Settings.Default.DBSchema + @".ear_number en ON(en.ear_number_id = b.ear_number_id) 
WHERE ih.insemination_id=:insemination_id", conn);
                if (command != null)
                {
                    command.Parameters.AddWithValue("insemination_id", inputParameters[0]);
                    ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Command);
                    using (var reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            outputValues.Add(new Tuple<string, object>(reader.GetName(0), reader[0].ObjectToInt32()));
                            outputValues.Add(new Tuple<string, object>(reader.GetName(1), reader[1].ObjectToNullableDateTime()));
                            outputValues.Add(new Tuple<string, object>(reader.GetName(2), reader[2].ObjectToInt32()));
                            // Columns 3 and 4 form one entry keyed "insemination_dose_id", and
                            // columns 5 and 6 form one keyed "breeding_id". The six tuples come
                            // from eight columns.
                            outputValues.Add(new Tuple<string, object>(reader.GetName(3), new ItemWithCaption(reader[3].ObjectToNullableInt64(), reader[4].ObjectToNullableString())));
                            outputValues.Add(new Tuple<string, object>(reader.GetName(5), new ItemWithCaption(reader[5].ObjectToNullableInt64(), reader[6].ObjectToNullableString())));
                            outputValues.Add(new Tuple<string, object>(reader.GetName(7), reader[7].ObjectToBoolean()));
                        }
                    }
                }
            }
            response.Response = outputValues; //assign the output collection to the response
        }

        /// <summary>
        /// 0 - Dictionary&lt;string, object&gt;
        /// </summary>
        /// <param name="response"></param>
        /// <param name="inputParameters"></param>
        public static void InseminationDelete(ResponseContract<List<Tuple<string, object>>> response, List<Object> inputParameters)
        {
            List<Tuple<String, Object>> outputValues = new List<Tuple<string, object>>(); //define the output collection
            if (inputParameters.Count != 1) //if the input parameter count is not correct...
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC)); //...add validation error
                return;
            }

            if (FrameworkService.CheckRight(AccessRight.InseminationDelete) == false)
            {
                response.AddError(new ResponseMessage(Errors.NOT_ALLOWED_PERMISION)); //...add permission denied error, if the user doesn't have the required right
                return;
            }

            var details = (Dictionary<string, object>)inputParameters[0]; //extract the input parameters
            // dtm is assigned here but not used later in the method.
            DateTime dtm = DateTime.Now; //get time of processing

            using (var conn = ServicesUtils.Default.Connection)
            {
                conn.Open(); //open the database connection
                NpgsqlTransaction tran = conn.BeginTransaction(); //begin new transaction
                NpgsqlCommand command = new NpgsqlCommand(@"UPDATE " + Settings.Default.DBSchema + @".insemination_history set active=false
where insemination_id = :ininsemination_id", conn);
                if (command != null)
                {
                    command.Parameters.AddWithValue("ininsemination_id", details["Id"]);
                    ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Command);
                    // The affected-row count tells a matched id from a missing one. An id with no
                    // row gives 0, so nothing is committed, yet the response carries no error.
                    int affectedRows = command.ExecuteNonQuery();
                    //execute the command and get the number of affected rows
                    if (response.Errors.Count == 0 && affectedRows > 0)
                    //if not errors occured during the commands...
                    {
                        ServicesUtils.Default.Log("Affected rows: " + affectedRows, ServiceLogLevel.Command);
                        tran.Commit(); //...commit the transaction
                    }

                }
            }
            response.Response = outputValues; //assign the output collection to the response
        }

        /// <summary>
        /// 0 - Dictionary&lt;string, object&gt;
        /// </summary>
        /// <param name="response"></param>
        /// <param name="inputParameters"></param>
        public static void InseminationEdit(ResponseContract<List<Tuple<string, object>>> response, List<Object> inputParameters)
        {
            List<Tuple<String, Object>> outputValues = new List<Tuple<string, object>>(); //define the output collection
            if (inputParameters.Count != 1) //if the input parameter count is not correct...
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC)); //...add validation error
                return;
            }

            if (FrameworkService.CheckRight(AccessRight.InseminationEdit) == false)
            {
                response.AddError(new ResponseMessage(Errors.NOT_ALLOWED_PERMISION)); //...add permission denied error, if the user doesn't have the required right
                return;
            }

            var details = (Dictionary<string, object>)inputParameters[0]; //extract the input parameters
            DateTime dtm = DateTime.Now; //get time of processing

            using (var conn = ServicesUtils.Default.Connection)
            {
                conn.Open(); //open the database connection
                NpgsqlTransaction tran = conn.BeginTransaction(); //begin new transaction
                // The row-value form SET (a, b) = (x, y) assigns each column from the value in the
                // same position, so the two lists must keep the same order.
                NpgsqlCommand command = new NpgsqlCommand(@"UPDATE " + Settings.Default.DBSchema + @".insemination_history ih set ( 
 date_of_insemination,
 breeding_id,
 insemination_dose_id,
 type_id,
 success
) = (
 :indate_of_insemination,
 :inbreeding_id,
 :ininsemination_dose_id,
 :intype_id,
 :insuccess
) 
where ih.insemination_id = :ininsemination_id", conn);
                if (command != null)
                {
                    command.Parameters.AddWithValue("ininsemination_id", details["Id"]);
                    command.Parameters.AddWithValue("indate_of_insemination", details["inseminationDateEdit"]);
                    command.Parameters.AddWithValue("inbreeding_id", details["animalIdSearchComboBoxEdit"]);
                    command.Parameters.AddWithValue("ininsemination_dose_id", details["inseminationDoseIdSearchComboBoxEdit"]);
                    command.Parameters.AddWithValue("intype_id", details["typeComboBoxEdit"]);
                    command.Parameters.AddWithValue("insuccess", details["successCheckEdit"]);
                    ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Command);
                    // As in InseminationDelete, commit needs at least one updated row and no
                    // errors in the response; an unknown id ends with no commit, no error and an
                    // empty response.
                    int affectedRows = command.ExecuteNonQuery();
                    //execute the command and get the number of affected rows
                    if (response.Errors.Count == 0 && affectedRows > 0)
                    //if not errors occured during the commands...
                    {
                        ServicesUtils.Default.Log("Affected rows: " + affectedRows, ServiceLogLevel.Command);
                        tran.Commit(); //...commit the transaction
                    }

                }
            }
            response.Response = outputValues; //assign the output collection to the response
        }

        /// <summary>
        /// 0 - itemId
        /// </summary>
        /// <param name="response"></param>
        /// <param name="inputParameters"></param>
        public static void InseminatorAnimal(ResponseContract<List<Tuple<string, object>>> response, List<Object> inputParameters)
        {
            List<Tuple<String, Object>> outputValues = new List<Tuple<string, object>>(); //define the output collection
            if (inputParameters.Count != 1) //if the input parameter count is not correct...
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC)); //...add validation error
                return;
            }

            using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
            {
                conn.Open();
                // The breeding join is an inner join, so an item whose breeding_id has no breeding
                // row gives no result.
                NpgsqlCommand command = new NpgsqlCommand(@"
SELECT 
si.breeding_id,
si.breeding_id || ', ' ||b.name|| ', ' ||b.zli_vli|| ', ' ||COALESCE(en.ear_number,'')
FROM " + Settings.Default.DBSchema + @".stock_invertory si
JOIN " + Settings.Default.DBSchema + @".breeding b ON (b.breeding_id=si.breeding_id)
LEFT JOIN " + Settings.Default.DBSchema + @".ear_number en ON(en.ear_number_id = b.ear_number_id)
WHERE si.item_id=:initem_id", conn);
                if (command != null)
                {
                    command.Parameters.AddWithValue("initem_id", inputParameters[0]);
                    ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Command);
                    using (var reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            // The caption is NULL when name or zli_vli is NULL, because only the
                            // ear number is wrapped in COALESCE.
                            outputValues.Add(new Tuple<string, object>(reader.GetName(0), new ItemWithCaption(reader[0].ObjectToNullableInt64(), reader[1].ObjectToNullableString())));

                        }
                    }
                }
            }
            response.Response = outputValues; //assign the output collection to the response
        }



    }






}
