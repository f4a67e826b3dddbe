/*
 * Serves car orders: grid commands, detail fields, defaults for a new order, the editable car
 * list, and saving. GetCommandForOrderGrid builds either a count command or a paged list command
 * from the same joins and filters, based on the client id for the client's tab or on the summary
 * filters otherwise. OrderDetail and FillOrderNew pass Fields queries with the same seven columns
 * in the same order, so a new order is filled exactly like an existing one. FillOrderItemsEditable
 * takes the car items and adds each car's order-car id and latest check protocol. OrderInsert and
 * OrderUpdate supply their SQL to SaveOrder, which checks the input and the OrderView right and
 * passes the cars that have a base to SaveRecord.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Npgsql;
using elmeVio.BriraTro.Services.Localization;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.DataContracts.ClientOrderEditable;
using elmeVio.BriraTro.Shared.Enums;
using elmeVio.BriraTro.Shared.Extensions;
using static elmeVio.BriraTro.Services.Implementations.RequirementInternalService;

namespace elmeVio.BriraTro.Services.Implementations
{
    /// <summary>
    /// Orders (OrderView, OrderSummaryView and the client's tab) with their cars (table order_car, each
    /// car ordered from a base). An order made for a requirement completes it.
    /// </summary>
    public static class OrderInternalService
    {
        /// <summary>Orders of the client "Id" (ClientView's tab) or matching OrderSummaryView's filters, with the given "active" flag.</summary>
        public static NpgsqlCommand GetCommandForOrderGrid(DataSourceNameGrid dataSourceName, ResponseContract<DataSource> response, string limit, string offset, List<object> inputParameters, bool countCommand = false)
        {
            // Returns null and records an error, so in this case the caller receives no command.
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return null;
            }
            var input = Input(inputParameters[0]);
            var where = new List<string>();
            var command = new NpgsqlCommand();
            // The client tab filters by client id only; every other grid uses the summary filters
            // on order_id and order_status_id.
            if (dataSourceName == DataSourceNameGrid.ClientOrdersGrid)
            {
                where.Add("o.client_id = :client_id");
                command.Parameters.AddWithValue("client_id", input("Id").ObjectToInt64());
            }
            else
            {
                SummaryFilters("o", "order_id", "order_status_id", input, where, command);
            }
            // Filters on the active flag only when one is supplied; otherwise both active and
            // inactive orders are listed.
            if (input("active") != null)
            {
                where.Add("o.active = :active");
                command.Parameters.AddWithValue("active", input("active").ObjectToBoolean());
            }
            // The count and the list share this text, so both use the same joins and filters.
            string whereCondition = " FROM " + Schema + ".car_order o LEFT JOIN " + Schema + ".client cl ON (cl.client_id = o.client_id) LEFT JOIN " + Schema + ".code_order_status s ON (s.order_status_id = o.order_status_id)" +
                (where.Count > 0 ? " WHERE " + string.Join(" AND ", where) : "");
            // The count command has no ordering or paging parameters.
            if (countCommand)
            {
                command.CommandText = "SELECT count(*)" + whereCondition;
                return command;
            }
            // order_id is selected twice, once raw and once as the "ID" column. The cars are
            // joined into one comma-separated text ordered by car id, which is NULL for an order
            // with no cars. The newest orders come first.
            command.CommandText = @"
SELECT
o.order_id,
o.order_id as ""ID"",
o.order_status_id as status_id,
o.requirement_id as ""ID požiadavky"",
" + ClientName("cl") + @" as ""Zákazník"",
s.name as ""Stav"",
o.date_from as ""Od"",
o.date_to as ""Do"",
(SELECT string_agg(" + CarName + ", ', ' ORDER BY c.car_id) FROM " + Schema + ".order_car i JOIN " + Schema + ".car c ON (c.car_id = i.car_id)" + CarCodes + @"WHERE i.order_id = o.order_id) as ""Vozidlá"",
o.note as ""Poznámka""
" + whereCondition + " ORDER BY o.order_id DESC LIMIT :inlimit OFFSET :inoffset";
            command.Parameters.AddWithValue("inlimit", Paging(limit));
            command.Parameters.AddWithValue("inoffset", Paging(offset));
            return command;
        }

        /// <summary>OrderView's fields (id, requirement, client, state, from, to, note) of order inputParameters[0].</summary>
        public static void OrderDetail(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            // Column order: id, requirement, client, state, from, to, note.
            Fields(response, inputParameters, @"SELECT o.order_id, o.requirement_id, " + ClientName("cl") + @", o.order_status_id, o.date_from, o.date_to, o.note
FROM " + Schema + ".car_order o LEFT JOIN " + Schema + ".client cl ON (cl.client_id = o.client_id) WHERE o.order_id = :id");
        }

        /// <summary>A new order: of the requirement Data["RequirementId"] (its client and dates) when the view's data names one, state new.</summary>
        public static void FillOrderNew(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return;
            }
            // A one-row derived table holds the requirement id, so the query always returns a row.
            // The order id is NULL and the state is the literal 1. The client and dates come from
            // the requirement when it exists and are NULL otherwise, and the note is empty.
            Fields(response, new List<object> { Input(inputParameters[0])("RequirementId") }, @"SELECT NULL, x.id, " + ClientName("cl") + @", 1, r.date_from, r.date_to, ''
FROM (SELECT CAST(:id AS bigint) id) x LEFT JOIN " + Schema + ".requirement r ON (r.requirement_id = x.id) LEFT JOIN " + Schema + ".client cl ON (cl.client_id = r.client_id)");
        }

        /// <summary>
        /// The cars of an order's grid (inputParameters[0]: order id or null), as in an offer's grid, those of the order
        /// with their order car and its valid check protocol; then the bases.
        /// </summary>
        public static void FillOrderItemsEditable(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            // At least one parameter is required, and only the first is used.
            if (inputParameters.Count < 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return;
            }
            // The query below only adds values to items already in this list; it never adds new
            // items.
            var items = Items<ClientOrderItemEditable>("car_order", "order_car", "order_id", inputParameters[0], null, (item, baseId) => item.BaseId = baseId, OfferStatus.Optional, OfferStatus.Reserved);
            using (NpgsqlConnection connection = ServicesUtils.Default.Connection)
            {
                connection.Open();
                // For each car of the order, returns the highest id among its active check
                // protocols, or NULL when there are none.
                var command = new NpgsqlCommand("SELECT oc.car_id, oc.order_car_id, (SELECT max(p.protocol_id) FROM " + Schema + @".order_car_protocol p
WHERE p.order_car_id = oc.order_car_id AND p.protocol_type_id = " + ProtocolInternalService.CheckProtocol + " AND p.active) FROM " + Schema + ".order_car oc WHERE oc.order_id = :id", connection);
                command.Parameters.AddWithValue("id", Db(inputParameters[0].ObjectToNullableInt64()));
                using (NpgsqlDataReader dataReader = command.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        // Rows are matched to items by car id. A car missing from the list is
                        // skipped, and a car listed twice in the order keeps the values of the
                        // last row read.
                        var item = items.FirstOrDefault(i => i.Id == dataReader[0].ObjectToInt32());
                        if (item != null)
                        {
                            item.OrderCarId = dataReader[1].ObjectToInt32();
                            item.CheckProtocolId = dataReader[2].ObjectToNullableInt32();
                        }
                    }
                }
            }
            // The bases are returned next to the items.
            response.Response = new List<Tuple<string, object>> { new Tuple<string, object>("items", items), new Tuple<string, object>("bases", Bases()) };
        }

        /// <summary>
        /// Inserts OrderView's order for the client of its requirement with the cars given a base and returns
        /// its id as "order_id"; the requirement gets the order and is completed. Requires OrderView.
        /// </summary>
        public static void OrderInsert(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            // A single statement inserts the order, with the client taken from the requirement,
            // and in the same statement points the requirement at the new order and sets its state
            // to StateCompleted. The outer SELECT returns the new id. An unknown requirement
            // leaves the client NULL and updates no requirement.
            SaveOrder(response, inputParameters, @"WITH o AS (INSERT INTO " + Schema + @".car_order (created_by_user_id, created_timestamp, requirement_id, client_id, order_status_id, date_from, date_to, note)
VALUES (:user_id, now(), :requirement_id, (SELECT client_id FROM " + Schema + @".requirement WHERE requirement_id = :requirement_id), :status_id, :date_from, :date_to, :note) returning order_id),
r AS (UPDATE " + Schema + @".requirement SET order_id = o.order_id, requirement_status_id = " + StateCompleted + @" FROM o WHERE requirement_id = :requirement_id)
SELECT order_id FROM o");
        }

        /// <summary>Updates the order "idTextEdit" and its cars. Requires OrderView.</summary>
        public static void OrderUpdate(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            // Leaves the requirement and the client unchanged; an id that matches no order returns
            // no row.
            SaveOrder(response, inputParameters, @"UPDATE " + Schema + @".car_order SET (order_status_id, date_from, date_to, note) = (:status_id, :date_from, :date_to, :note)
WHERE order_id = :order_id returning order_id");
        }

        /// <summary>
        /// Shared by insert and update: checks the parameter count first, then the OrderView right,
        /// before reading any input.
        /// </summary>
        private static void SaveOrder(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters, string sql)
        {
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return;
            }
            if (!FrameworkService.CheckRight(AccessRight.OrderView))
            {
                response.AddError(new ResponseMessage(Errors.NOT_ALLOWED_PERMISION));
                return;
            }
            var input = Input(inputParameters[0]);
            // Only ClientOrderItemEditable entries with both a car id and a base id are passed on,
            // so cars without a base are dropped. A missing or non-enumerable "items" entry gives
            // null.
            var items = (input("items") as IEnumerable)?.OfType<ClientOrderItemEditable>().Where(i => i.Id != null && i.BaseId != null).Select(i => Tuple.Create((int?)i.Id, i.BaseId));
            // The order id from "idTextEdit" is added for both statements, but only the update
            // refers to it.
            SaveRecord(response, sql, "order_id", "order_car", input, items, command => command.Parameters.AddWithValue("order_id", Db(input("idTextEdit").ObjectToNullableInt64())));
        }
    }
}
