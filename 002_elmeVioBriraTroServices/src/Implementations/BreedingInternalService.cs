/*
 * Reads and writes animal records, their ear-number assignments and pedigree links in the
 * PostgreSQL schema named by Settings.Default.DBSchema. Each public method takes a list of input
 * parameters, usually one dictionary keyed by form-field names, and checks the count. Most writing
 * methods also check an access right. Results go back through the ResponseContract as errors,
 * information messages, or a list of name/value tuples in Response. Writing methods open a
 * connection from ServicesUtils.Default, start a transaction and commit only under a stated
 * condition. FamilyTreeItemInsert and FamilyTreeItemEdit first call verifyTreeitemExist, which
 * uses its own connection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Extensions;

using Npgsql;
using elmeVio.BriraTro.Shared.Enums;
using elmeVio.BriraTro.Services.Localization;
using System.Drawing.Drawing2D;
using PostSharp.Aspects;
using elmeVio.BriraTro.Shared.Constants;
using Newtonsoft.Json.Linq;
using elmeVio.BriraTro.Services.Properties;
using Newtonsoft.Json;
using System.IO.Compression;
using DevExpress.DataAccess.Native.Excel;


namespace elmeVio.BriraTro.Services.Implementations
{
    /// <summary>
    /// Holds no state. Each method that touches the database opens and disposes its own connection,
    /// so the public methods can be called in any order. GetCommandForBreedingSummary only builds a
    /// command and never opens a connection.
    /// </summary>
    public static class BreedingInternalService
    {

        /// <summary>
        /// Builds, but doesn't execute, the command for the animal list. With countCommand true it
        /// is a count(*) over the filtered join; otherwise it is one page of rows ordered by birth
        /// date, latest first. The single input parameter is a filter dictionary, and every key
        /// read below must be present or the indexer throws. The returned command has no connection
        /// attached, so the caller assigns one and runs it.
        /// </summary>
        public static NpgsqlCommand GetCommandForBreedingSummary(elmeVio.BriraTro.Shared.DataContracts.ResponseContract<elmeVio.BriraTro.Shared.DataContracts.DataSource> response, string limit, string offset, List<object> inputParameters, bool countCommand = false)
        {
            // A wrong count adds a validation error and returns null, so callers must check for
            // null before using the command.
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC, null));
                return null;
            }

            // The as-cast gives null, not an exception, when the element isn't a
            // Dictionary<string, object>.
            Dictionary<string, object> filterDictionary = inputParameters[0] as Dictionary<string, object>;

            // Collects name/value pairs while the where clause is built and binds them only at the
            // end, after the SQL text is chosen. This lets one list serve both the count query and
            // the page query.
            List<Tuple<string, object>> parameters = new List<Tuple<string, object>>();
            string whereClause = "";
            // Tracks whether the leading keyword has been written: the first active filter gets '
            // where ' and each later one gets ' AND '. With the ear-number and breed filters set,
            // the clause reads ' where  <ear compare>  AND  animal_breed_id IN(
            // 0,:in_animal_breed_id0) '.
            bool addedWhereWord = false;

            // An empty string or a null value means this filter is off.
            if (filterDictionary["earNumberTextEdit"] != null && !filterDictionary["earNumberTextEdit"].ToString().Equals(""))
            {
                if (!addedWhereWord)
                {
                    addedWhereWord = true;
                    whereClause = whereClause + " where ";
                }
                else
                {
                    whereClause = whereClause + " AND ";
                }
                // The comparison text and its parameter value both come from ServicesUtils.Default
                // and are built from the same column name and input text. The fragment and the
                // pair added on the next line must change together.
                whereClause = whereClause + " " + ServicesUtils.Default.GetFormatedCompareString("en.ear_number", filterDictionary["earNumberTextEdit"].ToString()) + " ";
                parameters.Add(new Tuple<string, object>("en.ear_number", ServicesUtils.Default.GetFormatedCompareParameter(filterDictionary["earNumberTextEdit"].ToString())));
            }
            // Same pattern for zli_vli: an empty text leaves this filter off.
            if (!filterDictionary["zliVliTextEdit"].ToString().Equals(""))
            {
                if (!addedWhereWord)
                {
                    addedWhereWord = true;
                    whereClause = whereClause + " where ";
                }
                else
                {
                    whereClause = whereClause + " AND ";
                }
                whereClause = whereClause + " " + ServicesUtils.Default.GetFormatedCompareString("zli_vli", filterDictionary["zliVliTextEdit"].ToString()) + " ";
                parameters.Add(new Tuple<string, object>("zli_vli", ServicesUtils.Default.GetFormatedCompareParameter(filterDictionary["zliVliTextEdit"].ToString())));                
            }
            // A checked list arrives as List<object>. Only a non-null, non-empty list adds an IN
            // condition, so ticking nothing means no filtering on animal type.
            if (filterDictionary["animalTypeCheckedListBoxControl"] != null)
            {
                if((filterDictionary["animalTypeCheckedListBoxControl"] as List<object>).Count > 0)
                {
                    if (!addedWhereWord)
                    {
                        addedWhereWord = true;
                        whereClause = whereClause + " where ";
                    }
                    else
                    {
                        whereClause = whereClause + " AND ";
                    }
                    // The list starts with a literal 0 so the SQL stays well formed before the
                    // loop appends one named placeholder per ticked item. With ticked ids 4 and 7
                    // the fragment becomes ' animal_type_id IN(
                    // 0,:in_animal_type_id0,:in_animal_type_id1) ', and 4 and 7 are bound as
                    // Int64.
                    whereClause = whereClause + " animal_type_id" +
                 " IN( 0";
                    for (int i = 0; i < (filterDictionary["animalTypeCheckedListBoxControl"] as List<object>).Count; i++)
                    {
                        whereClause = whereClause + ",:in_animal_type_id" + i;
                        // Each ticked item is turned into a string and then into Int64. The index
                        // suffix keeps placeholder names unique within this filter, and the
                        // per-filter prefix keeps them unique across filters.
                        parameters.Add(new Tuple<string, object>("in_animal_type_id" + i, (filterDictionary["animalTypeCheckedListBoxControl"] as List<object>).ElementAt(i).ObjectToString().ObjectToInt64()));
                    }
                    whereClause = whereClause + ") ";
                } 
            }
            // The breed, drove and gender filters repeat the type filter's pattern with their own
            // column and placeholder prefix. Changing how one IN list is built means changing all
            // four the same way.
            if (filterDictionary["breedCheckedListBoxControl"] != null)
            {
                if ((filterDictionary["breedCheckedListBoxControl"] as List<object>).Count > 0)
                {
                    if (!addedWhereWord)
                    {
                        addedWhereWord = true;
                        whereClause = whereClause + " where ";
                    }
                    else
                    {
                        whereClause = whereClause + " AND ";
                    }

                    whereClause = whereClause + " animal_breed_id" +
                 " IN( 0";
                    for (int i = 0; i < (filterDictionary["breedCheckedListBoxControl"] as List<object>).Count; i++)
                    {
                        whereClause = whereClause + ",:in_animal_breed_id" + i;
                        parameters.Add(new Tuple<string, object>("in_animal_breed_id" + i, (filterDictionary["breedCheckedListBoxControl"] as List<object>).ElementAt(i).ObjectToString().ObjectToInt64()));
                    }
                    whereClause = whereClause + ") ";
                    
                }
            }
            if (filterDictionary["droveCheckedListBoxControl"] != null)
            {
                if ((filterDictionary["droveCheckedListBoxControl"] as List<object>).Count > 0)
                {
                    if (!addedWhereWord)
                    {
                        addedWhereWord = true;
                        whereClause = whereClause + " where ";
                    }
                    else
                    {
                        whereClause = whereClause + " AND ";
                    }

                    whereClause = whereClause + " drove_id" +
                 " IN( 0";
                    for (int i = 0; i < (filterDictionary["droveCheckedListBoxControl"] as List<object>).Count; i++)
                    {
                        whereClause = whereClause + ",:in_drove_id" + i;
                        parameters.Add(new Tuple<string, object>("in_drove_id" + i, (filterDictionary["droveCheckedListBoxControl"] as List<object>).ElementAt(i).ObjectToString().ObjectToInt64()));
                    }
                    whereClause = whereClause + ") ";
                   
                }
            }
            if (filterDictionary["animalGenderCheckedListBoxControl"] != null)
            {
                if ((filterDictionary["animalGenderCheckedListBoxControl"] as List<object>).Count > 0)
                {
                    if (!addedWhereWord)
                    {
                        addedWhereWord = true;
                        whereClause = whereClause + " where ";
                    }
                    else
                    {
                        whereClause = whereClause + " AND ";
                    }

                    whereClause = whereClause + " animal_gender_id" +
                     " IN( 0";
                    for (int i = 0; i < (filterDictionary["animalGenderCheckedListBoxControl"] as List<object>).Count; i++)
                    {
                        whereClause = whereClause + ",:in_animal_gender_id" + i;
                        parameters.Add(new Tuple<string, object>("in_animal_gender_id" + i, (filterDictionary["animalGenderCheckedListBoxControl"] as List<object>).ElementAt(i).ObjectToString().ObjectToInt64()));
                    }
                    whereClause = whereClause + ") ";
                   
                }
            }

            NpgsqlCommand cmd = new NpgsqlCommand();
            if (countCommand)
            {
                // Count query: it uses the same FROM, join and where clause as the page query's
                // inner select, so the count matches the rows that paging walks through. It takes
                // no limit or offset parameters.
                cmd = new NpgsqlCommand(String.Format(@"SELECT count(*) 
FROM " + Settings.Default.DBSchema + @".breeding b
LEFT JOIN " + Settings.Default.DBSchema + @".ear_number en ON (en.ear_number_id=b.ear_number_id)
{0} ", whereClause));
            }
            else
            {
                // Page query. Filtering runs in the inner select on raw column names, because the
                // outer select sees only the quoted result names. The outer level orders by column
                // 5, the birth date, descending, with PostgreSQL putting NULL dates first. The
                // months column takes age(CURRENT_DATE, birth_date) as years*12 + months, plus 1
                // when any days remain, floored at 0. An animal 1 year, 2 months and 10 days old
                // shows 15; a future birth date shows 0.
                cmd = new NpgsqlCommand(String.Format(@"select *
FROM
(
SELECT b.breeding_id as ""ID"",
b.name as ""Meno"",
b.zli_vli as ""Zli/Vli"",
en.ear_number as ""Ušné číslo"",
b.birth_date as ""Dátum narodenia"",
(
SELECT GREATEST((SELECT date_part ('year', f) * 12 + date_part ('month', f) + CASE WHEN date_part ('day', f) > 0 THEN 1 ELSE 0 END),0)
FROM age (CURRENT_DATE, b.birth_date) f
) as ""Mesiacov"",
(select at.name FROM " + Settings.Default.DBSchema + @".code_animal_type at where at.type_id=b.animal_type_id ) as ""Typ"",
(select ab.name FROM " + Settings.Default.DBSchema + @".code_animal_breed ab where ab.breed_id=b.animal_breed_id ) as ""Plemeno"",
b.provenance_farm as ""Farma pôvod"",
(select ag.name FROM " + Settings.Default.DBSchema + @".code_animal_gender ag where gender_id=b.animal_gender_id ) as ""Pohlavie"",
dna_checked as ""DNA"",
children_owned_count as ""Vlastnení potomkovia"",
children_total_count as ""Potomkovia celkom"",
(select ag.name FROM " + Settings.Default.DBSchema + @".drove ag where drove_id=b.drove_id ) as ""Stádo"",
(select cas.name FROM " + Settings.Default.DBSchema + @".code_animal_status cas where cas.status_id=b.animal_status_id ) as ""Status"",
b.note as ""Poznámka""
FROM " + Settings.Default.DBSchema + @".breeding b
LEFT JOIN " + Settings.Default.DBSchema + @".ear_number en ON (en.ear_number_id=b.ear_number_id)
{0}  ) t order by 5 desc  limit :in_limit OFFSET :in_offset", whereClause));
                // limit and offset arrive as text, and a null conversion result is bound as
                // DBNull. PostgreSQL reads LIMIT NULL as no limit and OFFSET NULL as 0, so null
                // inputs return every matching row.
                parameters.Add(new Tuple<string, object>("in_limit", (object)limit.ObjectToNullableInt64() ?? DBNull.Value));
                parameters.Add(new Tuple<string, object>("in_offset", (object)offset.ObjectToNullableInt64() ?? DBNull.Value));

                
            }

            if (cmd != null)
            {
                // Binds parameters in the order they were collected. Each name must match a
                // placeholder written into whereClause or into the query text.
                if (parameters.Count > 0)
                {
                    for (int z = 0; z < parameters.Count; z++)
                    {
                        cmd.Parameters.AddWithValue(parameters[z].Item1, parameters[z].Item2);
                    }

                }
            }
            // The command has no connection yet; whoever executes it has to attach one.
            return cmd;
        }



        /// <summary>
        /// Creates an animal from the single form dictionary and returns its new id under the key
        /// 'task_id'. Requires BreedingCreateBreed. A chosen ear number must not already be
        /// assigned to any animal; if it is, an error is added and nothing is written. The insert
        /// and the ear-number assignment share one transaction.
        /// </summary>
        public static void BreedingInsert(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            // Stays empty unless the insert returns a new id.
            List<Tuple<string, object>> outputList = new List<Tuple<string, object>>();

            // The parameter-count and access-right checks run before any connection is opened, so
            // a rejected call does no database work.
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC, null));
                return;
            }

            if (!FrameworkService.CheckRight(AccessRight.BreedingCreateBreed))
            {
                response.AddError(new ResponseMessage(Errors.NOT_ALLOWED_PERMISION, null));
                return;
            }

            // A direct cast, unlike the as-cast in GetCommandForBreedingSummary: any other element
            // type throws InvalidCastException here.
            Dictionary<string, object> inputDictionary = (Dictionary<string, object>)inputParameters[0];

            // Stays null unless the lookup finds an active ear number, with type_id other than 3,
            // that already has an animal assigned.
            int? assignedBreedingId = null;

            using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
            {
                conn.Open();
                // Every later command runs on conn while this transaction is open. Leaving the
                // using block without Commit closes the connection, and PostgreSQL discards the
                // uncommitted work.
                NpgsqlTransaction trans = conn.BeginTransaction();
                NpgsqlCommand cmd;


                // A null ear-number selection skips both the uniqueness check and the later
                // assignment update.
                if (inputDictionary["earNumberSearchComboBoxEdit"] != null)
                {
                    cmd = new NpgsqlCommand(@"
SELECT en.assigned_breeding_id
FROM " + Settings.Default.DBSchema + @".ear_number en
WHERE ear_number_id = :inear_number_id AND en.type_id<>3 AND en.active", conn);

                    if (cmd != null)
                    {
                        cmd.Parameters.AddWithValue("inear_number_id", inputDictionary["earNumberSearchComboBoxEdit"]);
                        // Logs the formatted command text at debug level before running it; the
                        // same step precedes every query in this class.
                        ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(cmd), ServiceLogLevel.Debug);
                        using (NpgsqlDataReader reader = cmd.ExecuteReader())
                        {
                            // If the ear number is unknown, inactive or of type 3, no row comes
                            // back and assignedBreedingId stays null, so the insert proceeds.
                            while (reader.Read())
                            {
                                assignedBreedingId = reader[0].ObjectToNullableInt32();
                            }
                        }
                    }

                    // A new animal has no id yet, so any existing assignment counts as a conflict.
                    // BreedingEdit differs here: it lets an ear number through when it is already
                    // assigned to the animal being edited.
                    if (assignedBreedingId != null)
                    {
                        response.AddError(new ResponseMessage(@"Zadané ušné číslo sa používa u iného zvieraťa. Prosím opravte si zvolené ušné číslo.", null));
                        return;
                    }

                }

                object oID = null;


                // created_timestamp comes from the database clock, and 'returning breeding_id'
                // makes ExecuteScalar yield the new key.
                cmd = new NpgsqlCommand(@" INSERT INTO " + Settings.Default.DBSchema + @".breeding 
( 
 created_by_user_id, 
 created_timestamp,
 name,
 zli_vli,
 birth_date,
 animal_type_id,
 animal_breed_id,
 provenance_farm,
 animal_gender_id,
 dna_checked,
 children_owned_count,
 children_total_count,
 drove_id,
 animal_status_id,
 note,
 ear_number_id,
 bonitation_date,
 dna_checked_date
)
VALUES 
(
 :increated_by_user_id, 
 CURRENT_TIMESTAMP(6),
 :inname,
 :inzli_vli,
 :inbirth_date,
 :inanimal_type_id,
 :inanimal_breed_id,
 :inprovenance_farm,
 :inanimal_gender_id,
 :indna_checked,
 :inchildren_owned_count,
 :inchildren_total_count,
 :indrove_id,
 :inanimal_status_id,
 :innote,
 :inear_number,
 :in_bonitation_date,
 :indna_checked_date
)
	returning breeding_id", conn);

                if (cmd != null)
                {
                    // With no session, user 0 is recorded as the creator.
                    cmd.Parameters.AddWithValue("increated_by_user_id", ServicesUtils.Default.Session == null ? 0 : ServicesUtils.Default.Session.User.Id);
                    cmd.Parameters.AddWithValue("inname", inputDictionary["nameTextEdit"]);
                    cmd.Parameters.AddWithValue("inzli_vli", inputDictionary["zliVliTextEdit"]);

                    // Only the birth date is converted before binding. Every other value is bound
                    // as the form sent it, so its runtime type decides which PostgreSQL type
                    // Npgsql infers.
                    cmd.Parameters.AddWithValue("inbirth_date", inputDictionary["birthDateDateEdit"].ObjectToNullableDateTime());
                    cmd.Parameters.AddWithValue("inanimal_type_id", inputDictionary["animalTypeComboBoxEdit"]);
                    cmd.Parameters.AddWithValue("inanimal_breed_id", inputDictionary["breedComboBoxEdit"]);
                    cmd.Parameters.AddWithValue("inprovenance_farm", inputDictionary["farmTextEdit"]);
                    cmd.Parameters.AddWithValue("inanimal_gender_id", inputDictionary["genderComboBoxEdit"]);
                    cmd.Parameters.AddWithValue("indna_checked", inputDictionary["dnaCheckEdit"]);
                    cmd.Parameters.AddWithValue("inchildren_owned_count", inputDictionary["ownedChildrenSpinEdit"]);
                    cmd.Parameters.AddWithValue("inchildren_total_count", inputDictionary["totalChildrenSpinEdit"]);
                    cmd.Parameters.AddWithValue("indrove_id", inputDictionary["droveComboBoxEdit"]);
                    cmd.Parameters.AddWithValue("inanimal_status_id", inputDictionary["statusComboBoxEdit"]);
                    cmd.Parameters.AddWithValue("innote", inputDictionary["noteMemoEdit"]);

                    cmd.Parameters.AddWithValue("inear_number", inputDictionary["earNumberSearchComboBoxEdit"]);
                    cmd.Parameters.AddWithValue("in_bonitation_date", inputDictionary["bonitationDateEdit"]);
                    cmd.Parameters.AddWithValue("indna_checked_date", inputDictionary["dnaDateEdit"]);


                    ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(cmd), ServiceLogLevel.Debug);
                    oID = cmd.ExecuteScalar();
                    // The new key comes back as a bigint (long) and is narrowed to int for the
                    // output. If the result isn't a long, no id is reported and the ear-number
                    // update below is skipped.
                    if (oID is long)
                    {
                        outputList.Add(new Tuple<string, object>("task_id", ((long)oID).ObjectToNullableInt32()));
                    }
                    // The chosen ear number is marked as this animal's (as BreedingEdit does), so later checks see it.
                    if (oID is long && inputDictionary["earNumberSearchComboBoxEdit"] != null)
                    {
                        cmd = new NpgsqlCommand(@"UPDATE " + Settings.Default.DBSchema + @".ear_number set assigned_breeding_id=:inassigned_breeding_id where ear_number_id = :inear_number_id", conn);
                        cmd.Parameters.AddWithValue("inear_number_id", inputDictionary["earNumberSearchComboBoxEdit"]);
                        cmd.Parameters.AddWithValue("inassigned_breeding_id", oID);
                        cmd.ExecuteNonQuery();
                    }
                }

                

                


                // Any error already in response, including ones added before this call, blocks the
                // commit. The conflict path above returns before reaching this point.
                if (response.Errors.Count == 0)
                {
                    trans.Commit();
                }
            }
            // Set even when no id came back, in which case the list is empty. The early returns
            // above leave Response unset.
            response.Response = outputList;
        }

        /// <summary>
        /// Adds a pedigree link for animal record Id, of kind type_id, between the animals picked
        /// in the parent and child boxes. Requires FamilyTreeCreate. A duplicate is reported as
        /// information rather than as an error, and nothing is written.
        /// </summary>
        public static void FamilyTreeItemInsert(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            List<Tuple<string, object>> outputList = new List<Tuple<string, object>>();

            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC, null));
                return;
            }
            
            if (!FrameworkService.CheckRight(AccessRight.FamilyTreeCreate))
            {
                response.AddError(new ResponseMessage(Errors.NOT_ALLOWED_PERMISION, null));
                return;
            }

            Dictionary<string, object> inputDictionary = (Dictionary<string, object>)inputParameters[0];


            // The existence check looks for the row as the insert below stores it (after the swap).
            if (!verifyTreeitemExist(inputDictionary["Id"].ObjectToInt32(),
                inputDictionary["childrenSearchComboBoxEdit"].ObjectToInt32(),
                inputDictionary["parentSearchComboBoxEdit"].ObjectToInt32(),
                inputDictionary["type_id"].ObjectToInt32()))
            {

                // The swap changes the caller's dictionary in place and leaves both entries as
                // int. Say parent 10 and child 20 are picked. The check above looked for
                // parent_animal_id 20 and animal_id 10, and the insert below stores animal_id 10
                // and parent_animal_id 20. The check must read the keys before this swap.
                int tempId = inputDictionary["parentSearchComboBoxEdit"].ObjectToInt32();
                inputDictionary["parentSearchComboBoxEdit"] = inputDictionary["childrenSearchComboBoxEdit"].ObjectToInt32();
                inputDictionary["childrenSearchComboBoxEdit"] = tempId;

                using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
                {
                    conn.Open();
                    // The insert is committed only if response holds no errors.
                    // verifyTreeitemExist ran on its own connection, outside this transaction.
                    NpgsqlTransaction trans = conn.BeginTransaction();


                    NpgsqlCommand cmd = new NpgsqlCommand(@" INSERT INTO " + Settings.Default.DBSchema + @".animal_pedigree 
( 
 created_by_user_id, 
 created_timestamp,
 breeding_id,
 animal_id,
 parent_animal_id,
 type_id
)
VALUES 
(
 :increated_by_user_id, 
 CURRENT_TIMESTAMP(6),
 :inbreeding_id,
 :inanimal_id,
 :inparent_animal_id,
 :intype_id
)
	returning record_id", conn);

                    if (cmd != null)
                    {
                        cmd.Parameters.AddWithValue("increated_by_user_id", ServicesUtils.Default.Session == null ? 0 : ServicesUtils.Default.Session.User.Id);
                        cmd.Parameters.AddWithValue("inbreeding_id", inputDictionary["Id"]);
                        cmd.Parameters.AddWithValue("inanimal_id", inputDictionary["childrenSearchComboBoxEdit"]);
                        cmd.Parameters.AddWithValue("inparent_animal_id", inputDictionary["parentSearchComboBoxEdit"]);
                        cmd.Parameters.AddWithValue("intype_id", inputDictionary["type_id"]);
                        

                        ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(cmd), ServiceLogLevel.Debug);

                        // 'returning record_id' hands the new key back through ExecuteScalar; it
                        // is reported under 'record_id' as an int.
                        object oID = cmd.ExecuteScalar();
                        if (oID != null)
                        {
                            outputList.Add(new Tuple<string, object>("record_id", oID.ObjectToNullableInt32()));
                        }
                    }

                    if (response.Errors.Count == 0)
                    {
                        trans.Commit();
                    }
                }



                response.Response = outputList;





            }
            else
            {
                // A duplicate only adds an information message and leaves response.Response unset.
                ResponseMessage rm = new ResponseMessage("Táto položka už existuje.", null);
                response.AddInformation(rm);
            }


        }

        /// <summary>
        /// Looks up one animal by the id passed directly as the sole input parameter. It returns
        /// the animal under the key 'breeding_id' as an ItemWithCaption with the caption 'id, name,
        /// zli_vli, ear number'. The third column, the constant 1, is never read. No matching row
        /// gives an empty list.
        /// </summary>
        public static void FamilyTreeDetail(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            List<Tuple<string, object>> outputList = new List<Tuple<string, object>>();

            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC, null));
                return;
            }

            using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
            {
                conn.Open();

                // Only the ear number is wrapped in COALESCE. Under PostgreSQL's || rules, a NULL
                // name or zli_vli makes the whole caption NULL. A missing ear number leaves a
                // caption such as '12, Bella, AB, ' that ends in a comma and space.
                NpgsqlCommand cmd = new NpgsqlCommand(@"
SELECT b.breeding_id,
b.breeding_id || ', ' ||b.name|| ', ' ||b.zli_vli|| ', ' ||COALESCE(en.ear_number,''),
1
FROM " + Settings.Default.DBSchema + @".breeding b
LEFT JOIN " + Settings.Default.DBSchema + @".ear_number en ON (en.ear_number_id=b.ear_number_id)
WHERE breeding_id = :inbreeding_id", conn);

                if (cmd != null)
                {
                    cmd.Parameters.AddWithValue("inbreeding_id", inputParameters[0]);
                    ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(cmd), ServiceLogLevel.Debug);
                    using (NpgsqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // The key is the reader's column name, breeding_id. A null id still
                            // produces an entry, with a null value.
                            if (reader[0].ObjectToNullableInt64().HasValue)
                            {
                                outputList.Add(new Tuple<string, object>(reader.GetName(0), new ItemWithCaption(reader[0].ObjectToNullableInt64(), reader[1].ObjectToNullableString())));

                            }
                            else
                            {
                                outputList.Add(new Tuple<string, object>(reader.GetName(0), null));
                            }
                        }
                    }
                }
            }

            response.Response = outputList;
        }

        /// <summary>
        /// Same lookup and output as FamilyTreeDetail, without the constant column; here the
        /// placeholder is named breeding_id.
        /// </summary>
        public static void BreedingBaseInfo(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            List<Tuple<string, object>> outputList = new List<Tuple<string, object>>();

            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC, null));
                return;
            }

            using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
            {
                conn.Open();

                NpgsqlCommand cmd = new NpgsqlCommand(@"
SELECT b.breeding_id,
b.breeding_id || ', ' ||b.name|| ', ' ||b.zli_vli|| ', ' ||COALESCE(en.ear_number,'')
FROM " + Settings.Default.DBSchema + @".breeding b
LEFT JOIN " + Settings.Default.DBSchema + @".ear_number en ON (en.ear_number_id=b.ear_number_id)
WHERE breeding_id = :breeding_id", conn);

                if (cmd != null)
                {
                    cmd.Parameters.AddWithValue("breeding_id", inputParameters[0]);
                    ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(cmd), ServiceLogLevel.Debug);
                    using (NpgsqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            if (reader[0].ObjectToNullableInt64().HasValue)
                            {
                                outputList.Add(new Tuple<string, object>(reader.GetName(0), new ItemWithCaption(reader[0].ObjectToNullableInt64(), reader[1].ObjectToNullableString())));

                            }
                            else
                            {
                                outputList.Add(new Tuple<string, object>(reader.GetName(0), null));
                            }
                        }
                    }
                }
            }

            response.Response = outputList;
        }




        /// <summary>
        /// Loads one animal's edit-form values by the id given as the sole input parameter. It
        /// emits one tuple per column, named by the reader's column names, except column 10, which
        /// is merged into the entry for column 9. An empty list means there is no such animal.
        /// </summary>
        public static void BreedingDetail(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            List<Tuple<string, object>> outputList = new List<Tuple<string, object>>();

            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC, null));
                return;
            }

            using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
            {
                conn.Open();

                // The photo joins are LEFT joins. An animal without an active profile photo, or
                // whose photo file is marked deleted, still returns one row with file_id NULL.
                // Several active profile photos give several rows, and only the first is read
                // below.
                NpgsqlCommand cmd = new NpgsqlCommand(@"
SELECT 
b.breeding_id,
b.animal_gender_id,
b.dna_checked,
b.name,
b.animal_type_id,
b.children_owned_count,
b.children_total_count,
b.zli_vli,
b.animal_breed_id,
en.ear_number_id,
en.ear_number_id || ', ' ||en.ear_number,
b.provenance_farm,
b.drove_id,
b.animal_status_id,
b.note as ""Poznámka"",
b.birth_date, 
f.file_id,
b.bonitation_date,
b.dna_checked_date
FROM " + Settings.Default.DBSchema + @".breeding b LEFT JOIN  " + Settings.Default.DBSchema + @".breed_photo bp ON (b.breeding_id=bp.breeding_id AND bp.profile_photo AND bp.active) LEFT JOIN " + Settings.Default.DBSchema + @".file f ON (bp.file_id=f.file_id AND f.deleted = false) LEFT JOIN " + Settings.Default.DBSchema + @".ear_number en ON(en.ear_number_id = b.ear_number_id) WHERE b.breeding_id=:inbreeding_id ", conn);

                if (cmd != null)
                {
                    cmd.Parameters.AddWithValue("inbreeding_id", inputParameters[0]);
                    ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(cmd), ServiceLogLevel.Debug);
                    using (NpgsqlDataReader reader = cmd.ExecuteReader())
                    {
                        // Only the first row is read. Columns 0–8 and 11–14 go through
                        // non-nullable conversions, while the photo id and the three dates keep
                        // nulls.
                        if (reader.Read())
                        {
                            outputList.Add(new Tuple<string, object>(reader.GetName(0), reader[0].ObjectToInt32()));
                            outputList.Add(new Tuple<string, object>(reader.GetName(1), reader[1].ObjectToInt32()));
                            outputList.Add(new Tuple<string, object>(reader.GetName(2), reader[2].ObjectToBoolean()));
                            outputList.Add(new Tuple<string, object>(reader.GetName(3), reader[3].ObjectToString()));
                            outputList.Add(new Tuple<string, object>(reader.GetName(4), reader[4].ObjectToInt32()));
                            outputList.Add(new Tuple<string, object>(reader.GetName(5), reader[5].ObjectToInt32()));
                            outputList.Add(new Tuple<string, object>(reader.GetName(6), reader[6].ObjectToInt32()));
                            outputList.Add(new Tuple<string, object>(reader.GetName(7), reader[7].ObjectToString()));
                            outputList.Add(new Tuple<string, object>(reader.GetName(8), reader[8].ObjectToInt32()));

                            // Columns 9 and 10 merge into one entry named ear_number_id: the id
                            // plus the caption 'id, ear number', for example 5 and '5, 1001'. With
                            // no ear number, the LEFT join leaves both NULL.
                            outputList.Add(new Tuple<string, object>(reader.GetName(9), new ItemWithCaption(reader[9].ObjectToNullableInt64(), reader[10].ObjectToNullableString())));
               

                            outputList.Add(new Tuple<string, object>(reader.GetName(11), reader[11].ObjectToString()));
                            outputList.Add(new Tuple<string, object>(reader.GetName(12), reader[12].ObjectToInt32()));
                            outputList.Add(new Tuple<string, object>(reader.GetName(13), reader[13].ObjectToInt32()));
                            // This key is the quoted alias of column 14, not a plain column name
                            // like the other keys.
                            outputList.Add(new Tuple<string, object>(reader.GetName(14), reader[14].ObjectToString()));
                            outputList.Add(new Tuple<string, object>(reader.GetName(15), reader[15].ObjectToNullableDateTime()));
                            outputList.Add(new Tuple<string, object>(reader.GetName(16), reader[16].ObjectToNullableInt32()));
                            outputList.Add(new Tuple<string, object>(reader.GetName(17), reader[17].ObjectToNullableDateTime()));
                            outputList.Add(new Tuple<string, object>(reader.GetName(18), reader[18].ObjectToNullableDateTime()));
                        }

                    }
                }
            }

            response.Response = outputList;
        }

        /// <summary>
        /// Lists the pedigree links for one animal record and one link kind: input 0 is the
        /// breeding id and input 1 the type id. Each row becomes a tuple of animal_id,
        /// parent_animal_id, name, ear number, gender name, small-photo bytes or null, and breeding
        /// id. The whole set goes out as an array under 'result'.
        /// </summary>
        public static void AnimalPedigree(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            List<Tuple<string, object>> outputList = new List<Tuple<string, object>>();

            if (inputParameters.Count != 2)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC, null));
                return;
            }
            
            using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
            {
                conn.Open();

                // The inner joins drop links whose animal_id has no breeding row or whose animal's
                // gender id has no code row. Photo and ear number are LEFT joins and may be
                // missing.
                NpgsqlCommand cmd = new NpgsqlCommand(@"
SELECT 
ap.animal_id,
ap.parent_animal_id,
b.name,
en.ear_number,
ag.name,
f.path, 
f.name, 
f.extension,
b.breeding_id
FROM " + Settings.Default.DBSchema + @".animal_pedigree ap 
JOIN " + Settings.Default.DBSchema + @".breeding b ON (b.breeding_id=ap.animal_id)
JOIN " + Settings.Default.DBSchema + @".code_animal_gender ag ON (ag.gender_id=b.animal_gender_id)
LEFT JOIN " + Settings.Default.DBSchema + @".breed_photo bp ON (bp.breeding_id=b.breeding_id AND bp.profile_photo and bp.active)
LEFT JOIN " + Settings.Default.DBSchema + @".file f ON (f.file_id=bp.file_id)
LEFT JOIN " + Settings.Default.DBSchema + @".ear_number en ON(en.ear_number_id = b.ear_number_id)
WHERE ap.breeding_id=:inbreeding_id
AND ap.type_id=:intype_id", conn);

                if (cmd != null)
                {
                    cmd.Parameters.AddWithValue("inbreeding_id", inputParameters[0]);
                    cmd.Parameters.AddWithValue("intype_id", inputParameters[1]);
                    
                    ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(cmd), ServiceLogLevel.Debug);

                    // Rows are gathered in a list and handed out as an array only after the reader
                    // is closed.
                    List<Tuple<int, int, string, string, string, byte[], int>> resultList = new List<Tuple<int, int, string, string, string, byte[], int>>();

                    using (NpgsqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string photoPath = reader[5].ObjectToString();
                            string photoName = reader[6].ObjectToString();
                            string photoExtension = reader[7].ObjectToString();


                            // The thumbnail path joins the stored path, name, '_small' and the
                            // extension with no separators added. The path must therefore end in a
                            // separator and the extension must include its dot: 'photos/', 'a1'
                            // and '.jpg' give 'photos/a1_small.jpg'.
                            string zmenseny = photoPath + photoName + "_small" + photoExtension;

                            byte[] photo;
                            if (File.Exists(zmenseny))
                            {
                                // The image is loaded, converted to bytes in its own raw format
                                // and disposed inside the using block, so the file isn't held open
                                // after this row. A missing thumbnail gives a null photo instead
                                // of an exception.
                                using (Image image = Image.FromFile(zmenseny))
                                {
                                    photo = DevExpress.XtraEditors.Controls.ByteImageConverter.ToByteArray(image, image.RawFormat);
                                }
                            }
                            else
                            {
                                photo = null;
                            }

                            // The tuple's field order is what callers unpack; adding or moving a
                            // column means changing the tuple type, this constructor call and the
                            // readers together.
                            resultList.Add(new Tuple<int, int, string, string, string, byte[], int>(reader[0].ObjectToInt32(), reader[1].ObjectToInt32(), reader[2].ObjectToString(), reader[3].ObjectToString(), reader[4].ObjectToString(), photo, reader[8].ObjectToInt32()));

                        }
                    }
                    outputList.Add(new Tuple<string, object>("result", resultList.ToArray()));

                }
            }

            response.Response = outputList;
            
        }

   

        /// <summary>
        /// Updates an animal. The caller needs BreedingEditBreed. The field update and the
        /// ear-number assignment share one transaction.
        /// </summary>
        public static void BreedingEdit(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            List<Tuple<string, object>> outputList = new List<Tuple<string, object>>();

            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC, null));
                return;
            }

            if (!FrameworkService.CheckRight(AccessRight.BreedingEditBreed))
            {
                response.AddError(new ResponseMessage(Errors.NOT_ALLOWED_PERMISION, null));
                return;
            }

            Dictionary<string, object> inputDictionary = (Dictionary<string, object>)inputParameters[0];

            using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
            {
                conn.Open();
                // The uniqueness check, the field update and the ear-number assignment all run on
                // conn inside this transaction. An early return leaves it uncommitted, so nothing
                // is saved.
                NpgsqlTransaction trans = conn.BeginTransaction();
                NpgsqlCommand cmd = null;



                if (inputDictionary["earNumberSearchComboBoxEdit"] != null)
                {
                    cmd = new NpgsqlCommand(@"
SELECT en.assigned_breeding_id
FROM " + Settings.Default.DBSchema + @".ear_number en
WHERE ear_number_id = :inear_number_id AND en.type_id<>3 AND en.active", conn);

                    int? assignedBreedingId = null;

                    if (cmd != null)
                    {
                        cmd.Parameters.AddWithValue("inear_number_id", inputDictionary["earNumberSearchComboBoxEdit"]);
                        ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(cmd), ServiceLogLevel.Debug);
                        using (NpgsqlDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                assignedBreedingId = reader[0].ObjectToNullableInt32();
                            }
                        }
                    }

                    // An ear number already assigned to the animal being edited passes. If ear 5
                    // is assigned to animal 12, editing animal 12 with ear 5 proceeds and editing
                    // animal 13 with ear 5 fails. An ear number that returns no row (inactive or
                    // type 3) also passes.
                    if (assignedBreedingId != null && assignedBreedingId != inputDictionary["idTextEdit"].ObjectToNullableInt32())
                    {
                        response.AddError(new ResponseMessage(@"Zadané ušné číslo sa používa u iného zvieraťa. Prosím opravte si zvolené ušné číslo.", null));
                        return;
                    }

                }

                // Every listed column is overwritten from the form, so the dictionary must carry
                // all sixteen fields even when only one changed. birth_date is bound as sent here,
                // without the conversion BreedingInsert applies.
                cmd = new NpgsqlCommand(@"UPDATE " + Settings.Default.DBSchema + @".breeding b set ( 
 name,
 zli_vli,
 birth_date,
 animal_type_id,
 animal_breed_id,
 provenance_farm,
 animal_gender_id,
 dna_checked,
 children_owned_count,
 children_total_count,
 drove_id,
 animal_status_id,
 note,
 ear_number_id,
 bonitation_date,
 dna_checked_date
) = (
 :inname,
 :inzli_vli,
 :inbirth_date,
 :inanimal_type_id,
 :inanimal_breed_id,
 :inprovenance_farm,
 :inanimal_gender_id,
 :indna_checked,
 :inchildren_owned_count,
 :inchildren_total_count,
 :indrove_id,
 :inanimal_status_id,
 :innote,
 :inear_number,
 :inbonitation_date,
 :indna_checked_date
) 
where b.breeding_id = :inbreeding_id", conn);

                if (cmd != null)
                {
                    // idTextEdit is converted to Int64 for the row key here, and again for the
                    // ear-number assignment below.
                    cmd.Parameters.AddWithValue("inbreeding_id", inputDictionary["idTextEdit"].ObjectToInt64());

                    cmd.Parameters.AddWithValue("inname", inputDictionary["nameTextEdit"]);
                    cmd.Parameters.AddWithValue("inzli_vli", inputDictionary["zliVliTextEdit"]);
                    cmd.Parameters.AddWithValue("inbirth_date", inputDictionary["birthDateDateEdit"]);
                    cmd.Parameters.AddWithValue("inanimal_type_id", inputDictionary["animalTypeComboBoxEdit"]);
                    cmd.Parameters.AddWithValue("inanimal_breed_id", inputDictionary["breedComboBoxEdit"]);
                    cmd.Parameters.AddWithValue("inprovenance_farm", inputDictionary["farmTextEdit"]);
                    cmd.Parameters.AddWithValue("inanimal_gender_id", inputDictionary["genderComboBoxEdit"]);
                    cmd.Parameters.AddWithValue("indna_checked", inputDictionary["dnaCheckEdit"]);
                    cmd.Parameters.AddWithValue("inchildren_owned_count", inputDictionary["ownedChildrenSpinEdit"]);
                    cmd.Parameters.AddWithValue("inchildren_total_count", inputDictionary["totalChildrenSpinEdit"]);
                    cmd.Parameters.AddWithValue("indrove_id", inputDictionary["droveComboBoxEdit"]);
                    cmd.Parameters.AddWithValue("inanimal_status_id", inputDictionary["statusComboBoxEdit"]);
                    cmd.Parameters.AddWithValue("innote", inputDictionary["noteMemoEdit"]);
                    cmd.Parameters.AddWithValue("inear_number", inputDictionary["earNumberSearchComboBoxEdit"]);

                    cmd.Parameters.AddWithValue("inbonitation_date", inputDictionary["bonitationDateEdit"]);
                    cmd.Parameters.AddWithValue("indna_checked_date", inputDictionary["dnaDateEdit"]);
                 




                    ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(cmd), ServiceLogLevel.Debug);
                    // The affected-row count is only logged. Zero rows doesn't add an error, so
                    // the commit below still happens.
                    int result = cmd.ExecuteNonQuery();
                    if (response.Errors.Count == 0 && result > 0)
                    {
                        ServicesUtils.Default.Log("Affected rows: " + result, ServiceLogLevel.Debug);
                        
                    }
                }

                // Records this animal on the chosen ear number, so later checks in BreedingInsert
                // and BreedingEdit see the assignment. With no ear number chosen, this step is
                // skipped.
                if (inputDictionary["earNumberSearchComboBoxEdit"] != null)
                {
                    cmd = new NpgsqlCommand(@"UPDATE " + Settings.Default.DBSchema + @".ear_number set assigned_breeding_id=:inassigned_breeding_id
    where ear_number_id = :inear_number_id", conn);

                    if (cmd != null)
                    {
                        cmd.Parameters.AddWithValue("inear_number_id", inputDictionary["earNumberSearchComboBoxEdit"]);
                        cmd.Parameters.AddWithValue("inassigned_breeding_id", inputDictionary["idTextEdit"].ObjectToInt64());

                        ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(cmd), ServiceLogLevel.Debug);
                        int result = cmd.ExecuteNonQuery();
                        if (response.Errors.Count == 0 && result > 0)
                        {
                            ServicesUtils.Default.Log("Affected rows: " + result, ServiceLogLevel.Debug);

                        }
                    }

                }

                // The commit depends only on the error list; the conflict path above returns
                // before reaching this point.
                if (response.Errors.Count == 0)
                {
                    trans.Commit();
                }
            }

            response.Response = outputList;
        }


        /// <summary>
        /// Returns true when an animal_pedigree row with exactly these four values exists.
        /// newParentId is bound to parent_animal_id and newChildrenId to animal_id. The check runs
        /// on its own connection, outside any caller's transaction.
        /// </summary>
        private static bool verifyTreeitemExist(int breedingId, int newParentId, int newChildrenId, int pedigreeType)
        {
            bool result = false;
            using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
            {
                conn.Open();

                NpgsqlCommand cmd = new NpgsqlCommand(@"
SELECT 1
FROM " + Settings.Default.DBSchema + @".animal_pedigree ap
WHERE ap.breeding_id=:inbreeding_id
AND ap.parent_animal_id=:inparent_animal_id
AND ap.animal_id=:inanimal_id
AND ap.type_id=:intype_id", conn);

                if (cmd != null)
                {
                    cmd.Parameters.AddWithValue("inbreeding_id", breedingId);
                    cmd.Parameters.AddWithValue("inparent_animal_id", newParentId);
                    cmd.Parameters.AddWithValue("inanimal_id", newChildrenId);
                    cmd.Parameters.AddWithValue("intype_id", pedigreeType);

                    ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(cmd), ServiceLogLevel.Debug);
                    
                    using (NpgsqlDataReader reader = cmd.ExecuteReader())
                    {
                        // Only whether a first row exists matters; the selected 1 is never read.
                        if (reader.Read())
                        {
                            result = true;
                        }
                    }
                }
            }
            return result;
        }



        /// <summary>
        /// Changes the parent and child of an existing pedigree link. The caller needs
        /// FamilyTreeEdit.
        /// </summary>
        public static void FamilyTreeItemEdit(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            List<Tuple<string, object>> outputList = new List<Tuple<string, object>>();

            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC, null));
                return;
            }

            if (!FrameworkService.CheckRight(AccessRight.FamilyTreeEdit))
            {
                response.AddError(new ResponseMessage(Errors.NOT_ALLOWED_PERMISION, null));
                return;
            }

            Dictionary<string, object> inputDictionary = (Dictionary<string, object>)inputParameters[0];


            // Writes only when the picked parent or child differs from the stored pair (parentId,
            // childrenId) and no link with the new pair exists yet. Unlike FamilyTreeItemInsert
            // there is no swap: the picked parent is checked and stored as parent_animal_id.
            // Picking the same pair as before also lands in the else branch and reports the item
            // as existing.
            if ((inputDictionary["parentSearchComboBoxEdit"].ObjectToInt32() != inputDictionary["parentId"].ObjectToInt32() ||
                inputDictionary["childrenSearchComboBoxEdit"].ObjectToInt32() != inputDictionary["childrenId"].ObjectToInt32()) &&
                !verifyTreeitemExist(inputDictionary["Id"].ObjectToInt32(),
                inputDictionary["parentSearchComboBoxEdit"].ObjectToInt32(),
                inputDictionary["childrenSearchComboBoxEdit"].ObjectToInt32(),
                inputDictionary["pedigreeType"].ObjectToInt32()))
            {
                using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
                {
                    conn.Open();
                    NpgsqlTransaction trans = conn.BeginTransaction();


                    // The breeding id, the type and the old pair select the row; only the parent
                    // and child values change.
                    NpgsqlCommand cmd = new NpgsqlCommand(@"UPDATE " + Settings.Default.DBSchema + @".animal_pedigree ap set ( 
 parent_animal_id,
 animal_id
) = (
 :innewparent_animal_id,
 :innewanimal_id
) 
where ap.breeding_id = :inbreeding_id
AND type_id=:intype_id
AND parent_animal_id=:inoldparent_animal_id
AND animal_id=:inoldanimal_id", conn);

                    if (cmd != null)
                    {
                        cmd.Parameters.AddWithValue("inbreeding_id", inputDictionary["Id"]);

                        cmd.Parameters.AddWithValue("innewparent_animal_id", inputDictionary["parentSearchComboBoxEdit"]);
                        cmd.Parameters.AddWithValue("innewanimal_id", inputDictionary["childrenSearchComboBoxEdit"]);
                        cmd.Parameters.AddWithValue("intype_id", inputDictionary["pedigreeType"]);

                        cmd.Parameters.AddWithValue("inoldparent_animal_id", inputDictionary["parentId"]);
                        cmd.Parameters.AddWithValue("inoldanimal_id", inputDictionary["childrenId"]);



                        ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(cmd), ServiceLogLevel.Debug);
                        int result = cmd.ExecuteNonQuery();
                        // The commit happens only when at least one row changed. If the old pair
                        // matched nothing, the transaction is left uncommitted and response gets
                        // no message.
                        if (response.Errors.Count == 0 && result > 0)
                        {
                            ServicesUtils.Default.Log("Affected rows: " + result, ServiceLogLevel.Debug);
                            trans.Commit();
                        }

                    }
                }
                // The write branch always sets an empty list, whether or not a row changed.
                response.Response = outputList;
            }
            else
            {
                ResponseMessage rm = new ResponseMessage("Táto položka už existuje.", null);
                response.AddInformation(rm);
            }
           

        }

        /// <summary>
        /// Removes the pedigree link identified by breedingId, animalId, parentId and typeId from
        /// the single input dictionary. Requires DeleteParentFamilyTreeItem. The output holds
        /// 'affectedRows' only when something was deleted; with no match the list is empty and
        /// nothing is committed.
        /// </summary>
        public static void DeleteParentFamilyTreeItem(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
           List<Tuple<string, object>> outputList = new List<Tuple<string, object>>();

            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC, null));
                return;
            }
         

            if (!FrameworkService.CheckRight(AccessRight.DeleteParentFamilyTreeItem))
            {
                response.AddError(new ResponseMessage(Errors.NOT_ALLOWED_PERMISION, null));
                return;
            }

            Dictionary<string, object> inputDictionary = (Dictionary<string, object>)inputParameters[0];

            using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
            {
                conn.Open();
                NpgsqlTransaction trans = conn.BeginTransaction();

                // Deletes every row that matches all four values, so several identical links would
                // all be removed and counted together.
                NpgsqlCommand cmd = new NpgsqlCommand(@"DELETE FROM " + Settings.Default.DBSchema + @".animal_pedigree ap
WHERE ap.breeding_id=:breedingId
AND ap.animal_id=:animalId
AND ap.parent_animal_id=:parent_animalId
AND ap.type_id=:typeId ", conn);

                if (cmd != null)
                {
                    // All four keys go through ObjectToInt64 and must match the stored row
                    // exactly. These dictionary keys differ from those used by
                    // FamilyTreeItemInsert and FamilyTreeItemEdit.
                    cmd.Parameters.AddWithValue("breedingId", inputDictionary["breedingId"].ObjectToInt64());
                    cmd.Parameters.AddWithValue("animalId", inputDictionary["animalId"].ObjectToInt64());
                    cmd.Parameters.AddWithValue("parent_animalId", inputDictionary["parentId"].ObjectToInt64());
                    cmd.Parameters.AddWithValue("typeId", inputDictionary["typeId"].ObjectToInt64());
                    ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(cmd), ServiceLogLevel.Debug);
                    int affectedRows = cmd.ExecuteNonQuery();
                    // The commit depends on the delete count, not on the response's error list.
                    if (affectedRows > 0)
                    {
                        trans.Commit();
                        outputList.Add(new Tuple<string, object>("affectedRows", affectedRows));
                    }
                }
            }

            response.Response = outputList;

        }

    }
}
