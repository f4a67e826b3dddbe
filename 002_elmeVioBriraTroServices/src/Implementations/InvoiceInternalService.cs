/*
 * Loads or prefills the six fields of one order invoice as name/value pairs, and inserts or
 * updates an invoice from the view's input. OrderInvoiceDetail either reads an existing invoice by
 * its id or, for a new invoice, builds default values for a given order: the next invoice number,
 * a due date 14 days from today, price 0, no type and unpaid. OrderInvoiceSave checks the
 * parameter count, the caller's right and the required ids before running one INSERT or UPDATE
 * whose RETURNING clause yields the invoice id. Each method opens its own connection and logs its
 * command at Debug level before running it.
 */
using System;
using System.Collections.Generic;
using Npgsql;
using elmeVio.BriraTro.Services.Localization;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;
using elmeVio.BriraTro.Shared.Extensions;
using static elmeVio.BriraTro.Services.Implementations.RequirementInternalService;

namespace elmeVio.BriraTro.Services.Implementations
{
    /// <summary>Invoices of an order (OrderInvoiceView), table order_invoice.</summary>
    public static class InvoiceInternalService
    {
        /// <summary>
        /// OrderInvoiceView's six fields (order, number, due date, price, type, paid) of invoice inputParameters[0],
        /// or, with newInvoice, of a new invoice for the order Data["OrderId"]: the next number, due in 14 days.
        /// </summary>
        public static void OrderInvoiceDetail(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters, bool newInvoice)
        {
            // Stays empty when no row is read, so the response is then an empty list rather than
            // an error.
            var reponseValue = new List<Tuple<String, Object>>();
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return;
            }
            // For a new invoice the parameter is either the view's data dictionary, whose
            // "OrderId" entry names the order, or the order id itself; for an existing invoice it
            // is the invoice id.
            object id = newInvoice ? (inputParameters[0] is Dictionary<string, object> ? Input(inputParameters[0])("OrderId") : inputParameters[0]) : inputParameters[0];
            using (NpgsqlConnection connection = ServicesUtils.Default.Connection)
            {
                connection.Open();
                // The new-invoice query starts from a one-row derived table holding the id, so the
                // LEFT JOIN always returns one row; an unknown or null order gives a NULL
                // order_id. The number is the maximum over all invoices plus one, not per order: a
                // highest number of 41 gives 42, and an empty table gives 1.
                var command = new NpgsqlCommand(newInvoice
                    ? @"SELECT o.order_id, (SELECT COALESCE(max(invoice_number), 0) + 1 FROM " + Schema + @".order_invoice), CAST(current_date + 14 AS timestamp), CAST(0 AS numeric), NULL, false
FROM (SELECT CAST(:id AS bigint) id) x LEFT JOIN " + Schema + ".car_order o ON (o.order_id = x.id)"
                    : @"SELECT i.order_id, i.invoice_number, i.due_date, i.price, i.invoice_type_id, i.paid FROM " + Schema + ".order_invoice i WHERE i.order_invoice_id = :id", connection);
                command.Parameters.AddWithValue("id", Db(id.ObjectToNullableInt64()));
                ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);
                using (NpgsqlDataReader dataReader = command.ExecuteReader())
                {
                    // Only the first row is used.
                    if (dataReader.Read())
                    {
                        // A NULL order becomes an item with a null value and an empty caption;
                        // otherwise the caption is "Objednávka " plus the id, so order 7 shows as
                        // "Objednávka 7".
                        reponseValue.Add(new Tuple<String, Object>("order_id", dataReader[0] is DBNull ? new ItemWithCaption(null, "") : new ItemWithCaption(dataReader[0].ObjectToInt32(), "Objednávka " + dataReader[0].ObjectToInt32())));
                        reponseValue.Add(new Tuple<String, Object>("invoice_number", dataReader[1].ObjectToDecimal()));
                        reponseValue.Add(new Tuple<String, Object>("due_date", dataReader[2].ObjectToNullableDateTime()));
                        reponseValue.Add(new Tuple<String, Object>("price", dataReader[3].ObjectToDecimal()));
                        reponseValue.Add(new Tuple<String, Object>("invoice_type_id", Code(dataReader[4])));
                        reponseValue.Add(new Tuple<String, Object>("paid", dataReader[5].ObjectToBoolean()));
                    }
                }
            }
            // Assigned even when no row was found.
            response.Response = reponseValue;
        }

        /// <summary>Inserts OrderView's invoice (returns its id as "order_invoice_id") or, when update, updates the invoice "Id". Requires the given right.</summary>
        public static void OrderInvoiceSave(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters, bool update, AccessRight right)
        {
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return;
            }
            // The right is checked only after the parameter count, and before any input is read.
            if (!FrameworkService.CheckRight(right))
            {
                response.AddError(new ResponseMessage(Errors.NOT_ALLOWED_PERMISION));
                return;
            }
            var input = Input(inputParameters[0]);
            // The order is required in both modes and "Id" only for an update; the update
            // statement never changes order_id.
            if (input("orderComboBoxEdit").ObjectToNullableInt64() == null || (update && input("Id").ObjectToNullableInt64() == null))
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return;
            }
            using (NpgsqlConnection connection = ServicesUtils.Default.Connection)
            {
                connection.Open();
                // The UPDATE changes only the five invoice values and keeps the creator; the
                // INSERT records the current user and now(). Both return order_invoice_id, which
                // ExecuteScalar then reads.
                var command = new NpgsqlCommand(update
                    ? "UPDATE " + Schema + ".order_invoice SET (invoice_number, due_date, price, invoice_type_id, paid) = (:invoice_number, :due_date, :price, :invoice_type_id, :paid) WHERE order_invoice_id = :order_invoice_id RETURNING order_invoice_id"
                    : "INSERT INTO " + Schema + @".order_invoice (order_id, invoice_number, due_date, price, invoice_type_id, paid, created_by_user_id, created_timestamp)
VALUES (:order_id, :invoice_number, :due_date, :price, :invoice_type_id, :paid, :user_id, now()) RETURNING order_invoice_id", connection);
                // Every parameter is added for both statements, and each statement uses only the
                // ones it names: the update ignores order_id and user_id, and the insert ignores
                // order_invoice_id.
                command.Parameters.AddWithValue("order_invoice_id", Db(input("Id").ObjectToNullableInt64()));
                command.Parameters.AddWithValue("order_id", input("orderComboBoxEdit").ObjectToInt64());
                command.Parameters.AddWithValue("invoice_number", Db(input("invoiceNumberSpinEdit").ObjectToNullableInt64()));
                command.Parameters.AddWithValue("due_date", Db(input("toDateEdit").ObjectToNullableDateTime()));
                // Price and paid are converted directly, while the other values may be null.
                command.Parameters.AddWithValue("price", input("priceSpinEdit").ObjectToDecimal());
                command.Parameters.AddWithValue("invoice_type_id", Db(input("typeComboBoxEdit").ObjectToNullableInt32()));
                command.Parameters.AddWithValue("paid", input("paidCheckEdit").ObjectToBoolean());
                command.Parameters.AddWithValue("user_id", ServicesUtils.Default.Session.User.Id);
                ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);
                var result = command.ExecuteScalar();
                // An update whose id matches no row returns no row, so the result is null and the
                // call ends with a validation error.
                if (result == null || result is DBNull)
                {
                    response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                    return;
                }
                response.Response = new List<Tuple<string, object>> { new Tuple<string, object>("order_invoice_id", result.ObjectToInt32()) };
            }
        }
    }
}
