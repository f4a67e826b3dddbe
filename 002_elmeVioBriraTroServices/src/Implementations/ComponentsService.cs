/*
 * Serves the code lists that fill the client's pick lists. QueryCis opens a connection from
 * ServicesUtils.Default, asks GetCommandForQueryCis for the SELECT that matches the requested
 * DataSourceNameCis, and fills a DataTable with it. Every list returns its id and text under the
 * same aliases, value_member and display_member. Lists shown with check boxes also get a constant
 * false check_box_value_member, so one bound control can take any of them. Car, requirement and
 * protocol lists are built by CarInternalService, RequirementInternalService and
 * ProtocolInternalService on the same open connection. The static PageSize and tokens declared
 * here are used by the grid and export methods in the class's query part.
 */
using elmeVio.BriraTro.Services.Interfaces;
using elmeVio.BriraTro.Shared.Enums;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Data;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Extensions;
using Npgsql;
using elmeVio.BriraTro.Shared.Framework;
using elmeVio.BriraTro.Shared;
using System.Data.Common;
using System.Numerics;
using System.Linq;

namespace elmeVio.BriraTro.Services.Implementations
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall, Namespace = "http://vendor.example/Services")]
    [CustomBehavior]
    public partial class ComponentsService : ELMEVIOService, IComponentsService
    {

        /// <summary>
        /// Rows per grid page in QueryGrid. The grid query asks for PageSize + 1 rows, 101, so that
        /// a surplus row shows there is a further page. Because the field is static, all service
        /// instances share one value.
        /// </summary>
        private static int PageSize = 100;

        /// <summary>
        /// Records of the background export tasks started by CreateReport, QueryGridExportXLS and
        /// QueryGridExportTXT. The list is also handed to ExcelInternalServices for cancel and
        /// download. The service runs one instance per call, but this field is static, so it
        /// outlives each instance and holds entries from every caller's exports.
        /// </summary>
        private static List<Token> tokens = new List<Token>();


        /// <summary>
        /// Maps a code-list name to an NpgsqlCommand on the given connection that has not been run
        /// yet. It returns null for names it does not handle. Plain lists read only rows whose
        /// boolean active column is true. The ...All variants drop that filter and return inactive
        /// codes too. The filters argument is forwarded only in the car branch; every other branch
        /// ignores it.
        /// </summary>
        private NpgsqlCommand GetCommandForQueryCis(DataSourceNameCis dataSourceName, NpgsqlConnection connection, List<Object> filters)
        {

            // The schema name comes from the service settings and is concatenated straight into
            // each SQL text, so every table below is read from that schema.
            var schema = Services.Properties.Settings.Default.DBSchema ;

            switch (dataSourceName)
            {

                case DataSourceNameCis.AnimalType:
                    {
                        // string.Format only fills the alias placeholders {0} to {2}. The literal
                        // false gives each row an unticked check box column.
                        return new NpgsqlCommand(string.Format(@"select type_id as {0},name as {1}, false as {2} from "+ schema + @".code_animal_type where active ", "value_member", "display_member", "check_box_value_member"), connection);
                    }
                case DataSourceNameCis.Breed:
                    {
                        return new NpgsqlCommand(string.Format(@"select breed_id as {0},name as {1}, false as {2} from "+ schema + @".code_animal_breed where active ", "value_member", "display_member", "check_box_value_member"), connection);
                    }
                case DataSourceNameCis.Drove:
                    {
                        return new NpgsqlCommand(string.Format(@"select drove_id as {0},name as {1}, false as {2} from " + schema + @".drove where active ", "value_member", "display_member", "check_box_value_member"), connection);
                    }
                case DataSourceNameCis.AnimalGender:
                    {
                        // The active gender and status lists have no check_box_value_member
                        // column, while their All variants below do. The two variants of these
                        // lists therefore return different column sets.
                        return new NpgsqlCommand(string.Format(@"select gender_id as {0},name as {1} from " + schema + @".code_animal_gender where active ", "value_member", "display_member"), connection);
                    }
                case DataSourceNameCis.AnimalStatus:
                    {
                        return new NpgsqlCommand(string.Format(@"select status_id as {0},name as {1} from " + schema + @".code_animal_status where active ", "value_member", "display_member"), connection);
                    }
                case DataSourceNameCis.AnimalTypeAll:
                    {
                        return new NpgsqlCommand(string.Format(@"select type_id as {0},name as {1}, false as {2} from " + schema + @".code_animal_type ", "value_member", "display_member", "check_box_value_member"), connection);
                    }
                case DataSourceNameCis.BreedAll:
                    {
                        return new NpgsqlCommand(string.Format(@"select breed_id as {0},name as {1}, false as {2} from " + schema + @".code_animal_breed ", "value_member", "display_member", "check_box_value_member"), connection);
                    }
                case DataSourceNameCis.DroveAll:
                    {
                        return new NpgsqlCommand(string.Format(@"select drove_id as {0},name as {1}, false as {2} from " + schema + @".drove ", "value_member", "display_member", "check_box_value_member"), connection);
                    }
                case DataSourceNameCis.AnimalGenderAll:
                    {
                        return new NpgsqlCommand(string.Format(@"select gender_id as {0},name as {1}, false as {2} from " + schema + @".code_animal_gender ", "value_member", "display_member", "check_box_value_member"), connection);
                    }
                case DataSourceNameCis.AnimalStatusAll:
                    {
                        return new NpgsqlCommand(string.Format(@"select status_id as {0},name as {1}, false as {2} from " + schema + @".code_animal_status ", "value_member", "display_member", "check_box_value_member"), connection);
                    }
                case DataSourceNameCis.InseminationType:
                    {
                        return new NpgsqlCommand(string.Format(@"select type_id as {0},name as {1} from " + schema + @".code_insemination_type where active ", "value_member", "display_member"), connection);
                    }
                case DataSourceNameCis.InseminationTypeAll:
                    {
                        return new NpgsqlCommand(string.Format(@"select type_id as {0},name as {1}, false as {2} from " + schema + @".code_insemination_type ", "value_member", "display_member", "check_box_value_member"), connection);
                    }
                case DataSourceNameCis.StockInvertoryType:
                    {
                        return new NpgsqlCommand(string.Format(@"select type_id as {0},name as {1}, false as {2} from " + schema + @".code_stock_item_type where active ", "value_member", "display_member", "check_box_value_member"), connection);
                    }
                case DataSourceNameCis.StockInvertoryTypeAll:
                    {
                        return new NpgsqlCommand(string.Format(@"select type_id as {0},name as {1}, false as {2} from " + schema + @".code_stock_item_type ", "value_member", "display_member", "check_box_value_member"), connection);
                    }
                case DataSourceNameCis.CodeCountry:
                    {
                        return new NpgsqlCommand(string.Format(@"select country_id as {0},name as {1} from " + schema + @".code_country where active ", "value_member", "display_member"), connection);
                    }
                case DataSourceNameCis.CodeCountryAll:
                    {
                        return new NpgsqlCommand(string.Format(@"select country_id as {0},name as {1} from " + schema + @".code_country ", "value_member", "display_member"), connection);
                    }
                case DataSourceNameCis.CheckType:
                    {
                        return new NpgsqlCommand(string.Format(@"select type_id as {0},name as {1} from "+ schema +@".code_check_type where active ", "value_member", "display_member"), connection);
                    }
                case DataSourceNameCis.CheckTypeAll:
                    {
                        return new NpgsqlCommand(string.Format(@"select type_id as {0},name as {1} from " + schema + @".code_check_type ", "value_member", "display_member"), connection);
                    }
                case DataSourceNameCis.CheckAplicationType:
                    {
                        return new NpgsqlCommand(string.Format(@"select type_id as {0},name as {1} from " + schema + @".code_check_aplication_type where active ", "value_member", "display_member"), connection);
                    }
                case DataSourceNameCis.CheckAplicationTypeAll:
                    {
                        return new NpgsqlCommand(string.Format(@"select type_id as {0},name as {1} from " + schema + @".code_check_aplication_type ", "value_member", "display_member"), connection);
                    }
                case DataSourceNameCis.DocumentType:
                    {
                        return new NpgsqlCommand(string.Format(@"select type_id as {0},name as {1} from "+ schema + @".code_breed_document_type where active ", "value_member", "display_member"), connection);
                    }
                case DataSourceNameCis.DocumentTypeAll:
                    {
                        return new NpgsqlCommand(string.Format(@"select type_id as {0},name as {1} from " + schema + @".code_breed_document_type ", "value_member", "display_member"), connection);
                    }
                case DataSourceNameCis.ActivityType:
                    {
                        // Here the active activity list carries the check box column and
                        // ActivityTypeAll does not, which is the reverse of the gender and status
                        // pairs.
                        return new NpgsqlCommand(string.Format(@"select status_id as {0},name as {1}, false as {2} from "+ schema + @".code_breed_activity_status where active ", "value_member", "display_member", "check_box_value_member"), connection);
                    }
                case DataSourceNameCis.ActivityTypeAll:
                    {
                        return new NpgsqlCommand(string.Format(@"select status_id as {0},name as {1} from " + schema + @".code_breed_activity_status ", "value_member", "display_member"), connection);
                    }
                case DataSourceNameCis.EarNumberType:
                    {
                        return new NpgsqlCommand(string.Format(@"select type_id as {0},name as {1} from " + schema + @".code_ear_number_type where active ", "value_member", "display_member"), connection);
                    }
                case DataSourceNameCis.EarNumberTypeAll:
                    {
                        return new NpgsqlCommand(string.Format(@"select type_id as {0},name as {1} from " + schema + @".code_ear_number_type ", "value_member", "display_member"), connection);
                    }
                case DataSourceNameCis.TaskType:
                    {
                        // Task types and intervals have no active filter and no All variant, so
                        // these two lists always return every row of their table.
                        return new NpgsqlCommand(string.Format(@"select task_type_id as {0},name as {1} from " + schema + @".code_task_type", "value_member", "display_member"), connection);
                    }
                case DataSourceNameCis.TaskInterval:
                    {
                        // TaskInterval is the only list with a third alias,
                        // additional_value_member, which carries the table's value column next to
                        // id and name.
                        return new NpgsqlCommand(string.Format(@"select task_interval_id as {0},name as {1}, value as {2} from " + schema + @".code_task_interval", "value_member", "display_member", "additional_value_member"), connection);
                    }
                // The car-rental client's lists: the overview checks them, ClientView picks one (State = country).
                case DataSourceNameCis.ClientType:
                    {
                        return new NpgsqlCommand(string.Format(@"select type_id as {0},name as {1}, false as {2} from " + schema + @".code_client_type where active ", "value_member", "display_member", "check_box_value_member"), connection);
                    }
                case DataSourceNameCis.ClientTypeAll:
                    {
                        return new NpgsqlCommand(string.Format(@"select type_id as {0},name as {1}, false as {2} from " + schema + @".code_client_type ", "value_member", "display_member", "check_box_value_member"), connection);
                    }
                case DataSourceNameCis.ClientProperty:
                    {
                        return new NpgsqlCommand(string.Format(@"select property_id as {0},name as {1}, false as {2} from " + schema + @".code_client_property where active ", "value_member", "display_member", "check_box_value_member"), connection);
                    }
                case DataSourceNameCis.ClientPropertyAll:
                    {
                        return new NpgsqlCommand(string.Format(@"select property_id as {0},name as {1}, false as {2} from " + schema + @".code_client_property ", "value_member", "display_member", "check_box_value_member"), connection);
                    }
                case DataSourceNameCis.State:
                    {
                        // State reads the same code_country table as CodeCountry and differs only
                        // in the added check box column. StateAll likewise mirrors CodeCountryAll.
                        return new NpgsqlCommand(string.Format(@"select country_id as {0},name as {1}, false as {2} from " + schema + @".code_country where active ", "value_member", "display_member", "check_box_value_member"), connection);
                    }
                case DataSourceNameCis.StateAll:
                    {
                        return new NpgsqlCommand(string.Format(@"select country_id as {0},name as {1}, false as {2} from " + schema + @".code_country ", "value_member", "display_member", "check_box_value_member"), connection);
                    }

                // Cars' code lists, filials and the cars of an owner's or holder's dialog.
                case DataSourceNameCis.Manufacturer:
                case DataSourceNameCis.ManufacturerAll:
                case DataSourceNameCis.CarModel:
                case DataSourceNameCis.CarModelAll:
                case DataSourceNameCis.WheelDrive:
                case DataSourceNameCis.WheelDriveAll:
                case DataSourceNameCis.Fuel:
                case DataSourceNameCis.FuelAll:
                case DataSourceNameCis.Transmission:
                case DataSourceNameCis.TransmissionAll:
                case DataSourceNameCis.CarColor:
                case DataSourceNameCis.CarColorAll:
                case DataSourceNameCis.VehicleClassification:
                case DataSourceNameCis.VehicleClassificationAll:
                case DataSourceNameCis.CarStatus:
                case DataSourceNameCis.CarStatusAll:
                case DataSourceNameCis.CarClass:
                case DataSourceNameCis.CarClassAll:
                case DataSourceNameCis.Filial:
                case DataSourceNameCis.CarByOwnerId:
                case DataSourceNameCis.CarByHolderId:
                    // All car names, including the lists of cars for one owner or holder, are
                    // built by CarInternalService. It is the only builder here that receives the
                    // caller's filters.
                    return CarInternalService.GetCommandForCarCis(dataSourceName, connection, filters);

                // Code lists of requirements, offers and orders.
                case DataSourceNameCis.RequirementType:
                case DataSourceNameCis.RequirementTypeAll:
                case DataSourceNameCis.RequirementStatus:
                case DataSourceNameCis.RequirementStatusAll:
                case DataSourceNameCis.RouteType:
                case DataSourceNameCis.RouteTypeAll:
                case DataSourceNameCis.PaymentType:
                case DataSourceNameCis.PaymentTypeAll:
                case DataSourceNameCis.OfferStatus:
                case DataSourceNameCis.OfferStatusAll:
                case DataSourceNameCis.OrderStatus:
                case DataSourceNameCis.OrderStatusAll:
                    // Requirement, offer and order lists get only the name and the connection, so
                    // filters sent for them have no effect.
                    return RequirementInternalService.GetCommandForRequirementCis(dataSourceName, connection);

                case DataSourceNameCis.ProtocolType:
                case DataSourceNameCis.ProtocolStatusAll:
                case DataSourceNameCis.InvoiceType:
                case DataSourceNameCis.InvoiceTypeAll:
                    // ProtocolType has no All partner in this switch, and ProtocolStatusAll has no
                    // active partner; each is passed on unchanged.
                    return ProtocolInternalService.GetCommandForProtocolCis(dataSourceName, connection);

                default:
                    // An unhandled name yields null. QueryCis then runs no query and answers with
                    // a null table, not an error.
                    return null;

            }

        }

        /// <summary>
        /// Public entry point for code lists. The filters list is only forwarded to the command
        /// builder and is never read here.
        /// </summary>
        public ResponseContract<DataTable> QueryCis(DataSourceNameCis dataSourceName, List<Object> filters)
        {
            ResponseContract<DataTable> response;

            DataTable result = null;
            NpgsqlConnection connection;

            // The using block closes and disposes the connection even when opening, building or
            // filling throws. No exception is caught here.
            using (connection = ServicesUtils.Default.Connection)
            {
                connection.Open();

                // The command is built on the already opened connection, so the adapter below runs
                // it without opening a connection of its own.
                NpgsqlCommand command = GetCommandForQueryCis(dataSourceName, connection, filters);
                if (command != null)
                {
                    NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(command);
                    using (adapter)
                    {
                        // The table is named after the requested enum value, for example "Breed".
                        // It is created only when a command exists, so result stays null
                        // otherwise.
                        result = new DataTable(dataSourceName.ToString());
                        adapter.Fill(result);
                    }
                }

            }

            // The response wraps whatever result holds, a filled table or null, and carries no
            // error in either case.
            response = new ResponseContract<DataTable>(result);

            return response;
        }

    }
}
