/*
 * Builds and runs the PostgreSQL commands for veterinary check records: a filtered, paged summary
 * query (or its row count), a soft delete, an update, an insert and a single-record detail read.
 * Every public method takes a list holding exactly one input element and reports problems through
 * the shared response contract instead of throwing for that case. The summary method only builds
 * the command and returns it to its caller to execute, while the write and detail methods open
 * their own connection from ServicesUtils. Delete, Edit and Insert check an access right first and
 * commit their transaction only when the response has collected no errors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Extensions;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using elmeVio.BriraTro.Shared.Enums;
using elmeVio.BriraTro.Services.Properties;
using System.ServiceModel.Web;
using System.Runtime.Serialization.Json;
using Npgsql;
using elmeVio.BriraTro.Services.Localization;
using Newtonsoft.Json;
using elmeVio.BriraTro.Shared;
using DevExpress.XtraReports.UI;

namespace elmeVio.BriraTro.Services.Implementations
{
    public static class VeterinaryChecksInternalService

    {
        /// <summary>
        /// Builds the list command, or with countCommand set the matching count(*) command, from
        /// the first input element, a dictionary keyed by search control names; limit and offset
        /// apply only to the list form. Returns null after adding VALIDATION_ERROR_GENERIC when the
        /// input list does not hold exactly one element.
        /// </summary>
        public static NpgsqlCommand GetCommandForVeterinaryChecksSummary(ResponseContract<DataSource> response, string limit, string offset,
            List<object> inputParameters, bool countCommand = false)

        {
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC, null, null));
                return null;
            }

            // Filter clauses and their parameter values are collected side by side, then bound in
            // one pass once the command text exists.
            var filter = inputParameters[0] as Dictionary<string, object>;
            var additionalFilterPar = new List<Tuple<string, object>>();
            // The clause starts with the active-flag test, so soft-deleted checks (see
            // VeterinaryChecksDelete) drop out of both the list and the count, and flag starts
            // true, so each later clause is joined with AND.
            var additionalFilter = " WHERE vc.active ";
            bool flag = true;

            // The check id filter is skipped when the key is absent, null, or its text is empty;
            // the comparison text and its parameter value both come from ServicesUtils helpers.
            if (filter.ContainsKey("itemIdTextEdit") && filter["itemIdTextEdit"] != null && !filter["itemIdTextEdit"].ObjectToString().Equals(""))
            {
                if (!flag)
                {
                    flag = true;
                    additionalFilter += " where ";
                }
                else
                {
                    additionalFilter += " AND ";
                }

                additionalFilter += " " + ServicesUtils.Default.GetFormatedCompareString("vc.check_id", filter["itemIdTextEdit"].ToString(), false) + " ";
                additionalFilterPar.Add(new Tuple<string, object>("vc.check_id", ServicesUtils.Default.GetFormatedCompareParameter(filter["itemIdTextEdit"].ToString())));
            }


            // Same pattern as the id filter, applied to the ear number joined through the breeding
            // record.
            if (filter.ContainsKey("earNumberTextEdit") && filter["earNumberTextEdit"] != null && !filter["earNumberTextEdit"].ObjectToString().Equals(""))
            {
                if (!flag)
                {
                    flag = true;
                    additionalFilter += " where ";
                }
                else
                {
                    additionalFilter += " AND ";
                }

                additionalFilter += " " + ServicesUtils.Default.GetFormatedCompareString("en.ear_number", filter["earNumberTextEdit"].ToString(), false) + " ";
                additionalFilterPar.Add(new Tuple<string, object>("en.ear_number", ServicesUtils.Default.GetFormatedCompareParameter(filter["earNumberTextEdit"].ToString())));
            }

            if (filter.ContainsKey("droveCheckedListBoxControl") && filter["droveCheckedListBoxControl"] != null)
            {
                // An empty drove selection adds no clause at all, so every drove matches.
                if ((filter["droveCheckedListBoxControl"] as List<object>).Count > 0)
                {
                    if (!flag)
                    {
                        flag = true;
                        additionalFilter += " where ";
                    }
                    else
                    {
                        additionalFilter += " AND ";
                    }

                    // Each selected drove gets its own numbered placeholder; for selections 3 and
                    // 7 the text becomes " vc.drove_id IN( 0, :drove_id0, :drove_id1) " with
                    // drove_id0=3 and drove_id1=7.
                    additionalFilter += " vc.drove_id IN( 0";
                    for (int i = 0; i < (filter["droveCheckedListBoxControl"] as List<object>).Count; i++)
                    {
                        additionalFilter += ", :drove_id" + i;
                        additionalFilterPar.Add(new Tuple<string, object>("drove_id" + i, (filter["droveCheckedListBoxControl"] as List<object>).ElementAt(i).ObjectToInt32()));
                    }
                    additionalFilter += ") ";
                }
            }

            // Any non-null breeding value adds an equality test on the breeding id, converted to
            // Int32.
            if (filter.ContainsKey("breedingIdSearchComboBoxEdit") && filter["breedingIdSearchComboBoxEdit"] != null)
            {
                if (!flag)
                {
                    flag = true;
                    additionalFilter += " where ";
                }
                else
                {
                    additionalFilter += " AND ";
                }

                additionalFilter += " vc.breeding_id = :breeding_id ";
                additionalFilterPar.Add(new Tuple<string, object>("breeding_id", filter["breedingIdSearchComboBoxEdit"].ObjectToInt32()));
            }

            NpgsqlCommand result = new NpgsqlCommand();
            if (countCommand)
            {
                // The count form keeps the same filter text and joins, including ear_number, which
                // the ear number filter refers to, but has no ordering or paging.
                result = new NpgsqlCommand(string.Format(@"SELECT count(*) 
FROM " + Settings.Default.DBSchema + @".veterinary_check vc 
LEFT JOIN " + Settings.Default.DBSchema + @".breeding b ON (b.breeding_id=vc.breeding_id)
LEFT JOIN " + Settings.Default.DBSchema + @".ear_number en ON (en.ear_number_id=b.ear_number_id)
{0} ", additionalFilter));
            }
            else
            {
                // Quoted aliases become the result column names of the list; "order by 1 desc"
                // sorts by check_id, so the highest ids come first, and limit and offset pass
                // through ToSqlNumber before being spliced into the text.
                result = new NpgsqlCommand(string.Format(@"
SELECT
vc.check_id as ""ID"",
(SELECT name FROM " + Settings.Default.DBSchema + @".code_check_type cct where cct.type_id = vc.check_type_id ) as ""Typ kontroly"",
vc.date_of_check as ""Dátum prehliadky"",
b.breeding_id|| ', ' ||b.name|| ', ' ||b.zli_vli|| ', ' ||COALESCE(en.ear_number,'') as ""Zviera detail"",
d.name as ""Číslo farmy"",
vc.diagnose as ""Diagnóza"",
vc.vet_action as ""Veterinárny zásah"",
vc.medicament as ""Liečivo"",
vc.quantity as ""Objem"",
ccat.name as ""Typ aplikácie"",
vc.check_duration as ""Dĺžka ošetrenia (min.)""
FROM " + Settings.Default.DBSchema + @".veterinary_check vc
JOIN " + Settings.Default.DBSchema + @".breeding b ON (b.breeding_id=vc.breeding_id)
JOIN " + Settings.Default.DBSchema + @".code_check_aplication_type ccat ON (ccat.type_id=vc.aplication_type_id)
JOIN " + Settings.Default.DBSchema + @".drove d ON (d.drove_id=vc.drove_id)
LEFT JOIN " + Settings.Default.DBSchema + @".ear_number en ON (en.ear_number_id=b.ear_number_id)
{0} order by 1 desc limit " + ToSqlNumber(limit, "ALL") + " OFFSET " + ToSqlNumber(offset, "0"), additionalFilter));
            }

            if (result != null)
            {
                // Parameter names are taken from the collected tuples, so they must match the
                // placeholders written into additionalFilter above.
                if (additionalFilterPar.Count > 0)
                {
                    for (int i = 0; i < additionalFilterPar.Count; i++)
                    {

                        result.Parameters.AddWithValue(additionalFilterPar[i].Item1, additionalFilterPar[i].Item2);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the value as digits only when it parses as a long, otherwise the fallback: "25"
        /// gives "25", while null or "abc" gives the fallback, "ALL" for the limit (no row limit in
        /// PostgreSQL) or "0" for the offset.
        /// </summary>
        private static string ToSqlNumber(string value, string fallback)
        {
            long number;
            return long.TryParse(value, out number) ? number.ToString() : fallback;
        }


        /// <summary>
        /// Soft-deletes one check by setting active to false rather than removing the row; the
        /// first input element must be a dictionary holding the record id under "Id".
        /// </summary>
        public static void VeterinaryChecksDelete(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            var result = new List<Tuple<string, object>>();
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC, null, null));
                return;
            }

            // Without the delete right nothing touches the database and only NOT_ALLOWED_PERMISION
            // is added to the response.
            if (FrameworkService.CheckRight(AccessRight.VeterinaryChecksDelete))
            {
                var filter = (Dictionary<string, object>)inputParameters[0];
                var timestamp = DateTime.Now;
                using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
                {
                    conn.Open();
                    NpgsqlTransaction trans = conn.BeginTransaction();

                    NpgsqlCommand cmd = new NpgsqlCommand(@"UPDATE " + Settings.Default.DBSchema + @".veterinary_check set active=false
where check_id = :check_id", conn);
                    if (cmd != null)
                    {
                        // The id is bound as given, without conversion; a missing "Id" key throws
                        // KeyNotFoundException from the dictionary indexer.
                        cmd.Parameters.AddWithValue("check_id", filter["Id"]);
                        ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(cmd), ServiceLogLevel.Debug);



                        int nAffectedRows = cmd.ExecuteNonQuery();
                        // The commit needs both an error-free response and at least one updated
                        // row; for an unknown id zero rows change and the transaction ends
                        // uncommitted when the connection is disposed.
                        if (response.Errors.Count == 0)
                        {
                            if (nAffectedRows > 0)
                            {
                                ServicesUtils.Default.Log("Affected rows: " + nAffectedRows, ServiceLogLevel.Debug);
                                trans.Commit();
                            }
                        }
                    }
                }
                // On success the response carries an empty list, so callers learn the outcome from
                // the error list only.
                response.Response = result;
            }
            else
            {
                response.AddError(new ResponseMessage(Errors.NOT_ALLOWED_PERMISION, null, null));
            }
        }

        /// <summary>
        /// Overwrites the editable columns of one check, identified by "idTextEdit", from a
        /// dictionary keyed by the edit form's control names; access is gated by the edit right.
        /// </summary>
        public static void VeterinaryChecksEdit(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            var result = new List<Tuple<string, object>>();
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC, null, null));
                return;
            }

            if (FrameworkService.CheckRight(AccessRight.VeterinaryChecksEdit))
            {
                var filter = (Dictionary<string, object>)inputParameters[0];
                var timestamp = DateTime.Now;
                using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
                {
                    conn.Open();
                    NpgsqlTransaction trans = conn.BeginTransaction();

                    NpgsqlCommand cmd = new NpgsqlCommand("UPDATE " + Settings.Default.DBSchema + @".veterinary_check vc set ( 
breeding_id,
date_of_check,
drove_id,
diagnose,
vet_action,
medicament,
quantity,
check_duration,
aplication_type_id,
check_type_id
) = (
:inbreeding_id,
:indate_of_check,
:indrove_id,
:indiagnose,
:invet_action,
:inmedicament,
:inquantity,
:incheck_duration,
:inaplication_type_id,
:incheck_type_id
) 
where vc.check_id = :incheck_id", conn);
                    if (cmd != null)
                    {
                        // Only the id is converted, to Int64; all other values are bound with
                        // whatever runtime type the caller put in the dictionary, and any missing
                        // key throws KeyNotFoundException before the update runs.
                        cmd.Parameters.AddWithValue("incheck_id", filter["idTextEdit"].ObjectToInt64());
                        cmd.Parameters.AddWithValue("inbreeding_id", filter["breedingIdSearchComboBoxEdit"]);
                        cmd.Parameters.AddWithValue("indate_of_check", filter["checkActionDateEdit"]);
                        cmd.Parameters.AddWithValue("indrove_id", filter["droveComboBoxEdit"]);
                        cmd.Parameters.AddWithValue("indiagnose", filter["diagnosisMemoEdit"]);
                        cmd.Parameters.AddWithValue("invet_action", filter["veterinaryActionMemoEdit"]);
                        cmd.Parameters.AddWithValue("inmedicament", filter["medicamentMemoEdit"]);
                        cmd.Parameters.AddWithValue("inquantity", filter["quantityTextEdit"]);
                        cmd.Parameters.AddWithValue("incheck_duration", filter["checkDurationTextEdit"]);
                        cmd.Parameters.AddWithValue("inaplication_type_id", filter["aplicationTypeComboBoxEdit"]);
                        cmd.Parameters.AddWithValue("incheck_type_id", filter["checkTypeComboBoxEdit"]);

                        ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(cmd), ServiceLogLevel.Debug);
                        int nAffectedRows = cmd.ExecuteNonQuery();
                        // As in delete, nothing is committed unless the response is error-free and
                        // the update matched at least one row.
                        if (response.Errors.Count == 0)
                        {
                            if (nAffectedRows > 0)
                            {
                                ServicesUtils.Default.Log("Affected rows: " + nAffectedRows, ServiceLogLevel.Debug);
                                trans.Commit();
                            }
                        }
                    }
                }
                response.Response = result;
            }
            else
            {
                response.AddError(new ResponseMessage(Errors.NOT_ALLOWED_PERMISION, null, null));
            }
        }

        /// <summary>
        /// Inserts a new check from the same control-keyed dictionary as edit and returns the
        /// generated id, when it comes back as a bigint, as a "check_id" entry in the response
        /// list.
        /// </summary>
        public static void VeterinaryChecksInsert(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            var result = new List<Tuple<string, object>>();
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC, null, null));
                return;
            }

            if (FrameworkService.CheckRight(AccessRight.VeterinaryChecksCreate))
            {
                var filter = (Dictionary<string, object>)inputParameters[0];

                var countNew = 1;
                int? id = null;
                DateTime? startdate = null;
                using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
                {
                    conn.Open();
                    NpgsqlTransaction trans = conn.BeginTransaction();

                    // The creation time is set by the database through CURRENT_TIMESTAMP(6), not
                    // from the application clock, and RETURNING makes ExecuteScalar yield the new
                    // check_id.
                    NpgsqlCommand cmd = new NpgsqlCommand(@" INSERT INTO " + Settings.Default.DBSchema + @".veterinary_check 
( 
created_by_user_id,
created_timestamp,
breeding_id,
date_of_check,
drove_id,
diagnose,
vet_action,
medicament,
quantity,
check_duration,
aplication_type_id,
check_type_id
)
VALUES 
(
:increated_by_user_id, 
CURRENT_TIMESTAMP(6),
:inbreeding_id,
:indate_of_check,
:indrove_id,
:indiagnose,
:invet_action,
:inmedicament,
:inquantity,
:incheck_duration,
:inaplication_type_id,
:incheck_type_id
)
	returning check_id", conn);
                    if (cmd != null)
                    {
                        // With no session the creator is recorded as user 0 instead of failing.
                        cmd.Parameters.AddWithValue("increated_by_user_id", ServicesUtils.Default.Session == null ? 0 : ServicesUtils.Default.Session.User.Id);
                        cmd.Parameters.AddWithValue("inbreeding_id", filter["breedingIdSearchComboBoxEdit"]);
                        cmd.Parameters.AddWithValue("indate_of_check", filter["checkActionDateEdit"]);
                        cmd.Parameters.AddWithValue("indrove_id", filter["droveComboBoxEdit"]);
                        cmd.Parameters.AddWithValue("indiagnose", filter["diagnosisMemoEdit"]);
                        cmd.Parameters.AddWithValue("invet_action", filter["veterinaryActionMemoEdit"]);
                        cmd.Parameters.AddWithValue("inmedicament", filter["medicamentMemoEdit"]);
                        cmd.Parameters.AddWithValue("inquantity", filter["quantityTextEdit"]);
                        cmd.Parameters.AddWithValue("incheck_duration", filter["checkDurationTextEdit"]);
                        cmd.Parameters.AddWithValue("inaplication_type_id", filter["aplicationTypeComboBoxEdit"]);
                        cmd.Parameters.AddWithValue("incheck_type_id", filter["checkTypeComboBoxEdit"]);
                        ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(cmd), ServiceLogLevel.Debug);

                        object resultScalar = cmd.ExecuteScalar();

                        // The id is added to the result only when the scalar arrives as a long,
                        // and it is narrowed to a nullable Int32 before being returned.
                        if (resultScalar is long)
                        {

                            result.Add(new Tuple<string, object>("check_id", resultScalar.ObjectToNullableInt32()));
                        }

                    }
                    // Unlike delete and edit, the commit here depends only on the response having
                    // no errors, not on a returned id.
                    if (response.Errors.Count == 0)
                    {
                        trans.Commit();
                    }
                }
                response.Response = result;
            }
            else
            {
                response.AddError(new ResponseMessage(Errors.NOT_ALLOWED_PERMISION, null, null));
            }
        }

        /// <summary>
        /// Loads one check for the edit form; here the first input element is the check id itself,
        /// bound directly rather than read from a dictionary, and no access right is checked.
        /// </summary>
        public static void VeterinaryChecksDetail(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            var result = new List<Tuple<string, object>>();
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC, null, null));
                return;
            }

            using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
            {
                conn.Open();

                // LEFT JOINs keep the check readable even when its breeding or ear number row is
                // missing; COALESCE turns a missing ear number into an empty string.
                NpgsqlCommand cmd = new NpgsqlCommand(@"
SELECT 
vc.check_id,
vc.breeding_id,
b.breeding_id || ', ' ||b.name|| ', ' ||b.zli_vli|| ', ' ||COALESCE(en.ear_number,''),
vc.date_of_check,
vc.drove_id,
vc.diagnose,
vc.vet_action,
vc.medicament,
vc.quantity,
vc.check_duration,
vc.aplication_type_id,
vc.check_type_id
FROM " + Settings.Default.DBSchema + @".veterinary_check vc LEFT JOIN 
" + Settings.Default.DBSchema + @".breeding b ON (b.breeding_id=vc.breeding_id) 
LEFT JOIN " + Settings.Default.DBSchema + @".ear_number en ON (en.ear_number_id = b.ear_number_id)
WHERE vc.check_id=:incheck_id ", conn);
                if (cmd != null)
                {
                    cmd.Parameters.AddWithValue("incheck_id", inputParameters[0]);

                    ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(cmd), ServiceLogLevel.Debug);

                    using (NpgsqlDataReader drr = cmd.ExecuteReader())
                    {
                        // Only the first row is read; when no check matches, the response carries
                        // an empty list.
                        if (drr.Read())
                        {
                            // Each entry is keyed by the SQL column name, which callers use to
                            // match values to fields.
                            result.Add(new Tuple<string, object>(drr.GetName(0), drr[0].ObjectToInt32()));
                            // Columns 1 and 2 are merged into one ItemWithCaption under the
                            // breeding_id name, pairing the id with its "id, name, zli_vli, ear
                            // number" caption, so column 2 never gets its own entry and the index
                            // jumps to 3 next.
                            result.Add(new Tuple<string, object>(drr.GetName(1), new ItemWithCaption(drr[1].ObjectToNullableInt64(), drr[2].ObjectToNullableString())));
                            result.Add(new Tuple<string, object>(drr.GetName(3), drr[3].ObjectToNullableDateTime()));
                            result.Add(new Tuple<string, object>(drr.GetName(4), drr[4].ObjectToInt32()));
                            result.Add(new Tuple<string, object>(drr.GetName(5), drr[5].ObjectToString()));
                            result.Add(new Tuple<string, object>(drr.GetName(6), drr[6].ObjectToString()));
                            result.Add(new Tuple<string, object>(drr.GetName(7), drr[7].ObjectToString()));
                            // Quantity and check duration, like the text columns, are returned as
                            // strings here, while the drove, application type and check type ids
                            // at indexes 4, 10 and 11 are converted to Int32.
                            result.Add(new Tuple<string, object>(drr.GetName(8), drr[8].ObjectToString()));
                            result.Add(new Tuple<string, object>(drr.GetName(9), drr[9].ObjectToString()));
                            result.Add(new Tuple<string, object>(drr.GetName(10), drr[10].ObjectToInt32()));
                            result.Add(new Tuple<string, object>(drr.GetName(11), drr[11].ObjectToInt32()));

                        }
                    }
                }
            }
            response.Response = result;
        }

    }
}
