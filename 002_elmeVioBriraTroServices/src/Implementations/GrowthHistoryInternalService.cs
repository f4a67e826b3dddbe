/*
 * Builds and runs the PostgreSQL commands behind growth history records: a filtered, paged list
 * (or its row count), a single-record detail read, and insert, edit and soft delete. Every method
 * expects exactly one input parameter and adds VALIDATION_ERROR_GENERIC to the response otherwise.
 * The write methods also check an access right and run their statement inside a transaction that
 * is committed only when the response has no errors. Delete clears the active flag rather than
 * removing the row, and both read paths filter on gh.active, so a deleted record disappears from
 * the list and detail. Every table name is prefixed with the schema from
 * Settings.Default.DBSchema.
 */
using System;
using System.Collections.Generic;
using elmeVio.BriraTro.Shared.DataContracts;
using Npgsql;
using elmeVio.BriraTro.Services.Localization;
using elmeVio.BriraTro.Shared.Enums;
using elmeVio.BriraTro.Shared.Extensions;
using elmeVio.BriraTro.Services.Properties;

namespace elmeVio.BriraTro.Services.Implementations
{
    public static class GrowthHistoryInternalService
    {
        /// <summary>
        /// Returns a command that the caller executes itself, or null after adding an error when
        /// the input count is wrong. With countCommand set, it builds a count(*) query; otherwise
        /// it builds the paged row query. Both use the same WHERE text and the same parameters, so
        /// a count and a page built from the same filters select the same set of growth_history
        /// rows.
        /// </summary>
        public static NpgsqlCommand GetCommandForGrowthHistorySummary(ResponseContract<DataSource> response, string limit, string offset,
            List<object> inputParameters, bool countCommand = false)
        {
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return null;
            }

            // The single input is read as a filter map keyed by editor names. Each filter below
            // applies only when its key is present with a non-null value.
            Dictionary<string, object> filterParams = inputParameters[0] as Dictionary<string, object>;
            List<Tuple<string, object>> arguments = new List<Tuple<string, object>>();

            // The clause starts with the active filter and sqlcommands starts true, so every
            // filter below is joined with " AND ". For example, a breeding id plus the bonitation
            // flag gives " WHERE gh.active AND gh.breeding_id = :breeding_id AND
            // gh.date_of_bonitation IS NOT NULL ".
            string sqlcommand = " WHERE gh.active ";
            bool sqlcommands = true;

            if (filterParams.ContainsKey("breedingIdSearchComboBoxEdit") && filterParams["breedingIdSearchComboBoxEdit"] != null)
            {
                if (!sqlcommands)
                {
                    sqlcommands = true;
                    sqlcommand += " where ";
                }
                else
                {
                    sqlcommand += (" AND ");
                }
                sqlcommand += (" gh.breeding_id = :breeding_id ");
                // The value is converted to Int32 before binding, so the parameter is sent as an
                // integer whatever type the caller put in the map.
                arguments.Add(new Tuple<string, object>("breeding_id", filterParams["breedingIdSearchComboBoxEdit"].ObjectToInt32()));
            }

            // An empty ear number string is treated the same as a missing one, so no ear number
            // condition is added.
            if (filterParams.ContainsKey("earNumberTextEdit") && filterParams["earNumberTextEdit"] != null &&
                !filterParams["earNumberTextEdit"].ObjectToString().Equals(""))
            {
                if (!sqlcommands)
                {
                    sqlcommands = true;
                    sqlcommand += " where ";
                }
                else
                {
                    sqlcommand += (" AND ");
                }
                // The compare text and its parameter both come from ServicesUtils helpers. The
                // parameter is registered under the name "gh.ear_number", and the text from
                // GetFormatedCompareString has to refer to that same name.
                sqlcommand += " " + ServicesUtils.Default.GetFormatedCompareString("gh.ear_number", filterParams["earNumberTextEdit"].ToString()) + " ";
                arguments.Add(new Tuple<string, object>("gh.ear_number", ServicesUtils.Default.GetFormatedCompareParameter(filterParams["earNumberTextEdit"].ToString())));
            }

            if (filterParams.ContainsKey("bonitationDateEdit") && filterParams["bonitationDateEdit"] != null)
            {
                if (!sqlcommands)
                {
                    sqlcommands = true;
                    sqlcommand += " where ";
                }
                else
                {
                    sqlcommand += (" AND ");
                }
                sqlcommand += (" gh.date_of_bonitation = :date_of_bonitation ");
                arguments.Add(new Tuple<string, object>("date_of_bonitation", filterParams["bonitationDateEdit"].ObjectToDateTime()));
            }

            // The flag adds a condition only when it is true. False leaves the dates unfiltered
            // rather than selecting rows with no bonitation date. This condition binds no
            // parameter.
            if (filterParams.ContainsKey("bonitationCheckEdit") && filterParams["bonitationCheckEdit"] != null && filterParams["bonitationCheckEdit"].ObjectToBoolean())
            {
                if (!sqlcommands)
                {
                    sqlcommands = true;
                    sqlcommand += " where ";
                }
                else
                {
                    sqlcommand += (" AND ");
                }
                sqlcommand += (" gh.date_of_bonitation IS NOT NULL ");
            }

            NpgsqlCommand command = new NpgsqlCommand();
            if (countCommand)
            {
                // The count query repeats the inner join to breeding so rows without a matching
                // breeding are left out of the total, just as they are in the page query. It has
                // no ORDER BY, LIMIT or OFFSET.
                command = new NpgsqlCommand(string.Format(@"SELECT count(*) 
FROM " + Settings.Default.DBSchema + @".growth_history gh 
JOIN " + Settings.Default.DBSchema + @".breeding b ON (b.breeding_id = gh.breeding_id)
{0} ", sqlcommand));
            }
            else
            {
                int limitValue;
                int offsetValue;
                // Limit and offset are pasted into the SQL text, so only values that parse as
                // integers are used. For example, limit "50" and offset "x" give "limit 50 OFFSET
                // 0", and a null limit gives "limit ALL".
                string safeLimit = int.TryParse(limit, out limitValue) ? limitValue.ToString() : "ALL";
                string safeOffset = int.TryParse(offset, out offsetValue) ? offsetValue.ToString() : "0";

                // The Slovak aliases become the result column captions. "order by 1" sorts by
                // record_id, newest id first. The last column joins id, name, zli_vli and ear
                // number into one caption. COALESCE only guards the left-joined ear number, and in
                // PostgreSQL a null name or zli_vli still makes the whole caption null.
                command = new NpgsqlCommand(string.Format(
                @"
SELECT
gh.record_id as ""ID"",
gh.ear_number as ""Ušné číslo"",
gh.birth_date as ""Dátum narodenia"",
gh.birth_weight as ""Váha pri narodení"",
gh.days_date_120 as ""Dátum - 120 dní"",
gh.days_weight_120 as ""Váha - 120 dní"",
gh.days_date_210 as ""Dátum - 210 dní"",
gh.days_weight_210 as ""Váha - 210 dní"",
gh.days_date_365 as ""Dátum - 365 dní"",
gh.days_weight_365 as ""Váha - 365 dní"",
gh.days_date_500 as ""Dátum - 500 dní"",
gh.days_weight_500 as ""Váha - 500 dní"",
gh.height_in_crosses as ""Výška v krížoch"",
gh.measure_crosses_date as ""Dátum merania"",
b.breeding_id || ' - ' || b.name || ', ' || b.zli_vli || ', ' || COALESCE(en.ear_number, '') as ""Zviera detail""
FROM " + Settings.Default.DBSchema + @".growth_history gh
JOIN " + Settings.Default.DBSchema + @".breeding b ON (b.breeding_id = gh.breeding_id)
left join " + Settings.Default.DBSchema + @".ear_number en ON (b.ear_number_id = en.ear_number_id)
{0} order by 1 desc limit " + safeLimit +
" OFFSET " + safeOffset + "", sqlcommand));
            }


            if (command != null)
            {
                if (arguments.Count > 0)
                {
                    // Arguments are added in the order their filters were applied. The same list
                    // serves both the count and the page variant.
                    for (int i = 0; i < arguments.Count; i++)
                    {
                        command.Parameters.AddWithValue(arguments[i].Item1, arguments[i].Item2);
                    }
                }
            }
            return command;
        }

        /// <summary>
        /// Overwrites all fourteen data columns of the row whose record_id is dictionary["Id"],
        /// using the current user's GrowHistoryEdit right. Every listed dictionary key must be
        /// present, because the Dictionary indexer throws KeyNotFoundException on a missing key. On
        /// success, response.Response is set to an empty list.
        /// </summary>
        public static void GrowHistoryEdit(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            List<Tuple<string, object>> ret = new List<Tuple<string, object>>();
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
            }
            else if (FrameworkService.CheckRight(AccessRight.GrowHistoryEdit))
            {
                // A direct cast is used here, so an input that is not a Dictionary throws
                // InvalidCastException instead of producing an error in the response.
                Dictionary<string, object> dictionary = (Dictionary<string, object>)inputParameters[0];
                DateTime now = DateTime.Now;

                using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
                {
                    conn.Open();
                    NpgsqlTransaction transaction = conn.BeginTransaction();
                    // The row-value form (col, ...) = (:param, ...) assigns each column from the
                    // parameter in the same position. Adding or removing a column means editing
                    // both lists in the same order.
                    NpgsqlCommand command = new NpgsqlCommand(
                        "UPDATE " + Settings.Default.DBSchema + @".growth_history gh set ( 
    ear_number,
    birth_date,
    breeding_id,
    birth_weight,
    days_weight_120,
    days_weight_210,
    days_weight_365,
    days_weight_500,
    height_in_crosses,
    measure_crosses_date,
    days_date_120,
    days_date_210,
    days_date_365,
    days_date_500
) = (
    :inear_number,
    :inbirth_date,
    :inbreeding_id,
    :inbirth_weight,
    :indays_weight_120,
    :indays_weight_210,
    :indays_weight_365,
    :indays_weight_500,
    :inheight_in_crosses,
    :inmeasure_crosses_date,
    :indays_date_120,
    :indays_date_210,
    :indays_date_365,
    :indays_date_500
) 
where gh.record_id = :inrecord_id"
                        , conn);
                    if (command != null)
                    {
                        command.Parameters.AddWithValue("inrecord_id", dictionary["Id"]);
                        command.Parameters.AddWithValue("inear_number", dictionary["earNumberTextEdit"]);
                        command.Parameters.AddWithValue("inbirth_date", dictionary["birthDateDateEdit"]);
                        command.Parameters.AddWithValue("inbreeding_id", dictionary["breedingIdSearchComboBoxEdit"]);
                        command.Parameters.AddWithValue("inbirth_weight", dictionary["birthWeightSpinEdit"]);
                        command.Parameters.AddWithValue("indays_weight_120", dictionary["d120WeightSpinEdit"]);
                        command.Parameters.AddWithValue("indays_weight_210", dictionary["d210WeightspinEdit"]);
                        // The d360 editor values are stored in the 365-day columns. The same key
                        // mapping is used by GrowHistoryInsert.
                        command.Parameters.AddWithValue("indays_weight_365", dictionary["d360WeightSpinEdit"]);
                        command.Parameters.AddWithValue("indays_weight_500", dictionary["d500WeightSpinEdit"]);
                        command.Parameters.AddWithValue("inheight_in_crosses", dictionary["heightInCrosesSpinEdit"]);
                        command.Parameters.AddWithValue("inmeasure_crosses_date", dictionary["measureDateEdit"]);
                        command.Parameters.AddWithValue("indays_date_120", dictionary["d120DateEdit"]);
                        command.Parameters.AddWithValue("indays_date_210", dictionary["d210DateEdit"]);
                        command.Parameters.AddWithValue("indays_date_365", dictionary["d360DateEdit"]);
                        command.Parameters.AddWithValue("indays_date_500", dictionary["d500DateEdit"]);

                        ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);

                        // The transaction is committed only when the response has no errors and at
                        // least one row matched. When the id matches no row, nothing is committed
                        // and no error is added, so the caller still receives an empty list.
                        int num = command.ExecuteNonQuery();

                        if (response.Errors.Count == 0 && num > 0)
                        {
                            ServicesUtils.Default.Log("Affected rows: " + num, ServiceLogLevel.Debug);
                            transaction.Commit();
                        }
                    }
                }
                response.Response = ret;
            }
            else
            {
                response.AddError(new ResponseMessage(Errors.NOT_ALLOWED_PERMISION));
            }
        }

        /// <summary>
        /// Soft delete: it only sets active=false on the record with record_id dictionary["Id"],
        /// after checking GrowHistoryDelete. The row stays in the table, but the summary and detail
        /// queries filter on gh.active and no longer return it.
        /// </summary>
        public static void GrowHistoryDelete(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            List<Tuple<string, object>> ret = new List<Tuple<string, object>>();
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
            }
            else if (FrameworkService.CheckRight(AccessRight.GrowHistoryDelete))
            {
                Dictionary<string, object> dictionary = (Dictionary<string, object>)inputParameters[0];
                DateTime now = DateTime.Now;

                using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
                {
                    conn.Open();
                    NpgsqlTransaction transaction = conn.BeginTransaction();
                    NpgsqlCommand command = new NpgsqlCommand(
                        "UPDATE " + Settings.Default.DBSchema + @".growth_history set active=false
where record_id = :record_id", conn)
;
                    if (command != null)
                    {
                        command.Parameters.AddWithValue("record_id", dictionary["Id"]);

                        ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);

                        // The commit follows the same rule as in edit: no response errors and a
                        // non-zero row count. Otherwise the transaction is left uncommitted when
                        // the connection is disposed.
                        int num = command.ExecuteNonQuery();

                        if (response.Errors.Count == 0 && num > 0)
                        {
                            ServicesUtils.Default.Log("Affected rows: " + num, ServiceLogLevel.Debug);
                            transaction.Commit();
                        }
                    }
                }
                response.Response = ret;
            }
            else
            {
                response.AddError(new ResponseMessage(Errors.NOT_ALLOWED_PERMISION));
            }
        }
        /// <summary>
        /// Inserts one growth history row after checking GrowHistoryCreate and reads back the
        /// generated record_id. It uses the same dictionary keys as GrowHistoryEdit, but no "Id" is
        /// needed.
        /// </summary>
        public static void GrowHistoryInsert(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            List<Tuple<string, object>> ret = new List<Tuple<string, object>>();
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
            }
            else if (FrameworkService.CheckRight(AccessRight.GrowHistoryCreate))
            {
                Dictionary<string, object> dictionary = (Dictionary<string, object>)inputParameters[0];

                using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
                {
                    conn.Open();
                    NpgsqlTransaction transaction = conn.BeginTransaction();
                    // created_timestamp comes from the database clock with microsecond precision
                    // (CURRENT_TIMESTAMP(6)), and active is always written as true. RETURNING
                    // makes ExecuteScalar yield the new record_id.
                    NpgsqlCommand command = new NpgsqlCommand(
                        @" INSERT INTO " + Settings.Default.DBSchema + @".growth_history 
( 
created_by_user_id,
created_timestamp,
ear_number,
birth_date,
breeding_id,
birth_weight,
days_weight_120,
days_weight_210,
days_weight_365,
days_weight_500,
height_in_crosses,
measure_crosses_date,
days_date_120,
days_date_210,
days_date_365,
days_date_500,
active
)
VALUES 
(
:increated_by_user_id,
CURRENT_TIMESTAMP(6),
:inear_number,
:inbirth_date,
:inbreeding_id,
:inbirth_weight,
:indays_weight_120,
:indays_weight_210,
:indays_weight_365,
:indays_weight_500,
:inheight_in_crosses,
:inmeasure_crosses_date,
:indays_date_120,
:indays_date_210,
:indays_date_365,
:indays_date_500,
true
)
	returning record_id"
                        , conn);
                    if (command != null)
                    {
                        // When there is no session, the creator is recorded as user id 0 instead
                        // of failing.
                        command.Parameters.AddWithValue("increated_by_user_id", ServicesUtils.Default.Session == null ? 0 : ServicesUtils.Default.Session.User.Id);
                        command.Parameters.AddWithValue("inear_number", dictionary["earNumberTextEdit"]);
                        command.Parameters.AddWithValue("inbirth_date", dictionary["birthDateDateEdit"]);
                        command.Parameters.AddWithValue("inbreeding_id", dictionary["breedingIdSearchComboBoxEdit"]);
                        command.Parameters.AddWithValue("inbirth_weight", dictionary["birthWeightSpinEdit"]);
                        command.Parameters.AddWithValue("indays_weight_120", dictionary["d120WeightSpinEdit"]);
                        command.Parameters.AddWithValue("indays_weight_210", dictionary["d210WeightspinEdit"]);
                        command.Parameters.AddWithValue("indays_weight_365", dictionary["d360WeightSpinEdit"]);
                        command.Parameters.AddWithValue("indays_weight_500", dictionary["d500WeightSpinEdit"]);
                        command.Parameters.AddWithValue("inheight_in_crosses", dictionary["heightInCrosesSpinEdit"]);
                        command.Parameters.AddWithValue("inmeasure_crosses_date", dictionary["measureDateEdit"]);
                        command.Parameters.AddWithValue("indays_date_120", dictionary["d120DateEdit"]);
                        command.Parameters.AddWithValue("indays_date_210", dictionary["d210DateEdit"]);
                        command.Parameters.AddWithValue("indays_date_365", dictionary["d360DateEdit"]);
                        command.Parameters.AddWithValue("indays_date_500", dictionary["d500DateEdit"]);

                        ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);

                        object obj = command.ExecuteScalar();
                        // The new id is added to the result only when the driver returns it as a
                        // long, and it is converted to a nullable Int32 for the caller. Any other
                        // returned type leaves the result list empty, but the insert is still
                        // committed.
                        if (obj is long)
                        {
                            ret.Add(new Tuple<string, object>("record_id", obj.ObjectToNullableInt32()));

                        }


                    }

                    // Unlike edit and delete, the commit here depends only on the response error
                    // count, not on a returned id or a row count.
                    if (response.Errors.Count == 0)
                    {
                        transaction.Commit();
                    }
                }
                response.Response = ret;
            }
            else
            {
                response.AddError(new ResponseMessage(Errors.NOT_ALLOWED_PERMISION));
            }
        }

        /// <summary>
        /// Reads one active record and returns its fields as (column name, value) pairs. Unlike the
        /// other methods, the single input parameter is the record id itself, not a dictionary, and
        /// no access right is checked. If no active row has that id, the response gets an empty
        /// list.
        /// </summary>
        public static void GrowHistoryDetail(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            List<Tuple<string, object>> ret = new List<Tuple<string, object>>();
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
            }
            else
            {
                using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
                {
                    conn.Open();
                    // Column 4 is an unaliased expression, so it gets a generated name. It is not
                    // returned under that name, but it is merged into the breeding_id entry as its
                    // caption. Its format is "id, name, zli_vli, ear number", which differs from
                    // the " - " separator used in the summary.
                    NpgsqlCommand command = new NpgsqlCommand(
                        @"
SELECT
gh.record_id,
gh.ear_number,
gh.birth_date,
gh.breeding_id,
gh.breeding_id || ', ' ||b.name|| ', ' ||b.zli_vli|| ', ' ||COALESCE(en.ear_number,''),
gh.birth_weight,
gh.days_weight_120,
gh.days_weight_210,
gh.days_weight_365,
gh.days_weight_500,--9
gh.height_in_crosses,
gh.measure_crosses_date,
gh.days_date_120,
gh.days_date_210,
gh.days_date_365,
gh.days_date_500
FROM " + Settings.Default.DBSchema + @".growth_history gh 
JOIN " + Settings.Default.DBSchema + @".breeding b ON (b.breeding_id = gh.breeding_id)
LEFT JOIN " + Settings.Default.DBSchema + @".ear_number en ON (en.ear_number_id = b.ear_number_id) 
WHERE gh.active AND gh.record_id=:inrecord_id ", conn);
                    if (command != null)
                    {


                        command.Parameters.AddWithValue("inrecord_id", inputParameters[0]);

                        ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);
                        using (NpgsqlDataReader dataReader = command.ExecuteReader())
                        {
                            // Only the first row is read, since record_id is the selection key.
                            // Each value is converted by column position, so reordering the SELECT
                            // list breaks the mapping below.
                            if (dataReader.Read())
                            {
                                ret.Add(new Tuple<string, object>(dataReader.GetName(0), dataReader[0].ObjectToInt32()));
                                ret.Add(new Tuple<string, object>(dataReader.GetName(1), dataReader[1].ObjectToString()));
                                ret.Add(new Tuple<string, object>(dataReader.GetName(2), dataReader[2].ObjectToNullableDateTime()));
                                // breeding_id and its caption from column 4 are returned together
                                // as one ItemWithCaption. As a result, the list has 15 entries for
                                // 16 columns, and no entry has index 4 of the reader.
                                ret.Add(new Tuple<string, object>(dataReader.GetName(3), new ItemWithCaption(dataReader[3].ObjectToNullableInt64(), dataReader[4].ObjectToNullableString())));
                                // Columns 5 through 10 (birth weight, the four age weights and
                                // height in crosses) are converted with ObjectToDouble. Columns 2
                                // and 11 through 15 are dates converted with
                                // ObjectToNullableDateTime.
                                ret.Add(new Tuple<string, object>(dataReader.GetName(5), dataReader[5].ObjectToDouble()));
                                ret.Add(new Tuple<string, object>(dataReader.GetName(6), dataReader[6].ObjectToDouble()));
                                ret.Add(new Tuple<string, object>(dataReader.GetName(7), dataReader[7].ObjectToDouble()));
                                ret.Add(new Tuple<string, object>(dataReader.GetName(8), dataReader[8].ObjectToDouble()));
                                ret.Add(new Tuple<string, object>(dataReader.GetName(9), dataReader[9].ObjectToDouble()));
                                ret.Add(new Tuple<string, object>(dataReader.GetName(10), dataReader[10].ObjectToDouble()));
                                ret.Add(new Tuple<string, object>(dataReader.GetName(11), dataReader[11].ObjectToNullableDateTime()));
                                ret.Add(new Tuple<string, object>(dataReader.GetName(12), dataReader[12].ObjectToNullableDateTime()));
                                ret.Add(new Tuple<string, object>(dataReader.GetName(13), dataReader[13].ObjectToNullableDateTime()));
                                ret.Add(new Tuple<string, object>(dataReader.GetName(14), dataReader[14].ObjectToNullableDateTime()));
                                ret.Add(new Tuple<string, object>(dataReader.GetName(15), dataReader[15].ObjectToNullableDateTime()));


                            }
                        }
                    }
                }
                response.Response = ret;
            }
        }
    }
}
