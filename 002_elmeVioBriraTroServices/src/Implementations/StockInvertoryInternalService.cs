/*
 * Reads and writes stock inventory records in PostgreSQL. It builds a filtered, paged summary
 * query or its matching row count, inserts and updates single records, and loads one record for a
 * detail view. Each entry point expects exactly one element in inputParameters, either a
 * dictionary keyed by form control names or a bare id. Bad input or a failed permission check is
 * reported through response.AddError before any database work. Insert and edit run one statement
 * inside a transaction and commit only when no errors were recorded. Every table name is prefixed
 * with the configured DBSchema setting.
 */
using Npgsql;
using elmeVio.BriraTro.Services.Localization;
using elmeVio.BriraTro.Shared;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;
using elmeVio.BriraTro.Shared.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace elmeVio.BriraTro.Services.Implementations
{
    public static class StockInvertoryInternalService
    {
        /// <summary>
        /// Builds the command but never attaches a connection, so the caller must do that and
        /// execute it. It returns null after adding an error when inputParameters does not hold
        /// exactly one element. With countCommand true it returns a count(*) over stock_invertory
        /// with the same WHERE clause and no paging. Otherwise it returns the paged summary select.
        /// </summary>
        public static NpgsqlCommand GetCommandForStockInvertorySummary(ResponseContract<DataSource> response, string limit, string offset, List<object> inputParameters, bool countCommand = false)
        {
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));

                return null;
            }
            // The as cast yields null when the element is not a Dictionary<string, object>, and
            // the indexer access below then throws.
            Dictionary<string, object> filter = inputParameters[0] as Dictionary<string, object>;
            List<Tuple<string, object>> Params = new List<Tuple<string, object>>();
            string whereAppendedCommand = "";
            // The first applied filter opens the clause with " where " and later ones join with "
            // AND ". For example, an item id plus a client produce " where  si.item_id=:initem_id
            // AND  si.client_id = :client_id ".
            bool whereFlag = false;
            // Unlike the other filters, this key is read without ContainsKey, so a dictionary
            // lacking it throws KeyNotFoundException. A null or empty value skips the filter.
            if (filter["itemIdTextEdit"] != null && !filter["itemIdTextEdit"].ObjectToString().Equals(""))
            {
                if (!whereFlag)
                {
                    whereFlag = true;
                    whereAppendedCommand += " where ";
                }
                else { whereAppendedCommand += " AND "; }
                whereAppendedCommand += " si.item_id=:initem_id ";
                Params.Add(new Tuple<string, object>("initem_id", filter["itemIdTextEdit"].ObjectToInt32()));
            }
            // The filter applies only when the value is a non-empty List<object>.
            if (((Dictionary<string, object>)filter).ContainsKey("itemTypeCheckedListBoxControl") && filter["itemTypeCheckedListBoxControl"] != null && (filter["itemTypeCheckedListBoxControl"] as List<object>).Count > 0)
            {
                if (!whereFlag)
                {
                    whereFlag = true;
                    whereAppendedCommand += " where ";
                }
                else { whereAppendedCommand += " AND "; }
                // Item types are written into the SQL text as integers, not bound as parameters.
                // The leading 0 keeps the list valid, so the values [2, 5] give "IN (0 , 2, 5 )".
                whereAppendedCommand += " si.item_type_id IN (0 ";
                for (int i = 0; i < (filter["itemTypeCheckedListBoxControl"] as List<object>).Count; i++)
                {
                    whereAppendedCommand += ", " + (filter["itemTypeCheckedListBoxControl"] as List<object>).ElementAt(i).ObjectToInt32();
                }
                whereAppendedCommand += " ) ";
            }

            // Any non-null value applies the client filter. It is converted with ObjectToInt32 and
            // bound as :client_id.
            if (((Dictionary<string, object>)filter).ContainsKey("clientComboBoxEdit1") && filter["clientComboBoxEdit1"] != null)
            {
                if (!whereFlag)
                {
                    whereFlag = true;
                    whereAppendedCommand += " where ";
                }
                else { whereAppendedCommand += " AND "; }
                whereAppendedCommand += " si.client_id = :client_id ";
                Params.Add(new Tuple<string, object>("client_id", filter["clientComboBoxEdit1"].ObjectToInt32()));
            }

            if (((Dictionary<string, object>)filter).ContainsKey("breedingIdSearchComboBoxEdit") && filter["breedingIdSearchComboBoxEdit"] != null)
            {
                if (!whereFlag)
                {
                    whereFlag = true;
                    whereAppendedCommand += " where ";
                }
                else { whereAppendedCommand += " AND "; }
                whereAppendedCommand += " si.breeding_id = :breeding_id ";
                Params.Add(new Tuple<string, object>("breeding_id", filter["breedingIdSearchComboBoxEdit"].ObjectToInt32()));
            }

            // Both branches below replace this initial instance.
            NpgsqlCommand command2 = new NpgsqlCommand();
            if (countCommand)
            {
                command2 = new NpgsqlCommand(
                 string.Format(@"SELECT count(*) 
FROM " + Properties.Settings.Default.DBSchema + @".stock_invertory si 
{0} ", whereAppendedCommand));
            }
            else
            {
                long limitValue;
                long offsetValue;
                // A limit or offset that does not parse as a long is sent as DBNull. PostgreSQL
                // treats LIMIT NULL as no limit and OFFSET NULL as zero. For example, limit "50"
                // with offset "" returns the first 50 rows.
                Params.Add(new Tuple<string, object>("inlimit", long.TryParse(limit, out limitValue) ? (object)limitValue : DBNull.Value));
                Params.Add(new Tuple<string, object>("inoffset", long.TryParse(offset, out offsetValue) ? (object)offsetValue : DBNull.Value));
                // The unused count treats null counts as 0, so total 10, used 3 and damaged null
                // give 7. The inner joins drop rows with no matching item type or breeding, while
                // the client join keeps rows without a client. The count query has no joins. Rows
                // are ordered by item_id, highest first.
                command2 = new NpgsqlCommand(
    string.Format(@"
SELECT
si.item_id as ""ID"",
Coalesce(c.company_name, c.name||' '||c.surname) as ""Obchodný partner"",
si.item_type_id as ""Typ položky"",
si.price_without_vat as ""Cena bez DPH"",
b.breeding_id||' - '||b.name as ""ID - Meno zvieraťa"",
si.total_count as ""Celkový počet ks"",
si.used_count as ""Použité ks"",
(Coalesce(si.total_count,0) - Coalesce(si.used_count,0) - Coalesce(si.damaged_count,0)) as ""Nepoužité ks"",
si.damaged_count as ""Poškodené ks""
FROM " + Properties.Settings.Default.DBSchema + @".stock_invertory si
JOIN " + Properties.Settings.Default.DBSchema + @".code_stock_item_type it ON (si.item_type_id=it.type_id)
LEFT JOIN " + Properties.Settings.Default.DBSchema + @".client c ON (c.client_id=si.client_id)
JOIN " + Properties.Settings.Default.DBSchema + @".breeding b ON (b.breeding_id=si.breeding_id)
{0} order by 1 desc limit :inlimit OFFSET :inoffset", whereAppendedCommand));
            }

            if (command2 != null)
            {
                // Parameters are bound by name. The count command gets only the filter parameters,
                // because inlimit and inoffset are added in the paged branch alone.
                if (Params.Count > 0)
                {
                    foreach (var item in Params)
                    {
                        command2.Parameters.AddWithValue(item.Item1, item.Item2);
                    }
                }
            }
            return command2;
        }

        /// <summary>
        /// Inserts one record from the form dictionary inside a transaction. On success it returns
        /// a single ("item_id", new id) pair in response.Response. A wrong argument count or a
        /// missing StockInventoryCreate right adds an error and returns without assigning
        /// response.Response.
        /// </summary>
        public static void StockInventoryInsert(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            //Output parameter
            List<Tuple<string, object>> Params = new List<Tuple<string, object>>();
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));

                return;
            }

            if (!FrameworkService.CheckRight(AccessRight.StockInventoryCreate))
            {
                response.AddError(new ResponseMessage(Errors.NOT_ALLOWED_PERMISION, null));

                return;
            }

            // A direct cast, so a non-dictionary element throws InvalidCastException. Every key
            // read below must exist or the indexer throws.
            Dictionary<string, object> parameters = (Dictionary<string, object>)inputParameters[0];

            using (NpgsqlConnection connection = ServicesUtils.Default.Connection)
            {
                connection.Open();

                // If this transaction is not committed, the insert is rolled back when the using
                // block disposes the connection.
                NpgsqlTransaction transaction = connection.BeginTransaction();
                NpgsqlCommand command = new NpgsqlCommand(@" INSERT INTO " + Properties.Settings.Default.DBSchema + @".stock_invertory 
( 
 created_by_user_id, 
 created_timestamp,
 item_type_id,
price_without_vat,
client_id,
breeding_id,
total_count,
used_count,
damaged_count,
note
)
VALUES 
(
     :increated_by_user_id, 
     CURRENT_TIMESTAMP(6),
     :initem_type_id,
    :inprice_without_vat,
    :inclient_id,
    :inbreeding_id,
    :intotal_count,
    :inused_count,
    :indamaged_count,
    :innote
)
	returning item_id", connection);
                if (command != null)
                {
                    // With no session the record is attributed to user id 0.
                    command.Parameters.AddWithValue("increated_by_user_id", ServicesUtils.Default.Session == null ? 0 : ServicesUtils.Default.Session.User.Id);
                    // Form values are bound exactly as they come in, so their runtime types decide
                    // the PostgreSQL parameter types.
                    command.Parameters.AddWithValue("initem_type_id", parameters["typeComboBoxEdit"]);
                    command.Parameters.AddWithValue("inprice_without_vat", parameters["priceWithoutVATSpinEdit"]);
                    command.Parameters.AddWithValue("inclient_id", parameters["clientIdSearchComboBoxEdit"]);
                    command.Parameters.AddWithValue("inbreeding_id", parameters["breedingIdSearchComboBoxEdit"]);
                    command.Parameters.AddWithValue("intotal_count", parameters["totalPCSspinEdit"]);
                    command.Parameters.AddWithValue("inused_count", parameters["usedPCSSpinEdit"]);
                    command.Parameters.AddWithValue("indamaged_count", parameters["damagedPCSSpinEdit"]);
                    command.Parameters.AddWithValue("innote", parameters["noteMemoEdit"]);



                    ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);
                    // ExecuteScalar returns the item_id produced by the RETURNING clause.
                    object result = command.ExecuteScalar();

                    // Only a bigint result is recorded. A result of any other type leaves Params
                    // empty, though the row is still committed below.
                    if (result is Int64)
                    {
                        Params.Add(new Tuple<string, object>("item_id", ((Int64)result).ObjectToNullableInt32()));
                    }


                }
                // No step inside this block adds errors itself, so the commit depends on the
                // errors recorded before it.
                if (response.Errors.Count == 0)
                {
                    transaction.Commit();
                }

            }
            response.Response = Params;
        }

        /// <summary>
        /// Overwrites every editable column of the record whose item_id comes from idTextEdit. The
        /// creator and creation timestamp are left untouched. It reports success only through the
        /// absence of errors and always returns an empty list.
        /// </summary>
        public static void StockInventoryEdit(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            //Output parameter
            List<Tuple<string, object>> Params = new List<Tuple<string, object>>();
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));

                return;
            }

            if (!FrameworkService.CheckRight(AccessRight.StockInventoryEdit))
            {
                response.AddError(new ResponseMessage(Errors.NOT_ALLOWED_PERMISION, null));

                return;
            }

            Dictionary<string, object> parameters = (Dictionary<string, object>)inputParameters[0];

            using (NpgsqlConnection connection = ServicesUtils.Default.Connection)
            {
                connection.Open();

                NpgsqlTransaction transaction = connection.BeginTransaction();
                // PostgreSQL's row-value form assigns the parenthesised column list from the
                // parenthesised value list in the same order.
                NpgsqlCommand command = new NpgsqlCommand(@"UPDATE " + Properties.Settings.Default.DBSchema + @".stock_invertory si set ( 
    item_type_id,
    price_without_vat,
    client_id,
    breeding_id,
    total_count,
    used_count,
    damaged_count,
    note
) = (
    :initem_type_id,
    :inprice_without_vat,
    :inclient_id,
    :inbreeding_id,
    :intotal_count,
    :inused_count,
    :indamaged_count,
    :innote
) 
where si.item_id = :initem_id", connection);
                if (command != null)
                {
                    // The id is converted with ObjectToInt64 while the other values are bound
                    // unchanged.
                    command.Parameters.AddWithValue("initem_id", parameters["idTextEdit"].ObjectToInt64());
                    command.Parameters.AddWithValue("initem_type_id", parameters["typeComboBoxEdit"]);
                    command.Parameters.AddWithValue("inprice_without_vat", parameters["priceWithoutVATSpinEdit"]);
                    command.Parameters.AddWithValue("inclient_id", parameters["clientIdSearchComboBoxEdit"]);
                    command.Parameters.AddWithValue("inbreeding_id", parameters["breedingIdSearchComboBoxEdit"]);
                    command.Parameters.AddWithValue("intotal_count", parameters["totalPCSspinEdit"]);
                    command.Parameters.AddWithValue("inused_count", parameters["usedPCSSpinEdit"]);
                    command.Parameters.AddWithValue("indamaged_count", parameters["damagedPCSSpinEdit"]);
                    command.Parameters.AddWithValue("innote", parameters["noteMemoEdit"]);



                    ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);
                    int updated = command.ExecuteNonQuery();
                    // The commit also needs at least one matched row. An unknown id leaves the
                    // transaction uncommitted, which rolls back on dispose, and no error is added.
                    if (response.Errors.Count == 0 && updated > 0)
                    {
                        ServicesUtils.Default.Log("Affected rows: " + updated, ServiceLogLevel.Debug);
                        transaction.Commit();
                    }
                }
            }
            response.Response = Params;
        }

        /// <summary>
        /// Loads one record for display. Unlike insert and edit, inputParameters[0] is the item id
        /// itself rather than a dictionary, and no access right is checked.
        /// </summary>
        public static void StockInventoryDetail(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            //Output parameter
            List<Tuple<string, object>> Params = new List<Tuple<string, object>>();
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));

                return;
            }


            using (NpgsqlConnection connection = ServicesUtils.Default.Connection)
            {
                connection.Open();
                // In the client caption, concat_ws skips nulls and NULLIF turns blank groups into
                // null, so empty parts vanish. For example, id 7, name "Jan Novak" and city
                // "Nitra" with no street give "7, Jan Novak, Nitra". With no client, the || chain
                // makes the whole caption null. In the breeding caption only the ear number is
                // coalesced, so a null name or zli_vli makes that caption null.
                NpgsqlCommand command = new NpgsqlCommand(@"
SELECT
si.item_id,
si.item_type_id,
si.price_without_vat,
si.client_id,
cl.client_id || ', ' ||concat_ws(', ', NULLIF(trim(concat_ws(' ', cl.name, cl.surname, cl.first_name, cl.surr_name)), ''), NULLIF(trim(concat_ws(' ', cl.street, cl.building_number)), ''), NULLIF(cl.city, '')),
si.breeding_id,
si.breeding_id || ', ' ||b.name|| ', ' ||b.zli_vli|| ', ' ||COALESCE(en.ear_number, ''),
si.total_count,
si.used_count,
Coalesce(si.total_count,0) - Coalesce(si.used_count,0) - Coalesce(si.damaged_count,0),
si.damaged_count,
si.note
FROM " + Properties.Settings.Default.DBSchema + @".stock_invertory si 
JOIN " + Properties.Settings.Default.DBSchema + @".breeding b ON(b.breeding_id = si.breeding_id)
LEFT JOIN " + Properties.Settings.Default.DBSchema + @".client cl ON(cl.client_id = si.client_id)
LEFT JOIN " + Properties.Settings.Default.DBSchema + @".ear_number en ON(en.ear_number_id = b.ear_number_id)
WHERE si.item_id=:initem_id ", connection);
                if (command != null)
                {
                    command.Parameters.AddWithValue("initem_id", inputParameters[0]);

                    ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);


                    // Only the first row is read. An unknown id leaves Params empty without adding
                    // an error.
                    using (NpgsqlDataReader reader = command.ExecuteReader())
                    {
                        // Read to first row
                        if (reader.Read())
                        {
                            // Keys are the column names the reader reports. Unnamed expression
                            // columns, such as the unused count at index 9, get PostgreSQL's
                            // default name "?column?".
                            Params.Add(new Tuple<string, object>(reader.GetName(0), reader[0].ObjectToInt32()));
                            Params.Add(new Tuple<string, object>(reader.GetName(1), reader[1].ObjectToInt32()));
                            Params.Add(new Tuple<string, object>(reader.GetName(2), reader[2].ObjectToDouble()));
                            // Columns 4 and 6 never get their own entries. Each is the caption
                            // paired with the id before it, keyed by client_id and breeding_id.
                            Params.Add(new Tuple<string, object>(reader.GetName(3), new ItemWithCaption(reader[3].ObjectToNullableInt64(), reader[4].ObjectToNullableString())));
                            Params.Add(new Tuple<string, object>(reader.GetName(5), new ItemWithCaption(reader[5].ObjectToNullableInt64(), reader[6].ObjectToNullableString())));
                            Params.Add(new Tuple<string, object>(reader.GetName(7), reader[7].ObjectToInt32()));
                            Params.Add(new Tuple<string, object>(reader.GetName(8), reader[8].ObjectToInt32()));
                            Params.Add(new Tuple<string, object>(reader.GetName(9), reader[9].ObjectToInt32()));
                            Params.Add(new Tuple<string, object>(reader.GetName(10), reader[10].ObjectToInt32()));
                            Params.Add(new Tuple<string, object>(reader.GetName(11), reader[11].ObjectToString()));
                        }

                    }
                }
            }

            // Assigned even when no row was found, so callers receive an empty list rather than
            // null.
            response.Response = Params;
        }
    }
}
