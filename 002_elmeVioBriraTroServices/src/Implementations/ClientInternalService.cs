/*
 * Serves client and client-contact records stored in PostgreSQL. Some methods build Npgsql
 * commands for paged summary grids and a client's photo list, each with a count variant, and
 * return them unexecuted. The other methods open their own connection to read, insert, update or
 * deactivate one row. Every public method first checks the size of its input list and reports bad
 * input or a missing right by adding an error to the ResponseContract. Form values arrive as
 * dictionaries keyed by editor names, and Field lets two forms that name fields differently share
 * one method. Writes run in a transaction that is committed only when no error was recorded and,
 * for updates and deactivations, a row matched.
 */
using Npgsql;
using System;
using System.Collections.Generic;

using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;
using elmeVio.BriraTro.Shared.Extensions;
using ServiceProperties = elmeVio.BriraTro.Services.Properties;
using elmeVio.BriraTro.Services.Localization;
using System.Drawing.Imaging;
using System.ServiceModel;

using ErrorMessages = elmeVio.BriraTro.Services.Localization.Errors;

namespace elmeVio.BriraTro.Services.Implementations
{
    /// <summary>
    /// Public methods share one call shape: a ResponseContract to fill and a list of input
    /// parameters. Every SQL text starts from the schema name in the service settings, which is
    /// concatenated into the statement, while user values are bound as named parameters. The
    /// builders create commands without a connection, so the caller must attach one and execute
    /// them. The other methods dispose their connection before returning.
    /// </summary>
    public static class ClientInternalService
    {
        /// <summary>
        /// Turns a paging string from the grid into a bound value. For example, "50" becomes 50L.
        /// Any text that long.TryParse rejects, such as "", null or "abc", becomes DBNull, and
        /// PostgreSQL treats a NULL LIMIT or OFFSET as if the clause were absent. A bad limit
        /// therefore returns all matching rows rather than failing.
        /// </summary>
        private static object GetPagingValue(string value)
        {
            long number;
            if (long.TryParse(value, out number))
            {
                return number;
            }
            return DBNull.Value;
        }

        /// <summary>
        /// The form value under the first of the keys present, null when none is: BriraTro's forms and
        /// the car-rental client's (001) name some fields differently and each sends only its own.
        /// </summary>
        private static object Field(Dictionary<string, object> parameters, params string[] keys)
        {
            // Keys are tried in the order given, so the first is the preferred name. Field(p,
            // "phoneTextEdit", "phoneNumberTextEdit") returns the phoneTextEdit value when both
            // keys are present, even if that value is null. A key is taken as long as it exists;
            // its value is not checked.
            foreach (var key in keys)
            {
                if (parameters.ContainsKey(key))
                {
                    return parameters[key];
                }
            }
            return null;
        }

        /// <summary>
        /// Builds the client grid query, or with countCommand its row count, from a single filter
        /// dictionary. Each non-empty filter appends one AND clause and one bound parameter, so the
        /// count and the page select the same rows. Only the page command gets limit and offset. A
        /// list with other than one element adds a validation error and returns null, which the
        /// caller must handle.
        /// </summary>
        public static NpgsqlCommand GetCommandForClientSummary(ResponseContract<DataSource> response, string limit, string offset, List<object> inputParameters, bool countCommand = false)
        {
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(elmeVio.BriraTro.Services.Localization.Errors.VALIDATION_ERROR_GENERIC));
                return null;
            }
            var parameters = inputParameters[0] as Dictionary<string, object>;

            var sqlparams = new List<Tuple<string, object>>();
            // The condition always starts by keeping only active rows, so every filter below joins
            // with AND. Clients deactivated by ClientDelete therefore never appear here.
            string wherecondition = " WHERE cl.active ";
            bool hasWhere = true;
            // An exact match on the id. The value must be non-null and must not print as an empty
            // string before it is converted to an integer.
            if (parameters.ContainsKey("IdTextEdit") && parameters["IdTextEdit"] != null && !parameters["IdTextEdit"].ToString().Equals(""))
            {
                if (!hasWhere)
                {
                    hasWhere = true;
                    wherecondition += " where ";
                }
                else
                {
                    wherecondition += " AND ";
                }
                wherecondition += " cl.client_id = :client_id ";
               
                sqlparams.Add(new Tuple<string, object>("client_id", parameters["IdTextEdit"].ObjectToInt32()));
            }
            //Fields parameters
            if (parameters.ContainsKey("comnanyNameTextEdit") && parameters["comnanyNameTextEdit"] != null && !parameters["comnanyNameTextEdit"].ToString().Equals(""))
            {
                if (!hasWhere)
                {
                    hasWhere = true;
                    wherecondition += " where ";
                }
                else
                {
                    wherecondition += " AND ";
                }
                // The comparison text and its parameter value both come from ServicesUtils. The
                // parameter is added under the column name, so the generated text must refer to
                // that same name.
                wherecondition += " " + ServicesUtils.Default.GetFormatedCompareString("cl.company_name", parameters["comnanyNameTextEdit"].ToString()) + " ";
                sqlparams.Add(new Tuple<string, object>("cl.company_name", ServicesUtils.Default.GetFormatedCompareParameter(parameters["comnanyNameTextEdit"].ToString())));
            }
            if (parameters.ContainsKey("icoTextEdit") && parameters["icoTextEdit"] != null && !parameters["icoTextEdit"].ToString().Equals(""))
            {
                if (!hasWhere)
                {
                    hasWhere = true;
                    wherecondition += " where ";
                }
                else
                {
                    wherecondition += " AND ";
                }
                wherecondition += " " + ServicesUtils.Default.GetFormatedCompareString("cl.ico", parameters["icoTextEdit"].ToString()) + " ";
                sqlparams.Add(new Tuple<string, object>("cl.ico", ServicesUtils.Default.GetFormatedCompareParameter(parameters["icoTextEdit"].ToString())));
            }
            if (parameters.ContainsKey("surnameTextEdit") && parameters["surnameTextEdit"] != null && !parameters["surnameTextEdit"].ToString().Equals(""))
            {
                if (!hasWhere)
                {
                    hasWhere = true;
                    wherecondition += " where ";
                }
                else
                {
                    wherecondition += " AND ";
                }
                wherecondition += " " + ServicesUtils.Default.GetFormatedCompareString("cl.surname", parameters["surnameTextEdit"].ToString()) + " ";
                sqlparams.Add(new Tuple<string, object>("cl.surname", ServicesUtils.Default.GetFormatedCompareParameter(parameters["surnameTextEdit"].ToString())));
            }
            // The car-rental overview's (ClientSummaryView) filters: text editors, checked lists and the birth date.
            var textFilters = new Dictionary<string, string> {
                { "clientIdTextEdit", "cl.client_id" }, { "dicTextEdit", "cl.dic" }, { "icdphTextEdit", "cl.icdph" }, { "companyNameTextEdit", "cl.company_name" },
                { "nameTextEdit", "cl.name" }, { "firstNameTextEdit", "cl.first_name" }, { "surrnameTextEdit", "cl.surr_name" }, { "rentNumberTextEdit", "cl.rent_number" },
                { "idCardNumberTextEdit", "cl.id_card_number" }, { "drivingLicenceNumberTextEdit", "cl.driving_licence_number" }, { "streetTextEdit", "cl.street" },
                { "cityTextEdit", "cl.city" }, { "postCodeTextEdit", "cl.post_code" }, { "emailTextEdit", "cl.email" }, { "phoneNumberTextEdit", "cl.phone" } };
            foreach (var filter in textFilters)
            {
                if (parameters.ContainsKey(filter.Key) && parameters[filter.Key] != null && !parameters[filter.Key].ToString().Equals(""))
                {
                    wherecondition += " AND " + ServicesUtils.Default.GetFormatedCompareString(filter.Value, parameters[filter.Key].ToString()) + " ";
                    sqlparams.Add(new Tuple<string, object>(filter.Value, ServicesUtils.Default.GetFormatedCompareParameter(parameters[filter.Key].ToString())));
                }
            }
            // Checked-list filters match when the column equals any chosen id. For example,
            // typeComboBoxEdit holding [1, 3] adds " AND cl.type_id = ANY(:type_id) " bound to
            // int[] {1, 3}. An empty list, or a value that is not a List<object>, adds nothing.
            var listFilters = new Dictionary<string, string> { { "typeComboBoxEdit", "type_id" }, { "propertyComboBoxEdit", "property_id" }, { "stateComboBoxEdit", "country_id" } };
            foreach (var filter in listFilters)
            {
                if (parameters.ContainsKey(filter.Key) && parameters[filter.Key] is List<object> && (parameters[filter.Key] as List<object>).Count > 0)
                {
                    wherecondition += " AND cl." + filter.Value + " = ANY(:" + filter.Value + ") ";
                    sqlparams.Add(new Tuple<string, object>(filter.Value, (parameters[filter.Key] as List<object>).ConvertAll(v => v.ObjectToInt32()).ToArray()));
                }
            }
            // The birth date filter is applied only when the value is a real DateTime. The time
            // part is dropped, so a picker value with a time still matches the stored date.
            if (parameters.ContainsKey("birthdateDateEdit") && parameters["birthdateDateEdit"] is DateTime)
            {
                wherecondition += " AND cl.birthdate = :birthdate ";
                sqlparams.Add(new Tuple<string, object>("birthdate", ((DateTime)parameters["birthdateDateEdit"]).Date));
            }
            
            NpgsqlCommand command = new NpgsqlCommand();
            if (countCommand)
            {
                // The count query shares only the FROM and WHERE text. It has no ordering or
                // paging placeholders, so no limit or offset is bound for it.
                command = new NpgsqlCommand(string.Format(@"SELECT count(*) 
FROM " + ServiceProperties.Settings.Default.DBSchema + @".client cl 
{0} ", wherecondition));
            }
            else
            {
                // The Slovak aliases are the grid's column captions, and the trailing bare
                // client_id gives the view the id under a fixed name. "order by 1" sorts on the
                // first column, the id, from highest to lowest.
                command = new NpgsqlCommand(string.Format(@"
SELECT
cl.client_id as ""ID"",
(SELECT name FROM " + ServiceProperties.Settings.Default.DBSchema + @".code_client_type ct WHERE ct.type_id=cl.type_id) as ""Typ"",
cl.name as ""Názov"",
cl.first_name as ""Meno"",
cl.surr_name as ""Priezvisko"",
cl.company_name as ""Názov spoločnosti"",
(SELECT name FROM " + ServiceProperties.Settings.Default.DBSchema + @".code_client_property cp WHERE cp.property_id=cl.property_id) as ""Vlastnosť"",
cl.rent_number as ""Číslo zmluvy o nájme"",
cl.street as ""Ulica"",
cl.building_number as ""Popisné číslo"",
cl.city as ""Mesto"",
cl.post_code as ""PSČ"",
(SELECT name FROM " + ServiceProperties.Settings.Default.DBSchema + @".code_country cc WHERE cc.country_id=cl.country_id) as ""Krajina"",
cl.email as ""Email"",
cl.phone as ""Telefón"",
cl.ico as ""IČO"",
cl.dic as ""DIČ"",
cl.icdph as ""IČ DPH"",
cl.birthdate as ""Dátum narodenia"",
cl.id_card_number as ""Číslo OP"",
cl.driving_licence_number as ""Číslo VP"",
cl.note as ""Poznámka"",
cl.client_id
FROM " + ServiceProperties.Settings.Default.DBSchema + @".client cl
{0} order by 1 desc limit :limit OFFSET :offset", wherecondition));
                command.Parameters.AddWithValue("limit", GetPagingValue(limit));
                command.Parameters.AddWithValue("offset", GetPagingValue(offset));
            }

            if (command != null)
            {
                // Filter values are bound only after the text is final. Each name must match a
                // placeholder written into the condition, or the statement fails at execution.
                if (sqlparams.Count > 0)
                {
                    for (int i = 0; i < sqlparams.Count; i++)
                    {
                        command.Parameters.AddWithValue(sqlparams[i].Item1, sqlparams[i].Item2);
                    }
                }
            }
            return command;
        }

        /// <summary>
        /// Builds the contact grid query, or its count, for the contacts of one client. Extra input
        /// elements are tolerated because only the first one is read. With no id given, the result
        /// covers every active contact.
        /// </summary>
        public static NpgsqlCommand GetCommandForClientContactSummary(ResponseContract<DataSource> response, string limit, string offset, List<object> inputParameters, bool countCommand = false)
        {
            if (inputParameters.Count < 1)
            {
                response.AddError(new ResponseMessage(elmeVio.BriraTro.Services.Localization.Errors.VALIDATION_ERROR_GENERIC));
                return null;
            }
            // The car-rental ClientView sends the client id and the active flag instead of a filter.
            var parameters = inputParameters[0] as Dictionary<string, object> ?? new Dictionary<string, object> { { "idTextEdit", inputParameters[0] } };
            var sqlparams = new List<Tuple<string, object>>();
            string wherecondition = " WHERE cc.active ";
            bool hasWhere = true;
            // An empty or null id adds no client restriction. The query then still keeps only
            // active contacts.
            if (parameters.ContainsKey("idTextEdit") && parameters["idTextEdit"] != null && !parameters["idTextEdit"].ToString().Equals(""))
            {
                if (!hasWhere)
                {
                    hasWhere = true;
                    wherecondition += " where  ";
                }
                else
                {
                    wherecondition += " AND ";
                }
                wherecondition += " cc.client_id = :client_id ";

                sqlparams.Add(new Tuple<string, object>("client_id", parameters["idTextEdit"].ObjectToInt32()));
            }
           
            NpgsqlCommand command = new NpgsqlCommand();
            if (countCommand)
            {
                command = new NpgsqlCommand(string.Format(@"SELECT count(*) 
FROM " + ServiceProperties.Settings.Default.DBSchema + @".client_contact cc 
{0} ", wherecondition));
            }
            else
            {
                // contact_id is selected twice: once under the caption "ID" and once as
                // client_contact_id, the name under which the view can read it.
                command = new NpgsqlCommand(string.Format(@"
SELECT
cc.contact_id as ""ID"",
cc.name as ""Meno"",
cc.surname as ""Priezvisko"",
cc.email as ""Email"",
cc.phone as ""Telefón"",
cc.function as ""Funkcia"",
cc.note as ""Poznámka"",
cc.contact_id as client_contact_id
FROM " + ServiceProperties.Settings.Default.DBSchema + @".client_contact cc
{0} order by 1 desc limit :limit OFFSET :offset", wherecondition));
                command.Parameters.AddWithValue("limit", GetPagingValue(limit));
                command.Parameters.AddWithValue("offset", GetPagingValue(offset));
            }

            if (command != null)
            {
                if (sqlparams.Count > 0)
                {
                    for (int i = 0; i < sqlparams.Count; i++)
                    {
                        command.Parameters.AddWithValue(sqlparams[i].Item1, sqlparams[i].Item2);
                    }
                }
            }
            return command;
        }

        /// <summary>
        /// Builds the list, or its count, of the photos of the client whose id is the single input
        /// (ClientView's photo tab); deleted files are left out. file_id, Názov and Prípona are read
        /// by the view.
        /// </summary>
        public static NpgsqlCommand GetCommandForClientPhotoGrid(ResponseContract<DataSource> response, string limit, string offset, List<object> inputParameters, bool countCommand = false)
        {
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(elmeVio.BriraTro.Services.Localization.Errors.VALIDATION_ERROR_GENERIC));
                return null;
            }
            // Both variants share this text, so the count and the page always see the same joined
            // rows. The join keeps only photos whose file row exists and is not marked deleted.
            string from = " FROM " + ServiceProperties.Settings.Default.DBSchema + @".client_photos cp
JOIN " + ServiceProperties.Settings.Default.DBSchema + @".file f ON (f.file_id = cp.file_id)
WHERE cp.client_id = :client_id AND NOT f.deleted ";
            NpgsqlCommand command;
            if (countCommand)
            {
                command = new NpgsqlCommand("SELECT count(*) " + from);
            }
            else
            {
                command = new NpgsqlCommand(@"
SELECT
f.file_id,
f.original_name as ""Názov"",
f.extension as ""Prípona"",
f.datecreated as ""Nahraté""
" + from + " order by 1 desc limit :limit OFFSET :offset");
                command.Parameters.AddWithValue("limit", GetPagingValue(limit));
                command.Parameters.AddWithValue("offset", GetPagingValue(offset));
            }
            // The client id is bound after the branch because both variants need it. The input is
            // converted to a 64-bit value.
            command.Parameters.AddWithValue("client_id", inputParameters[0].ObjectToInt64());
            return command;
        }

        /// <summary>
        /// Adds one client, gated by the ClientCreate right. On success the response holds one pair,
        /// "client_id" with the new id. Every form key read below must be present, or the
        /// dictionary lookup throws.
        /// </summary>
        public static void ClientInsert(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            var result = new List<Tuple<string, object>>();
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(elmeVio.BriraTro.Services.Localization.Errors.VALIDATION_ERROR_GENERIC));
            }
            else if (FrameworkService.CheckRight(AccessRight.ClientCreate))
            {
                var parameters = (Dictionary<string, object>)inputParameters[0];
                // The connection is disposed at the end of this block. A transaction that has not
                // been committed by then is not applied.
                using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
                {
                    conn.Open();
                    NpgsqlTransaction tr = conn.BeginTransaction();

                    var sqlDriveInsert = new NpgsqlCommand(
                    @" INSERT INTO " + ServiceProperties.Settings.Default.DBSchema + @".client 
( 
    created_by_user_id, 
    created_timestamp,
    name,
    surname,
    company_name,
    street,
    building_number,
    city,
    email,
    phone,
    ico,
    dic,
    icdph,
    country_id,
    note,
    active,
    first_name,
    surr_name,
    type_id,
    property_id,
    post_code,
    rent_number,
    id_card_number,
    driving_licence_number,
    birthdate
)
VALUES 
(
    :increated_by_user_id, 
    CURRENT_TIMESTAMP(6),
    :inname,
    :insurname,
    :incompany_name,
    :instreet,
    :inbuilding_number,
    :incity,
    :inemail,
    :inphone,
    :inico,
    :indic,
    :inicdph,
    :incountry_id,
    :innote,
    true,
    :infirst_name,
    :insurr_name,
    :intype_id,
    :inproperty_id,
    :inpost_code,
    :inrent_number,
    :inid_card_number,
    :indriving_licence_number,
    :inbirthdate
)
	returning client_id", conn);

                    // The parameter names below must match the placeholders in the INSERT. Keys
                    // read with a plain indexer are required. Keys read through Field may be
                    // absent, and then null is passed.
                    if (sqlDriveInsert != null)
                    {
                        // When no session exists, 0 is written as the creator's id.
                        sqlDriveInsert.Parameters.AddWithValue("increated_by_user_id", ServicesUtils.Default.Session == null ? 0 : ServicesUtils.Default.Session.User.Id);
                        sqlDriveInsert.Parameters.AddWithValue("inname", parameters["nameTextEdit"]);
                        sqlDriveInsert.Parameters.AddWithValue("insurname", Field(parameters, "surNameTextEdit"));
                        sqlDriveInsert.Parameters.AddWithValue("incompany_name", parameters["companyNameTextEdit"]);
                        sqlDriveInsert.Parameters.AddWithValue("instreet", parameters["streetTextEdit"]);
                        sqlDriveInsert.Parameters.AddWithValue("inbuilding_number", Field(parameters, "buildingNumberTextEdit"));
                        sqlDriveInsert.Parameters.AddWithValue("incity", parameters["cityTextEdit"]);
                        sqlDriveInsert.Parameters.AddWithValue("inemail", parameters["emailTextEdit"]);
                        // BriraTro's form sends phoneTextEdit and the car-rental form sends
                        // phoneNumberTextEdit. The first key present wins.
                        sqlDriveInsert.Parameters.AddWithValue("inphone", Field(parameters, "phoneTextEdit", "phoneNumberTextEdit"));
                        sqlDriveInsert.Parameters.AddWithValue("inico", parameters["icoTextEdit"]);
                        sqlDriveInsert.Parameters.AddWithValue("indic", parameters["dicTextEdit"]);
                        sqlDriveInsert.Parameters.AddWithValue("inicdph", parameters["icdphTextEdit"]);
                        // The country id comes from countryComboBoxEdit, or from
                        // stateComboBoxEdit, which the car-rental form uses for the same column.
                        sqlDriveInsert.Parameters.AddWithValue("incountry_id", Field(parameters, "countryComboBoxEdit", "stateComboBoxEdit"));
                        sqlDriveInsert.Parameters.AddWithValue("innote", Field(parameters, "noteMemoEdit"));
                        sqlDriveInsert.Parameters.AddWithValue("infirst_name", Field(parameters, "firstNameTextEdit"));
                        sqlDriveInsert.Parameters.AddWithValue("insurr_name", Field(parameters, "surrnameTextEdit"));
                        sqlDriveInsert.Parameters.AddWithValue("intype_id", Field(parameters, "typeComboBoxEdit"));
                        sqlDriveInsert.Parameters.AddWithValue("inproperty_id", Field(parameters, "propertyComboBoxEdit"));
                        sqlDriveInsert.Parameters.AddWithValue("inpost_code", Field(parameters, "postCodeTextEdit"));
                        sqlDriveInsert.Parameters.AddWithValue("inrent_number", Field(parameters, "rentNumberTextEdit"));
                        sqlDriveInsert.Parameters.AddWithValue("inid_card_number", Field(parameters, "idCardNumberTextEdit"));
                        sqlDriveInsert.Parameters.AddWithValue("indriving_licence_number", Field(parameters, "drivingLicenceNumberTextEdit"));
                        sqlDriveInsert.Parameters.AddWithValue("inbirthdate", Field(parameters, "birthdateDateEdit"));

                        // Logs the command text at debug level before it runs.
                        ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(sqlDriveInsert), ServiceLogLevel.Debug);

                        // ExecuteScalar returns the value from "returning client_id". Only an
                        // Int64 result is put into the response, converted through
                        // ObjectToNullableInt32. Any other type leaves the result list empty.
                        var dr = sqlDriveInsert.ExecuteScalar();
                        if (dr is Int64)
                        {
                            result.Add(new Tuple<string, object>("client_id", dr.ObjectToNullableInt32()));
                        }
                    }

                    
                    // Only errors already recorded on the response block the commit. An exception
                    // thrown above skips the commit and leaves this method.
                    if (response.Errors.Count == 0)
                    {
                        tr.Commit();
                    }
                }
                response.Response = result;
            }
            else
            {
                response.AddError(new ResponseMessage(ErrorMessages.NOT_ALLOWED_PERMISION));
            }
        }

        /// <summary>
        /// Reads one client by id, without checking any right or the active flag, so deactivated
        /// clients still load. The bare id is the single input parameter. An unknown id gives an
        /// empty list, not an error. The first 20 pairs are the car-rental ClientView's editors in
        /// the order it reads them; BriraTro's surname, building number and note follow.
        /// </summary>
        public static void ClientDetail(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            var result = new List<Tuple<string, object>>();
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(elmeVio.BriraTro.Services.Localization.Errors.VALIDATION_ERROR_GENERIC));
            }
            else
            {
                // No right is checked here, so any caller that reaches this method can read a
                // client.
                using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
                {
                    conn.Open();
                    NpgsqlCommand sqlClientDetailSelect = new NpgsqlCommand(
                        @"
SELECT
cl.client_id,
cl.name,
cl.first_name,
cl.surr_name,
cl.street,
cl.city,
cl.country_id,--6
cl.company_name,
cl.type_id,--8
cl.post_code,
cl.ico,
cl.dic,
cl.icdph,
cl.rent_number,
cl.email,
cl.phone,
cl.property_id,--16
cl.id_card_number,
cl.driving_licence_number,
cl.birthdate,--19
cl.surname,
cl.building_number,
cl.note
FROM " + ServiceProperties.Settings.Default.DBSchema + @".client cl
WHERE cl.client_id=:client_id ", conn);
                    if (sqlClientDetailSelect != null)
                    {
                        // The id is bound exactly as received, with no conversion, so its .NET
                        // type decides the parameter type.
                        sqlClientDetailSelect.Parameters.AddWithValue("client_id", inputParameters[0]);
                        ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(sqlClientDetailSelect), ServiceLogLevel.Debug);
                        using (NpgsqlDataReader dr = sqlClientDetailSelect.ExecuteReader())
                        {
                            if (dr.Read())
                            {
                                // Each pair is keyed by the column name, in SELECT order. The id and
                                // the code-list ids are integers, the birth date a date or null,
                                // the rest text.
                                for (int i = 0; i < dr.FieldCount; i++)
                                {
                                    // Indices 0, 6, 8 and 16 (client_id, country_id, type_id,
                                    // property_id) and 19 (birthdate) match the --6, --8, --16 and
                                    // --19 marks in the SELECT. Adding, removing or moving a
                                    // column before them means changing these numbers as well, or
                                    // values get the wrong conversion.
                                    object value = i == 0 || i == 6 || i == 8 || i == 16 ? dr[i].ObjectToInt32() : i == 19 ? (object)dr[i].ObjectToNullableDateTime() : dr[i].ObjectToString();
                                    result.Add(new Tuple<string, object>(dr.GetName(i), value));
                                }
                            }
                        }
                    }
                }
                response.Response = result;
            }
        }

        /// <summary>
        /// Reads a short view of one client: id, name, surname, company name and a one-line
        /// address. No right is checked and inactive clients are included. An unknown id gives an
        /// empty list and an input list with other than one element adds a validation error.
        /// </summary>
        public static void ClientSimpleDetail(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            var result = new List<Tuple<string, object>>();
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(elmeVio.BriraTro.Services.Localization.Errors.VALIDATION_ERROR_GENERIC));
            }
            else
            {
                using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
                {
                    conn.Open();
                    // The address is joined with ||. In PostgreSQL, if street, building_number or
                    // city is NULL the whole address is NULL. For example, "Main" ' ' "5" ', '
                    // "Town" gives "Main 5, Town".
                    NpgsqlCommand sqlClientDetailSelect = new NpgsqlCommand(
                        @"
SELECT
cl.client_id,
cl.name,
cl.surname,
cl.company_name,
cl.street||' '||cl.building_number||', '||cl.city
FROM " + ServiceProperties.Settings.Default.DBSchema + @".client cl
WHERE cl.client_id=:client_id ", conn);
                    if (sqlClientDetailSelect != null)
                    {
                        sqlClientDetailSelect.Parameters.AddWithValue("client_id", inputParameters[0]);
                        ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(sqlClientDetailSelect), ServiceLogLevel.Debug);
                        using (NpgsqlDataReader dr = sqlClientDetailSelect.ExecuteReader())
                        {
                            if (dr.Read())
                            {
                                // The id is converted to an integer and the other four values go
                                // through ObjectToString.
                                result.Add(new Tuple<string, object>(dr.GetName(0), dr[0].ObjectToInt32()));
                                result.Add(new Tuple<string, object>(dr.GetName(1), dr[1].ObjectToString()));
                                result.Add(new Tuple<string, object>(dr.GetName(2), dr[2].ObjectToString()));
                                result.Add(new Tuple<string, object>(dr.GetName(3), dr[3].ObjectToString()));
                                // The address column has no alias, so PostgreSQL names it
                                // "?column?", and that is the key this pair gets.
                                result.Add(new Tuple<string, object>(dr.GetName(4), dr[4].ObjectToString()));
                            }
                        }
                    }
                }
                response.Response = result;
            }
        }
        /// <summary>
        /// Reads one contact by id, with no right check and no active filter. An unknown id gives
        /// an empty list. The pairs are in the order of ClientContactView's editors.
        /// </summary>
        public static void ClientContactDetail(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            var result = new List<Tuple<string, object>>();
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(elmeVio.BriraTro.Services.Localization.Errors.VALIDATION_ERROR_GENERIC));
            }
            else
            {
                using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
                {
                    conn.Open();
                    NpgsqlCommand sqlClientContactDetailSelect = new NpgsqlCommand(
                        @"
SELECT
cc.contact_id,
cc.name,
cc.surname,
cc.function,
cc.phone,
cc.email,
cc.note
FROM " + ServiceProperties.Settings.Default.DBSchema + @".client_contact cc
WHERE cc.contact_id=:contact_id ", conn);
                    if (sqlClientContactDetailSelect != null)
                    {
                        // The contact id is bound exactly as received.
                        sqlClientContactDetailSelect.Parameters.AddWithValue("contact_id", inputParameters[0]);
                        ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(sqlClientContactDetailSelect), ServiceLogLevel.Debug);
                        using (NpgsqlDataReader dr = sqlClientContactDetailSelect.ExecuteReader())
                        {
                            if (dr.Read())
                            {
                                // The first column is the id and is converted to an integer. Every
                                // later column, including note, is converted to text. The pairs
                                // follow the SELECT order, so reordering the columns reorders the
                                // response.
                                result.Add(new Tuple<string, object>(dr.GetName(0), dr[0].ObjectToInt32()));
                                for (int i = 1; i < dr.FieldCount; i++)
                                {
                                    result.Add(new Tuple<string, object>(dr.GetName(i), dr[i].ObjectToString()));
                                }
                            }
                        }
                    }
                }
                response.Response = result;
            }
        }

        /// <summary>
        /// Overwrites all editable columns of one client, gated by the ClientEdit right, with the
        /// id taken from idTextEdit. Fields absent from the form are written as null, so a form
        /// that lacks a field clears that column. The active flag is not checked, so a deactivated
        /// client can still be edited. The response list stays empty on success.
        /// </summary>
        public static void ClientEdit(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            var result = new List<Tuple<string, object>>();
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(elmeVio.BriraTro.Services.Localization.Errors.VALIDATION_ERROR_GENERIC));
            }
            else if (FrameworkService.CheckRight(AccessRight.ClientEdit))
            {
                // The single input must be a dictionary, or the cast throws before any connection
                // is opened.
                var parameters = (Dictionary<string, object>)inputParameters[0];
                DateTime now = DateTime.Now;

                using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
                {
                    conn.Open();
                    NpgsqlTransaction tr = conn.BeginTransaction();

                    var sqlClientUpdate = new NpgsqlCommand("UPDATE " + ServiceProperties.Settings.Default.DBSchema + @".client cl set ( 
    name,
    surname,
    company_name,
    street,
    building_number,
    city,
    email,
    phone,
    ico,
    dic,
    icdph,
    country_id,
    note,
    first_name,
    surr_name,
    type_id,
    property_id,
    post_code,
    rent_number,
    id_card_number,
    driving_licence_number,
    birthdate
) = (
    :inname,
    :insurname,
    :incompany_name,
    :instreet,
    :inbuilding_number,
    :incity,
    :inemail,
    :inphone,
    :inico,
    :indic,
    :inicdph,
    :incountry_id,
    :innote,
    :infirst_name,
    :insurr_name,
    :intype_id,
    :inproperty_id,
    :inpost_code,
    :inrent_number,
    :inid_card_number,
    :indriving_licence_number,
    :inbirthdate
) 
where cl.client_id = :inclient_id", conn);

                    if (sqlClientUpdate != null)
                    {
                        // The id must be present under idTextEdit. It is converted to a 64-bit
                        // value for the WHERE clause.
                        sqlClientUpdate.Parameters.AddWithValue("inclient_id", parameters["idTextEdit"].ObjectToInt64());
                        sqlClientUpdate.Parameters.AddWithValue("increated_by_user_id", ServicesUtils.Default.Session == null ? 0 : ServicesUtils.Default.Session.User.Id);
                        sqlClientUpdate.Parameters.AddWithValue("inname", parameters["nameTextEdit"]);
                        // The same keys and fallbacks as ClientInsert are used, so a form that can
                        // create a client can also edit one.
                        sqlClientUpdate.Parameters.AddWithValue("insurname", Field(parameters, "surNameTextEdit"));
                        sqlClientUpdate.Parameters.AddWithValue("incompany_name", parameters["companyNameTextEdit"]);
                        sqlClientUpdate.Parameters.AddWithValue("instreet", parameters["streetTextEdit"]);
                        sqlClientUpdate.Parameters.AddWithValue("inbuilding_number", Field(parameters, "buildingNumberTextEdit"));
                        sqlClientUpdate.Parameters.AddWithValue("incity", parameters["cityTextEdit"]);
                        sqlClientUpdate.Parameters.AddWithValue("inemail", parameters["emailTextEdit"]);
                        sqlClientUpdate.Parameters.AddWithValue("inphone", Field(parameters, "phoneTextEdit", "phoneNumberTextEdit"));
                        sqlClientUpdate.Parameters.AddWithValue("inico", parameters["icoTextEdit"]);
                        sqlClientUpdate.Parameters.AddWithValue("indic", parameters["dicTextEdit"]);
                        sqlClientUpdate.Parameters.AddWithValue("inicdph", parameters["icdphTextEdit"]);
                        sqlClientUpdate.Parameters.AddWithValue("incountry_id", Field(parameters, "countryComboBoxEdit", "stateComboBoxEdit"));
                        sqlClientUpdate.Parameters.AddWithValue("innote", Field(parameters, "noteMemoEdit"));
                        sqlClientUpdate.Parameters.AddWithValue("infirst_name", Field(parameters, "firstNameTextEdit"));
                        sqlClientUpdate.Parameters.AddWithValue("insurr_name", Field(parameters, "surrnameTextEdit"));
                        sqlClientUpdate.Parameters.AddWithValue("intype_id", Field(parameters, "typeComboBoxEdit"));
                        sqlClientUpdate.Parameters.AddWithValue("inproperty_id", Field(parameters, "propertyComboBoxEdit"));
                        sqlClientUpdate.Parameters.AddWithValue("inpost_code", Field(parameters, "postCodeTextEdit"));
                        sqlClientUpdate.Parameters.AddWithValue("inrent_number", Field(parameters, "rentNumberTextEdit"));
                        sqlClientUpdate.Parameters.AddWithValue("inid_card_number", Field(parameters, "idCardNumberTextEdit"));
                        sqlClientUpdate.Parameters.AddWithValue("indriving_licence_number", Field(parameters, "drivingLicenceNumberTextEdit"));
                        sqlClientUpdate.Parameters.AddWithValue("inbirthdate", Field(parameters, "birthdateDateEdit"));
                        

                        ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(sqlClientUpdate), ServiceLogLevel.Debug);

                        int rows = sqlClientUpdate.ExecuteNonQuery();
                        // The commit happens only when a row matched. An unknown id changes
                        // nothing, and the caller still gets an empty list with no error.
                        if (response.Errors.Count == 0 && rows > 0)
                        {
                            ServicesUtils.Default.Log("Affected rows: " + rows, ServiceLogLevel.Debug);
                            tr.Commit();
                        }
                    }
                }
                response.Response = result;
            }
            else
            {
                response.AddError(new ResponseMessage(ErrorMessages.NOT_ALLOWED_PERMISION));
            }
        }

        /// <summary>
        /// Overwrites a contact's editable fields, gated by the EDIT_CLIENT_CONTACT right. The id key
        /// is "Id" (BriraTro) or idTextEdit (ClientContactView).
        /// </summary>
        public static void ClientContactEdit(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            var result = new List<Tuple<string, object>>();
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(elmeVio.BriraTro.Services.Localization.Errors.VALIDATION_ERROR_GENERIC));
            }
            else if (FrameworkService.CheckRight(AccessRight.ClientContactEdit))
            {
                var parameters = (Dictionary<string, object>)inputParameters[0];
                DateTime now = DateTime.Now;

                using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
                {
                    conn.Open();
                    NpgsqlTransaction tr = conn.BeginTransaction();

                    var sqlClientContaUpdate = new NpgsqlCommand("UPDATE " + ServiceProperties.Settings.Default.DBSchema + @".client_contact cc set ( 
    name,
    surname,
    email,
    phone,
    note,
    function
) = (
    :inname,
    :insurname,
    :inemail,
    :inphone,
    :innote,
    :infunction
) 
where cc.contact_id = :contact_id", conn);

                    if (sqlClientContaUpdate != null)
                    {
                        // "Id" is tried before idTextEdit. For example, a dictionary holding only
                        // idTextEdit = "12" binds 12L.
                        sqlClientContaUpdate.Parameters.AddWithValue("contact_id", Field(parameters, "Id", "idTextEdit").ObjectToInt64());
                        sqlClientContaUpdate.Parameters.AddWithValue("inname", parameters["nameTextEdit"]);
                        // Both spellings of the surname key are accepted, with surNameTextEdit
                        // preferred.
                        sqlClientContaUpdate.Parameters.AddWithValue("insurname", Field(parameters, "surNameTextEdit", "surnameTextEdit"));
                        sqlClientContaUpdate.Parameters.AddWithValue("infunction", Field(parameters, "functionTextEdit"));
                        // Email, phone and note are read with plain indexers, so both forms must
                        // send these three keys.
                        sqlClientContaUpdate.Parameters.AddWithValue("inemail", parameters["emailTextEdit"]);
                        sqlClientContaUpdate.Parameters.AddWithValue("inphone", parameters["phoneTextEdit"]);
                        sqlClientContaUpdate.Parameters.AddWithValue("innote", parameters["noteMemoEdit"]);

                        ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(sqlClientContaUpdate), ServiceLogLevel.Debug);

                        int rows = sqlClientContaUpdate.ExecuteNonQuery();
                        // The commit happens only when a contact row matched. An unknown contact
                        // id leaves no error and no change.
                        if (response.Errors.Count == 0 && rows > 0)
                        {
                            ServicesUtils.Default.Log("Affected rows: " + rows, ServiceLogLevel.Debug);
                            tr.Commit();
                        }
                    }
                }
                response.Response = result;
            }
            else
            {
                response.AddError(new ResponseMessage(ErrorMessages.NOT_ALLOWED_PERMISION));
            }
        }

        /// <summary>
        /// Deactivates a client rather than deleting the row, gated by the ClientDelete right. The
        /// client then drops out of the client summary, whose condition keeps only active rows,
        /// while ClientDetail still loads it. The input must be a dictionary holding the id under
        /// "Id".
        /// </summary>
        public static void ClientDelete(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            var result = new List<Tuple<string, object>>();
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(elmeVio.BriraTro.Services.Localization.Errors.VALIDATION_ERROR_GENERIC));
            }
            else if (FrameworkService.CheckRight(AccessRight.ClientDelete))
            {
                var parameters = (Dictionary<string, object>)inputParameters[0];
                DateTime now = DateTime.Now;

                using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
                {
                    conn.Open();
                    NpgsqlTransaction tr = conn.BeginTransaction();

                    var sqlClientDelete = new NpgsqlCommand("UPDATE " + ServiceProperties.Settings.Default.DBSchema + @".client set active=false
where client_id = :client_id", conn);

                    if (sqlClientDelete != null)
                    {
                        // The id is bound as received, with no conversion.
                        sqlClientDelete.Parameters.AddWithValue("client_id", parameters["Id"]);

                        ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(sqlClientDelete), ServiceLogLevel.Debug);

                        int rows = sqlClientDelete.ExecuteNonQuery();
                        // If no row matched, nothing is committed and the response still gets an
                        // empty list without an error.
                        if (response.Errors.Count == 0 && rows > 0)
                        {
                            ServicesUtils.Default.Log("Affected rows: " + rows, ServiceLogLevel.Debug);
                            tr.Commit();
                        }
                    }
                }
                response.Response = result;
            }
            else
            {
                response.AddError(new ResponseMessage(ErrorMessages.NOT_ALLOWED_PERMISION));
            }
        }

        /// <summary>
        /// Deactivates a contact, gated by the ClientContactDelete right, so it leaves the contact
        /// summary. The same row count rule for committing applies as for clients.
        /// </summary>
        public static void ClientContactDelete(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            var result = new List<Tuple<string, object>>();
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(elmeVio.BriraTro.Services.Localization.Errors.VALIDATION_ERROR_GENERIC));
            }
            else if (FrameworkService.CheckRight(AccessRight.ClientContactDelete))
            {
                // ClientView sends the bare contact id.
                var parameters = inputParameters[0] as Dictionary<string, object>;
                DateTime now = DateTime.Now;

                using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
                {
                    conn.Open();
                    NpgsqlTransaction tr = conn.BeginTransaction();

                    var sqlClientContactDelete = new NpgsqlCommand("UPDATE " + ServiceProperties.Settings.Default.DBSchema + @".client_contact set active=false
where contact_id = :contact_id", conn);

                    if (sqlClientContactDelete != null)
                    {
                        // A bare id is bound as it is, and a dictionary has its "Id" entry bound
                        // instead. A dictionary without "Id" throws at this lookup.
                        sqlClientContactDelete.Parameters.AddWithValue("contact_id", parameters == null ? inputParameters[0] : parameters["Id"]);

                        ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(sqlClientContactDelete), ServiceLogLevel.Debug);

                        int rows = sqlClientContactDelete.ExecuteNonQuery();
                        if (response.Errors.Count == 0 && rows > 0)
                        {
                            ServicesUtils.Default.Log("Affected rows: " + rows, ServiceLogLevel.Debug);
                            tr.Commit();
                        }
                    }
                }
                response.Response = result;
            }
            else
            {
                response.AddError(new ResponseMessage(ErrorMessages.NOT_ALLOWED_PERMISION));
            }
        }

        /// <summary>
        /// Adds a contact to the client given by the clientId key, gated by the ClientContactCreate right.
        /// On success the response holds "contact_id" with the new id.
        /// </summary>
        public static void ClientContactInsert(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            var result = new List<Tuple<string, object>>();
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(elmeVio.BriraTro.Services.Localization.Errors.VALIDATION_ERROR_GENERIC));
            }
            else if (FrameworkService.CheckRight(AccessRight.ClientContactCreate))
            {
                var parameters = (Dictionary<string, object>)inputParameters[0];
                using (NpgsqlConnection conn = ServicesUtils.Default.Connection)
                {
                    conn.Open();
                    NpgsqlTransaction tr = conn.BeginTransaction();

                    var sqlClientContactInsert = new NpgsqlCommand(
                    @" INSERT INTO " + ServiceProperties.Settings.Default.DBSchema + @".client_contact 
( 
    created_by_user_id, 
    created_timestamp,
    name,
    surname,
    email,
    phone,
    note,
    active,
    client_id,
    function
)
VALUES 
(
    :increated_by_user_id, 
    CURRENT_TIMESTAMP(6),
    :inname,
    :insurname,
    :inemail,
    :inphone,    
    :innote,
    true,
    :inclient_id,
    :infunction
)
	returning contact_id", conn);

                    if (sqlClientContactInsert != null)
                    {
                        // When no session exists, 0 is recorded as the creator, as in
                        // ClientInsert.
                        sqlClientContactInsert.Parameters.AddWithValue("increated_by_user_id", ServicesUtils.Default.Session == null ? 0 : ServicesUtils.Default.Session.User.Id);
                        sqlClientContactInsert.Parameters.AddWithValue("inname", parameters["nameTextEdit"]);
                        // Surname and function may be absent and then pass null. Name, email,
                        // phone, note and clientId are required keys.
                        sqlClientContactInsert.Parameters.AddWithValue("insurname", Field(parameters, "surNameTextEdit", "surnameTextEdit"));
                        sqlClientContactInsert.Parameters.AddWithValue("infunction", Field(parameters, "functionTextEdit"));
                        sqlClientContactInsert.Parameters.AddWithValue("inemail", parameters["emailTextEdit"]);
                        sqlClientContactInsert.Parameters.AddWithValue("inphone", parameters["phoneTextEdit"]);
                        sqlClientContactInsert.Parameters.AddWithValue("innote", parameters["noteMemoEdit"]);
                        // The parent client id is bound exactly as received, with no conversion.
                        sqlClientContactInsert.Parameters.AddWithValue("inclient_id", parameters["clientId"]);

                        ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(sqlClientContactInsert), ServiceLogLevel.Debug);

                        // The new id from "returning contact_id" is added to the response only
                        // when it arrives as an Int64.
                        var dr = sqlClientContactInsert.ExecuteScalar();
                        if (dr is Int64)
                        {
                            result.Add(new Tuple<string, object>("contact_id", dr.ObjectToNullableInt32()));
                        }
                    }
                    // The commit depends only on recorded errors. A failed insert throws before
                    // this point, so nothing is committed for it.
                    if (response.Errors.Count == 0)
                    {
                        tr.Commit();
                    }
                }
                response.Response = result;
            }
            else
            {
                response.AddError(new ResponseMessage(ErrorMessages.NOT_ALLOWED_PERMISION));
            }
        }
    }
}
