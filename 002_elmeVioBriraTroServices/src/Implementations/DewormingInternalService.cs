/*
 * Builds and runs PostgreSQL commands for deworming records in the schema named by the settings: a
 * filtered summary or count query, a soft delete, an update, an insert and a single-record read.
 * Every public method expects a list with exactly one element and records a generic validation
 * error otherwise. For most methods that element is a dictionary of form values; the detail read
 * takes the id itself. Delete, edit and insert also check an access right. They open a connection
 * from ServicesUtils.Default, run inside a transaction and commit only under the conditions each
 * method states. Results go back through response.Response as name/value tuples.
 */
using System;
using System.Collections.Generic;
using Npgsql;
using NpgsqlTypes;
using elmeVio.BriraTro.Services.Localization;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;
using elmeVio.BriraTro.Shared.Extensions;

namespace elmeVio.BriraTro.Services.Implementations
{
    /// <summary>
    /// Stateless: everything comes through the parameters and the shared ServicesUtils.Default
    /// instance.
    /// </summary>
    public static class DewormingInternalService
    {

        /// <summary>
        /// Metoda pre prehľadové zúženie vyhľadávania 
        /// </summary> 
        /// <param name="response">Odpoveď</param>
        /// <param name="inputParameters">Zoznam vstupných parametrov</param>

        public static NpgsqlCommand GetCommandForDewormingSummary(ResponseContract<DataSource> response, string limit, string offset, List<object> inputParameters, bool countCommand = false)
        {
            // On a bad argument count the method returns null instead of a command, so callers
            // must check for null before executing.
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return null;
            }
            // The element must be a Dictionary<string, object>; any other type throws
            // InvalidCastException here.
            var loadParameters = (Dictionary<string, object>)inputParameters[0];

            // Filter values are collected first and bound after the command exists, because the
            // same where text is spliced into either the count SQL or the page SQL.
            var whereParameters = new List<Tuple<string, object>>();
            // The base condition keeps only active rows, and each optional filter adds its own
            // leading AND, so the clause is valid for any subset of filters. Example: with only a
            // breeding id of 5 it becomes " WHERE d.active  AND  d.breeding_id = :breeding_id ",
            // with breeding_id bound to 5.
            var where = " WHERE d.active ";

            // The filter is skipped when the key is missing, its value is null or it converts to
            // an empty string; the SQL fragment and the bound value both come from the
            // ServicesUtils compare helpers.
            if (loadParameters.ContainsKey("itemIdTextEdit")
                   && loadParameters["itemIdTextEdit"] != null
                   && !loadParameters["itemIdTextEdit"].ObjectToString().Equals(""))
            {
                where += " AND ";

                where += " " + ServicesUtils.Default.GetFormatedCompareString("d.deworming_id", loadParameters["itemIdTextEdit"].ToString()) + " ";
                whereParameters.Add(new Tuple<string, object>("d.deworming_id", ServicesUtils.Default.GetFormatedCompareParameter(loadParameters["itemIdTextEdit"].ToString())));

            }

            // Same pattern as the id filter, applied to the ear number from the joined ear_number
            // table.
            if (loadParameters.ContainsKey("earNumberTextEdit")
                   && loadParameters["earNumberTextEdit"] != null
                   && !loadParameters["earNumberTextEdit"].ObjectToString().Equals(""))
            {
                where += " AND ";

                where += " " + ServicesUtils.Default.GetFormatedCompareString("en.ear_number", loadParameters["earNumberTextEdit"].ToString()) + " ";
                whereParameters.Add(new Tuple<string, object>("en.ear_number", ServicesUtils.Default.GetFormatedCompareParameter(loadParameters["earNumberTextEdit"].ToString())));

            }


            // Only null is checked here, not an empty value; the value is converted with
            // ObjectToInt32 before binding.
            if (loadParameters.ContainsKey("breedingIdSearchComboBoxEdit")
                  && loadParameters["breedingIdSearchComboBoxEdit"] != null)
            {
                where += " AND ";
                where += " d.breeding_id = :breeding_id ";
                whereParameters.Add(new Tuple<string, object>("breeding_id", loadParameters["breedingIdSearchComboBoxEdit"].ObjectToInt32()));
            }
            // The range applies only when a from date is present and the to-date key exists.
            // BETWEEN includes both ends.
            if (loadParameters.ContainsKey("dewormingFromDateEdit")
                 && loadParameters["dewormingFromDateEdit"] != null
                 && loadParameters.ContainsKey("dewormingToDateEdit"))
            {
                where += " AND ";
                where += " d.date_of_deworming BETWEEN :indateFrom AND :indateTo ";
                whereParameters.Add(new Tuple<string, object>("indateFrom", loadParameters["dewormingFromDateEdit"].ObjectToDateTime()));
                // A null to date falls back to the current time, so a from date of 1 March with no
                // end matches everything from 1 March up to now.
                whereParameters.Add(new Tuple<string, object>("indateTo", loadParameters["dewormingToDateEdit"] == null ? DateTime.Now : loadParameters["dewormingToDateEdit"].ObjectToDateTime()));
            }

            NpgsqlCommand command = new NpgsqlCommand();

            // The count variant uses the same joins and where clause, so its total matches the
            // rows that paging walks through; it binds no limit or offset.
            if (countCommand)
            {
                command = new NpgsqlCommand(
string.Format(@"SELECT count(*) 
FROM " + Properties.Settings.Default.DBSchema + @".deworming d 
LEFT JOIN " + Properties.Settings.Default.DBSchema + @".breeding b ON (b.breeding_id=d.breeding_id)
LEFT JOIN " + Properties.Settings.Default.DBSchema + @".ear_number en ON (en.ear_number_id = b.ear_number_id)
{0} ", where));
            }
            else
            {
                // The aliases serve as column captions. In "Zviera detail", COALESCE guards only
                // the ear number; any other null part makes the whole concatenation null. "order
                // by 1 desc" puts the highest id first.
                command = new NpgsqlCommand(
              string.Format(@"
SELECT
d.deworming_id as ""ID"",
d.date_of_deworming as ""Dátum prehliadky"",
b.breeding_id|| ', ' ||b.name|| ', ' ||b.zli_vli|| ', ' ||COALESCE(en.ear_number,'') as ""Zviera detail"",
d.medicament as ""Liečivo"",
d.medicament_amount as ""Objem"",
d.note as ""Poznámky""
FROM " + Properties.Settings.Default.DBSchema + @".deworming d
LEFT JOIN " + Properties.Settings.Default.DBSchema + @".breeding b ON (b.breeding_id=d.breeding_id)
LEFT JOIN " + Properties.Settings.Default.DBSchema + @".ear_number en ON (en.ear_number_id = b.ear_number_id)
{0} order by 1 desc limit :inlimit OFFSET :inoffset", where));

                long limitValue;
                long offsetValue;
                // A limit or offset that does not parse is bound as NULL, which PostgreSQL treats
                // as no limit and as offset 0. Example: limit "50" with offset "100" returns rows
                // 101 to 150.
                command.Parameters.AddWithValue("inlimit", long.TryParse(limit, out limitValue) ? (object)limitValue : DBNull.Value);
                command.Parameters.AddWithValue("inoffset", long.TryParse(offset, out offsetValue) ? (object)offsetValue : DBNull.Value);
            }

            if (command != null)
            {
                if (whereParameters.Count > 0)
                {
                    for (int i = 0; i < whereParameters.Count; i++)
                    {
                        // The tuple names must match the placeholders in the where text; the ones
                        // added by the compare helpers rely on names that ServicesUtils chooses.
                        command.Parameters.AddWithValue(whereParameters[i].Item1, whereParameters[i].Item2);
                    }
                }
            }
            return command;
        }

        /// <summary>
        /// Metoda zymazanie dehelmenticka
        /// </summary>
        /// <param name="response">Odpoveď</param>
        /// <param name="inputParameters">Zoznam vstupných parametrov</param>

        public static void DewormingDelete(
      ResponseContract<List<Tuple<string, object>>> response,
      List<object> inputParameters)
        {
            // Nothing is ever added to this list, so a delete reports through response.Errors and
            // receives an empty list.
            var dataSource = new List<Tuple<string, object>>();
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return;
            }

            // The rights check runs after the argument check, so a malformed call reports a
            // validation error even when the user lacks the right.
            if (!FrameworkService.CheckRight(AccessRight.DewormingDelete))
            {
                response.AddError(new ResponseMessage(Errors.NOT_ALLOWED_PERMISION));
                return;
            }

            var loadParameters = (Dictionary<string, object>)inputParameters[0];
            var date = DateTime.Now;

            using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
            {
                conn.Open();
                NpgsqlTransaction tr = conn.BeginTransaction();

                // This is a soft delete: the row stays in the table with active=false. The
                // summary's d.active filter then hides it, but the detail query has no such filter
                // and still returns it.
                NpgsqlCommand command = new NpgsqlCommand(@"UPDATE " + Properties.Settings.Default.DBSchema + @".deworming set active=false
where deworming_id = :deworming_id",
                conn);

                if (command != null)
                {
                    // The dictionary must contain "Id"; a missing key throws KeyNotFoundException.
                    command.Parameters.AddWithValue("deworming_id", loadParameters["Id"]);


                    ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);
                    var result = (int)command.ExecuteNonQuery();

                    // The commit happens only when at least one row matched. Otherwise the
                    // transaction is left uncommitted when the connection is disposed.
                    if (response.Errors.Count == 0 && result > 0)
                    {
                        ServicesUtils.Default.Log("Affected rows: " + result, ServiceLogLevel.Debug);
                        tr.Commit();
                    }
                }
            }
            response.Response = dataSource;
        }


        /// <summary>
        /// Metoda pre editovanie dehelmenticka ID
        /// </summary>
        /// <param name="response">Odpoveď</param>
        /// <param name="inputParameters">Zoznam vstupných parametrov</param>

        public static void DewormingEdit(
    ResponseContract<List<Tuple<string, object>>> response,
    List<object> inputParameters)
        {
            var dataSource = new List<Tuple<string, object>>();
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return;
            }

            if (!FrameworkService.CheckRight(AccessRight.DewormingEdit))
            {
                response.AddError(new ResponseMessage(Errors.NOT_ALLOWED_PERMISION));
                return;
            }

            var loadParameters = (Dictionary<string, object>)inputParameters[0];
            var date = DateTime.Now;

            using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
            {
                conn.Open();
                NpgsqlTransaction tr = conn.BeginTransaction();

                // The row-value form sets all five columns in one assignment. It does not touch
                // active, so it updates a row whether or not it has been soft-deleted.
                NpgsqlCommand command = new NpgsqlCommand(@"UPDATE " + Properties.Settings.Default.DBSchema + @".deworming d set ( 
breeding_id,
date_of_deworming,
medicament_amount,
medicament,
note
) = (
:inbreeding_id,
:indate_of_deworming,
:inmedicament_amount,
:inmedicament,
:innote
) 
where d.deworming_id = :indeworming_id",
                conn);

                if (command != null)
                {
                    // Only the id is converted to Int64; the other values are bound exactly as the
                    // form supplied them, so their runtime types determine the parameter types
                    // Npgsql sends.
                    command.Parameters.AddWithValue("indeworming_id", loadParameters["idTextEdit"].ObjectToInt64());

                    command.Parameters.AddWithValue("inbreeding_id", loadParameters["breedingIdSearchComboBoxEdit"]);
                    command.Parameters.AddWithValue("indate_of_deworming", loadParameters["dewormingDateEdit"]);
                    command.Parameters.AddWithValue("inmedicament_amount", loadParameters["medicamentAmountTextEdit"]);
                    command.Parameters.AddWithValue("inmedicament", loadParameters["medicamentMemoEdit"]);
                    command.Parameters.AddWithValue("innote", loadParameters["noteMemoEdit"]);


                    ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);
                    var result = (int)command.ExecuteNonQuery();

                    // This uses the same commit rule as delete: no recorded errors and at least
                    // one updated row.
                    if (response.Errors.Count == 0 && result > 0)
                    {
                        ServicesUtils.Default.Log("Affected rows: " + result, ServiceLogLevel.Debug);
                        tr.Commit();
                    }
                }
            }
            response.Response = dataSource;
        }

        /// <summary>
        /// Metoda insert dehelmenticka Id
        /// </summary>
        /// <param name="response">Odpoveď</param>
        /// <param name="inputParameters">Zoznam vstupných parametrov</param>

        public static void DewormingInsert(
    ResponseContract<List<Tuple<string, object>>> response,
    List<object> inputParameters)
        {
            var dataSource = new List<Tuple<string, object>>();
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return;
            }

            if (!FrameworkService.CheckRight(AccessRight.DewormingCreate))
            {
                response.AddError(new ResponseMessage(Errors.NOT_ALLOWED_PERMISION));
                return;
            }

            var loadParameters = (Dictionary<string, object>)inputParameters[0];

            using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
            {
                conn.Open();
                NpgsqlTransaction tr = conn.BeginTransaction();

                // The server stamps created_timestamp with microsecond precision, and "returning
                // deworming_id" makes ExecuteScalar yield the new key.
                NpgsqlCommand command = new NpgsqlCommand(
                    @" INSERT INTO " + Properties.Settings.Default.DBSchema + @".deworming 
( 
created_by_user_id,
created_timestamp,
breeding_id,
date_of_deworming,
medicament_amount,
medicament,
note
)
VALUES 
(
:increated_by_user_id, 
CURRENT_TIMESTAMP(6),
:inbreeding_id,
:indate_of_deworming,
:inmedicament_amount,
:inmedicament,
:innote
)
	returning deworming_id", conn);

                if (command != null)
                {
                    // Without a session the creator is recorded as user id 0.
                    command.Parameters.AddWithValue("increated_by_user_id", (ServicesUtils.Default.Session == null ? 0 : ServicesUtils.Default.Session.User.Id));
                    command.Parameters.AddWithValue("inbreeding_id", loadParameters["breedingIdSearchComboBoxEdit"]);
                    command.Parameters.AddWithValue("indate_of_deworming", loadParameters["dewormingDateEdit"]);
                    command.Parameters.AddWithValue("inmedicament_amount", loadParameters["medicamentAmountTextEdit"]);
                    command.Parameters.AddWithValue("inmedicament", loadParameters["medicamentMemoEdit"]);
                    command.Parameters.AddWithValue("innote", loadParameters["noteMemoEdit"]);


                    ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);
                    var result = command.ExecuteScalar();

                    // The generated key arrives as a bigint and is added to the result only in
                    // that case. It is handed back as a nullable Int32 under the name
                    // "deworming_id".
                    if (result is Int64)
                    {
                        dataSource.Add(new Tuple<string, object>("deworming_id", result.ObjectToNullableInt32()));
                    }

                }
                // Unlike delete and edit, the insert commits whenever no errors were recorded,
                // without checking whether a key came back.
                if (response.Errors.Count == 0)
                {
                    tr.Commit();
                }
            }
            response.Response = dataSource;
        }

        /// <summary>
        /// Metoda pre detail dehelmenticka ID
        /// </summary>
        /// <param name="response">Odpoveď</param>
        /// <param name="inputParameters">Zoznam vstupných parametrov</param>

        public static void DewormingDetail(
      ResponseContract<List<Tuple<string, object>>> response,
      List<object> inputParameters)
        {
            // There is no access-right check here, and inputParameters[0] is bound directly as the
            // id rather than read from a dictionary.
            var dataSource = new List<Tuple<string, object>>();

            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return;
            }

            using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
            {
                conn.Open();
                // This query has no active filter, so soft-deleted records are still returned.
                NpgsqlCommand command = new NpgsqlCommand(
                @"
SELECT 
d.deworming_id,
d.breeding_id,
b.breeding_id || ', ' ||b.name|| ', ' ||b.zli_vli|| ', ' ||COALESCE(en.ear_number,''),
d.date_of_deworming,
d.medicament_amount,
d.medicament,
d.note
FROM " + Properties.Settings.Default.DBSchema + @".deworming d LEFT JOIN  " + Properties.Settings.Default.DBSchema + @".breeding b ON (b.breeding_id=d.breeding_id) 
LEFT JOIN " + Properties.Settings.Default.DBSchema + @".ear_number en ON(en.ear_number_id = b.ear_number_id) 
WHERE d.deworming_id=:indeworming_id ", conn);
                if (command != null)
                {
                    command.Parameters.AddWithValue("indeworming_id", inputParameters[0]);

                    ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);
                    using (var reader = command.ExecuteReader())
                    {
                        // Only the first row is read; an unknown id leaves the list empty.
                        if (reader.Read())
                        {

                            dataSource.Add(new Tuple<string, object>(reader.GetName(0), reader[0].ObjectToInt32())); //0
                            // Columns 1 and 2 are merged into one ItemWithCaption under column 1's
                            // name, pairing the breeding id with its caption. That is why seven
                            // columns produce six tuples, and why column 2's unaliased name is
                            // never used.
                            dataSource.Add(new Tuple<string, object>(reader.GetName(1), new ItemWithCaption(reader[1].ObjectToNullableInt64(), reader[2].ObjectToNullableString()))); //1,2
                            dataSource.Add(new Tuple<string, object>(reader.GetName(3), reader[3].ObjectToNullableDateTime())); //3
                            dataSource.Add(new Tuple<string, object>(reader.GetName(4), reader[4].ObjectToString())); //4
                            dataSource.Add(new Tuple<string, object>(reader.GetName(5), reader[5].ObjectToString())); //5
                            dataSource.Add(new Tuple<string, object>(reader.GetName(6), reader[6].ObjectToString())); //6
                        }
                    }
                }
            }

            response.Response = dataSource;
        }
    }
}
