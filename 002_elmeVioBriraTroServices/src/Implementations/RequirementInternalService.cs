/*
 * Serves requirements and their offers: code lists, paged grids, detail fields, inserts and
 * updates, state changes, and the offers report with its mail texts. Form values arrive as one
 * dictionary read through Input. Grid methods only build a command whose count form shares the
 * WHERE; the other methods open a connection, check the AccessRight, run SQL and set the response.
 * Its internal helpers build the shared name and join fragments, convert form values, and run
 * common reads and writes for the protocol and order services. An offer's cars are saved with
 * their base in one transaction, while occupancy and prices are rebuilt on every read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using DevExpress.XtraReports.UI;
using Npgsql;
using elmeVio.BriraTro.Services.Localization;
using elmeVio.BriraTro.Services.Properties;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.DataContracts.ClientOffer;
using elmeVio.BriraTro.Shared.DataContracts.ClientOfferEditable;
using elmeVio.BriraTro.Shared.Enums;
using elmeVio.BriraTro.Shared.Extensions;

namespace elmeVio.BriraTro.Services.Implementations
{
    /// <summary>
    /// Requirements (RequirementView, RequirementSummaryView), their offers (OfferView, OfferSummaryView,
    /// the requirement's offers tab, the offers report and its sending) and the client's tabs of
    /// requirements and offers. The forms arrive as one dictionary keyed by control name. Requirement
    /// states: 1 new, 2 completed (an order was made), 3 cancelled, 4 offers sent; offer state 5 is cancelled.
    /// </summary>
    public static class RequirementInternalService
    {
        /// <summary>
        /// States stored in requirement_status_id; OfferCancelled is stored in offer_status_id.
        /// SendOffers moves a requirement to sent only from new or sent. StornoRequirement sets
        /// cancelled on the requirement and OfferCancelled on all its offers.
        /// </summary>
        public const int StateNew = 1, StateCompleted = 2, StateCancelled = 3, StateSent = 4, OfferCancelled = 5;

        /// <summary>Code list -> (table, key column, only active rows).</summary>
        private static readonly Dictionary<DataSourceNameCis, Tuple<string, string, bool>> CodeLists = new Dictionary<DataSourceNameCis, Tuple<string, string, bool>>
        {
            { DataSourceNameCis.RequirementType, Tuple.Create("code_requirement_type", "requirement_type_id", true) },
            { DataSourceNameCis.RequirementTypeAll, Tuple.Create("code_requirement_type", "requirement_type_id", false) },
            { DataSourceNameCis.RequirementStatus, Tuple.Create("code_requirement_status", "requirement_status_id", true) },
            { DataSourceNameCis.RequirementStatusAll, Tuple.Create("code_requirement_status", "requirement_status_id", false) },
            { DataSourceNameCis.RouteType, Tuple.Create("code_route_type", "route_type_id", true) },
            { DataSourceNameCis.RouteTypeAll, Tuple.Create("code_route_type", "route_type_id", false) },
            { DataSourceNameCis.PaymentType, Tuple.Create("code_payment_type", "payment_type_id", true) },
            { DataSourceNameCis.PaymentTypeAll, Tuple.Create("code_payment_type", "payment_type_id", false) },
            { DataSourceNameCis.OfferStatus, Tuple.Create("code_offer_status", "offer_status_id", true) },
            { DataSourceNameCis.OfferStatusAll, Tuple.Create("code_offer_status", "offer_status_id", false) },
            { DataSourceNameCis.OrderStatus, Tuple.Create("code_order_status", "order_status_id", true) },
            { DataSourceNameCis.OrderStatusAll, Tuple.Create("code_order_status", "order_status_id", false) },
        };

        /// <summary>RequirementSummaryView's check-list filters -> the requirement's column.</summary>
        private static readonly Dictionary<string, string> CodeFilters = new Dictionary<string, string>
        {
            { "clientSearchCheckedListBoxControl", "client_id" }, { "routeTypeCheckedListBoxControl", "route_type_id" }, { "statusComboBoxEdit", "requirement_status_id" },
            { "requirementTypeComboBoxEdit", "requirement_type_id" }, { "orderSearchComboBoxEdit", "order_id" }, { "paymentTypeCheckedListBoxControl", "payment_type_id" },
        };

        /// <summary>
        /// Schema name from settings, prefixed to every table name and read on each use.
        /// </summary>
        internal static string Schema => Settings.Default.DBSchema;

        /// <summary>The client's name in lists: first name, surname and name (company), the empty ones left out.</summary>
        internal static string ClientName(string alias) => "concat_ws(' ', NULLIF(" + alias + ".first_name, ''), NULLIF(" + alias + ".surr_name, ''), NULLIF(" + alias + ".name, ''))";

        /// <summary>
        /// Turns a C# null into DBNull.Value, which a parameter needs in order to send SQL NULL; a
        /// non-null value passes unchanged.
        /// </summary>
        internal static object Db(object value) => value ?? DBNull.Value;

        /// <summary>A code for a combo: its id, or an empty item when there is none (a combo takes no null item).</summary>
        internal static object Code(object value) => value is DBNull || value == null ? new ItemWithCaption(null, "") : (object)value.ObjectToInt32();

        /// <summary>
        /// Converts any list of values to long[] for "= ANY(...)" and "&lt;&gt; ALL(...)". Null, or
        /// a value that is not enumerable, gives an empty array, which callers treat as no filter,
        /// or in SaveRecord as no cars kept.
        /// </summary>
        internal static long[] Ids(object list) => (list as IEnumerable)?.Cast<object>().Select(v => v.ObjectToInt64()).ToArray() ?? new long[0];

        /// <summary>
        /// "25" becomes 25L. Null, empty or non-numeric text becomes DBNull, which LIMIT reads as
        /// no limit and OFFSET as zero.
        /// </summary>
        internal static object Paging(string value) => long.TryParse(value, out long number) ? (object)number : DBNull.Value;

        internal static Func<string, object> Input(object dictionary)
        {
            // A parameter that is not a Dictionary<string, object> is treated as an empty form, so
            // every key reads null.
            var inputData = dictionary as Dictionary<string, object> ?? new Dictionary<string, object>();
            // A missing key reads null instead of throwing KeyNotFoundException, so filters test
            // the returned value rather than the key's presence.
            return key => inputData.ContainsKey(key) ? inputData[key] : null;
        }

        /// <summary>Code lists of requirements, offers and orders: value, caption and an unchecked flag.</summary>
        public static NpgsqlCommand GetCommandForRequirementCis(DataSourceNameCis dataSourceName, NpgsqlConnection connection)
        {
            // An unknown name throws KeyNotFoundException from the dictionary lookup.
            return CodeList(CodeLists[dataSourceName], connection);
        }

        /// <summary>A code list (table, key column, only active rows) for combos and check lists: value, caption and an unchecked flag.</summary>
        internal static NpgsqlCommand CodeList(Tuple<string, string, bool> list, NpgsqlConnection connection)
        {
            // Rows are ordered by key value, and every row carries false as its check flag, so
            // check lists start unchecked. Item3 adds "where active" to leave out retired codes.
            return new NpgsqlCommand("select " + list.Item2 + " as value_member, name as display_member, false as check_box_value_member from " + Schema + "." + list.Item1 + (list.Item3 ? " where active" : "") + " order by 1", connection);
        }

        /// <summary>
        /// RequirementSummary grid: the requirements matching RequirementSummaryView's filters. Dates keep
        /// the requirements overlapping the period; the car class keeps those offering a car of a checked class.
        /// </summary>
        public static NpgsqlCommand GetCommandForRequirementSummary(ResponseContract<DataSource> response, string limit, string offset, List<object> inputParameters, bool countCommand = false)
        {
            // The single parameter is the filter dictionary; any other count gives null and an
            // error.
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return null;
            }
            var input = Input(inputParameters[0]);
            var where = new List<string>();
            var command = new NpgsqlCommand();

            // Each block below adds one condition and binds its parameter only when its control
            // holds a value; all conditions are ANDed in RequirementGrid.
            if (input("idTextEdit").ObjectToNullableInt64() != null)
            {
                where.Add("r.requirement_id = :requirement_id");
                command.Parameters.AddWithValue("requirement_id", input("idTextEdit").ObjectToInt64());
            }
            // Each text matches as a case-insensitive substring of its column. The parameter is
            // named after the column, which keeps names unique within the command.
            foreach (var text in new[] { Tuple.Create("pickupPlaceTextEdit", "pickup_place"), Tuple.Create("returnPlaceTextEdit", "return_place"), Tuple.Create("noteTextEdit", "description") })
            {
                if (input(text.Item1).ObjectToString() != "")
                {
                    where.Add("r." + text.Item2 + " ILIKE '%' || :" + text.Item2 + " || '%'");
                    command.Parameters.AddWithValue(text.Item2, input(text.Item1).ObjectToString());
                }
            }
            // Keeps requirements whose period overlaps the chosen one, with a missing start or end
            // counting as open. With "from" F, a requirement passes when it has no date_to or ends
            // on or after F. With "to" T, it passes when it has no date_from or starts on or
            // before T.
            if (input("fromDateEdit") != null)
            {
                where.Add("(r.date_to IS NULL OR r.date_to >= :date_from)");
                command.Parameters.AddWithValue("date_from", input("fromDateEdit").ObjectToDateTime());
            }
            if (input("toDateEdit") != null)
            {
                where.Add("(r.date_from IS NULL OR r.date_from <= :date_to)");
                command.Parameters.AddWithValue("date_to", input("toDateEdit").ObjectToDateTime());
            }
            // Pickup and return times match by calendar day only: both sides are cast to date, so
            // any time on the chosen day matches.
            foreach (var date in new[] { Tuple.Create("pickupTimeDateEdit", "pickup_time"), Tuple.Create("returnTimeDateEdit", "return_time") })
            {
                if (input(date.Item1) != null)
                {
                    where.Add("CAST(r." + date.Item2 + " AS date) = CAST(:" + date.Item2 + " AS date)");
                    command.Parameters.AddWithValue(date.Item2, input(date.Item1).ObjectToDateTime());
                }
            }
            // Km limit and hour price match exactly, not as ranges.
            foreach (var number in new[] { Tuple.Create("limitKmSpinEdit", "limit_km"), Tuple.Create("limitHourPriceSpinEdit", "limit_hour_price") })
            {
                if (input(number.Item1).ObjectToNullableDecimal() != null)
                {
                    where.Add("r." + number.Item2 + " = :" + number.Item2);
                    command.Parameters.AddWithValue(number.Item2, input(number.Item1).ObjectToNullableDecimal());
                }
            }
            // Each CodeFilters control adds a condition only when its value is a list with at
            // least one id. The ids are bound as a bigint array, and the row's column must equal
            // one of them.
            foreach (var code in CodeFilters)
            {
                if (Ids(input(code.Key)).Length > 0)
                {
                    where.Add("r." + code.Value + " = ANY(:" + code.Value + ")");
                    command.Parameters.AddWithValue(code.Value, Ids(input(code.Key)));
                }
            }
            // Car classes are matched through the requirement's active offers: a requirement
            // passes when any car in any of them has a checked class. Requirements without offers
            // never pass this filter.
            if (Ids(input("vehicleClassComboBoxEdit")).Length > 0)
            {
                where.Add("EXISTS (SELECT 1 FROM " + Schema + ".offer o JOIN " + Schema + ".offer_item i ON (i.offer_id = o.offer_id) JOIN " + Schema + ".car c ON (c.car_id = i.car_id) WHERE o.requirement_id = r.requirement_id AND o.active AND c.car_class_id = ANY(:car_class_id))");
                command.Parameters.AddWithValue("car_class_id", Ids(input("vehicleClassComboBoxEdit")));
            }
            // Without "active", both active and inactive requirements are listed.
            if (input("active") != null)
            {
                where.Add("r.active = :active");
                command.Parameters.AddWithValue("active", input("active").ObjectToBoolean());
            }
            // Both requirement grids end in RequirementGrid, so they show the same columns and
            // paging.
            return RequirementGrid(command, where, limit, offset, countCommand);
        }

        /// <summary>The client's requirements (ClientView's tab): client "Id" with the given "active" flag.</summary>
        public static NpgsqlCommand GetCommandForClientRequirementsGrid(ResponseContract<DataSource> response, string limit, string offset, List<object> inputParameters, bool countCommand = false)
        {
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return null;
            }
            var input = Input(inputParameters[0]);
            var command = new NpgsqlCommand();
            // The client id and the active flag are always bound and become fixed conditions.
            command.Parameters.AddWithValue("client_id", input("Id").ObjectToInt64());
            command.Parameters.AddWithValue("active", input("active").ObjectToBoolean());
            return RequirementGrid(command, new List<string> { "r.client_id = :client_id", "r.active = :active" }, limit, offset, countCommand);
        }

        private static NpgsqlCommand RequirementGrid(NpgsqlCommand command, List<string> where, string limit, string offset, bool countCommand)
        {
            // Conditions are ANDed; an empty list lists every requirement.
            string whereCondition = where.Count > 0 ? " WHERE " + string.Join(" AND ", where) : "";
            // The count reads only the requirement table because every condition the callers build
            // names r or a subquery. A condition on a joined alias would need the joins here too.
            if (countCommand)
            {
                command.CommandText = "SELECT count(*) FROM " + Schema + ".requirement r" + whereCondition;
                return command;
            }
            // status_id and client_id are plain keys the views read by name, and the quoted
            // aliases are captions. The highest requirement id comes first.
            command.CommandText = @"
SELECT
r.requirement_id as ""ID"",
r.requirement_status_id as status_id,
r.client_id,
" + ClientName("cl") + @" as ""Zákazník"",
r.date_from as ""Od"",
r.date_to as ""Do"",
r.pickup_place as ""Miesto prevzatia"",
r.pickup_time as ""Čas prevzatia"",
r.return_place as ""Miesto odovzdania"",
r.return_time as ""Čas odovzdania"",
r.limit_km as ""Limit km"",
r.limit_hour_price as ""Cena za hodinu"",
rt.name as ""Typ"",
ro.name as ""Trasa"",
pt.name as ""Platba"",
s.name as ""Stav"",
r.order_id as ""Objednávka"",
r.description as ""Poznámka""
FROM " + Schema + @".requirement r
LEFT JOIN " + Schema + @".client cl ON (cl.client_id = r.client_id)
LEFT JOIN " + Schema + @".code_requirement_type rt ON (rt.requirement_type_id = r.requirement_type_id)
LEFT JOIN " + Schema + @".code_route_type ro ON (ro.route_type_id = r.route_type_id)
LEFT JOIN " + Schema + @".code_payment_type pt ON (pt.payment_type_id = r.payment_type_id)
LEFT JOIN " + Schema + @".code_requirement_status s ON (s.requirement_status_id = r.requirement_status_id)
" + whereCondition + " ORDER BY r.requirement_id DESC LIMIT :inlimit OFFSET :inoffset";
            // Paging comes from the caller's texts, so an empty limit returns all rows from the
            // offset on.
            command.Parameters.AddWithValue("inlimit", Paging(limit));
            command.Parameters.AddWithValue("inoffset", Paging(offset));
            return command;
        }

        /// <summary>The requirement's state as the state editor shows it (value and caption).</summary>
        private static ItemWithCaption State(NpgsqlConnection connection, int stateId)
        {
            // Pairs the state id with its name from code_requirement_status for the state editor.
            var command = new NpgsqlCommand("SELECT name FROM " + Schema + ".code_requirement_status WHERE requirement_status_id = :id", connection);
            command.Parameters.AddWithValue("id", stateId);
            return new ItemWithCaption(stateId, command.ExecuteScalar().ObjectToString());
        }

        /// <summary>
        /// One requirement by id in RequirementView's field order: id, from, to, client (captioned as the client
        /// picker captions it, so that a picked client stays selected), pickup place and
        /// time, return place and time, km limit, hour price, route type, state, description, type, order,
        /// payment type, hour price with VAT.
        /// </summary>
        public static void RequirementDetail(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            var reponseValue = new List<Tuple<String, Object>>();
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return;
            }
            using (NpgsqlConnection connection = ServicesUtils.Default.Connection)
            {
                connection.Open();
                // The client caption here joins all three name parts with a space each, empty ones
                // included, unlike ClientName. A client with only the company name X is captioned
                // as two spaces followed by X.
                var command = new NpgsqlCommand(@"SELECT r.requirement_id, r.date_from, r.date_to, r.client_id, COALESCE(cl.first_name, '') || ' ' || COALESCE(cl.surr_name, '') || ' ' || COALESCE(cl.name, ''), r.pickup_place, r.pickup_time, r.return_place, r.return_time,
r.limit_km, r.limit_hour_price, r.route_type_id, r.requirement_status_id, s.name, r.description, r.requirement_type_id, r.order_id, r.payment_type_id
FROM " + Schema + ".requirement r LEFT JOIN " + Schema + ".client cl ON (cl.client_id = r.client_id) LEFT JOIN " + Schema + @".code_requirement_status s ON (s.requirement_status_id = r.requirement_status_id)
WHERE r.requirement_id = :requirement_id", connection);
                command.Parameters.AddWithValue("requirement_id", inputParameters[0].ObjectToInt64());
                using (NpgsqlDataReader dataReader = command.ExecuteReader())
                {
                    if (dataReader.Read())
                    {
                        // Read once and used for both the plain and the VAT price.
                        decimal? hourPrice = dataReader[10].ObjectToNullableDecimal();
                        reponseValue.Add(new Tuple<String, Object>("requirement_id", dataReader[0].ObjectToInt32()));
                        reponseValue.Add(new Tuple<String, Object>("date_from", dataReader[1].ObjectToNullableDateTime()));
                        reponseValue.Add(new Tuple<String, Object>("date_to", dataReader[2].ObjectToNullableDateTime()));
                        // A requirement with no client gets an empty item rather than null.
                        reponseValue.Add(new Tuple<String, Object>("client", dataReader[3] is DBNull ? new ItemWithCaption(null, "") : new ItemWithCaption(dataReader[3].ObjectToInt32(), dataReader[4].ObjectToString())));
                        reponseValue.Add(new Tuple<String, Object>("pickup_place", dataReader[5].ObjectToString()));
                        reponseValue.Add(new Tuple<String, Object>("pickup_time", dataReader[6].ObjectToNullableDateTime()));
                        reponseValue.Add(new Tuple<String, Object>("return_place", dataReader[7].ObjectToString()));
                        reponseValue.Add(new Tuple<String, Object>("return_time", dataReader[8].ObjectToNullableDateTime()));
                        reponseValue.Add(new Tuple<String, Object>("limit_km", dataReader[9].ObjectToNullableDecimal()));
                        reponseValue.Add(new Tuple<String, Object>("limit_hour_price", hourPrice));
                        // Code turns a null code into an empty item for the combo.
                        reponseValue.Add(new Tuple<String, Object>("route_type_id", Code(dataReader[11])));
                        reponseValue.Add(new Tuple<String, Object>("state", new ItemWithCaption(dataReader[12].ObjectToInt32(), dataReader[13].ObjectToString())));
                        reponseValue.Add(new Tuple<String, Object>("description", dataReader[14].ObjectToString()));
                        reponseValue.Add(new Tuple<String, Object>("requirement_type_id", Code(dataReader[15])));
                        // An order is captioned by its own number, so its id and caption are the
                        // same value.
                        reponseValue.Add(new Tuple<String, Object>("order", dataReader[16] is DBNull ? new ItemWithCaption(null, "") : new ItemWithCaption(dataReader[16].ObjectToInt32(), dataReader[16].ObjectToString())));
                        reponseValue.Add(new Tuple<String, Object>("payment_type_id", Code(dataReader[17])));
                        // The price with VAT is the price times 1.2, rounded to three places: 100
                        // gives 120.000, and 12.3456 gives 14.81472, which rounds to 14.815. A
                        // missing price stays null.
                        reponseValue.Add(new Tuple<String, Object>("limit_hour_price_vat", hourPrice == null ? null : (decimal?)Math.Round(hourPrice.Value * 1.2m, 3)));
                    }
                }
            }
            // When the requirement is not found, the response is an empty list with no error.
            response.Response = reponseValue;
        }

        /// <summary>The state a new requirement (or a copy) starts in.</summary>
        public static void RequirementGetStateId(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            // The parameters are not read; the answer is always the new state with its caption.
            using (NpgsqlConnection connection = ServicesUtils.Default.Connection)
            {
                connection.Open();
                response.Response = new List<Tuple<string, object>> { new Tuple<string, object>("state", State(connection, StateNew)) };
            }
        }

        /// <summary>Inserts RequirementView's requirement in state new and returns its id as "requirement_id". Requires RequirementCreate.</summary>
        public static void RequirementInsert(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            // The state is fixed to StateNew in the SQL, so the form cannot set it. The creating
            // user and time are stamped here.
            SaveRequirement(response, inputParameters, AccessRight.RequirementCreate, @"INSERT INTO " + Schema + @".requirement (created_by_user_id, created_timestamp, date_from, date_to, client_id, pickup_place, pickup_time,
return_place, return_time, requirement_type_id, route_type_id, requirement_status_id, description, order_id, limit_km, limit_hour_price, payment_type_id)
VALUES (:user_id, now(), :date_from, :date_to, :client_id, :pickup_place, :pickup_time,
:return_place, :return_time, :requirement_type_id, :route_type_id, " + StateNew + @", :description, :order_id, :limit_km, :limit_hour_price, :payment_type_id) returning requirement_id");
        }

        /// <summary>
        /// Updates the requirement "idTextEdit" from RequirementView; its offers take the requirement's
        /// client, as the view warns. Its state is changed only by cancelling, sending and ordering. Requires RequirementEdit.
        /// </summary>
        public static void RequirementUpdate(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            // Both updates run as one statement. PostgreSQL executes a data-modifying WITH part
            // even though the final SELECT never reads o, so every offer of the requirement takes
            // its new client. The state column is left out of SET. When no requirement matches, r
            // is empty and no offer changes.
            SaveRequirement(response, inputParameters, AccessRight.RequirementEdit, @"WITH r AS (UPDATE " + Schema + @".requirement SET (date_from, date_to, client_id, pickup_place, pickup_time,
return_place, return_time, requirement_type_id, route_type_id, description, order_id, limit_km, limit_hour_price, payment_type_id)
= (:date_from, :date_to, :client_id, :pickup_place, :pickup_time,
:return_place, :return_time, :requirement_type_id, :route_type_id, :description, :order_id, :limit_km, :limit_hour_price, :payment_type_id)
WHERE requirement_id = :requirement_id returning requirement_id, client_id),
o AS (UPDATE " + Schema + @".offer SET client_id = r.client_id FROM r WHERE offer.requirement_id = r.requirement_id)
SELECT requirement_id FROM r");
        }

        private static void SaveRequirement(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters, AccessRight right, string sql)
        {
            var reponseValue = new List<Tuple<String, Object>>();
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return;
            }
            if (!FrameworkService.CheckRight(right))
            {
                response.AddError(new ResponseMessage(Errors.NOT_ALLOWED_PERMISION));
                return;
            }
            // Both statements get the same parameter set. The insert never uses requirement_id,
            // and the update never uses user_id.
            var input = Input(inputParameters[0]);
            using (NpgsqlConnection connection = ServicesUtils.Default.Connection)
            {
                connection.Open();
                var command = new NpgsqlCommand(sql, connection);
                command.Parameters.AddWithValue("user_id", ServicesUtils.Default.Session.User.Id);
                // Form controls map to columns here. Nullable values go through Db, so an empty
                // control stores NULL.
                command.Parameters.AddWithValue("requirement_id", Db(input("idTextEdit").ObjectToNullableInt64()));
                command.Parameters.AddWithValue("date_from", Db(input("fromDateEdit").ObjectToNullableDateTime()));
                command.Parameters.AddWithValue("date_to", Db(input("toDateEdit").ObjectToNullableDateTime()));
                command.Parameters.AddWithValue("client_id", Db(input("clientSearchComboBoxEdit").ObjectToNullableInt64()));
                command.Parameters.AddWithValue("pickup_place", input("pickupPlaceTextEdit").ObjectToString());
                command.Parameters.AddWithValue("pickup_time", Db(input("pickupTimeDateEdit").ObjectToNullableDateTime()));
                command.Parameters.AddWithValue("return_place", input("returnPlaceTextEdit").ObjectToString());
                command.Parameters.AddWithValue("return_time", Db(input("returnTimeDateEdit").ObjectToNullableDateTime()));
                command.Parameters.AddWithValue("requirement_type_id", Db(input("requirementTypeComboBoxEdit").ObjectToNullableInt32()));
                command.Parameters.AddWithValue("route_type_id", Db(input("routeTypeComboBoxEdit").ObjectToNullableInt32()));
                command.Parameters.AddWithValue("description", input("descriptionMemoEdit").ObjectToString());
                command.Parameters.AddWithValue("order_id", Db(input("orderSearchComboBoxEdit").ObjectToNullableInt64()));
                command.Parameters.AddWithValue("limit_km", Db(input("limitKmSpinEdit").ObjectToNullableDecimal()));
                command.Parameters.AddWithValue("limit_hour_price", Db(input("limitHourPriceSpinEdit").ObjectToNullableDecimal()));
                command.Parameters.AddWithValue("payment_type_id", Db(input("paymentTypeComboBoxEdit").ObjectToNullableInt32()));
                ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);
                // ExecuteScalar gives the id from RETURNING or from the final SELECT. When an
                // update matches no row it gives null, and the response is an empty list with no
                // error.
                object result = command.ExecuteScalar();
                if (result != null)
                {
                    reponseValue.Add(new Tuple<String, Object>("requirement_id", result.ObjectToInt32()));
                }
            }
            response.Response = reponseValue;
        }

        /// <summary>Cancels the requirement "requirement_id" with all its offers. Requires RequirementEdit.</summary>
        public static void StornoRequirement(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            // Two statements run in one command. The requirement becomes cancelled whatever its
            // state, and every offer of it, active or not, gets OfferCancelled.
            Execute(response, inputParameters, AccessRight.RequirementEdit, "UPDATE " + Schema + ".requirement SET requirement_status_id = " + StateCancelled + " WHERE requirement_id = :requirement_id; " +
                "UPDATE " + Schema + ".offer SET offer_status_id = " + OfferCancelled + " WHERE requirement_id = :requirement_id",
                (command, input) => command.Parameters.AddWithValue("requirement_id", input("requirement_id").ObjectToInt64()));
        }

        /// <summary>
        /// After the offers' mail was prepared: the requirement "requirement_id" is marked as sent (unless
        /// completed or cancelled) and the offers sent ("offerIds", or all its offers not cancelled when
        /// none were chosen) get the time and the user. Requires RequirementEdit.
        /// </summary>
        public static void SendOffers(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            // The requirement moves to sent only from new or sent, so a completed or cancelled one
            // keeps its state. In the offer condition, AND binds before OR. With no ids, every
            // active offer that is not cancelled is stamped. With ids [7, 9], only active offers 7
            // and 9 of this requirement are stamped, whatever their state.
            Execute(response, inputParameters, AccessRight.RequirementEdit, "UPDATE " + Schema + ".requirement SET requirement_status_id = " + StateSent +
                " WHERE requirement_id = :requirement_id AND requirement_status_id IN (" + StateNew + ", " + StateSent + "); " +
                "UPDATE " + Schema + ".offer SET sent_timestamp = now(), sent_by_user_id = :user_id WHERE requirement_id = :requirement_id AND active AND " +
                "(cardinality(:offer_ids) = 0 AND offer_status_id <> " + OfferCancelled + " OR offer_id = ANY(:offer_ids))",
                (command, input) =>
                {
                    command.Parameters.AddWithValue("requirement_id", input("requirement_id").ObjectToInt64());
                    command.Parameters.AddWithValue("offer_ids", Ids(input("offerIds")));
                    command.Parameters.AddWithValue("user_id", ServicesUtils.Default.Session.User.Id);
                });
        }

        /// <summary>Runs a change the dictionary in inputParameters[0] fills, after checking the right (RequirementView's cancel sends a null after it).</summary>
        internal static void Execute(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters, AccessRight right, string sql, Action<NpgsqlCommand, Func<string, object>> fill)
        {
            // Only the first parameter is read; a trailing null or extra values are ignored.
            if (inputParameters.Count < 1)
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
                var command = new NpgsqlCommand(sql, connection);
                // The callback binds the statement's parameters from the form dictionary of the
                // first parameter.
                fill(command, Input(inputParameters[0]));
                ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);
                // The number of changed rows is not checked, so an id that matches nothing still
                // ends with an empty response list and no error.
                command.ExecuteNonQuery();
            }
            response.Response = new List<Tuple<string, object>>();
        }

        /// <summary>
        /// Offers of the requirement "idTextEdit" (RequirementView's tab), of the client "Id" (ClientView's
        /// tab) or matching OfferSummaryView's filters, with the given "active" flag.
        /// </summary>
        public static NpgsqlCommand GetCommandForOfferGrid(DataSourceNameGrid dataSourceName, ResponseContract<DataSource> response, string limit, string offset, List<object> inputParameters, bool countCommand = false)
        {
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return null;
            }
            var input = Input(inputParameters[0]);
            var where = new List<string>();
            var command = new NpgsqlCommand();
            // The grid kind picks the base condition: the requirement's tab filters by requirement
            // id, the client's tab by client id, and anything else uses the summary filters.
            if (dataSourceName == DataSourceNameGrid.Requirement_MergedOffersWithClientFilterAll)
            {
                where.Add("o.requirement_id = :requirement_id");
                // An unsaved requirement has no id. Db makes it NULL, and "= NULL" matches no
                // offer, so the tab stays empty.
                command.Parameters.AddWithValue("requirement_id", Db(input("idTextEdit").ObjectToNullableInt64()));
            }
            else if (dataSourceName == DataSourceNameGrid.ClientOffersGrid)
            {
                where.Add("o.client_id = :client_id");
                command.Parameters.AddWithValue("client_id", input("Id").ObjectToInt64());
            }
            else
            {
                // SummaryFilters gets alias o and the offer's id and state columns. Its
                // client-name filter relies on the cl join built below.
                SummaryFilters("o", "offer_id", "offer_status_id", input, where, command);
            }
            if (input("active") != null)
            {
                where.Add("o.active = :active");
                command.Parameters.AddWithValue("active", input("active").ObjectToBoolean());
            }
            // Shared FROM and WHERE of the count and page queries. Client and state are left
            // joins, so offers without them are still counted.
            string whereCondition = " FROM " + Schema + ".offer o LEFT JOIN " + Schema + ".client cl ON (cl.client_id = o.client_id) LEFT JOIN " + Schema + ".code_offer_status s ON (s.offer_status_id = o.offer_status_id)" +
                (where.Count > 0 ? " WHERE " + string.Join(" AND ", where) : "");
            if (countCommand)
            {
                command.CommandText = "SELECT count(*)" + whereCondition;
                return command;
            }
            // offer_id appears three times: once as the key column read by name and twice under
            // captions. The cars column aggregates the offer's car names, ordered by car id, into
            // one comma-separated text; an offer with no cars shows NULL.
            command.CommandText = @"
SELECT
o.offer_id,
o.offer_id as ""ID"",
o.offer_id as ""ID ponuky"",
o.offer_status_id as status_id,
o.requirement_id as ""ID požiadavky"",
" + ClientName("cl") + @" as ""Zákazník"",
s.name as ""Stav"",
o.date_from as ""Od"",
o.date_to as ""Do"",
(SELECT string_agg(" + CarName + ", ', ' ORDER BY c.car_id) FROM " + Schema + ".offer_item i JOIN " + Schema + ".car c ON (c.car_id = i.car_id)" + CarCodes + @"WHERE i.offer_id = o.offer_id) as ""Vozidlá"",
o.sent_timestamp as ""Odoslaná"",
o.note as ""Poznámka""
" + whereCondition + " ORDER BY o.offer_id DESC LIMIT :inlimit OFFSET :inoffset";
            // Same paging as the requirement grid: an empty limit means no limit.
            command.Parameters.AddWithValue("inlimit", Paging(limit));
            command.Parameters.AddWithValue("inoffset", Paging(offset));
            return command;
        }

        /// <summary>The filters of OfferSummaryView and OrderSummaryView: id, requirement, client name, state, overlapping dates.</summary>
        internal static void SummaryFilters(string alias, string idColumn, string statusColumn, Func<string, object> input, List<string> where, NpgsqlCommand command)
        {
            // Parameter names are fixed ("id", "requirement_id", "client", "status_id",
            // "date_from", "date_to"), so a caller must not bind these names for other conditions.
            if (input("idTextEdit").ObjectToNullableInt64() != null)
            {
                where.Add(alias + "." + idColumn + " = :id");
                command.Parameters.AddWithValue("id", input("idTextEdit").ObjectToInt64());
            }
            if (input("requirementIdTextEdit").ObjectToNullableInt64() != null)
            {
                where.Add(alias + ".requirement_id = :requirement_id");
                command.Parameters.AddWithValue("requirement_id", input("requirementIdTextEdit").ObjectToInt64());
            }
            // The client's name from ClientName matches as a case-insensitive substring. The
            // caller's query must join the client table as cl.
            if (input("clientTextEdit").ObjectToString() != "")
            {
                where.Add(ClientName("cl") + " ILIKE '%' || :client || '%'");
                command.Parameters.AddWithValue("client", input("clientTextEdit").ObjectToString());
            }
            // A single state from the combo, matched exactly against the given status column.
            if (input("statusComboBoxEdit").ObjectToNullableInt32() != null)
            {
                where.Add(alias + "." + statusColumn + " = :status_id");
                command.Parameters.AddWithValue("status_id", input("statusComboBoxEdit").ObjectToInt32());
            }
            // Periods overlap with open ends unbounded, as in the requirement summary.
            if (input("dateFromDateEdit") != null)
            {
                where.Add("(" + alias + ".date_to IS NULL OR " + alias + ".date_to >= :date_from)");
                command.Parameters.AddWithValue("date_from", input("dateFromDateEdit").ObjectToDateTime());
            }
            if (input("dateToDateEdit") != null)
            {
                where.Add("(" + alias + ".date_from IS NULL OR " + alias + ".date_from <= :date_to)");
                command.Parameters.AddWithValue("date_to", input("dateToDateEdit").ObjectToDateTime());
            }
        }

        /// <summary>The car's name in lists: manufacturer, model and plate number.</summary>
        internal static string CarName => "concat_ws(' ', ma.name, mo.name, c.plate_number)";

        /// <summary>
        /// Expects the car alias c and supplies the aliases ma and mo used by CarName. Spaces at
        /// both ends let it sit between a FROM item and a WHERE or further joins.
        /// </summary>
        internal static string CarCodes => " LEFT JOIN " + Schema + ".code_manufacturer ma ON (ma.manufacturer_id = c.manufacturer_id) LEFT JOIN " + Schema + ".code_model mo ON (mo.model_id = c.model_id) ";

        /// <summary>
        /// OfferView's fields (id, requirement, client, state, from, to, note) of offer inputParameters[0];
        /// OfferCopy gives the same fields of the offer copied.
        /// </summary>
        public static void OfferDetail(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            // Fields reads columns by position, so the SELECT must keep the order: id,
            // requirement, client, state, from, to, note.
            Fields(response, inputParameters, @"SELECT o.offer_id, o.requirement_id, " + ClientName("cl") + @", o.offer_status_id, o.date_from, o.date_to, o.note
FROM " + Schema + ".offer o LEFT JOIN " + Schema + ".client cl ON (cl.client_id = o.client_id) WHERE o.offer_id = :id");
        }

        /// <summary>A copy of offer inputParameters[0]: its fields in state new.</summary>
        public static void OfferCopy(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            // Returns the source offer's own values, its id included, except the state, which is
            // replaced by the OfferStatus.Request value.
            Fields(response, inputParameters, @"SELECT o.offer_id, o.requirement_id, " + ClientName("cl") + @", " + (int)OfferStatus.Request + @", o.date_from, o.date_to, o.note
FROM " + Schema + ".offer o LEFT JOIN " + Schema + ".client cl ON (cl.client_id = o.client_id) WHERE o.offer_id = :id");
        }

        /// <summary>A new offer of requirement inputParameters[0] (or of none): its client and dates, state new.</summary>
        public static void FillOfferNew(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            // The one-row derived table x makes the query return exactly one row even when the id
            // is null or names no requirement, so Fields always fills all seven fields. The CAST
            // gives a null parameter a type that PostgreSQL can resolve.
            Fields(response, inputParameters, @"SELECT NULL, x.id, " + ClientName("cl") + @", " + (int)OfferStatus.Request + @", r.date_from, r.date_to, ''
FROM (SELECT CAST(:id AS bigint) id) x LEFT JOIN " + Schema + ".requirement r ON (r.requirement_id = x.id) LEFT JOIN " + Schema + ".client cl ON (cl.client_id = r.client_id)");
        }

        /// <summary>
        /// The seven fields of OfferView and OrderView: id, requirement, client, state, from, to, note.
        /// The text fields never get null (an empty text instead).
        /// </summary>
        internal static void Fields(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters, string sql)
        {
            var reponseValue = new List<Tuple<String, Object>>();
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return;
            }
            using (NpgsqlConnection connection = ServicesUtils.Default.Connection)
            {
                connection.Open();
                var command = new NpgsqlCommand(sql, connection);
                // An id that does not convert is sent as NULL.
                command.Parameters.AddWithValue("id", Db(inputParameters[0].ObjectToNullableInt64()));
                using (NpgsqlDataReader dataReader = command.ExecuteReader())
                {
                    if (dataReader.Read())
                    {
                        // A null id or requirement becomes empty text rather than null, so a new
                        // offer gets "" as its id.
                        reponseValue.Add(new Tuple<String, Object>("id", dataReader[0] is DBNull ? (object)"" : dataReader[0].ObjectToInt32()));
                        reponseValue.Add(new Tuple<String, Object>("requirement_id", dataReader[1] is DBNull ? (object)"" : dataReader[1].ObjectToInt32()));
                        // The client arrives as caption text only, not as an item with an id.
                        reponseValue.Add(new Tuple<String, Object>("client", dataReader[2].ObjectToString()));
                        reponseValue.Add(new Tuple<String, Object>("status_id", Code(dataReader[3])));
                        reponseValue.Add(new Tuple<String, Object>("date_from", dataReader[4].ObjectToNullableDateTime()));
                        reponseValue.Add(new Tuple<String, Object>("date_to", dataReader[5].ObjectToNullableDateTime()));
                        reponseValue.Add(new Tuple<String, Object>("note", dataReader[6].ObjectToString()));
                    }
                }
            }
            response.Response = reponseValue;
        }

        /// <summary>
        /// The cars of an offer's grid (inputParameters: offer id or null, then the requirement of a new offer): every
        /// active car, with the base (filial) it is offered from when the offer holds it, its occupancy by offers and
        /// orders and its daily prices for the offer's client; then the bases to choose from.
        /// </summary>
        public static void FillOfferItemsEditable(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            // At least the offer parameter must be present, even when it is null.
            if (inputParameters.Count < 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return;
            }
            // The first parameter is the offer (null for a new one). The second, when present, is
            // the requirement whose client prices a new offer. Each car's base is written into
            // BaseId, and offer and order occupancy are drawn as the Request and Order kinds.
            var items = Items<ClientOfferItemEditable>("offer", "offer_item", "offer_id", inputParameters[0], inputParameters.ElementAtOrDefault(1), (item, baseId) => item.BaseId = baseId, OfferStatus.Request, OfferStatus.Order);
            response.Response = new List<Tuple<string, object>> { new Tuple<string, object>("items", items), new Tuple<string, object>("bases", Bases()) };
        }

        /// <summary>The filials a car is offered or ordered from.</summary>
        internal static ItemWithCaption[] Bases()
        {
            var bases = new List<ItemWithCaption>();
            using (NpgsqlConnection connection = ServicesUtils.Default.Connection)
            {
                connection.Open();
                // Lists only active filials, by id, on a connection of its own.
                using (NpgsqlDataReader dataReader = new NpgsqlCommand("SELECT filial_id, name FROM " + Schema + ".code_filial WHERE active ORDER BY filial_id", connection).ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        bases.Add(new ItemWithCaption(dataReader[0].ObjectToInt32(), dataReader[1].ObjectToString()));
                    }
                }
            }
            return bases.ToArray();
        }

        /// <summary>
        /// Every active car as an item of an offer's or order's grid, with the base the record (table, key) gives it,
        /// its offers and orders in the calendar as the kinds the grid draws, and its price for every rental length
        /// that the catalogue or the client's prices name: the catalogue's and that of the record's client (or, for
        /// a new record, of the requirement's), as ClientView's car price list.
        /// </summary>
        internal static List<T> Items<T>(string recordTable, string table, string key, object recordId, object requirementId, Action<T, int?> setBase, OfferStatus offerKind, OfferStatus orderKind) where T : ClientOfferItem, new()
        {
            var items = new List<T>();
            using (NpgsqlConnection connection = ServicesUtils.Default.Connection)
            {
                connection.Open();
                // Lists every active car, plus any inactive one already held by this record, so an
                // old record keeps showing its cars. The LEFT JOIN on the item table gives each
                // car the record's filial, or NULL when the record does not hold it. Rows are
                // sorted by class name, car name, then id.
                var command = new NpgsqlCommand(@"SELECT c.car_id, " + CarName + @", cc.name, i.filial_id
FROM " + Schema + ".car c" + CarCodes + "LEFT JOIN " + Schema + @".code_car_class cc ON (cc.car_class_id = c.car_class_id)
LEFT JOIN " + Schema + "." + table + " i ON (i.car_id = c.car_id AND i." + key + @" = :id)
WHERE c.active OR i.car_id IS NOT NULL ORDER BY 3, 2, 1", connection);
                // For a new record the id is NULL, the join matches no item, and only active cars
                // are listed, all without a base.
                command.Parameters.AddWithValue("id", Db(recordId.ObjectToNullableInt64()));
                using (NpgsqlDataReader dataReader = command.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        // The class name groups the grid. The car's name goes to a single price
                        // detail whose list the price query fills.
                        var item = new T { Id = dataReader[0].ObjectToInt32(), Grouping1 = dataReader[2].ObjectToString() };
                        item.ClientOfferItemPriceDetail.Add(new ClientOfferItemPriceDetail { Name = dataReader[1].ObjectToString() });
                        setBase(item, dataReader[3].ObjectToNullableInt32());
                        items.Add(item);
                    }
                }
                // Occupancy comes from all active offers and orders, not only this record's,
                // skipping cancelled ones and those without a start date. The last column is the
                // kind the calendar draws: offerKind for offers, orderKind for orders.
                var occupancy = new NpgsqlCommand(@"SELECT i.car_id, o.date_from, o.date_to, " + (int)offerKind + " FROM " + Schema + ".offer_item i JOIN " + Schema + @".offer o ON (o.offer_id = i.offer_id)
WHERE o.active AND o.offer_status_id <> " + OfferCancelled + @" AND o.date_from IS NOT NULL
UNION ALL SELECT i.car_id, o.date_from, o.date_to, " + (int)orderKind + " FROM " + Schema + ".order_car i JOIN " + Schema + @".car_order o ON (o.order_id = i.order_id)
WHERE o.active AND o.order_status_id <> " + (int)OrderStates.Cancel + " AND o.date_from IS NOT NULL", connection);
                using (NpgsqlDataReader dataReader = occupancy.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        // Rows for cars not in the list, such as inactive cars not on this record,
                        // find no item and are skipped.
                        var item = items.FirstOrDefault(i => i.Id == dataReader[0].ObjectToInt32());
                        item?.Calendar.Add(new CalendarItem
                        {
                            DateFrom = dataReader[1].ObjectToDateTime(),
                            DateTo = dataReader[2].ObjectToNullableDateTime() ?? dataReader[1].ObjectToDateTime(),
                            UndefinedDateTo = dataReader[2] is DBNull,
                            Status = (OfferStatus)dataReader[3].ObjectToInt32()
                        });
                    }
                }
                // cl picks the record's client, or the requirement's when the record has none or
                // does not exist yet. d is the set of rental lengths named by the catalogue for
                // any car or by this client's prices, without duplicates. Each car is crossed with
                // every length and gets both prices, null where unset. Example: catalogue lengths
                // 1 and 7 and a client price for 3 days give every car rows for 1, 3 and 7 days.
                var prices = new NpgsqlCommand(@"WITH cl AS (SELECT coalesce((SELECT client_id FROM " + Schema + "." + recordTable + " WHERE " + key + " = :id), (SELECT client_id FROM " + Schema + @".requirement WHERE requirement_id = :requirement_id)) client_id),
d AS (SELECT days FROM " + Schema + ".car_price UNION SELECT days FROM " + Schema + @".client_car_price WHERE client_id = (SELECT client_id FROM cl))
SELECT c.car_id, d.days, p.price, cp.price FROM " + Schema + @".car c JOIN d ON true
LEFT JOIN " + Schema + @".car_price p ON (p.car_id = c.car_id AND p.days = d.days)
LEFT JOIN " + Schema + @".client_car_price cp ON (cp.car_id = c.car_id AND cp.days = d.days AND cp.client_id = (SELECT client_id FROM cl)) ORDER BY 1, 2", connection);
                prices.Parameters.AddWithValue("id", Db(recordId.ObjectToNullableInt64()));
                prices.Parameters.AddWithValue("requirement_id", Db(requirementId.ObjectToNullableInt64()));
                using (NpgsqlDataReader dataReader = prices.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        var item = items.FirstOrDefault(i => i.Id == dataReader[0].ObjectToInt32());
                        // Prices go to the car's first price detail, in car and then days order.
                        item?.ClientOfferItemPriceDetail[0].ClientOfferItemPriceList.Add(new ClientOfferItemPrice { Days = dataReader[1].ObjectToInt32(), CatalogPrice = dataReader[2].ObjectToNullableDecimal(), ClientPrice = dataReader[3].ObjectToNullableDecimal() });
                    }
                }
            }
            return items;
        }

        /// <summary>Inserts OfferView's offer with the cars given a base and returns its id as "offer_id". Requires OfferCreate.</summary>
        public static void OfferInsert(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            // The client is copied from the requirement at insert, and RequirementUpdate later
            // carries a changed client over. offer_id is bound by SaveOffer but not used here.
            SaveOffer(response, inputParameters, AccessRight.OfferCreate, @"INSERT INTO " + Schema + @".offer (created_by_user_id, created_timestamp, requirement_id, client_id, offer_status_id, date_from, date_to, note)
VALUES (:user_id, now(), :requirement_id, (SELECT client_id FROM " + Schema + @".requirement WHERE requirement_id = :requirement_id), :status_id, :date_from, :date_to, :note) returning offer_id");
        }

        /// <summary>Updates the offer "idTextEdit" and its cars. Requires OfferEdit.</summary>
        public static void OfferUpdate(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            // Only state, dates and note change; the requirement and client of an existing offer
            // stay as they are.
            SaveOffer(response, inputParameters, AccessRight.OfferEdit, @"UPDATE " + Schema + @".offer SET (offer_status_id, date_from, date_to, note) = (:status_id, :date_from, :date_to, :note)
WHERE offer_id = :offer_id returning offer_id");
        }

        private static void SaveOffer(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters, AccessRight right, string sql)
        {
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return;
            }
            if (!FrameworkService.CheckRight(right))
            {
                response.AddError(new ResponseMessage(Errors.NOT_ALLOWED_PERMISION));
                return;
            }
            var input = Input(inputParameters[0]);
            // Only grid rows with both a car and a base become the offer's cars, and a car left
            // without a base is removed by SaveRecord. When the form has no "items", items is null
            // and the car rows are left untouched.
            var items = (input("items") as IEnumerable)?.OfType<ClientOfferItemEditable>().Where(i => i.Id != null && i.BaseId != null).Select(i => Tuple.Create((int?)i.Id, i.BaseId));
            // fillKey binds offer_id, which the update's WHERE needs.
            SaveRecord(response, sql, "offer_id", "offer_item", input, items, command => command.Parameters.AddWithValue("offer_id", Db(input("idTextEdit").ObjectToNullableInt64())));
        }

        /// <summary>
        /// Saves an offer's or order's fields and its cars (car, base) in the table of items (a car that stays
        /// keeps its row with the new base, the others are inserted or removed), in one transaction, and
        /// returns the record's id under the key's name.
        /// </summary>
        internal static void SaveRecord(ResponseContract<List<Tuple<string, object>>> response, string sql, string key, string itemTable, Func<string, object> input, IEnumerable<Tuple<int?, int?>> items, Action<NpgsqlCommand> fillKey)
        {
            var reponseValue = new List<Tuple<String, Object>>();
            using (NpgsqlConnection connection = ServicesUtils.Default.Connection)
            {
                connection.Open();
                // Fields and cars are written in one transaction. A return before Commit leaves it
                // uncommitted, and disposing it rolls the changes back.
                using (var transaction = connection.BeginTransaction())
                {
                    var command = new NpgsqlCommand(sql, connection, transaction);
                    fillKey(command);
                    command.Parameters.AddWithValue("user_id", ServicesUtils.Default.Session.User.Id);
                    command.Parameters.AddWithValue("requirement_id", Db(input("requirementIdTextEdit").ObjectToNullableInt64()));
                    command.Parameters.AddWithValue("status_id", Db(input("statusComboBoxEdit").ObjectToNullableInt32()));
                    command.Parameters.AddWithValue("date_from", Db(input("dateFromDateEdit").ObjectToNullableDateTime()));
                    command.Parameters.AddWithValue("date_to", Db(input("dateToDateEdit").ObjectToNullableDateTime()));
                    command.Parameters.AddWithValue("note", input("noteMemoEdit").ObjectToString());
                    ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);
                    object result = command.ExecuteScalar();
                    // No row from RETURNING, as from an update of an unknown id, ends in a
                    // validation error with nothing saved.
                    if (result == null)
                    {
                        response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                        return;
                    }
                    if (items != null)
                    {
                        // First removes the record's cars that are not in the new list. With an
                        // empty list, "<> ALL" of an empty array is true, so every car row of the
                        // record is deleted.
                        var delete = new NpgsqlCommand("DELETE FROM " + Schema + "." + itemTable + " WHERE " + key + " = :id AND car_id <> ALL(:car_ids)", connection, transaction);
                        delete.Parameters.AddWithValue("id", result.ObjectToInt64());
                        delete.Parameters.AddWithValue("car_ids", Ids(items.Select(i => i.Item1)));
                        delete.ExecuteNonQuery();
                        // Then each car is updated in place or, when it has no row, inserted, so a
                        // car never gets a second row for the record.
                        foreach (var item in items)
                        {
                            // A car that stays keeps its row (an order car keeps the id its protocols name).
                            var insert = new NpgsqlCommand("WITH u AS (UPDATE " + Schema + "." + itemTable + " SET filial_id = :filial_id WHERE " + key + @" = :id AND car_id = :car_id RETURNING car_id)
INSERT INTO " + Schema + "." + itemTable + " (" + key + ", car_id, filial_id) SELECT :id, :car_id, :filial_id WHERE NOT EXISTS (SELECT 1 FROM u)", connection, transaction);
                            insert.Parameters.AddWithValue("id", result.ObjectToInt64());
                            // Callers pass only pairs with both values set, so .Value does not
                            // throw.
                            insert.Parameters.AddWithValue("car_id", item.Item1.Value);
                            insert.Parameters.AddWithValue("filial_id", item.Item2.Value);
                            ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(insert), ServiceLogLevel.Debug);
                            insert.ExecuteNonQuery();
                        }
                    }
                    transaction.Commit();
                    // The key name doubles as the response key, for example "offer_id".
                    reponseValue.Add(new Tuple<String, Object>(key, result.ObjectToInt32()));
                }
            }
            response.Response = reponseValue;
        }

        /// <summary>Deactivates the offer "offer_id" (the requirement's offers tab). Requires OfferEdit.</summary>
        public static void OfferDelete(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            // Only active is cleared and the state stays. The offer then drops out of lists
            // filtered on active, out of occupancy, and out of the report.
            Execute(response, inputParameters, AccessRight.OfferEdit, "UPDATE " + Schema + ".offer SET active = false WHERE offer_id = :offer_id",
                (command, input) => command.Parameters.AddWithValue("offer_id", input("offer_id").ObjectToInt64()));
        }

        /// <summary>Sets the state "status_id" of the offer "offer_id" (5 cancels it). Requires OfferEdit.</summary>
        public static void OfferStatusUpdate(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            // Any state id given is written as is; no transition between states is checked.
            Execute(response, inputParameters, AccessRight.OfferEdit, "UPDATE " + Schema + ".offer SET offer_status_id = :status_id WHERE offer_id = :offer_id",
                (command, input) =>
                {
                    command.Parameters.AddWithValue("offer_id", input("offer_id").ObjectToInt64());
                    command.Parameters.AddWithValue("status_id", input("status_id").ObjectToInt32());
                });
        }

        /// <summary>
        /// The offers report of requirement inputParameters[0]: the chosen offers (inputParameters[1], all
        /// its offers not cancelled when none) with their cars and daily prices, without the end date when
        /// inputParameters[2] is true. Returns [ok, layout, data] and the mail's To (the client's e-mail),
        /// Subject and Body.
        /// </summary>
        public static void GenerateRequirementOffers(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            // Requires exactly three parameters and a numeric requirement id.
            if (inputParameters.Count != 3 || inputParameters[0].ObjectToNullableInt64() == null)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return;
            }
            // Decides only whether the end-date column is filled.
            bool withoutEnd = inputParameters[2].ObjectToBoolean();
            var data = new DataTable("RequirementOffers");
            string mailTo = "", client = "";
            using (NpgsqlConnection connection = ServicesUtils.Default.Connection)
            {
                connection.Open();
                // Returns one row per car of each chosen offer, so an offer without cars adds no
                // row. The daily rate is the client's one-day price if set, otherwise the
                // catalogue's. With withoutEnd, the end column is a typed NULL, so it stays a
                // timestamp. The offer choice is the same as in SendOffers: none chosen means all
                // active offers not cancelled.
                var command = new NpgsqlCommand(@"SELECT o.requirement_id as ""Požiadavka"", o.offer_id as ""Ponuka"", " + ClientName("cl") + @" as ""Zákazník"",
o.date_from as ""Od"", " + (withoutEnd ? "NULL::timestamp" : "o.date_to") + @" as ""Do"", " + CarName + @" as ""Vozidlo"", f.name as ""Stredisko"",
COALESCE(cp.price, p.price) as ""Denná sadzba"", o.note as ""Poznámka"", cl.email
FROM " + Schema + ".offer o LEFT JOIN " + Schema + @".client cl ON (cl.client_id = o.client_id)
JOIN " + Schema + ".offer_item i ON (i.offer_id = o.offer_id) JOIN " + Schema + ".car c ON (c.car_id = i.car_id)" + CarCodes + @"
LEFT JOIN " + Schema + @".code_filial f ON (f.filial_id = i.filial_id)
LEFT JOIN " + Schema + @".car_price p ON (p.car_id = c.car_id AND p.days = 1)
LEFT JOIN " + Schema + @".client_car_price cp ON (cp.car_id = c.car_id AND cp.days = 1 AND cp.client_id = o.client_id)
WHERE o.requirement_id = :requirement_id AND o.active AND (cardinality(:offer_ids) = 0 AND o.offer_status_id <> " + OfferCancelled + @" OR o.offer_id = ANY(:offer_ids))
ORDER BY o.offer_id, c.car_id", connection);
                command.Parameters.AddWithValue("requirement_id", inputParameters[0].ObjectToInt64());
                command.Parameters.AddWithValue("offer_ids", Ids(inputParameters[1]));
                ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);
                using (var adapter = new NpgsqlDataAdapter(command))
                {
                    adapter.Fill(data);
                }
            }
            // With no rows, only an information message is added and no response is set.
            if (data.Rows.Count == 0)
            {
                response.AddInformation(new ResponseMessage(Errors.NO_DATA_FOR_REPORT_WARNING));
                return;
            }
            // Mail address and client name are taken from the first row. The email column is then
            // removed so that it is not part of the report's data.
            mailTo = data.Rows[0]["email"].ObjectToString();
            client = data.Rows[0]["Zákazník"].ObjectToString();
            data.Columns.Remove("email");

            // A plain XtraReport holding only the data, with no designed bands. Its layout is
            // returned as with the protocol report.
            var report = new XtraReport { DataSource = data };
            byte[] layout;
            using (var ms = new MemoryStream())
            {
                report.SaveLayout(ms);
                layout = ms.ToArray();
            }
            long requirementId = inputParameters[0].ObjectToInt64();
            // The first three entries share the key "result" and are read by position. The mail
            // fields follow, with the requirement number in both subject and body.
            response.Response = new List<Tuple<string, object>>
            {
                new Tuple<string, object>("result", true),
                new Tuple<string, object>("result", layout),
                new Tuple<string, object>("result", data),
                new Tuple<string, object>("mailTo", mailTo),
                new Tuple<string, object>("mailSubject", "Ponuka k požiadavke č. " + requirementId),
                new Tuple<string, object>("mailBody", "Dobrý deň " + client + ",\nv prílohe Vám posielame ponuku vozidiel k Vašej požiadavke č. " + requirementId + "."),
            };
        }
    }
}
