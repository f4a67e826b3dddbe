/*
 * Builds a car-by-day occupancy table for a date range and an optional car class. It first fixes
 * the range, adds one column per day, and loads the active cars as rows indexed by car id. It then
 * reads the active, non-cancelled orders that overlap the range and writes each order's
 * client-and-order label into every day cell the order covers for its car. Orders are read by
 * start date, so on a day shared by two orders the later-starting one wins. The finished table is
 * returned under "items".
 */
using System;
using System.Collections.Generic;
using System.Data;
using Npgsql;
using elmeVio.BriraTro.Services.Localization;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;
using elmeVio.BriraTro.Shared.Extensions;
using static elmeVio.BriraTro.Services.Implementations.RequirementInternalService;

namespace elmeVio.BriraTro.Services.Implementations
{
    /// <summary>Car occupancy (CarOccupancyView): the active cars and, day by day, the orders holding them.</summary>
    public static class OccupancyInternalService
    {
        /// <summary>Longest period shown, in days.</summary>
        private const int MaxDays = 92;

        /// <summary>
        /// One table for CarOccupancyView's filters (dateFromDateEdit, dateToDateEdit, carClassComboBoxEdit): a row per
        /// active car of the class (car_id, Vozidlo, Trieda) and a column per day ("dd.MM.yyyy") naming the client and
        /// the order that holds the car that day (orders not cancelled).
        /// </summary>
        public static void FillOccupancyItems(ResponseContract<List<Tuple<string, object>>> response, List<object> inputParameters)
        {
            if (inputParameters.Count != 1)
            {
                response.AddError(new ResponseMessage(Errors.VALIDATION_ERROR_GENERIC));
                return;
            }
            var input = Input(inputParameters[0]);
            // The start defaults to today and the end to one month after the start; the time of
            // day is dropped from both.
            DateTime from = (input("dateFromDateEdit").ObjectToNullableDateTime() ?? DateTime.Today).Date;
            DateTime to = (input("dateToDateEdit").ObjectToNullableDateTime() ?? from.AddMonths(1)).Date;
            // An end before the start collapses the range to the start day alone. A span of 92
            // days or more is cut to 92 days: a range from 1 Jan to 1 May (120 days) ends on 2
            // Apr, which is the start plus 91 days.
            if (to < from || (to - from).TotalDays >= MaxDays)
            {
                to = from.AddDays(to < from ? 0 : MaxDays - 1);
            }
            var table = new DataTable("occupancy");
            table.Columns.Add("car_id", typeof(long));
            table.Columns.Add("Vozidlo", typeof(string));
            table.Columns.Add("Trieda", typeof(string));
            // The bounds are inclusive, and the cells are later addressed by the same "dd.MM.yyyy"
            // text.
            for (var day = from; day <= to; day = day.AddDays(1))
            {
                table.Columns.Add(day.ToString("dd.MM.yyyy"), typeof(string));
            }
            // Lets the order rows below find their car's row quickly; orders for cars outside the
            // filter find no entry.
            var rows = new Dictionary<long, DataRow>();
            using (NpgsqlConnection connection = ServicesUtils.Default.Connection)
            {
                connection.Open();
                // A null class selects all active cars. The CAST gives the NULL comparison a type,
                // and the parameter below is explicitly typed as Integer.
                var command = new NpgsqlCommand("SELECT c.car_id, " + CarName + ", cc.name FROM " + Schema + ".car c" + CarCodes + "LEFT JOIN " + Schema + @".code_car_class cc ON (cc.car_class_id = c.car_class_id)
WHERE c.active AND (CAST(:car_class_id AS integer) IS NULL OR c.car_class_id = :car_class_id) ORDER BY c.car_id", connection);
                command.Parameters.AddWithValue("car_class_id", NpgsqlTypes.NpgsqlDbType.Integer, Db(input("carClassComboBoxEdit").ObjectToNullableInt32()));
                ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);
                using (NpgsqlDataReader dataReader = command.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        var row = table.Rows.Add(dataReader[0].ObjectToInt64(), dataReader[1].ObjectToString(), dataReader[2].ObjectToString());
                        rows[dataReader[0].ObjectToInt64()] = row;
                    }
                }
                // An order overlaps the range when it starts before the day after the end and
                // either has no end or ends on or after the start.
                command = new NpgsqlCommand("SELECT i.car_id, o.date_from, o.date_to, " + ClientName("cl") + " || ' (' || o.order_id || ')' FROM " + Schema + ".order_car i JOIN " + Schema + @".car_order o ON (o.order_id = i.order_id)
LEFT JOIN " + Schema + @".client cl ON (cl.client_id = o.client_id)
WHERE o.active AND o.order_status_id <> " + (int)OrderStates.Cancel + " AND o.date_from < :date_to AND (o.date_to IS NULL OR o.date_to >= :date_from) ORDER BY o.date_from", connection);
                command.Parameters.AddWithValue("date_from", from);
                // The bound is the day after the end, so an order starting at any time on the last
                // day is included.
                command.Parameters.AddWithValue("date_to", to.AddDays(1));
                ServicesUtils.Default.Log(ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug);
                using (NpgsqlDataReader dataReader = command.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        if (!rows.TryGetValue(dataReader[0].ObjectToInt64(), out DataRow row))
                        {
                            continue;
                        }
                        // An order with no end date is treated as running to the end of the range.
                        DateTime start = dataReader[1].ObjectToDateTime().Date, end = (dataReader[2].ObjectToNullableDateTime() ?? to).Date;
                        // Clipped to the range: for a range of 1–10 and an order from the 5th to
                        // the 20th, days 5 through 10 are filled.
                        for (var day = start < from ? from : start; day <= end && day <= to; day = day.AddDays(1))
                        {
                            // Overwrites any label already written for that day.
                            row[day.ToString("dd.MM.yyyy")] = dataReader[3].ObjectToString();
                        }
                    }
                }
            }
            response.Response = new List<Tuple<string, object>> { new Tuple<string, object>("items", table) };
        }
    }
}
