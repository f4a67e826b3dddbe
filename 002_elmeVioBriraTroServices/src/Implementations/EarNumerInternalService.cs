/*
 * Builds and runs the PostgreSQL statements behind ear-number tags, which are rows of the
 * ear_number table that can be linked to a row of the breeding table. Every entry point takes a
 * ResponseContract and a List<Object> that must hold exactly one element, and it reports problems
 * through response.AddError instead of throwing. The summary method only builds an NpgsqlCommand,
 * for a page of rows or a count, and leaves running it to the caller. The insert, edit, detail,
 * lookup and delete methods each open their own connection from ServicesUtils.Default. The write
 * methods keep ear_number.assigned_breeding_id and breeding.ear_number_id pointing at each other
 * inside a single transaction.
 */
using elmeVio.BriraTro.Shared;
using elmeVio.BriraTro.Services.Localization;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;
using elmeVio.BriraTro.Shared.Extensions;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Linq;

namespace elmeVio.BriraTro.Services.Implementations
{
    /// <summary>
    /// Stateless holder of the ear-number operations; every method reads the schema name from
    /// Properties.Settings.Default.DBSchema and logs each statement at Debug level before running
    /// it.
    /// </summary>
    public static class EarNumerInternalService 
    {
        /// <summary>
        /// Returns an unexecuted command for the ear-number grid, or null with a validation error
        /// when inputParameters does not hold exactly one entry; with countCommand set it builds a
        /// count(*) over the same filter, so a page and its total always agree.
        /// </summary>
        public static NpgsqlCommand GetCommandForEarNumberSummary(ResponseContract<DataSource> response, string limit, string offset, List<Object> inputParameters, bool countCommand = false)
        {
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return null;
            }

            // The single entry is read as a string-keyed dictionary of form control values; each
            // filter below is added only when its key is present and its value is set.
            var inputParameter = inputParameters[0] as Dictionary<string, Object>;
            List<Tuple<string, object>> commandParametersTupleList = new List<Tuple<string, object>>();

            //filter
            var whereString = " WHERE en.active";
            // whereString already opens with the active-row condition and isWhere starts true, so
            // every filter that follows is joined with " AND ".
            bool isWhere = true;
            // Blank text is treated as no filter; a non-empty id is converted with ObjectToInt32
            // and bound as a parameter rather than written into the SQL.
            if (inputParameter.ContainsKey("itemIdTextEdit") && inputParameter["itemIdTextEdit"] != null
                && !inputParameter["itemIdTextEdit"].ObjectToString().Equals(""))
            {
                if (!isWhere)
                {
                    isWhere = true;
                    whereString += " where ";
                }
                else
                {
                    whereString += " AND ";
                }
                whereString += " en.ear_number_id=:inear_number_id ";
                commandParametersTupleList.Add(new Tuple<string, object>("inear_number_id", inputParameter["itemIdTextEdit"].ObjectToInt32()));
            }
            // The ear-number text filter takes both its SQL fragment and its bound value from the
            // ServicesUtils compare helpers, fed with the same input text.
            if (inputParameter.ContainsKey("earNumberTextEdit") && inputParameter["earNumberTextEdit"] != null && !inputParameter["earNumberTextEdit"].ToString().Equals(""))
            {
                if (!isWhere)
                {
                    isWhere = true;
                    whereString += " where ";
                }
                else
                {
                    whereString += " AND ";
                }
                whereString += " " + ServicesUtils.Default.GetFormatedCompareString("en.ear_number", inputParameter["earNumberTextEdit"].ToString(), false) + " ";
                commandParametersTupleList.Add(new Tuple<string, object>("en.ear_number", ServicesUtils.Default.GetFormatedCompareParameter(inputParameter["earNumberTextEdit"].ToString())));
            }
            // An empty selection list adds no type filter at all, so every type matches.
            if (inputParameter.ContainsKey("activityTypeComboBoxEdit") && inputParameter["activityTypeComboBoxEdit"] != null
                && (inputParameter["activityTypeComboBoxEdit"] as List<Object>).Count > 0)
            {
                if (!isWhere)
                {
                    isWhere = true;
                    whereString += " where ";
                }
                else
                {
                    whereString += " AND ";
                }
                // The list starts with 0 so that each selected value can be written with a leading
                // comma. Every value goes through ObjectToInt32 before it is concatenated into the
                // SQL text. For example, a selection of 2 and 5 gives "en.type_id IN (0 , 2, 5
                // )".
                whereString += " en.type_id IN (0 ";
                for (int i = 0; i < (inputParameter["activityTypeComboBoxEdit"] as List<Object>).Count; i++)
                {
                    whereString += ", " + (inputParameter["activityTypeComboBoxEdit"] as List<Object>).ElementAt(i).ObjectToInt32();
                }
                whereString += " ) ";
            }
            // Unlike the text filters, this one has no blank-string check: any non-null value is
            // converted with ObjectToInt32 and bound as breeding_id.
            if (inputParameter.ContainsKey("breedingIdSearchComboBoxEdit") && inputParameter["breedingIdSearchComboBoxEdit"] != null)
            {
                if (!isWhere)
                {
                    isWhere = true;
                    whereString += " where ";
                }
                else
                {
                    whereString += " AND ";
                }
                whereString += " en.assigned_breeding_id = :breeding_id ";
                commandParametersTupleList.Add(new Tuple<string, object>("breeding_id", inputParameter["breedingIdSearchComboBoxEdit"].ObjectToInt32()));
            }

            // Placeholder only; one of the two branches below always replaces it.
            var sqlCommand = new NpgsqlCommand();

            if (countCommand)
            {
                // The count query uses only ear_number with the shared WHERE text, so it needs
                // none of the joins that the page query uses for display columns.
                sqlCommand = new NpgsqlCommand(string.Format(@"SELECT count(*) 
FROM " + Properties.Settings.Default.DBSchema + @".ear_number en 
" + "{0} ",
                    whereString));
            }
            else
            {
                long limitValue;
                long offsetValue;
                // Only a parsed long is written back into the SQL. If the text does not parse,
                // limit becomes ALL and offset becomes 0; for example limit "50" with offset "x"
                // gives "limit 50 OFFSET 0".
                var limitString = long.TryParse(limit, out limitValue) ? limitValue.ToString() : "ALL";
                var offsetString = long.TryParse(offset, out offsetValue) ? offsetValue.ToString() : "0";
                // Rows come newest id first (order by 1 desc). In PostgreSQL, || with a NULL
                // operand yields NULL, so the combined animal detail column is NULL for a tag with
                // no linked breeding row.
                sqlCommand = new NpgsqlCommand(string.Format(@"
SELECT
en.ear_number_id as ""ID"",
en.ear_number as ""Známka"",
en.note as ""Poznámka"",
(SELECT name FROM " + Properties.Settings.Default.DBSchema + @".code_animal_gender WHERE gender_id=b.animal_gender_id) as ""Pohlavie"",
b.birth_date as ""Dátum narodenia"",
en.assigned_breeding_id || ', ' ||b.name|| ', ' ||b.zli_vli|| ', ' ||en.ear_number as ""Zviera detail"",
(SELECT name FROM " + Properties.Settings.Default.DBSchema + @".code_animal_breed WHERE breed_id=b.animal_breed_id) as ""Plemeno"",
ent.name as ""Typ známky""
FROM " + Properties.Settings.Default.DBSchema + @".ear_number en
LEFT JOIN " + Properties.Settings.Default.DBSchema + @".code_ear_number_type ent ON (en.type_id=ent.type_id)
LEFT JOIN " + Properties.Settings.Default.DBSchema + @".breeding b ON (b.breeding_id=en.assigned_breeding_id)
{0} order by 1 desc limit " + limitString + " OFFSET " + offsetString,
                    whereString));
            }

            if (sqlCommand == null || sqlCommand == null)
            {
                return null;
            }

            // The parameters are bound in the order the filters were collected; each name has to
            // match a placeholder written into whereString above.
            if (commandParametersTupleList.Count > 0)
            {
                for (int i = 0; i < commandParametersTupleList.Count; i++)
                {
                    sqlCommand.Parameters.AddWithValue(commandParametersTupleList[i].Item1, commandParametersTupleList[i].Item2);
                }
            }
            return sqlCommand;
        }

        /// <summary>
        /// Creates an ear-number tag, links it to the chosen breeding row if there is one, and
        /// returns its new id in response.Response.
        /// </summary>
        public static void EarNumberInsert(ResponseContract<List<Tuple<string, object>>> response, List<Object> inputParameters)
        {
            var parameters = new List<Tuple<string, object>>();
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return;
            }

            // The right is checked only after the count check, so a malformed call reports a
            // validation error even for a user without the right.
            if (!FrameworkService.CheckRight(AccessRight.EarNumberCreate))
            {
                response.AddError(new ResponseMessage(Errors.NOT_ALLOWED_PERMISION));
                return;
            }
            
            // The dictionary is read with its indexer, so it must contain the keys
            // breedingIdSearchComboBoxEdit, earNumberTextEdit, noteMemoEdit and
            // earNumberTypeComboBoxEdit even when their values are null.
            var inputParameter = (Dictionary<string, Object>)inputParameters[0];
            using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
            {
                conn.Open();
                // Everything below runs in this transaction, and it is committed only at the end
                // when no error was recorded.
                NpgsqlTransaction transaction = conn.BeginTransaction();
                NpgsqlCommand command = null;

                if (inputParameter["breedingIdSearchComboBoxEdit"] != null)
                {
                    int? idzvieratka=null;
                    // Looks for the breeding row's current ear_number_id, but only where an active
                    // tag whose type_id is not 3 is linked to that breeding row; no row leaves
                    // idzvieratka null.
                    command = new NpgsqlCommand(@"
SELECT b.ear_number_id
FROM " + Properties.Settings.Default.DBSchema + @".breeding b
LEFT JOIN " + Properties.Settings.Default.DBSchema + @".ear_number en ON (b.breeding_id=en.assigned_breeding_id)
WHERE breeding_id = :inbreeding_id AND en.type_id<>3 AND en.active", conn);

                    if (command != null)
                    {
                        command.Parameters.AddWithValue("inbreeding_id", inputParameter["breedingIdSearchComboBoxEdit"]);
                        ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug, null);
                        using (NpgsqlDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // If several rows match, the last one read decides.
                                idzvieratka = reader[0].ObjectToNullableInt32();
                            }
                        }
                    }
                    // A non-null id means the animal already carries a tag, so the method returns
                    // before inserting and the transaction is never committed.
                    if (idzvieratka != null)
                    {
                        response.AddError(new ResponseMessage("Zviera už má ušné číslo priradené. Prosím vyberte si iné zviera alebo zmeňte záznam u zvieraťa."));
                        return;
                    }
                }
                object earNumberId = null;
                command = new NpgsqlCommand(@" INSERT INTO " + Properties.Settings.Default.DBSchema + @".ear_number 
( 
    created_by_user_id, 
    created_timestamp,
    ear_number,
    assigned_breeding_id,
    type_id,
    note
)
VALUES 
(
    :increated_by_user_id, 
    CURRENT_TIMESTAMP(6),
    :inear_number,
    :inassigned_breeding_id,
    :intype_id,
    :innote
)
	returning ear_number_id", conn);
                if (command != null)
                {
                    // With no session the creator is recorded as user 0.
                    command.Parameters.AddWithValue("increated_by_user_id", ServicesUtils.Default.Session == null ? 0 : ServicesUtils.Default.Session.User.Id);
                    command.Parameters.AddWithValue("inear_number", inputParameter["earNumberTextEdit"]);
                    command.Parameters.AddWithValue("inassigned_breeding_id", inputParameter["breedingIdSearchComboBoxEdit"]);
                    command.Parameters.AddWithValue("innote", inputParameter["noteMemoEdit"]);
                    command.Parameters.AddWithValue("intype_id", inputParameter["earNumberTypeComboBoxEdit"]);
                    ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug, null);
                    // RETURNING makes ExecuteScalar give back the generated ear_number_id.
                    earNumberId = command.ExecuteScalar();

                    // The new id is reported only when the scalar is an Int64; any other result
                    // leaves the returned list empty.
                    if (earNumberId is Int64)
                    {
                        parameters.Add(new Tuple<string, object>("ear_number_id", ((Int64)earNumberId).ObjectToNullableInt32()));
                    }
                }
                // Points the breeding row back at the new tag, so both tables reference each
                // other.
                if (inputParameter["breedingIdSearchComboBoxEdit"] != null)
                {
                    if (earNumberId != null)
                    {
                        command = new NpgsqlCommand("UPDATE " + Properties.Settings.Default.DBSchema + ".breeding SET ear_number_id=:inear_number_id\r\n" +
                                                    "    where breeding_id = :inbreeding", conn);
                        if (command != null)
                        {
                            command.Parameters.AddWithValue("inbreeding", inputParameter["breedingIdSearchComboBoxEdit"]);
                            command.Parameters.AddWithValue("inear_number_id", earNumberId.ObjectToNullableInt32());
                            ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command),
                                ServiceLogLevel.Debug, null);

                            int affectedRows = command.ExecuteNonQuery();
                            // The affected-row count is only logged; zero rows neither fails nor
                            // blocks the commit.
                            if (response.Errors.Count == 0 && affectedRows > 0)
                            {
                                ServicesUtils.Default.Log("Affected rows: " + affectedRows, ServiceLogLevel.Debug,
                                    null);
                            }
                        }
                    }
                }
                if (response.Errors.Count == 0)
                {
                    transaction.Commit();
                }
            }
            response.Response = parameters;
        }

        /// <summary>
        /// Updates a tag's fields and its breeding link. inputParameter["Id"] is the tag being
        /// edited.
        /// </summary>
        public static void EarNumberEdit(ResponseContract<List<Tuple<string, object>>> response, List<Object> inputParameters)
        {
            var parameters = new List<Tuple<string, object>>();
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return;
            }

            // Edit uses its own access right, separate from create and delete.
            if (!FrameworkService.CheckRight(AccessRight.EarNumberEdit))
            {
                response.AddError(new ResponseMessage(Errors.NOT_ALLOWED_PERMISION));
                return;
            }

            var inputParameter = (Dictionary<string, Object>)inputParameters[0];
            var actualTime = DateTime.Now;

            using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
            {
                conn.Open();
                NpgsqlTransaction transaction = conn.BeginTransaction();
                NpgsqlCommand command = null;

                if (inputParameter["breedingIdSearchComboBoxEdit"] != null)
                {
                    int? idzvieratka = null;
                    int? idnumber = null;
                    // The ON (1=1) join pairs the chosen breeding row with the edited tag, and the
                    // WHERE clause narrows it to those two ids. The row then carries the animal's
                    // current tag id and the tag's current breeding id.
                    command = new NpgsqlCommand(@"
SELECT b.ear_number_id, en.assigned_breeding_id
FROM " + Properties.Settings.Default.DBSchema + @".breeding b
LEFT JOIN " + Properties.Settings.Default.DBSchema + @".ear_number en ON (1=1)
WHERE breeding_id = :inbreeding_id AND en.ear_number_id = :inear_number_id AND type_id<>3 AND active", conn);

                    if (command != null)
                    {
                        command.Parameters.AddWithValue("inbreeding_id", inputParameter["breedingIdSearchComboBoxEdit"]);
                        command.Parameters.AddWithValue("inear_number_id", inputParameter["Id"]);
                        ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug, null);
                        using (NpgsqlDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                idzvieratka = reader[0].ObjectToNullableInt32();
                                idnumber = reader[1].ObjectToNullableInt32();
                            }
                        }
                    }
                    // A conflict exists when either side is already linked elsewhere. For example,
                    // when editing tag 7 with breeding 12 chosen, the edit is refused if breeding
                    // 12 holds tag 9, or if tag 7 is assigned to breeding 4.
                    if ((idzvieratka != null && (inputParameter["Id"].ObjectToNullableInt32() != idzvieratka)) || (idnumber != null && inputParameter["breedingIdSearchComboBoxEdit"].ObjectToNullableInt32() != idnumber))
                    {
                        response.AddError(new ResponseMessage("Zviera už má ušné číslo priradené. Prosím vyberte si iné zviera alebo zmeňte záznam u zvieraťa."));
                        return;
                    }
                }
                else
                {
                    // With no animal chosen, any breeding row that points at this tag has that
                    // pointer set to NULL before the tag itself is updated.
                    command = new NpgsqlCommand("UPDATE " + Properties.Settings.Default.DBSchema + @".breeding set ear_number_id=:inear_number_id
    where ear_number_id = :inear_number_id2", conn);
                    if (command != null)
                    {
                        command.Parameters.AddWithValue("inear_number_id", null);
                        command.Parameters.AddWithValue("inear_number_id2", inputParameter["Id"]);
                        ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug, null);

                        int affectedRows = command.ExecuteNonQuery();
                        if (response.Errors.Count == 0 && affectedRows > 0)
                        {
                            ServicesUtils.Default.Log("Affected rows: " + affectedRows, ServiceLogLevel.Debug,
                                null);
                        }
                    }
                }
                // All four columns are overwritten from the form, so a null breeding value also
                // clears assigned_breeding_id on the tag.
                command = new NpgsqlCommand("UPDATE " + Properties.Settings.Default.DBSchema + @".ear_number en set ( 
    ear_number,
    assigned_breeding_id,
    note,
    type_id
) = (
    :inear_number,
    :inassigned_breeding_id,
    :innote,
    :intype_id
) 
where en.ear_number_id = :inear_number_id", conn);

                if (command != null)
                {
                    command.Parameters.AddWithValue("inear_number_id", inputParameter["Id"]);
                    command.Parameters.AddWithValue("inear_number", inputParameter["earNumberTextEdit"]);
                    command.Parameters.AddWithValue("inassigned_breeding_id", inputParameter["breedingIdSearchComboBoxEdit"]);
                    command.Parameters.AddWithValue("innote", inputParameter["noteMemoEdit"]);
                    command.Parameters.AddWithValue("intype_id", inputParameter["earNumberTypeComboBoxEdit"]);
                    ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug, null);

                    int affectedRows = command.ExecuteNonQuery();
                    if (response.Errors.Count == 0 && affectedRows > 0)
                    {
                        ServicesUtils.Default.Log("Affected rows: " + affectedRows, ServiceLogLevel.Debug,
                            null);
                    }
                }
                
                // Runs after the tag update so that the breeding row ends up pointing at the
                // edited tag id.
                if (inputParameter["breedingIdSearchComboBoxEdit"] != null)
                {
                    command = new NpgsqlCommand("UPDATE " + Properties.Settings.Default.DBSchema + @".breeding set ear_number_id=:inear_number_id
    where breeding_id = :inbreeding", conn);
                    if (command != null)
                    {
                        command.Parameters.AddWithValue("inbreeding", inputParameter["breedingIdSearchComboBoxEdit"]);
                        command.Parameters.AddWithValue("inear_number_id", inputParameter["Id"]);
                        ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug, null);

                        int affectedRows = command.ExecuteNonQuery();
                        if (response.Errors.Count == 0 && affectedRows > 0)
                        {
                            ServicesUtils.Default.Log("Affected rows: " + affectedRows, ServiceLogLevel.Debug,
                                null);
                        }
                    }
                }

                // A failure in any step leaves Errors non-empty and skips the commit, so none of
                // the updates above are committed.
                if (response.Errors.Count == 0)
                {
                    transaction.Commit();
                }
            }
            response.Response = parameters;
        }

        /// <summary>
        /// Loads one tag for the edit form. Here inputParameters[0] is the id itself, not a
        /// dictionary, and it is bound unconverted.
        /// </summary>
        public static void EarNumberDetail(ResponseContract<List<Tuple<string, object>>> response, List<Object> inputParameters)
        {
            var parameters = new List<Tuple<string, object>>();
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return;
            }
            using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
            {
                conn.Open();
                
                // The third column joins the breeding id, name, zli_vli and ear number into a
                // caption. As with the grid, a missing breeding row makes that caption NULL.
                NpgsqlCommand command = new NpgsqlCommand(@"
SELECT
en.ear_number_id,
en.assigned_breeding_id,
b.breeding_id || ', ' ||b.name|| ', ' ||b.zli_vli|| ', ' ||en.ear_number,
en.ear_number,
en.type_id,
en.note
FROM " + Properties.Settings.Default.DBSchema + @".ear_number en
LEFT JOIN " + Properties.Settings.Default.DBSchema + @".breeding b ON (b.breeding_id=en.assigned_breeding_id)
WHERE en.ear_number_id=:inear_number_id ", conn);
                if (command != null)
                {
                    command.Parameters.AddWithValue("inear_number_id", inputParameters[0]);
                    ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug, null);
                    using (NpgsqlDataReader reader = command.ExecuteReader())
                    {
                        // No matching row leaves the list empty. Column 2 is not added on its own;
                        // it only serves as the caption of the breeding item built from column 1.
                        if (reader.Read())
                        {
                            parameters.Add(new Tuple<string, object>(reader.GetName(0), reader[0].ObjectToInt32()));
                            // The breeding link is returned as an ItemWithCaption under the name
                            // of column 1 (assigned_breeding_id), with a nullable id and a
                            // nullable caption.
                            parameters.Add(new Tuple<string, object>(reader.GetName(1), new ItemWithCaption(reader[1].ObjectToNullableInt64(), reader[2].ObjectToNullableString())));
                            parameters.Add(new Tuple<string, object>(reader.GetName(3), reader[3].ObjectToString()));
                            parameters.Add(new Tuple<string, object>(reader.GetName(4), reader[4].ObjectToInt32()));
                            parameters.Add(new Tuple<string, object>(reader.GetName(5), reader[5].ObjectToString()));
                            
                        }
                    }
                }
            }
            response.Response = parameters;
        }
        /// <summary>Returns one tag as a combo item for the animal card's ear-number field, captioned "id, ear number" as Breeding_Detail gives it. inputParameters[0] is the tag id.</summary>
        public static void EarNumberGetByParentId(ResponseContract<List<Tuple<string, object>>> response, List<Object> inputParameters)
        {
            // The result is a list with at most one entry, keyed "ear_number".
            var parameters = new List<Tuple<string, object>>();
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return;
            }
            using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
            {
                conn.Open();
                NpgsqlCommand command = new NpgsqlCommand("SELECT ear_number_id, ear_number_id || ', ' || ear_number FROM " + Properties.Settings.Default.DBSchema + @".ear_number WHERE ear_number_id=:inear_number_id", conn);
                // Unlike the detail method, the id is converted with ObjectToInt32 before binding.
                command.Parameters.AddWithValue("inear_number_id", inputParameters[0].ObjectToInt32());
                ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug, null);
                using (NpgsqlDataReader reader = command.ExecuteReader())
                {
                    // An unknown id leaves the list empty without adding an error.
                    if (reader.Read())
                        parameters.Add(new Tuple<string, object>("ear_number", new ItemWithCaption(reader[0].ObjectToNullableInt64(), reader[1].ObjectToNullableString())));
                }
            }
            response.Response = parameters;
        }
        /// <summary>
        /// Deactivates a tag by setting active to false instead of removing the row, so it drops
        /// out of the grid and the insert check, which both require active rows.
        /// </summary>
        public static void EarNumberDelete(ResponseContract<List<Tuple<string, object>>> response, List<Object> inputParameters)
        {
            var parameters = new List<Tuple<string, object>>();
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return;
            }

            // Delete uses its own access right, separate from create and edit.
            if (!FrameworkService.CheckRight(AccessRight.EarNumberDelete))
            {
                response.AddError(new ResponseMessage(Errors.NOT_ALLOWED_PERMISION));
                return;
            }
            var inputParameter = (Dictionary<string, Object>)inputParameters[0];
            var actualTime = DateTime.Now;

            using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
            {
                conn.Open();
                NpgsqlTransaction transaction = conn.BeginTransaction();
                NpgsqlCommand command = new NpgsqlCommand("UPDATE " + Properties.Settings.Default.DBSchema + @".ear_number set active=false
where ear_number_id = :inear_number_id", conn);
                if (command != null)
                {
                    command.Parameters.AddWithValue("inear_number_id", inputParameter["Id"]);
                    ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug, null);

                    // The commit sits inside the affected-rows check, so an unknown id commits
                    // nothing and still returns with no error.
                    int affectedRows = command.ExecuteNonQuery();
                    if (response.Errors.Count == 0 && affectedRows > 0)
                    {
                        ServicesUtils.Default.Log("Affected rows: " + affectedRows, ServiceLogLevel.Debug,
                            null);
                        transaction.Commit();
                    }
                }
            }
            // The returned list is always empty; success can only be told from the absence of
            // errors.
            response.Response = parameters;
        }

    }
}
