/*
 * Builds the PostgreSQL commands and responses behind the protocol screens: code lists, a paged
 * protocol grid, photo grids, header items, one protocol's report, and its saving and cancelling.
 * Grid methods only build a command, and its count form shares the same FROM and WHERE. The other
 * methods open their own connection, run their SQL and fill the passed response, adding a
 * validation or permission error instead when input or rights fail. A protocol's form travels as
 * one TemplateProtocolsData: GenerateTemplateProtocol reads or creates it, and ProtocolSave
 * serializes it whole back into the data column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml;
using DevExpress.XtraReports.UI;
using Npgsql;
using elmeVio.BriraTro.Services.Localization;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;
using elmeVio.BriraTro.Shared.Extensions;
using elmeVio.BriraTro.Shared.Reports;
using static elmeVio.BriraTro.Services.Implementations.RequirementInternalService;

namespace elmeVio.BriraTro.Services.Implementations
{
    /// <summary>
    /// Check and return protocols of an ordered car (CheckProtocolView, ReturnProtocolView, ProtocolSummaryView),
    /// table order_car_protocol (type 1 check, 2 return; a return protocol names its check protocol). The
    /// protocol's editing fields are kept whole as the serialized TemplateProtocolsData in column data.
    /// </summary>
    public static class ProtocolInternalService
    {
        /// <summary>
        /// Values of protocol_type_id. GenerateTemplateProtocol and ProtocolSave compare the stored
        /// or requested type with these to decide which of the record's two protocol ids a row
        /// fills.
        /// </summary>
        public const int CheckProtocol = 1;
        public const int ReturnProtocol = 2;
        /// <summary>
        /// Values of protocol_status_id written here. Every insert starts at StatusValid and
        /// ProtocolStorno sets StatusCancelled. A new check record and a return prefilled from a
        /// check also get StatusValid in their status fields.
        /// </summary>
        private const int StatusValid = 1;
        private const int StatusCancelled = 2;

        /// <summary>
        /// Maps each code list to its table, key column and an only-active-rows flag. The plain
        /// names keep active rows only, while the "All" names keep retired codes too, so old rows
        /// still show their captions. A name missing here makes the lookup below throw
        /// KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<DataSourceNameCis, Tuple<string, string, bool>> CodeLists = new Dictionary<DataSourceNameCis, Tuple<string, string, bool>>
        {
            { DataSourceNameCis.ProtocolType, Tuple.Create("code_protocol_type", "protocol_type_id", true) },
            { DataSourceNameCis.ProtocolStatusAll, Tuple.Create("code_protocol_status", "protocol_status_id", false) },
            { DataSourceNameCis.InvoiceType, Tuple.Create("code_invoice_type", "invoice_type_id", true) },
            { DataSourceNameCis.InvoiceTypeAll, Tuple.Create("code_invoice_type", "invoice_type_id", false) },
        };

        /// <summary>Code lists of protocols and invoices: value, caption and an unchecked flag.</summary>
        public static NpgsqlCommand GetCommandForProtocolCis(DataSourceNameCis dataSourceName, NpgsqlConnection connection)
        {
            // Uses the same SELECT shape as the requirement code lists, so every combo reads
            // value_member, display_member and check_box_value_member alike.
            return CodeList(CodeLists[dataSourceName], connection);
        }

        /// <summary>
        /// Joins from protocol alias p. The inner joins to order_car and car_order drop a protocol
        /// whose order car or order is missing from both the grid and the detail. Client and car
        /// are left joins, so an absent one only leaves its name empty. The string ends with
        /// CarCodes, whose trailing space lets "WHERE" follow directly.
        /// </summary>
        private static string Join => " JOIN " + Schema + ".order_car oc ON (oc.order_car_id = p.order_car_id) JOIN " + Schema + ".car_order o ON (o.order_id = oc.order_id) LEFT JOIN " +
            Schema + ".client cl ON (cl.client_id = o.client_id) LEFT JOIN " + Schema + ".car c ON (c.car_id = oc.car_id)" + CarCodes;

        /// <summary>ProtocolSummary grid: the protocols matching ProtocolSummaryView's filters (and of the client "clientId" when picking).</summary>
        public static NpgsqlCommand GetCommandForProtocolSummary(ResponseContract<DataSource> response, string limit, string offset, List<object> inputParameters, bool countCommand = false)
        {
            // The single parameter is the filter dictionary. Any other count is refused before a
            // command exists, so the caller gets null and an error.
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return null;
            }
            var input = Input(inputParameters[0]);
            var where = new List<string>();
            var command = new NpgsqlCommand();
            foreach (var filter in new[] { Tuple.Create("idTextEdit", "p.protocol_id"), Tuple.Create("orderIdTextEdit", "o.order_id"), Tuple.Create("protocolTypeComboBoxEdit", "p.protocol_type_id"),
                Tuple.Create("statusComboBoxEdit", "p.protocol_status_id"), Tuple.Create("clientId", "o.client_id") })
            {
                // Each id filter applies only when the control's value yields a non-null Int64; an
                // empty or missing control adds no condition.
                if (input(filter.Item1).ObjectToNullableInt64() != null)
                {
                    // The parameter name is the column without its one-letter alias:
                    // "p.protocol_type_id" gives "protocol_type_id" and "o.client_id" gives
                    // "client_id". This relies on every entry in the list starting with one letter
                    // and a dot.
                    string name = filter.Item2.Substring(2);
                    where.Add(filter.Item2 + " = :" + name);
                    command.Parameters.AddWithValue(name, input(filter.Item1).ObjectToInt64());
                }
            }
            // The plate number matches as a case-insensitive substring, so "ab" finds any plate
            // containing AB. The text is bound as a parameter and wrapped in % only inside SQL.
            if (input("plateNumberTextEdit").ObjectToString() != "")
            {
                where.Add("c.plate_number ILIKE '%' || :plate_number || '%'");
                command.Parameters.AddWithValue("plate_number", input("plateNumberTextEdit").ObjectToString());
            }
            // Date filters test only that the key is present and non-null, not its converted
            // value.
            if (input("dateFromDateEdit") != null)
            {
                where.Add("p.created_timestamp >= :date_from");
                command.Parameters.AddWithValue("date_from", input("dateFromDateEdit").ObjectToDateTime());
            }
            if (input("dateToDateEdit") != null)
            {
                where.Add("p.created_timestamp < :date_to");
                // The upper bound is midnight of the day after the chosen date, compared with "<".
                // Protocols created at any time on the chosen day are therefore kept, whereas the
                // bare date with "<=" would keep only those created exactly at midnight.
                command.Parameters.AddWithValue("date_to", input("dateToDateEdit").ObjectToDateTime().Date.AddDays(1));
            }
            // Without "active" in the dictionary, both active and cancelled protocols are listed.
            if (input("active") != null)
            {
                where.Add("p.active = :active");
                command.Parameters.AddWithValue("active", input("active").ObjectToBoolean());
            }
            // Built once and shared by the count and the page query, so the total and the rows
            // always come from the same FROM and WHERE. Type and state are left joins, so an
            // unknown code only leaves its caption empty.
            string whereCondition = " FROM " + Schema + ".order_car_protocol p" + Join + " LEFT JOIN " + Schema + ".code_protocol_type t ON (t.protocol_type_id = p.protocol_type_id) LEFT JOIN " +
                Schema + ".code_protocol_status s ON (s.protocol_status_id = p.protocol_status_id)" + (where.Count > 0 ? " WHERE " + string.Join(" AND ", where) : "");
            if (countCommand)
            {
                command.CommandText = "SELECT count(*)" + whereCondition;
                return command;
            }
            // The first four columns are plain keys that the views read by name, and the quoted
            // aliases are the grid's captions. The highest protocol id comes first.
            command.CommandText = @"
SELECT
p.protocol_id,
p.protocol_type_id,
p.check_protocol_id,
p.order_car_id,
p.protocol_id as ""ID"",
t.name as ""Typ"",
s.name as ""Stav"",
o.order_id as ""Objednávka"",
" + ClientName("cl") + @" as ""Zákazník"",
" + CarName + @" as ""Vozidlo"",
p.created_timestamp as ""Vytvorený""
" + whereCondition + " ORDER BY p.protocol_id DESC LIMIT :inlimit OFFSET :inoffset";
            // Paging turns the texts into numbers or DBNull. PostgreSQL reads LIMIT NULL as no
            // limit and OFFSET NULL as zero, so an empty or non-numeric limit returns every
            // remaining row.
            command.Parameters.AddWithValue("inlimit", Paging(limit));
            command.Parameters.AddWithValue("inoffset", Paging(offset));
            return command;
        }

        /// <summary>The photos of protocol inputParameters[0] in the given photo table (file_id, Názov, Prípona read by the views).</summary>
        public static NpgsqlCommand GetCommandForProtocolPhotoGrid(string table, ResponseContract<DataSource> response, string limit, string offset, List<object> inputParameters, bool countCommand = false)
        {
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return null;
            }
            // Files flagged deleted are left out of both the count and the page. The table name
            // comes from the caller and must have protocol_id and file_id columns.
            string from = " FROM " + Schema + "." + table + " pp JOIN " + Schema + ".file f ON (f.file_id = pp.file_id) WHERE pp.protocol_id = :protocol_id AND NOT f.deleted ";
            // The count form takes no paging. The page form orders by its first column, file_id,
            // highest first.
            var command = new NpgsqlCommand(countCommand ? "SELECT count(*) " + from : @"
SELECT
f.file_id,
f.original_name as ""Názov"",
f.extension as ""Prípona"",
f.datecreated as ""Nahraté""
" + from + " order by 1 desc limit :limit OFFSET :offset");
            // Only the page form names :limit and :offset, so the count command gets no paging
            // parameters.
            if (!countCommand)
            {
                command.Parameters.AddWithValue("limit", Paging(limit));
                command.Parameters.AddWithValue("offset", Paging(offset));
            }
            // An id that does not convert becomes NULL, and "protocol_id = NULL" matches nothing,
            // so the grid comes back empty instead of failing.
            command.Parameters.AddWithValue("protocol_id", Db(inputParameters[0].ObjectToNullableInt64()));
            return command;
        }

        /// <summary>Client, car and order (as items) of the order car inputParameters[0], for a new protocol.</summary>
        public static void ProtocolDetailFromOrder(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            // SELECT NULL fills column 0 so that ItemColumns land in columns 1 to 6, as in
            // ProtocolDetail; Items is told not to read the id. CarCodes ends with a space, so
            // "WHERE" can follow it directly.
            Items(response, inputParameters, false, "SELECT NULL" + ItemColumns + " FROM " + Schema + ".order_car oc JOIN " + Schema + ".car_order o ON (o.order_id = oc.order_id) LEFT JOIN " +
                Schema + ".client cl ON (cl.client_id = o.client_id) LEFT JOIN " + Schema + ".car c ON (c.car_id = oc.car_id)" + CarCodes + "WHERE oc.order_car_id = :id");
        }

        /// <summary>Id, client, car and order (as items) of protocol inputParameters[0].</summary>
        public static void ProtocolDetail(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            // Goes through Join, so a protocol is found only while its order car and order exist.
            Items(response, inputParameters, true, "SELECT p.protocol_id" + ItemColumns + " FROM " + Schema + ".order_car_protocol p" + Join + "WHERE p.protocol_id = :id");
        }

        /// <summary>
        /// Supplies columns 1 to 6 read by Items: client id and name, car id and name, order id,
        /// and the order caption made of the word Objednávka followed by the order number.
        /// </summary>
        private static string ItemColumns => ", o.client_id, " + ClientName("cl") + ", oc.car_id, " + CarName + ", o.order_id, 'Objednávka ' || o.order_id";

        /// <summary>
        /// Runs the given query with :id bound and returns the items "id" (only when withId),
        /// "client", "car" and "order", the last three as ItemWithCaption.
        /// </summary>
        private static void Items(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters, bool withId, string sql)
        {
            var reponseValue = new List<Tuple<String, Object>>();
            // Only the first parameter is used; extra ones are ignored.
            if (inputParameters.Count < 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return;
            }
            using (NpgsqlConnection connection = ServicesUtils.Default.Connection)
            {
                connection.Open();
                var command = new NpgsqlCommand(sql, connection);
                command.Parameters.AddWithValue("id", Db(inputParameters[0].ObjectToNullableInt64()));
                ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);
                using (NpgsqlDataReader dataReader = command.ExecuteReader())
                {
                    // Only the first row is read. When the query finds none, the response is an
                    // empty list with no error.
                    if (dataReader.Read())
                    {
                        if (withId)
                        {
                            reponseValue.Add(new Tuple<String, Object>("id", dataReader[0].ObjectToInt32()));
                        }
                        reponseValue.Add(new Tuple<String, Object>("client", new ItemWithCaption(dataReader[1].ObjectToInt32(), dataReader[2].ObjectToString())));
                        reponseValue.Add(new Tuple<String, Object>("car", new ItemWithCaption(dataReader[3].ObjectToInt32(), dataReader[4].ObjectToString())));
                        reponseValue.Add(new Tuple<String, Object>("order", new ItemWithCaption(dataReader[5].ObjectToInt32(), dataReader[6].ObjectToString())));
                    }
                }
            }
            response.Response = reponseValue;
        }

        /// <summary>
        /// The protocol report [ok, layout, data] of the given report type: a saved protocol (protocolId), a new
        /// one for the order car (orderCarId, protocolId null), or a copy of protocolId for the order car. A new
        /// return protocol starts from its check protocol (fromCheck).
        /// </summary>
        public static void GenerateTemplateProtocol(ResponseContract<List<Tuple<string, object>>> response, string reportType, object orderCarId, object protocolId, bool fromCheck)
        {
            // The report's data source holds at most one record, wrapped in a BindingList.
            var data = new BindingList<TemplateProtocolsData>();
            using (NpgsqlConnection connection = ServicesUtils.Default.Connection)
            {
                connection.Open();
                TemplateProtocolsData record = null;
                // The saved protocol is read first, when one is named, so that the order-car step
                // below can either keep or overwrite its ids.
                if (protocolId.ObjectToNullableInt64() != null)
                {
                    var command = new NpgsqlCommand("SELECT data, protocol_type_id, check_protocol_id FROM " + Schema + ".order_car_protocol WHERE protocol_id = :protocol_id", connection);
                    command.Parameters.AddWithValue("protocol_id", protocolId.ObjectToInt64());
                    ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);
                    using (NpgsqlDataReader dataReader = command.ExecuteReader())
                    {
                        if (dataReader.Read())
                        {
                            // The stored XML becomes the editing record. Its places, times and km
                            // carry over into every case below.
                            record = Deserialize(dataReader[0].ObjectToString());
                            int type = dataReader[1].ObjectToInt32();
                            // Without an order car, this is the saved protocol itself. Its own id
                            // goes to the field of its type, and a return protocol takes its check
                            // id from check_protocol_id. Example: return protocol 12 with
                            // check_protocol_id 5 gives check id 5 and return id 12.
                            if (orderCarId.ObjectToNullableInt64() == null)
                            {
                                // the saved protocol itself
                                record.OrderCarCheckProtocolId = type == CheckProtocol ? protocolId.ObjectToInt32() : dataReader[2].ObjectToNullableInt32();
                                record.OrderCarReturnProtocolId = type == ReturnProtocol ? protocolId.ObjectToNullableInt32() : null;
                            }
                            else if (fromCheck)
                            {
                                record.OrderCarCheckProtocolId = protocolId.ObjectToInt32();
                                record.OrderCarReturnProtocolId = null;
                                record.ReturnStatusId = StatusValid;
                                record.returnPlaceTextEdit = record.supposedPlaceTextEdit;
                                record.returnTimeDateEdit = record.supposedTimeDateEdit;
                                record.returnKmSpinEdit = record.checkKmSpinEdit;
                            }
                            else
                            {
                                // a copy of an earlier protocol for this order car: its ids, a new protocol
                                record.OrderCarCheckProtocolId = null;
                                record.OrderCarReturnProtocolId = null;
                            }
                        }
                    }
                }
                // Runs only when an order car is given. For an opened saved protocol, the ids
                // stored in its XML are kept as they are.
                if (orderCarId.ObjectToNullableInt64() != null)
                {
                    var command = new NpgsqlCommand(@"SELECT oc.order_car_id, oc.car_id, o.client_id, o.order_id, o.date_from, o.date_to, fl.name
FROM " + Schema + ".order_car oc JOIN " + Schema + ".car_order o ON (o.order_id = oc.order_id) LEFT JOIN " + Schema + @".code_filial fl ON (fl.filial_id = oc.filial_id)
WHERE oc.order_car_id = :order_car_id", connection);
                    command.Parameters.AddWithValue("order_car_id", orderCarId.ObjectToInt64());
                    ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);
                    using (NpgsqlDataReader dataReader = command.ExecuteReader())
                    {
                        if (dataReader.Read())
                        {
                            // When no saved protocol was read, a new check record is built from
                            // the order. The order number becomes the rent number, and the filial
                            // name becomes both pickup and supposed place. The order's start and
                            // end become pickup and supposed time, each falling back to today when
                            // missing.
                            if (record == null)
                            {
                                record = new TemplateProtocolsData
                                {
                                    CheckStatusId = StatusValid,
                                    VatRate = 20,
                                    rentNumberTextEdit = dataReader[3].ObjectToString(),
                                    pickupPlaceTextEdit = dataReader[6].ObjectToString(),
                                    pickupTimeDateEdit = dataReader[4].ObjectToNullableDateTime() ?? DateTime.Today,
                                    supposedPlaceTextEdit = dataReader[6].ObjectToString(),
                                    supposedTimeDateEdit = dataReader[5].ObjectToNullableDateTime() ?? DateTime.Today,
                                    descriptionMemoEdit = "",
                                };
                            }
                            // These ids are set in every order-car case. A copy or a return
                            // protocol therefore always belongs to the given order car, even when
                            // its XML came from another one.
                            record.OrderCarId = dataReader[0].ObjectToInt32();
                            record.CarId = dataReader[1].ObjectToInt32();
                            record.ClientId = dataReader[2].ObjectToNullableInt32();
                            record.OrderId = dataReader[3].ObjectToInt32();
                        }
                    }
                }
                // Neither a protocol nor an order car was found. An information message is added
                // and no response is set, so the caller gets no layout.
                if (record == null)
                {
                    response.AddInformation(new ResponseMessage(Errors.NO_DATA_FOR_REPORT_WARNING));
                    return;
                }
                data.Add(record);
            }
            // The report class is looked up by name in the Shared.Reports namespace of the
            // assembly that holds AccessRight. A name not found there gives a null type, and
            // CreateInstance then throws.
            Type type1 = typeof(AccessRight).Assembly.GetType("elmeVio.BriraTro.Shared.Reports." + reportType);
            var report = (XtraReport)Activator.CreateInstance(type1);
            report.DataSource = data;
            byte[] layout = null;
            using (var ms = new MemoryStream())
            {
                // The layout is saved to bytes so it can travel with the data. All three entries
                // use the key "result", so readers take them by position: flag, layout, data.
                report.SaveLayout(ms);
                layout = ms.ToArray();
            }
            response.Response = new List<Tuple<string, object>>
            {
                new Tuple<string, object>("result", true),
                new Tuple<string, object>("result", layout),
                new Tuple<string, object>("result", data)
            };
        }

        /// <summary>
        /// Saves the protocol (TemplateProtocolsData in inputParameters[0]) of the given type: a new one (returns
        /// its id as "protocol_id") or, when update, the one its id names. Requires the given right.
        /// </summary>
        public static void ProtocolSave(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters, int protocolType, bool update, AccessRight right)
        {
            // The single parameter must be a TemplateProtocolsData with an order car. Anything
            // else is a validation error, raised before the right is checked.
            var record = inputParameters.Count == 1 ? inputParameters[0] as TemplateProtocolsData : null;
            if (record == null || record.OrderCarId == null)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return;
            }
            if (!FrameworkService.CheckRight(right))
            {
                response.AddError(new ResponseMessage(Errors.NOT_ALLOWED_PERMISION));
                return;
            }
            // The record's id for this protocol type. An update targets it; an insert binds it but
            // never reads it.
            int? id = protocolType == CheckProtocol ? record.OrderCarCheckProtocolId : record.OrderCarReturnProtocolId;
            using (NpgsqlConnection connection = ServicesUtils.Default.Connection)
            {
                connection.Open();
                // An update touches only an active row of the same type, so a cancelled protocol
                // or an id of the other type matches nothing and RETURNING yields no row. An
                // insert always starts at StatusValid and stamps the creating user and time.
                var command = new NpgsqlCommand(update
                    ? "UPDATE " + Schema + ".order_car_protocol SET data = :data, modified_by_user_id = :user_id, modified_timestamp = now() WHERE protocol_id = :protocol_id AND protocol_type_id = :protocol_type_id AND active RETURNING protocol_id"
                    : "INSERT INTO " + Schema + @".order_car_protocol (protocol_type_id, order_car_id, check_protocol_id, protocol_status_id, created_by_user_id, created_timestamp, data)
VALUES (:protocol_type_id, :order_car_id, :check_protocol_id, " + StatusValid + ", :user_id, now(), :data) RETURNING protocol_id", connection);
                command.Parameters.AddWithValue("protocol_type_id", protocolType);
                command.Parameters.AddWithValue("protocol_id", Db(id));
                command.Parameters.AddWithValue("order_car_id", record.OrderCarId.Value);
                // Only a return protocol stores its check protocol id; a check protocol stores
                // NULL.
                command.Parameters.AddWithValue("check_protocol_id", Db(protocolType == ReturnProtocol ? record.OrderCarCheckProtocolId : null));
                command.Parameters.AddWithValue("user_id", ServicesUtils.Default.Session.User.Id);
                // The whole record, ids included, becomes the data column that
                // GenerateTemplateProtocol later deserializes.
                command.Parameters.AddWithValue("data", Serialize(record));
                ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);
                var result = command.ExecuteScalar();
                // ExecuteScalar gives null when RETURNING produced no row, which is how a missed
                // update shows; it is reported as a validation error.
                if (result == null || result is DBNull)
                {
                    response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                    return;
                }
                response.Response = new List<Tuple<string, object>> { new Tuple<string, object>("protocol_id", result.ObjectToInt32()) };
            }
        }

        /// <summary>Cancels the protocol inputParameters[0] (state cancelled, no longer active). Requires the given right.</summary>
        public static void ProtocolStorno(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters, AccessRight right)
        {
            // The id must convert to a number before the right is checked.
            if (inputParameters.Count < 1 || inputParameters[0].ObjectToNullableInt64() == null)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return;
            }
            if (!FrameworkService.CheckRight(right))
            {
                response.AddError(new ResponseMessage(Errors.NOT_ALLOWED_PERMISION));
                return;
            }
            using (NpgsqlConnection connection = ServicesUtils.Default.Connection)
            {
                connection.Open();
                // Sets state cancelled and active false together, so the grid's "active" filter
                // and ProtocolSave's "AND active" both pass over the row afterwards. Neither type
                // nor current state is checked, and cancelling twice rewrites the same values.
                var command = new NpgsqlCommand("UPDATE " + Schema + ".order_car_protocol SET protocol_status_id = " + StatusCancelled + ", active = false, modified_by_user_id = :user_id, modified_timestamp = now() WHERE protocol_id = :protocol_id", connection);
                command.Parameters.AddWithValue("protocol_id", inputParameters[0].ObjectToInt64());
                command.Parameters.AddWithValue("user_id", ServicesUtils.Default.Session.User.Id);
                ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);
                command.ExecuteNonQuery();
                // The given id is echoed back. The number of updated rows is not read, so an
                // unknown id gets the same answer.
                response.Response = new List<Tuple<string, object>> { new Tuple<string, object>("protocol_id", inputParameters[0].ObjectToInt32()) };
            }
        }

        /// <summary>
        /// Writes the record as DataContract XML into a string, the form stored in the data column.
        /// </summary>
        private static string Serialize(TemplateProtocolsData record)
        {
            var serializer = new DataContractSerializer(typeof(TemplateProtocolsData));
            using (var writer = new StringWriter())
            {
                // The XmlWriter is disposed before writer.ToString runs, which flushes the closing
                // tags into the StringWriter. Reading the string inside the inner using could give
                // incomplete XML.
                using (var xml = XmlWriter.Create(writer))
                {
                    serializer.WriteObject(xml, record);
                }
                return writer.ToString();
            }
        }

        /// <summary>
        /// Reads XML written by Serialize back into a record. Text that is not such XML makes the
        /// reader or ReadObject throw, which aborts GenerateTemplateProtocol.
        /// </summary>
        private static TemplateProtocolsData Deserialize(string data)
        {
            using (var reader = XmlReader.Create(new StringReader(data)))
            {
                return (TemplateProtocolsData)new DataContractSerializer(typeof(TemplateProtocolsData)).ReadObject(reader);
            }
        }
    }
}
