/*
 * Builds and runs PostgreSQL commands for cars, for the owner and holder links between cars and
 * clients, and for a client's prices of cars and car items. Grid and code-list methods return
 * commands that are not yet executed; a countCommand variant of each grid gives the row count for
 * paging. Detail and save methods open their own connection and fill the response with name/value
 * tuples. Each method expects exactly one input parameter. Save and delete methods check an access
 * right first and log the command at Debug level before running it. On failure an error is added
 * to the response and the method returns early without setting Response. The Owner and Holder
 * CarLink instances let one set of link methods serve both tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Npgsql;
using elmeVio.BriraTro.Services.Localization;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.DataContracts.ClientCarItemPrice;
using elmeVio.BriraTro.Shared.DataContracts.ClientCarPrice;
using elmeVio.BriraTro.Shared.Enums;
using elmeVio.BriraTro.Shared.Extensions;
using static elmeVio.BriraTro.Services.Implementations.RequirementInternalService;

namespace elmeVio.BriraTro.Services.Implementations
{
    /// <summary>
    /// Cars (CarView, CarSummaryView), their owners and holders (CarOwnerView, CarHolderView and the
    /// client's tabs) and the client's price lists of cars and car items (ClientView, ClientCarPriceView,
    /// ClientCarItemPriceView). The forms arrive as one dictionary keyed by control name.
    /// </summary>
    public static class CarInternalService
    {
        /// <summary>The table of an owner or holder link, its key and its client column.</summary>
        public class CarLink
        {
            /// <summary>
            /// These names are concatenated into SQL text, not bound as parameters, so they have to
            /// be fixed identifiers like those in Owner and Holder.
            /// </summary>
            public readonly string Table, IdColumn, ClientColumn;
            public CarLink(string table, string idColumn, string clientColumn) { Table = table; IdColumn = idColumn; ClientColumn = clientColumn; }
        }

        /// <summary>
        /// These shared instances are passed to GetCommandForCarLinkGrid and the Link* methods;
        /// GetCommandForCarCis chooses between them by data source.
        /// </summary>
        public static readonly CarLink Owner = new CarLink("car_owner", "car_owner_id", "owner_client_id");
        public static readonly CarLink Holder = new CarLink("car_holder", "car_holder_id", "holder_client_id");

        /// <summary>Code list -> (table, key column, only active rows).</summary>
        private static readonly Dictionary<DataSourceNameCis, Tuple<string, string, bool>> CodeLists = new Dictionary<DataSourceNameCis, Tuple<string, string, bool>>
        {
            { DataSourceNameCis.Manufacturer, Tuple.Create("code_manufacturer", "manufacturer_id", true) },
            { DataSourceNameCis.ManufacturerAll, Tuple.Create("code_manufacturer", "manufacturer_id", false) },
            { DataSourceNameCis.CarModel, Tuple.Create("code_model", "model_id", true) },
            { DataSourceNameCis.CarModelAll, Tuple.Create("code_model", "model_id", false) },
            { DataSourceNameCis.WheelDrive, Tuple.Create("code_wheel_drive", "wheel_drive_id", true) },
            { DataSourceNameCis.WheelDriveAll, Tuple.Create("code_wheel_drive", "wheel_drive_id", false) },
            { DataSourceNameCis.Fuel, Tuple.Create("code_fuel", "fuel_id", true) },
            { DataSourceNameCis.FuelAll, Tuple.Create("code_fuel", "fuel_id", false) },
            { DataSourceNameCis.Transmission, Tuple.Create("code_transmission", "transmission_id", true) },
            { DataSourceNameCis.TransmissionAll, Tuple.Create("code_transmission", "transmission_id", false) },
            { DataSourceNameCis.CarColor, Tuple.Create("code_color", "color_id", true) },
            { DataSourceNameCis.CarColorAll, Tuple.Create("code_color", "color_id", false) },
            { DataSourceNameCis.VehicleClassification, Tuple.Create("code_vehicle_classification", "vehicle_classification_id", true) },
            { DataSourceNameCis.VehicleClassificationAll, Tuple.Create("code_vehicle_classification", "vehicle_classification_id", false) },
            { DataSourceNameCis.CarStatus, Tuple.Create("code_car_status", "car_status_id", true) },
            { DataSourceNameCis.CarStatusAll, Tuple.Create("code_car_status", "car_status_id", false) },
            { DataSourceNameCis.CarClass, Tuple.Create("code_car_class", "car_class_id", true) },
            { DataSourceNameCis.CarClassAll, Tuple.Create("code_car_class", "car_class_id", false) },
            { DataSourceNameCis.Filial, Tuple.Create("code_filial", "filial_id", true) },
        };

        /// <summary>CarSummaryView's code-list filters -> the car's column.</summary>
        private static readonly Dictionary<string, string> CodeFilters = new Dictionary<string, string>
        {
            { "manufacturerComboBoxEdit", "manufacturer_id" }, { "modelComboBoxEdit", "model_id" }, { "wheelDriveComboBoxEdit", "wheel_drive_id" },
            { "fuelComboBoxEdit", "fuel_id" }, { "transmisionComboBoxEdit", "transmission_id" }, { "colorComboBoxEdit", "color_id" },
            { "vehicleClassificationComboBoxEdit", "vehicle_classification_id" }, { "carStatusComboBoxEdit", "car_status_id" }, { "carClassComboBoxEdit", "car_class_id" },
        };

        /// <summary>The client holding the link now, as the car card report reads it.</summary>
        private static string CurrentClient(CarLink link) => "(SELECT concat_ws(' ', cl.first_name, cl.surr_name, cl.name) FROM " + Schema + "." + link.Table + " l JOIN " + Schema + ".client cl ON (cl.client_id = l." + link.ClientColumn + ") WHERE l.car_id = c.car_id AND l.active AND " + Current + " ORDER BY l.date_from DESC LIMIT 1)";

        /// <summary>
        /// A link is current when now() lies in [date_from, date_to): a null bound is open, the
        /// start is inclusive and the end exclusive. A link whose date_to equals the current time
        /// is therefore no longer current. The condition expects the link table to be aliased l.
        /// </summary>
        private static string Current => "(l.date_from IS NULL OR l.date_from <= now()) AND (l.date_to IS NULL OR l.date_to > now())";

        /// <summary>
        /// Code lists of cars (value, caption and an unchecked flag, for combos and check lists), the
        /// filials, and the cars offered in an owner's or holder's dialog: the active ones and those the
        /// client (filters[0]) is already linked to.
        /// </summary>
        public static NpgsqlCommand GetCommandForCarCis(DataSourceNameCis dataSourceName, NpgsqlConnection connection, List<Object> filters)
        {
            // Code-list sources are served entirely from the CodeLists table; only sources missing
            // from it reach the car query below.
            if (CodeLists.TryGetValue(dataSourceName, out var list))
            {
                return CodeList(list, connection);
            }
            // Any source other than CarByOwnerId, not only CarByHolderId, is answered from the
            // holder table.
            var link = dataSourceName == DataSourceNameCis.CarByOwnerId ? Owner : Holder;
            // Inactive cars appear only if the client already has a row in the link table,
            // whatever that row's active flag, so a car shown in an existing link stays selectable
            // in the dialog.
            var command = new NpgsqlCommand("select c.car_id as value_member, " + CarName + " as display_member from " + Schema + ".car c" + CarCodes +
                "where c.active or c.car_id in (select car_id from " + Schema + "." + link.Table + " where " + link.ClientColumn + " = :client_id)", connection);
            // A null or empty filter list gives a null client id. Comparing with a null id matches
            // no link row, so only active cars are offered.
            command.Parameters.AddWithValue("client_id", Db(filters?.FirstOrDefault().ObjectToNullableInt64()));
            return command;
        }

        /// <summary>
        /// CarSummary grid and its XLS export: every car matching the filters of CarSummaryView with its
        /// codes, current owner and holder. Check-list filters keep the cars with one of the checked
        /// values; owners and holders are the current ones; a filial with its dates keeps the cars placed
        /// there at some time in that period.
        /// </summary>
        public static NpgsqlCommand GetCommandForCarSummary(ResponseContract<DataSource> response, string limit, string offset, List<object> inputParameters, bool countCommand = false)
        {
            // Anything but the single filter dictionary is a validation error, and the caller gets
            // null instead of a command.
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return null;
            }
            var inputData = (Dictionary<string, object>)inputParameters[0];
            // A control missing from the dictionary reads as null, which every check below treats
            // as a filter that is not used.
            Func<string, object> input = key => inputData.ContainsKey(key) ? inputData[key] : null;
            var where = new List<string>();
            // The command is created without a connection, so the caller has to attach one before
            // executing it.
            var command = new NpgsqlCommand();

            // An empty text means the filter is unused; otherwise the id must convert to a 64-bit
            // integer.
            if (input("idTextEdit").ObjectToString() != "")
            {
                where.Add("c.car_id = :car_id");
                command.Parameters.AddWithValue("car_id", input("idTextEdit").ObjectToInt64());
            }
            foreach (var text in new[] { Tuple.Create("plateNumberTextEdit", "plate_number"), Tuple.Create("vinTextEdit", "vin"), Tuple.Create("noteTextEdit", "note") })
            {
                if (input(text.Item1).ObjectToString() != "")
                {
                    where.Add("c." + text.Item2 + " ILIKE '%' || :" + text.Item2 + " || '%'");
                    command.Parameters.AddWithValue(text.Item2, input(text.Item1).ObjectToString());
                }
            }
            if (input("manufacturedYearTextEdit").ObjectToString() != "")
            {
                where.Add("c.manufactured_year = :manufactured_year");
                command.Parameters.AddWithValue("manufactured_year", input("manufacturedYearTextEdit").ObjectToString());
            }
            if (input("engineCapacityTextEdit").ObjectToNullableDecimal() != null)
            {
                where.Add("c.engine_capacity = :engine_capacity");
                command.Parameters.AddWithValue("engine_capacity", input("engineCapacityTextEdit").ObjectToNullableDecimal());
            }
            foreach (var code in CodeFilters)
            {
                // A check-list filter applies only when at least one value is checked. "= ANY"
                // then keeps cars whose code is one of the checked ids. Each parameter is named
                // after its column, so the nine names never clash.
                if (Ids(input(code.Key)).Length > 0)
                {
                    where.Add("c." + code.Value + " = ANY(:" + code.Value + ")");
                    command.Parameters.AddWithValue(code.Value, Ids(input(code.Key)));
                }
            }
            foreach (var date in new[] { Tuple.Create("firstRegistrationDateEdit", "first_registration"), Tuple.Create("unregisterDateEdit", "unregistered") })
            {
                // Casting to date makes this a same-day match, so the time part of the picked
                // value is ignored.
                if (input(date.Item1) != null)
                {
                    where.Add("c." + date.Item2 + " = CAST(:" + date.Item2 + " AS date)");
                    command.Parameters.AddWithValue(date.Item2, input(date.Item1).ObjectToDateTime());
                }
            }
            foreach (var link in new[] { Tuple.Create("ownerSearchComboBoxEdit", Owner), Tuple.Create("holderSearchComboBoxEdit", Holder) })
            {
                if (Ids(input(link.Item1)).Length > 0)
                {
                    where.Add("EXISTS (SELECT 1 FROM " + Schema + "." + link.Item2.Table + " l WHERE l.car_id = c.car_id AND l.active AND " + Current + " AND l." + link.Item2.ClientColumn + " = ANY(:" + link.Item2.Table + "))");
                    command.Parameters.AddWithValue(link.Item2.Table, Ids(input(link.Item1)));
                }
            }
            if (Ids(input("filialCheckedListBoxControl")).Length > 0)
            {
                // A placement is kept when its period overlaps the filter period, with a missing
                // bound on either side treated as open. With filter days 10–20, a placement on
                // days 5–12 is kept because 12 ≥ 10 and 5 ≤ 20; one ending on day 8 is dropped.
                // The dates are read only when at least one filial is checked.
                string placement = "EXISTS (SELECT 1 FROM " + Schema + ".car_placement p WHERE p.car_id = c.car_id AND p.filial_id = ANY(:filial_id)";
                command.Parameters.AddWithValue("filial_id", Ids(input("filialCheckedListBoxControl")));
                if (input("filialFromDateEdit") != null)
                {
                    placement += " AND (p.date_to IS NULL OR p.date_to >= :filial_from)";
                    command.Parameters.AddWithValue("filial_from", input("filialFromDateEdit").ObjectToDateTime());
                }
                if (input("filialToDateEdit") != null)
                {
                    placement += " AND (p.date_from IS NULL OR p.date_from <= :filial_to)";
                    command.Parameters.AddWithValue("filial_to", input("filialToDateEdit").ObjectToDateTime());
                }
                where.Add(placement + ")");
            }
            // The active filter applies only when the key is present and not null; otherwise
            // active and inactive cars are both listed.
            if (input("active") != null)
            {
                where.Add("c.active = :active");
                command.Parameters.AddWithValue("active", input("active").ObjectToBoolean());
            }
            // All conditions are joined with AND; with none set there is no WHERE clause and every
            // car is listed.
            string whereCondition = where.Count > 0 ? " WHERE " + string.Join(" AND ", where) : "";

            // The count query uses the same conditions and parameters but no code joins, ordering
            // or paging. The WHERE clause refers only to c and its own subqueries, so it still
            // works without the joins.
            if (countCommand)
            {
                command.CommandText = "SELECT count(*) FROM " + Schema + ".car c" + whereCondition;
                return command;
            }
            // The quoted aliases are the column names the result carries. car_id is selected
            // twice, once under its raw name and once as "ID". The newest cars come first.
            command.CommandText = @"
SELECT
c.car_id,
c.car_id as ""ID"",
ma.name as ""Výrobca"",
mo.name as ""Model"",
c.plate_number as ""EČV"",
c.vin as ""VIN"",
c.engine_capacity as ""Objem motora"",
c.manufactured_year as ""Rok výroby"",
f.name as ""Palivo"",
wd.name as ""Pohon"",
t.name as ""Prevodovka"",
co.name as ""Farba"",
vc.name as ""Zaradenie"",
cs.name as ""Stav"",
cc.name as ""Trieda"",
c.first_registration as ""Dátum prvej evidencie"",
c.unregistered as ""Odhlásenie"",
" + CurrentClient(Owner) + @" as ""Vlastník"",
" + CurrentClient(Holder) + @" as ""Držiteľ"",
c.note as ""Poznámka""
FROM " + Schema + ".car c" + CarCodes + @"
LEFT JOIN " + Schema + @".code_fuel f ON (f.fuel_id = c.fuel_id)
LEFT JOIN " + Schema + @".code_wheel_drive wd ON (wd.wheel_drive_id = c.wheel_drive_id)
LEFT JOIN " + Schema + @".code_transmission t ON (t.transmission_id = c.transmission_id)
LEFT JOIN " + Schema + @".code_color co ON (co.color_id = c.color_id)
LEFT JOIN " + Schema + @".code_vehicle_classification vc ON (vc.vehicle_classification_id = c.vehicle_classification_id)
LEFT JOIN " + Schema + @".code_car_status cs ON (cs.car_status_id = c.car_status_id)
LEFT JOIN " + Schema + @".code_car_class cc ON (cc.car_class_id = c.car_class_id)
" + whereCondition + " ORDER BY c.car_id DESC LIMIT :inlimit OFFSET :inoffset";
            // Limit and offset are bound only here, because the count query has no paging.
            command.Parameters.AddWithValue("inlimit", Paging(limit));
            command.Parameters.AddWithValue("inoffset", Paging(offset));
            return command;
        }

        /// <summary>
        /// The client's owned or held cars (ClientView's tabs, also after the dialogs): the links of
        /// client "Id" with the given "active" flag.
        /// </summary>
        public static NpgsqlCommand GetCommandForCarLinkGrid(CarLink link, ResponseContract<DataSource> response, string limit, string offset, List<object> inputParameters, bool countCommand = false)
        {
            // This method takes the same single dictionary as the summary grid and returns null
            // with a validation error otherwise.
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return null;
            }
            var inputData = (Dictionary<string, object>)inputParameters[0];
            // The active flag is matched exactly: true lists live links and false lists those
            // deactivated by LinkDelete. The date window is not checked here, so past and future
            // links are listed too.
            string from = " FROM " + Schema + "." + link.Table + " l JOIN " + Schema + ".car c ON (c.car_id = l.car_id)" + CarCodes +
                "WHERE l." + link.ClientColumn + " = :client_id AND l.active = :active";
            // The link id comes first, followed by car_id. The newest start date comes first; in
            // PostgreSQL's descending order links with no date_from sort before all others, and
            // the id breaks ties so paging stays stable.
            var command = new NpgsqlCommand(countCommand ? "SELECT count(*)" + from :
                "SELECT l." + link.IdColumn + ", l.car_id, ma.name as \"Výrobca\", mo.name as \"Model\", c.plate_number as \"EČV\", l.date_from as \"Od\", l.date_to as \"Do\", l.note as \"Poznámka\"" +
                from + " ORDER BY l.date_from DESC, l." + link.IdColumn + " DESC LIMIT :inlimit OFFSET :inoffset");
            // Both "Id" and "active" must be in the dictionary; the indexer throws when either key
            // is missing.
            command.Parameters.AddWithValue("client_id", inputData["Id"].ObjectToInt64());
            command.Parameters.AddWithValue("active", inputData["active"].ObjectToBoolean());
            command.Parameters.AddWithValue("inlimit", Paging(limit));
            command.Parameters.AddWithValue("inoffset", Paging(offset));
            return command;
        }

        /// <summary>One car by id in CarView's field order: id, plate, VIN, the nine codes, engine capacity, year, first registration, note.</summary>
        public static void CarDetail(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            // When no car has the id, the response is an empty list and not an error.
            var reponseValue = new List<Tuple<String, Object>>();
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return;
            }
            using (NpgsqlConnection connection = ServicesUtils.Default.Connection)
            {
                connection.Open();
                var command = new NpgsqlCommand(@"SELECT car_id, plate_number, vin, manufacturer_id, model_id, transmission_id, fuel_id, wheel_drive_id, color_id,
vehicle_classification_id, car_status_id, car_class_id, engine_capacity, manufactured_year, first_registration, note
FROM " + Schema + ".car WHERE car_id = :car_id", connection);
                // Here the single input parameter is the car id itself, not a dictionary.
                command.Parameters.AddWithValue("car_id", inputParameters[0].ObjectToInt64());
                using (NpgsqlDataReader dataReader = command.ExecuteReader())
                {
                    if (dataReader.Read())
                    {
                        reponseValue.Add(new Tuple<String, Object>("car_id", dataReader[0].ObjectToInt32()));
                        reponseValue.Add(new Tuple<String, Object>("plate_number", dataReader[1].ObjectToString()));
                        reponseValue.Add(new Tuple<String, Object>("vin", dataReader[2].ObjectToString()));
                        // Positions 3 to 11 are the nine code ids in SELECT order, from
                        // manufacturer_id to car_class_id. Each is keyed by its own column name,
                        // so index 3 gives "manufacturer_id". Changing the SELECT list means
                        // moving these bounds and the fixed indexes 12–15 with it.
                        for (int i = 3; i < 12; i++)
                        {
                            reponseValue.Add(new Tuple<String, Object>(dataReader.GetName(i), Code(dataReader[i])));
                        }
                        reponseValue.Add(new Tuple<String, Object>("engine_capacity", dataReader[12].ObjectToString()));
                        reponseValue.Add(new Tuple<String, Object>("manufactured_year", dataReader[13].ObjectToString()));
                        reponseValue.Add(new Tuple<String, Object>("first_registration", dataReader[14].ObjectToNullableDateTime()));
                        reponseValue.Add(new Tuple<String, Object>("note", dataReader[15].ObjectToString()));
                    }
                }
            }
            response.Response = reponseValue;
        }

        /// <summary>Inserts CarView's car and returns its id as "car_id". Requires EditCar.</summary>
        public static void CarInsert(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            // The inserted row's id comes back as the scalar result of "returning car_id".
            SaveCar(response, inputParameters, @"INSERT INTO " + Schema + @".car (plate_number, vin, manufacturer_id, model_id, transmission_id, fuel_id, wheel_drive_id, color_id,
vehicle_classification_id, car_status_id, car_class_id, engine_capacity, manufactured_year, first_registration, note, active)
VALUES (:plate_number, :vin, :manufacturer_id, :model_id, :transmission_id, :fuel_id, :wheel_drive_id, :color_id,
:vehicle_classification_id, :car_status_id, :car_class_id, :engine_capacity, :manufactured_year, :first_registration, :note, :active) returning car_id");
        }

        /// <summary>Updates the car "idTextEdit" from CarView. Requires EditCar.</summary>
        public static void CarUpdate(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            // When no car has the given id, nothing is returned, so the response holds no
            // "car_id".
            SaveCar(response, inputParameters, @"UPDATE " + Schema + @".car SET (plate_number, vin, manufacturer_id, model_id, transmission_id, fuel_id, wheel_drive_id, color_id,
vehicle_classification_id, car_status_id, car_class_id, engine_capacity, manufactured_year, first_registration, note, active)
= (:plate_number, :vin, :manufacturer_id, :model_id, :transmission_id, :fuel_id, :wheel_drive_id, :color_id,
:vehicle_classification_id, :car_status_id, :car_class_id, :engine_capacity, :manufactured_year, :first_registration, :note, :active)
WHERE car_id = :car_id returning car_id");
        }

        /// <summary>
        /// This method is shared by insert and update. Every key read below must be in the
        /// dictionary, including "idTextEdit" on insert, because the dictionary indexer throws for
        /// a missing key.
        /// </summary>
        private static void SaveCar(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters, string sql)
        {
            var reponseValue = new List<Tuple<String, Object>>();
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return;
            }
            // The right is checked before the input is read or a connection opened, so a refusal
            // writes nothing.
            if (!FrameworkService.CheckRight(AccessRight.EditCar))
            {
                response.AddError(new ResponseMessage(Errors.NOT_ALLOWED_PERMISION));
                return;
            }
            var inputData = (Dictionary<string, Object>)inputParameters[0];
            using (NpgsqlConnection connection = ServicesUtils.Default.Connection)
            {
                connection.Open();
                var command = new NpgsqlCommand(sql, connection);
                // car_id is bound for both statements even though the INSERT text does not use it.
                command.Parameters.AddWithValue("car_id", inputData["idTextEdit"].ObjectToInt64());
                command.Parameters.AddWithValue("plate_number", inputData["plateNumberTextEdit"].ObjectToString());
                command.Parameters.AddWithValue("vin", inputData["vinTextEdit"].ObjectToString());
                command.Parameters.AddWithValue("manufacturer_id", Db(inputData["manufacturerComboBoxEdit"].ObjectToNullableInt32()));
                command.Parameters.AddWithValue("model_id", Db(inputData["modelComboBoxEdit"].ObjectToNullableInt32()));
                command.Parameters.AddWithValue("transmission_id", Db(inputData["transmisionComboBoxEdit"].ObjectToNullableInt32()));
                command.Parameters.AddWithValue("fuel_id", Db(inputData["fuelComboBoxEdit"].ObjectToNullableInt32()));
                command.Parameters.AddWithValue("wheel_drive_id", Db(inputData["wheelDriveComboBoxEdit"].ObjectToNullableInt32()));
                command.Parameters.AddWithValue("color_id", Db(inputData["colorComboBoxEdit"].ObjectToNullableInt32()));
                command.Parameters.AddWithValue("vehicle_classification_id", Db(inputData["vehicleClassificationComboBoxEdit"].ObjectToNullableInt32()));
                command.Parameters.AddWithValue("car_status_id", Db(inputData["carStatusComboBoxEdit"].ObjectToNullableInt32()));
                command.Parameters.AddWithValue("car_class_id", Db(inputData["carClassComboBoxEdit"].ObjectToNullableInt32()));
                command.Parameters.AddWithValue("engine_capacity", Db(inputData["engineCapacityTextEdit"].ObjectToNullableDecimal()));
                command.Parameters.AddWithValue("manufactured_year", inputData["manufacturedYearTextEdit"].ObjectToString());
                command.Parameters.AddWithValue("first_registration", Db(inputData["firstRegistrationDateEdit"].ObjectToNullableDateTime()));
                // The note comes from "noteMemoEdit", while the summary filter uses
                // "noteTextEdit".
                command.Parameters.AddWithValue("note", inputData["noteMemoEdit"].ObjectToString());
                command.Parameters.AddWithValue("active", inputData["active"].ObjectToBoolean());
                ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);
                object result = command.ExecuteScalar();
                // A null result means the UPDATE matched no row, and the response stays an empty
                // list.
                if (result != null)
                {
                    reponseValue.Add(new Tuple<String, Object>("car_id", result.ObjectToInt32()));
                }
            }
            response.Response = reponseValue;
        }

        /// <summary>One owner or holder link by id in the dialog's field order: id, car, from, to, note.</summary>
        public static void LinkDetail(CarLink link, ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            // The response is keyed by the link's own id column, car_owner_id or car_holder_id, so
            // the dialog can bind one layout to both tables.
            var reponseValue = new List<Tuple<String, Object>>();
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return;
            }
            using (NpgsqlConnection connection = ServicesUtils.Default.Connection)
            {
                connection.Open();
                // The table and key column are concatenated from the CarLink; only the id value is
                // bound.
                var command = new NpgsqlCommand("SELECT " + link.IdColumn + ", car_id, date_from, date_to, note FROM " + Schema + "." + link.Table + " WHERE " + link.IdColumn + " = :id", connection);
                command.Parameters.AddWithValue("id", inputParameters[0].ObjectToInt64());
                using (NpgsqlDataReader dataReader = command.ExecuteReader())
                {
                    if (dataReader.Read())
                    {
                        reponseValue.Add(new Tuple<String, Object>(link.IdColumn, dataReader[0].ObjectToInt32()));
                        reponseValue.Add(new Tuple<String, Object>("car_id", dataReader[1].ObjectToNullableInt64()));
                        reponseValue.Add(new Tuple<String, Object>("date_from", dataReader[2].ObjectToNullableDateTime()));
                        reponseValue.Add(new Tuple<String, Object>("date_to", dataReader[3].ObjectToNullableDateTime()));
                        reponseValue.Add(new Tuple<String, Object>("note", dataReader[4].ObjectToString()));
                    }
                }
            }
            response.Response = reponseValue;
        }

        /// <summary>A new link has no id yet; the rest of the dialog stays as the user fills it.</summary>
        public static void LinkFillNew(CarLink link, ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            // The input is neither read nor validated; the only entry is the link's id column set
            // to null.
            response.Response = new List<Tuple<string, object>> { new Tuple<string, object>(link.IdColumn, null) };
        }

        /// <summary>Links the car of the dialog to client "clientId" and returns the new id. Requires ClientEdit.</summary>
        public static void LinkInsert(CarLink link, ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            // Only the insert writes the client column, taken from "clientId"; the :id parameter
            // is bound by SaveLink but not used in this text.
            SaveLink(link, response, inputParameters, "INSERT INTO " + Schema + "." + link.Table + " (" + link.ClientColumn + ", car_id, date_from, date_to, note) VALUES (:client_id, :car_id, :date_from, :date_to, :note) returning " + link.IdColumn);
        }

        /// <summary>Changes the car, dates and note of the link "idTextEdit". Requires ClientEdit.</summary>
        public static void LinkUpdate(CarLink link, ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            // The update never changes the client or the active flag; it changes only the car,
            // dates and note.
            SaveLink(link, response, inputParameters, "UPDATE " + Schema + "." + link.Table + " SET (car_id, date_from, date_to, note) = (:car_id, :date_from, :date_to, :note) WHERE " + link.IdColumn + " = :id returning " + link.IdColumn);
        }

        private static void SaveLink(CarLink link, ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters, string sql)
        {
            var reponseValue = new List<Tuple<String, Object>>();
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return;
            }
            if (!FrameworkService.CheckRight(AccessRight.ClientEdit))
            {
                response.AddError(new ResponseMessage(Errors.NOT_ALLOWED_PERMISION));
                return;
            }
            var inputData = (Dictionary<string, Object>)inputParameters[0];
            using (NpgsqlConnection connection = ServicesUtils.Default.Connection)
            {
                connection.Open();
                var command = new NpgsqlCommand(sql, connection);
                // Insert and update bind the same parameters, so every key read here is required
                // for both, and a missing one throws.
                command.Parameters.AddWithValue("id", inputData["idTextEdit"].ObjectToInt64());
                command.Parameters.AddWithValue("client_id", Db(inputData["clientId"].ObjectToNullableInt64()));
                command.Parameters.AddWithValue("car_id", Db(inputData["carComboBoxEdit"].ObjectToNullableInt64()));
                command.Parameters.AddWithValue("date_from", Db(inputData["dateFromDateEdit"].ObjectToNullableDateTime()));
                command.Parameters.AddWithValue("date_to", Db(inputData["dateToDateEdit"].ObjectToNullableDateTime()));
                command.Parameters.AddWithValue("note", inputData["noteMemoEdit"].ObjectToString());
                ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);
                // Returns the new or updated link id; it is null when the update matched no row,
                // which leaves the response empty.
                object result = command.ExecuteScalar();
                if (result != null)
                {
                    reponseValue.Add(new Tuple<String, Object>(link.IdColumn, result.ObjectToInt32()));
                }
            }
            response.Response = reponseValue;
        }

        /// <summary>Deactivation of the link in the dictionary's "car_owner_id" or "car_holder_id". Requires ClientEdit.</summary>
        public static void LinkDelete(CarLink link, ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return;
            }
            if (!FrameworkService.CheckRight(AccessRight.ClientEdit))
            {
                response.AddError(new ResponseMessage(Errors.NOT_ALLOWED_PERMISION));
                return;
            }
            var inputData = (Dictionary<string, Object>)inputParameters[0];
            using (NpgsqlConnection connection = ServicesUtils.Default.Connection)
            {
                connection.Open();
                // This is a soft delete: the row stays with active = false. The client's grid can
                // still list it with active false, and GetCommandForCarCis still counts the car as
                // linked to that client.
                var command = new NpgsqlCommand("UPDATE " + Schema + "." + link.Table + " SET active = false WHERE " + link.IdColumn + " = :id", connection);
                // The id comes from the key named after the link's id column, not from
                // "idTextEdit" as in SaveLink.
                command.Parameters.AddWithValue("id", inputData[link.IdColumn].ObjectToInt64());
                ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);
                command.ExecuteNonQuery();
            }
            // An empty list marks success, even when no link had that id.
            response.Response = new List<Tuple<string, object>>();
        }

        /// <summary>
        /// Rows (id, name, days, catalogue price, client's price) of a price list: every active car (or car
        /// item) for every rental length that the catalogue or this client's prices name, in name order;
        /// with no length named yet, one row with no days for each.
        /// </summary>
        private static List<object[]> PriceRows(string sql, object clientId)
        {
            // Every query passed in must use :client_id and select five columns in the layout read
            // below.
            var rows = new List<object[]>();
            using (NpgsqlConnection connection = ServicesUtils.Default.Connection)
            {
                connection.Open();
                var command = new NpgsqlCommand(sql, connection);
                command.Parameters.AddWithValue("client_id", clientId.ObjectToInt64());
                using (NpgsqlDataReader dataReader = command.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        // Days are nullable because a price list with no rental length at all
                        // produces one row per car or item with null days and prices.
                        rows.Add(new object[] { dataReader[0].ObjectToInt32(), dataReader[1].ObjectToString(), dataReader[2].ObjectToNullableInt32(), dataReader[3].ObjectToNullableDecimal(), dataReader[4].ObjectToNullableDecimal() });
                    }
                }
            }
            return rows;
        }

        /// <summary>ClientView's car price list of the client in inputParameters[0], one CarPriceDetail per car.</summary>
        public static void FillClientCarPrices(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return;
            }
            var cars = new List<CarPriceDetail>();
            // d is the set of rental lengths named in the catalogue or in this client's prices;
            // UNION removes duplicates, and LEFT JOIN d ON true pairs each active car with every
            // length. With catalogue lengths 1 and 7 and a client price for 3, each car gets rows
            // for 1, 3 and 7, and the catalogue price for 3 is null when none is set.
            foreach (var row in PriceRows(@"WITH d AS (SELECT days FROM " + Schema + ".car_price UNION SELECT days FROM " + Schema + @".client_car_price WHERE client_id = :client_id)
SELECT c.car_id, " + CarName + @", d.days, p.price, cp.price
FROM " + Schema + ".car c" + CarCodes + @" LEFT JOIN d ON true
LEFT JOIN " + Schema + @".car_price p ON (p.car_id = c.car_id AND p.days = d.days)
LEFT JOIN " + Schema + @".client_car_price cp ON (cp.car_id = c.car_id AND cp.days = d.days AND cp.client_id = :client_id)
WHERE c.active ORDER BY 2, 1, 3", inputParameters[0]))
            {
                // A new detail starts whenever the id changes from the previous row. This works
                // only because ORDER BY 2, 1, 3 keeps each car's rows together, and ordering by id
                // after name keeps two cars with the same name apart.
                if (cars.Count == 0 || cars[cars.Count - 1].Id != (int)row[0])
                {
                    cars.Add(new CarPriceDetail { Id = (int)row[0], Name = (string)row[1] });
                }
                // A row with null days adds the car with an empty price list.
                if (row[2] != null)
                {
                    cars[cars.Count - 1].ClientCarPriceList.Add(new ClientCarPrice { Days = (int)row[2], CatalogPrice = (decimal?)row[3], ClientPrice = (decimal?)row[4] });
                }
            }
            response.Response = new List<Tuple<string, object>> { new Tuple<string, object>("cars", cars) };
        }

        /// <summary>ClientView's car-item price list of the client in inputParameters[0], one CarItemPriceDetail per item.</summary>
        public static void FillClientCarItemPrices(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return;
            }
            var items = new List<CarItemPriceDetail>();
            // Items use the same scheme over the active rows of code_car_item, named by their own
            // name column instead of CarName.
            foreach (var row in PriceRows(@"WITH d AS (SELECT days FROM " + Schema + ".car_item_price UNION SELECT days FROM " + Schema + @".client_car_item_price WHERE client_id = :client_id)
SELECT i.car_item_id, i.name, d.days, p.price, cp.price
FROM " + Schema + @".code_car_item i LEFT JOIN d ON true
LEFT JOIN " + Schema + @".car_item_price p ON (p.car_item_id = i.car_item_id AND p.days = d.days)
LEFT JOIN " + Schema + @".client_car_item_price cp ON (cp.car_item_id = i.car_item_id AND cp.days = d.days AND cp.client_id = :client_id)
WHERE i.active ORDER BY 2, 1, 3", inputParameters[0]))
            {
                // Grouping relies on the same adjacency given by the ordering by name, id and
                // days.
                if (items.Count == 0 || items[items.Count - 1].Id != (int)row[0])
                {
                    items.Add(new CarItemPriceDetail { Id = (int)row[0], Name = (string)row[1] });
                }
                if (row[2] != null)
                {
                    items[items.Count - 1].ClientCarItemPriceList.Add(new ClientCarItemPrice { Days = (int)row[2], CatalogPrice = (decimal?)row[3], ClientPrice = (decimal?)row[4] });
                }
            }
            response.Response = new List<Tuple<string, object>> { new Tuple<string, object>("items", items) };
        }

        /// <summary>Sets the price of client "clientId" for car "Id" rented for "daysSpinEdit" days. Requires ClientEdit.</summary>
        public static void ClientCarPricesUpdate(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            // There is one price per client, car and length: saving again for the same triple
            // overwrites the price. In PostgreSQL this ON CONFLICT target needs a unique index on
            // these three columns.
            SavePrice(response, inputParameters, "INSERT INTO " + Schema + ".client_car_price (client_id, car_id, days, price) VALUES (:client_id, :id, :days, :price) ON CONFLICT (client_id, car_id, days) DO UPDATE SET price = excluded.price");
        }

        /// <summary>Sets the price of client "clientId" for car item "Id" rented for "daysSpinEdit" days. Requires ClientEdit.</summary>
        public static void ClientCarItemPricesUpdate(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            SavePrice(response, inputParameters, "INSERT INTO " + Schema + ".client_car_item_price (client_id, car_item_id, days, price) VALUES (:client_id, :id, :days, :price) ON CONFLICT (client_id, car_item_id, days) DO UPDATE SET price = excluded.price");
        }

        /// <summary>
        /// Shared by both price upserts. Clearing the price overwrites it through the nullable
        /// conversion and never deletes the row.
        /// </summary>
        private static void SavePrice(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters, string sql)
        {
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return;
            }
            if (!FrameworkService.CheckRight(AccessRight.ClientEdit))
            {
                response.AddError(new ResponseMessage(Errors.NOT_ALLOWED_PERMISION));
                return;
            }
            var inputData = (Dictionary<string, Object>)inputParameters[0];
            using (NpgsqlConnection connection = ServicesUtils.Default.Connection)
            {
                connection.Open();
                var command = new NpgsqlCommand(sql, connection);
                // "clientId", "Id" and "daysSpinEdit" go through non-nullable conversions and must
                // all be in the dictionary.
                command.Parameters.AddWithValue("client_id", inputData["clientId"].ObjectToInt64());
                command.Parameters.AddWithValue("id", inputData["Id"].ObjectToInt64());
                command.Parameters.AddWithValue("days", inputData["daysSpinEdit"].ObjectToInt32());
                command.Parameters.AddWithValue("price", Db(inputData["clientPriceSpinEdit"].ObjectToNullableDecimal()));
                ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);
                command.ExecuteNonQuery();
            }
            // An empty list marks a successful save.
            response.Response = new List<Tuple<string, object>>();
        }
    }
}
