/*
 * Holds the service's generic entry points. Each takes an enum name and a loose parameter list and
 * dispatches to a static internal service for that module. Query, QueryFile and OpenReport create
 * an empty ResponseContract and let the chosen helper fill it. QueryGrid asks the same helper
 * first for an optional count command and then for a page command, trims the page and reports
 * totals. CreateReport, QueryGridExportXLS and QueryGridExportTXT share one sequence: insert a row
 * into poradca.exporty, start the export on a background task, pause a second, store the task's
 * cancellation source in the static tokens list, and write the task id back to the row. These
 * export methods consume the last input parameter as the screen name, so their helpers see the
 * list without it.
 */
using elmeVio.BriraTro.Services.Interfaces;
using elmeVio.BriraTro.Shared.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Data;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Extensions;
using Npgsql;
using System.Threading;
using System.Threading.Tasks;
using elmeVio.BriraTro.Shared.Framework;
using System.Diagnostics;
using elmeVio.BriraTro.Shared;
using System.Data.Common;
using System.Numerics;

namespace elmeVio.BriraTro.Services.Implementations
{
    public partial class ComponentsService : ELMEVIOService, IComponentsService
    {
        /************* THIS PART IS FOR QUERYING *************/

        public ResponseContract<List<Tuple<string, Object>>> Query(DataSourceNameQuery datasourceName, List<object> inputParameters)
        {
            // Query covers inserts, edits, deletes and detail reads. The helper writes results and
            // errors into the response it is given, and this method only returns it.
            ResponseContract<List<Tuple<string, Object>>> response = null;

            response = new ResponseContract<List<Tuple<string, object>>>();

            switch (datasourceName)
            {

                case DataSourceNameQuery.ExportXLSCheck:
                    // ExportXLSCheck gets only the parameters, whereas the cancel and download
                    // cases below also get the static tokens list.
                    ExcelInternalServices.ExportXLSCheck(response, inputParameters);
                    break;

                case DataSourceNameQuery.VeterinaryChecksDelete:
                    VeterinaryChecksInternalService.VeterinaryChecksDelete(response, inputParameters);
                    break;

                case DataSourceNameQuery.ClientInsert:
                    ClientInternalService.ClientInsert(response, inputParameters);
                    break;
                case DataSourceNameQuery.ClientContactInsert:
                    ClientInternalService.ClientContactInsert(response, inputParameters);
                    break;
                case DataSourceNameQuery.DewormingInsert:
                    DewormingInternalService.DewormingInsert(response, inputParameters);
                    break;

                case DataSourceNameQuery.DewormingEdit:
                    DewormingInternalService.DewormingEdit(response, inputParameters);
                    break;

                case DataSourceNameQuery.DewormingDetail:
                    DewormingInternalService.DewormingDetail(response, inputParameters);
                    break;

                case DataSourceNameQuery.DewormingDelete:
                    DewormingInternalService.DewormingDelete(response, inputParameters);
                    break;

                // ClientContactUpdate and ClientContactEdit share one handler, so the two names
                // behave identically.
                case DataSourceNameQuery.ClientContactUpdate:
                case DataSourceNameQuery.ClientContactEdit:
                    ClientInternalService.ClientContactEdit(response, inputParameters);
                    break;

                case DataSourceNameQuery.ClientContactDelete:
                    ClientInternalService.ClientContactDelete(response, inputParameters);
                    break;

                case DataSourceNameQuery.ClientContactDetail:
                    ClientInternalService.ClientContactDetail(response, inputParameters);
                    break;

                // ClientUpdate and ClientEdit likewise both call ClientEdit.
                case DataSourceNameQuery.ClientUpdate:
                case DataSourceNameQuery.ClientEdit:
                    ClientInternalService.ClientEdit(response, inputParameters);
                    break;

                //client module
                case DataSourceNameQuery.ClientSimpleDetail:
                    ClientInternalService.ClientSimpleDetail(response, inputParameters);
                    break;

                case DataSourceNameQuery.ExportXLSCancel:
                    // Cancel and download receive the static tokens list, which
                    // QueryGridExportXLS, QueryGridExportTXT and CreateReport fill with one entry
                    // per started export.
                    ExcelInternalServices.ExportXLSCancel(response, inputParameters, tokens);
                    break;

                case DataSourceNameQuery.ClientDetail:
                    ClientInternalService.ClientDetail(response, inputParameters);
                    break;

                case DataSourceNameQuery.ExportXLSDownload:
                    ExcelInternalServices.ExportXLSDownload(response, inputParameters, tokens);
                    break;

                case DataSourceNameQuery.VeterinaryChecksDetail:
                    VeterinaryChecksInternalService.VeterinaryChecksDetail(response, inputParameters);
                    break;

                // Tasks module
                case DataSourceNameQuery.TaskInsert:
                    TaskInternalService.TaskInsert(response, inputParameters);
                    break;

                case DataSourceNameQuery.InseminationInsert:
                    InseminationInternalService.InseminationInsert(response, inputParameters);
                    break;

                case DataSourceNameQuery.VeterinaryChecksInsert:
                    VeterinaryChecksInternalService.VeterinaryChecksInsert(response, inputParameters);
                    break;

                case DataSourceNameQuery.VeterinaryChecksEdit:
                    VeterinaryChecksInternalService.VeterinaryChecksEdit(response, inputParameters);
                    break;

                case DataSourceNameQuery.TaskActualize:
                    TaskInternalService.TaskActualize(response, inputParameters);
                    break;

                case DataSourceNameQuery.TaskActualCount:
                    TaskInternalService.TaskActualCount(response, inputParameters);
                    break;

                // Breeding module
                case DataSourceNameQuery.BreedingInsert:
                    BreedingInternalService.BreedingInsert(response, inputParameters);
                    break;

                // StockInvertory Module
                case DataSourceNameQuery.StockInventoryInsert:
                    StockInvertoryInternalService.StockInventoryInsert(response, inputParameters);
                    break;

                // GrowHistory Module
                case DataSourceNameQuery.GrowHistoryInsert:
                    GrowthHistoryInternalService.GrowHistoryInsert(response, inputParameters);
                    break;

                case DataSourceNameQuery.StockInventoryDetail:
                    StockInvertoryInternalService.StockInventoryDetail(response, inputParameters);
                    break;

                case DataSourceNameQuery.StockInventoryEdit:
                    StockInvertoryInternalService.StockInventoryEdit(response, inputParameters);
                    break;

                case DataSourceNameQuery.GrowHistoryEdit:
                    GrowthHistoryInternalService.GrowHistoryEdit(response, inputParameters);
                    break;

                case DataSourceNameQuery.GrowHistoryDetail:
                    GrowthHistoryInternalService.GrowHistoryDetail(response, inputParameters);
                    break;

                case DataSourceNameQuery.BreedingDetail:
                    BreedingInternalService.BreedingDetail(response, inputParameters);
                    break;

                case DataSourceNameQuery.GenealogyConnections:
                    GenealogyInternalService.GenealogyConnections(response, inputParameters);
                    break;

                case DataSourceNameQuery.GenealogyConnectionAdd:
                    // The genealogy add and remove names map to ConnectionInsert and
                    // ConnectionDelete, whose names do not match the enum names.
                    GenealogyInternalService.ConnectionInsert(response, inputParameters);
                    break;
                case DataSourceNameQuery.GenealogyConnectionRemove:
                    GenealogyInternalService.ConnectionDelete(response, inputParameters);
                    break;
                case DataSourceNameQuery.InseminatorDetail:
                    InseminationInternalService.InseminatorDetail(response, inputParameters);
                    break;

                case DataSourceNameQuery.SimpleInseminatorDetail:
                    InseminationInternalService.SimpleInseminatorDetail(response, inputParameters);
                    break;

                case DataSourceNameQuery.InseminatioDetail:
                    InseminationInternalService.InseminatioDetail(response, inputParameters);
                    break;

                case DataSourceNameQuery.InseminatorAnimal:
                    InseminationInternalService.InseminatorAnimal(response, inputParameters);
                    break;

                case DataSourceNameQuery.BreedingEdit:
                    BreedingInternalService.BreedingEdit(response, inputParameters);
                    break;

                case DataSourceNameQuery.InseminationEdit:
                    InseminationInternalService.InseminationEdit(response, inputParameters);
                    break;

                case DataSourceNameQuery.InseminationDelete:
                    InseminationInternalService.InseminationDelete(response, inputParameters);
                    break;

                case DataSourceNameQuery.DocumentInsert:
                    DocumentInternalService.DocumentInsert(response, inputParameters);
                    break;

                case DataSourceNameQuery.DocumentDelete:
                    DocumentInternalService.DocumentDelete(response, inputParameters);
                    break;

                case DataSourceNameQuery.PhotoInsert:
                    PhotoInternalService.PhotoInsert(response, inputParameters);
                    break;

                case DataSourceNameQuery.PhotoDelete:
                    PhotoInternalService.PhotoDelete(response, inputParameters);
                    break;

                case DataSourceNameQuery.ClientDelete:
                    ClientInternalService.ClientDelete(response, inputParameters);
                    break;

                case DataSourceNameQuery.GrowHistoryDelete:
                    GrowthHistoryInternalService.GrowHistoryDelete(response, inputParameters);
                    break;

                case DataSourceNameQuery.AnimalPedigree:
                    BreedingInternalService.AnimalPedigree(response, inputParameters);
                    break;

                case DataSourceNameQuery.FamilyTreeItemInsert:
                    BreedingInternalService.FamilyTreeItemInsert(response, inputParameters);
                    break;

                case DataSourceNameQuery.FamilyTreeDetail:
                    BreedingInternalService.FamilyTreeDetail(response, inputParameters);
                    break;

                case DataSourceNameQuery.BreedingBaseInfo:
                    BreedingInternalService.BreedingBaseInfo(response, inputParameters);
                    break;

                case DataSourceNameQuery.FamilyTreeItemEdit:
                    BreedingInternalService.FamilyTreeItemEdit(response, inputParameters);
                    break;

                case DataSourceNameQuery.DeleteParentFamilyTreeItem:
                    BreedingInternalService.DeleteParentFamilyTreeItem(response, inputParameters);
                    break;

                case DataSourceNameQuery.ActivityDelete:
                    ActivityInternalService.ActivityDelete(response, inputParameters);
                    break;

                //Activity Module
                case DataSourceNameQuery.ActivityInsert:
                    ActivityInternalService.ActivityInsert(response, inputParameters);
                    break;

                case DataSourceNameQuery.ActivityEdit:
                    ActivityInternalService.ActivityEdit(response, inputParameters);
                    break;

                case DataSourceNameQuery.ActivityDetail:
                    ActivityInternalService.ActivityDetail(response, inputParameters);
                    break;

                // Ear Number Module
                case DataSourceNameQuery.EarNumberInsert:
                    EarNumerInternalService.EarNumberInsert(response, inputParameters);
                    break;

                case DataSourceNameQuery.EarNumberEdit:
                    EarNumerInternalService.EarNumberEdit(response, inputParameters);
                    break;

                case DataSourceNameQuery.EarNumberDetail:
                    EarNumerInternalService.EarNumberDetail(response, inputParameters);
                    break;

                case DataSourceNameQuery.EarNumberGetByParentId:
                    EarNumerInternalService.EarNumberGetByParentId(response, inputParameters);
                    break;
                case DataSourceNameQuery.DocumentDetail:
                    DocumentInternalService.DocumentDetail(response, inputParameters);
                    break;
                case DataSourceNameQuery.BreedingPhotoDetail:
                    // BreedingPhotoDetail is served by PhotoInternalService.PhotoDetail, not by
                    // the breeding service.
                    PhotoInternalService.PhotoDetail(response, inputParameters);
                    break;
                case DataSourceNameQuery.EarNumberDelete:
                    EarNumerInternalService.EarNumberDelete(response, inputParameters);
                    break;

                case DataSourceNameQuery.SendEmail:
                    TaskInternalService.SendEmail(response, inputParameters);
                    break;

                // Cars, their owners and holders, the client's price lists
                case DataSourceNameQuery.CarDetail:
                    CarInternalService.CarDetail(response, inputParameters);
                    break;
                case DataSourceNameQuery.CarInsert:
                    CarInternalService.CarInsert(response, inputParameters);
                    break;
                case DataSourceNameQuery.CarUpdate:
                    CarInternalService.CarUpdate(response, inputParameters);
                    break;
                case DataSourceNameQuery.CarOwnerDetail:
                    // Owner and holder operations share the Link* helpers. The first argument,
                    // CarInternalService.Owner or CarInternalService.Holder, selects which link
                    // they work on. The owner block and the holder block are therefore parallel,
                    // five cases each.
                    CarInternalService.LinkDetail(CarInternalService.Owner, response, inputParameters);
                    break;
                case DataSourceNameQuery.CarOwnerFillNew:
                    CarInternalService.LinkFillNew(CarInternalService.Owner, response, inputParameters);
                    break;
                case DataSourceNameQuery.CarOwnerInsert:
                    CarInternalService.LinkInsert(CarInternalService.Owner, response, inputParameters);
                    break;
                case DataSourceNameQuery.CarOwnerUpdate:
                    CarInternalService.LinkUpdate(CarInternalService.Owner, response, inputParameters);
                    break;
                case DataSourceNameQuery.CarOwnerDelete:
                    CarInternalService.LinkDelete(CarInternalService.Owner, response, inputParameters);
                    break;
                case DataSourceNameQuery.CarHolderDetail:
                    CarInternalService.LinkDetail(CarInternalService.Holder, response, inputParameters);
                    break;
                case DataSourceNameQuery.CarHolderFillNew:
                    CarInternalService.LinkFillNew(CarInternalService.Holder, response, inputParameters);
                    break;
                case DataSourceNameQuery.CarHolderInsert:
                    CarInternalService.LinkInsert(CarInternalService.Holder, response, inputParameters);
                    break;
                case DataSourceNameQuery.CarHolderUpdate:
                    CarInternalService.LinkUpdate(CarInternalService.Holder, response, inputParameters);
                    break;
                case DataSourceNameQuery.CarHolderDelete:
                    CarInternalService.LinkDelete(CarInternalService.Holder, response, inputParameters);
                    break;
                case DataSourceNameQuery.FillClientCarPrices:
                    CarInternalService.FillClientCarPrices(response, inputParameters);
                    break;
                case DataSourceNameQuery.FillClientCarItemPrices:
                    CarInternalService.FillClientCarItemPrices(response, inputParameters);
                    break;
                case DataSourceNameQuery.ClientCarPricesUpdate:
                    CarInternalService.ClientCarPricesUpdate(response, inputParameters);
                    break;
                case DataSourceNameQuery.ClientCarItemPricesUpdate:
                    CarInternalService.ClientCarItemPricesUpdate(response, inputParameters);
                    break;

                // Requirements, their offers and orders
                case DataSourceNameQuery.RequirementDetail:
                    RequirementInternalService.RequirementDetail(response, inputParameters);
                    break;
                case DataSourceNameQuery.Requirement_GetStateId:
                    // The enum name Requirement_GetStateId maps to the helper
                    // RequirementGetStateId.
                    RequirementInternalService.RequirementGetStateId(response, inputParameters);
                    break;
                case DataSourceNameQuery.RequirementInsert:
                    RequirementInternalService.RequirementInsert(response, inputParameters);
                    break;
                case DataSourceNameQuery.RequirementUpdate:
                    RequirementInternalService.RequirementUpdate(response, inputParameters);
                    break;
                case DataSourceNameQuery.StornoRequirement:
                    RequirementInternalService.StornoRequirement(response, inputParameters);
                    break;
                case DataSourceNameQuery.SendOffers:
                    RequirementInternalService.SendOffers(response, inputParameters);
                    break;
                case DataSourceNameQuery.OfferDetail:
                    RequirementInternalService.OfferDetail(response, inputParameters);
                    break;
                case DataSourceNameQuery.OfferCopy:
                    RequirementInternalService.OfferCopy(response, inputParameters);
                    break;
                case DataSourceNameQuery.FillOfferNew:
                    RequirementInternalService.FillOfferNew(response, inputParameters);
                    break;
                case DataSourceNameQuery.FillOfferItemsEditable:
                    RequirementInternalService.FillOfferItemsEditable(response, inputParameters);
                    break;
                case DataSourceNameQuery.OfferInsert:
                    RequirementInternalService.OfferInsert(response, inputParameters);
                    break;
                case DataSourceNameQuery.OfferUpdate:
                    RequirementInternalService.OfferUpdate(response, inputParameters);
                    break;
                case DataSourceNameQuery.OfferDelete:
                    RequirementInternalService.OfferDelete(response, inputParameters);
                    break;
                case DataSourceNameQuery.OfferStatusUpdate:
                    RequirementInternalService.OfferStatusUpdate(response, inputParameters);
                    break;
                case DataSourceNameQuery.OrderDetail:
                    // Order cases go to OrderInternalService, although their grids and code lists
                    // appear beside the requirement ones elsewhere in this class.
                    OrderInternalService.OrderDetail(response, inputParameters);
                    break;
                case DataSourceNameQuery.FillOrderNew:
                    OrderInternalService.FillOrderNew(response, inputParameters);
                    break;
                case DataSourceNameQuery.FillOrderItemsEditable:
                    OrderInternalService.FillOrderItemsEditable(response, inputParameters);
                    break;
                case DataSourceNameQuery.OrderInsert:
                    OrderInternalService.OrderInsert(response, inputParameters);
                    break;
                case DataSourceNameQuery.OrderUpdate:
                    OrderInternalService.OrderUpdate(response, inputParameters);
                    break;

                // Check and return protocols (the return protocol's names are the view's e_* names)
                case DataSourceNameQuery.CheckProtocolDetailFromOrder:
                // CheckProtocolDetailFromOrder and e_query_96 share one handler and receive the
                // same list.
                case DataSourceNameQuery.e_query_96:
                    ProtocolInternalService.ProtocolDetailFromOrder(response, inputParameters);
                    break;
                case DataSourceNameQuery.CheckProtocolDetail:
                    ProtocolInternalService.ProtocolDetail(response, inputParameters);
                    break;
                case DataSourceNameQuery.e_query_95:
                    // e_query_95 calls the same ProtocolDetail as CheckProtocolDetail but drops
                    // the first input parameter, so [a, b, c] arrives as [b, c]. Skip and ToList
                    // build a new list, so inputParameters itself is left unchanged.
                    ProtocolInternalService.ProtocolDetail(response, inputParameters.Skip(1).ToList());
                    break;
                case DataSourceNameQuery.CheckProtocolInsert:
                    // In ProtocolSave the third argument selects CheckProtocol or ReturnProtocol.
                    // The fourth is false for the insert cases and true for the update cases. The
                    // last argument is the access right passed for that operation.
                    ProtocolInternalService.ProtocolSave(response, inputParameters, ProtocolInternalService.CheckProtocol, false, AccessRight.Otvor_preberaci_protokol);
                    break;
                case DataSourceNameQuery.CheckProtocolUpdate:
                    ProtocolInternalService.ProtocolSave(response, inputParameters, ProtocolInternalService.CheckProtocol, true, AccessRight.Upravuj_preberaci_protokol);
                    break;
                case DataSourceNameQuery.StornoCheckProtocol:
                    // Storno of a check protocol passes the same right as its update. e_query_107
                    // below likewise passes e_access_206, the right used by e_query_98.
                    ProtocolInternalService.ProtocolStorno(response, inputParameters, AccessRight.Upravuj_preberaci_protokol);
                    break;
                case DataSourceNameQuery.e_query_97:
                    ProtocolInternalService.ProtocolSave(response, inputParameters, ProtocolInternalService.ReturnProtocol, false, AccessRight.e_access_205);
                    break;
                case DataSourceNameQuery.e_query_98:
                    ProtocolInternalService.ProtocolSave(response, inputParameters, ProtocolInternalService.ReturnProtocol, true, AccessRight.e_access_206);
                    break;
                case DataSourceNameQuery.e_query_107:
                    ProtocolInternalService.ProtocolStorno(response, inputParameters, AccessRight.e_access_206);
                    break;

                // Order invoices
                case DataSourceNameQuery.FillOrderInvoiceNew:
                    // FillOrderInvoiceNew and OrderInvoiceDetail call the same OrderInvoiceDetail
                    // and differ only in the final flag, true versus false.
                    InvoiceInternalService.OrderInvoiceDetail(response, inputParameters, true);
                    break;
                case DataSourceNameQuery.OrderInvoiceDetail:
                    InvoiceInternalService.OrderInvoiceDetail(response, inputParameters, false);
                    break;
                case DataSourceNameQuery.OrderInvoiceInsert:
                    // OrderInvoiceSave follows the ProtocolSave pattern: false for insert, true
                    // for update, followed by the access right passed for the call.
                    InvoiceInternalService.OrderInvoiceSave(response, inputParameters, false, AccessRight.OrderInvoicesRead);
                    break;
                case DataSourceNameQuery.OrderInvoiceUpdate:
                    InvoiceInternalService.OrderInvoiceSave(response, inputParameters, true, AccessRight.OrderInvoicesUpdate);
                    break;
                case DataSourceNameQuery.FillOccupancyItems:
                    // FillOccupancyItems is the only case handled by OccupancyInternalService.
                    OccupancyInternalService.FillOccupancyItems(response, inputParameters);
                    break;
                default:
                    // An unhandled name returns null instead of the prepared response, so the
                    // caller gets no response object at all, not one carrying an error.
                    return null;
            }

            return response;

        }

        public ResponseContract<List<Tuple<string, Object>>> QueryFile(DataSourceNameFiles datasourceName, List<object> inputParameters)
        {
            ResponseContract<List<Tuple<string, Object>>> response = null;

            // QueryFile dispatches file uploads, deletes, marks and downloads the same way Query
            // does. Every handler also receives the requested name.
            response = new ResponseContract<List<Tuple<string, object>>>();

            switch (datasourceName)
            {

                case DataSourceNameFiles.PhotoAdd:
                case DataSourceNameFiles.e_files_0:
                    // PhotoAdd and e_files_0 share UploadPhoto. The name is passed on, so the
                    // helper can still tell which of the two was requested.
                    FileInternalService.UploadPhoto(datasourceName, response, inputParameters);
                    break;

                case DataSourceNameFiles.FileAdd:
                    FileInternalService.UploadFile(datasourceName, response, inputParameters);
                    break;

                case DataSourceNameFiles.PhotoDelete:
                case DataSourceNameFiles.e_files_1:
                    // PhotoDelete, e_files_1 and FileDelete below all end in DeleteFile, again
                    // with the requested name passed along.
                    FileInternalService.DeleteFile(datasourceName, response, inputParameters);
                    break;

                case DataSourceNameFiles.FileDelete:
                    FileInternalService.DeleteFile(datasourceName, response, inputParameters);
                    break;

                case DataSourceNameFiles.PhotoMark:
                    FileInternalService.MarkPhoto(datasourceName, response, inputParameters);
                    break;

                case DataSourceNameFiles.PhotoDownload:
                case DataSourceNameFiles.e_files_2:
                    // PhotoDownload and e_files_2 share DownloadPhoto. FileDownload uses the
                    // separate DownloadFile.
                    FileInternalService.DownloadPhoto(datasourceName, response, inputParameters);
                    break;

                case DataSourceNameFiles.FileDownload:
                    FileInternalService.DownloadFile(datasourceName, response, inputParameters);
                    break;

                default:
                    // As in Query, an unhandled file name returns null rather than an empty
                    // response.
                    return null;

            }

            return response;

        }

        public ResponseContract<List<Tuple<string, Object>>> OpenReport(DataSourceNameReport datasourceName, List<object> inputParameters)
        {
            ResponseContract<List<Tuple<string, Object>>> response = null;

            response = new ResponseContract<List<Tuple<string, object>>>();
            // Response is preset to an empty list. An unhandled report name therefore falls
            // through the default branch and returns that empty list, not null as Query and
            // QueryFile do.
            response.Response = new List<Tuple<string, Object>>();
            switch (datasourceName)
            {
                case DataSourceNameReport.Car:
                    // Car and requirement-offer reports get the whole parameter list. The protocol
                    // reports below get single values picked out of it.
                    ReportsInternalServices.GenerateTemplateCar(response, inputParameters);
                    break;
                case DataSourceNameReport.RequirementOffers:
                    RequirementInternalService.GenerateRequirementOffers(response, inputParameters);
                    break;
                case DataSourceNameReport.CheckProtocolNew:
                    // GenerateTemplateProtocol takes a template name, two values and a flag.
                    // CheckProtocolNew puts the first input parameter in the first value slot and
                    // null in the second. CheckProtocol below does the reverse.
                    ProtocolInternalService.GenerateTemplateProtocol(response, "TemplateCheckProtocol", inputParameters.FirstOrDefault(), null, false);
                    break;
                case DataSourceNameReport.CheckProtocol:
                    ProtocolInternalService.GenerateTemplateProtocol(response, "TemplateCheckProtocol", null, inputParameters.FirstOrDefault(), false);
                    break;
                case DataSourceNameReport.CheckProtocolCopy:
                    // The copy report passes the first and second input parameters. FirstOrDefault
                    // yields null when the list is too short, so a missing value arrives as null
                    // instead of throwing.
                    ProtocolInternalService.GenerateTemplateProtocol(response, "TemplateCheckProtocol", inputParameters.FirstOrDefault(), inputParameters.Skip(1).FirstOrDefault(), false);
                    break;
                case DataSourceNameReport.e_report_7:
                    // e_report_7 uses the return-protocol template with both values and is the
                    // only branch that passes true.
                    ProtocolInternalService.GenerateTemplateProtocol(response, "TemplateReturnProtocol", inputParameters.FirstOrDefault(), inputParameters.Skip(1).FirstOrDefault(), true);
                    break;
                case DataSourceNameReport.e_report_4:
                    // e_report_4 fills the second slot from the second input parameter, not the
                    // first, and passes null in the first slot.
                    ProtocolInternalService.GenerateTemplateProtocol(response, "TemplateReturnProtocol", null, inputParameters.Skip(1).FirstOrDefault(), false);
                    break;
                default:
                    break;
            }

            return response;

        }

        public ResponseContract<List<Tuple<string, Object>>> CreateReport(DataSourceNameReport datasourceName, List<object> inputParameters)
        {
            ResponseContract<List<Tuple<string, Object>>> response = null;
            response = new ResponseContract<List<Tuple<string, object>>>();
            // Response is preset, because the true or false flag is appended to it at the end.
            response.Response = new List<Tuple<string, Object>>();
            using (NpgsqlConnection connection = ServicesUtils.Default.Connection)
            {
                connection.Open();

                // export_id starts at -1 and keeps that value only if the insert branch below is
                // skipped.
                int type , export_id = -1  , task_id;
                NpgsqlCommand command;
                Guid guid;

                guid = Guid.NewGuid();
                // The file name is a fresh GUID string without extension, for example "3f2b...".
                // The extension is kept separately in fileExtensionString.
                string file_name = guid.ToString();
                string fileExtensionString = ".pdf";
                // type is stored as pripona_subor_id. The XLS and TXT exports use 1 and 2 with
                // ".xlsx" and ".txt", and this report uses 3 with ".pdf".
                type = 3;

                // Registers the export with status_id 1. The new exporty_id comes back through
                // RETURNING and is read by ExecuteScalar below.
                command = new NpgsqlCommand(@"insert into poradca.exporty (uzivatel_id, status_id, nazov_suboru, pripona_subor_id, obrazovka_nazov) values
                            (:user_id,:status_id,:file_name, :pripona, :obrazovka_nazov) returning exporty_id", connection);


                if(command != null)
                {
                    // The user id is read from ServicesUtils.Default.Session, so the call needs a
                    // session with a user.
                    command.Parameters.AddWithValue("user_id", ServicesUtils.Default.Session.User.Id);
                    command.Parameters.AddWithValue("status_id", 1);
                    command.Parameters.AddWithValue("pripona", type);
                    command.Parameters.AddWithValue("file_name", file_name);
                    // The last input parameter is the screen name. It is stored and then removed,
                    // so the report code gets only the remaining parameters. An empty list throws
                    // ArgumentOutOfRangeException here, before any row is written.
                    command.Parameters.AddWithValue("obrazovka_nazov", inputParameters[inputParameters.Count - 1]);
                    inputParameters.RemoveAt(inputParameters.Count - 1);

                    var obj = command.ExecuteScalar();

                    // A null scalar means no id came back. The error is added and the method
                    // returns before any task is started, and without appending the true or false
                    // flag.
                    if(obj == null)
                    {
                        ResponseMessage errorMessage = new ResponseMessage("Nepodarilo sa vložiť záznam do databázy.", null);
                        (response as ResponseContract).AddError(errorMessage);
                        return response;
                    }
                    else
                    {
                        export_id = obj.ObjectToInt32();
                    }
                }

                // task_thread is captured by the lambda and set from the pool thread that runs the
                // task. It is read once, when the Token is built below.
                Thread task_thread = null;
                // Each export gets its own CancellationTokenSource, which is stored in tokens so
                // that a later request can signal this export.
                CancellationTokenSource tokenSource = new CancellationTokenSource();
                CancellationToken ct = tokenSource.Token;

                // The token goes both to StartNew and into the body. A cancel before the task
                // starts keeps the body from running. ThrowIfCancellationRequested sits outside
                // the try, so a cancel that arrives just before it ends the task as cancelled.
                var task = Task.Factory.StartNew(() =>
                {
                    ct.ThrowIfCancellationRequested();

                    try
                    {
                        task_thread = Thread.CurrentThread;
                        // Only TestReport does work here. Any other report name lets the task
                        // finish at once, while the export row is still inserted and updated.
                        switch (datasourceName)
                        {
                            case DataSourceNameReport.TestReport:
                                ReportsInternalServices.TestReportTMP(response, inputParameters, export_id, file_name, fileExtensionString, ct);
                                break;
                            default:
                                break;
                        }
                    }
                    catch (OperationCanceledException)
                    {
                        // Ignore if the task was cancelled by the user.
                    }
                }, ct);

                // The pause gives the task time to start and set task_thread before it is copied
                // into the Token. If the task has not started within the second, null is stored.
                // The method never waits for the task to end, so the report keeps running after
                // the response is returned.
                Thread.Sleep(1000);

                // The same task id goes into the Token and into the export row, which links the
                // two.
                task_id = task.Id;

                Token task_tmp = new Token();
                task_tmp.Task_Id = task_id;
                task_tmp.Token_Cancelation = tokenSource;
                task_tmp.Task_thread = task_thread;
                // tokens is static and shared by all calls, so this entry stays visible to
                // ExportXLSCancel and ExportXLSDownload in later requests.
                tokens.Add(task_tmp);

                // Writes the task id onto the row inserted above, matched by export_id, on the
                // same connection.
                command = new NpgsqlCommand(@"update poradca.exporty set task_id=:task_id
                            where exporty_id=:exporty_id", connection);

                if (command != null)
                {
                    command.Parameters.AddWithValue("task_id", task_id);
                    command.Parameters.AddWithValue("exporty_id", export_id);
                    var obj = command.ExecuteNonQuery();
                    if (obj == null)
                    {
                        ResponseMessage errorMessage = new ResponseMessage("Nepodarilo sa aktualizovať záznam v databáze. Požadovaný záznam sa nenašiel.", null);
                        (response as ResponseContract).AddError(errorMessage);
                    }
                }
            }

            // The flag reflects only the errors gathered up to this point; anything the background
            // report adds later is not included. Both tuples carry true as their value, and only
            // the key, "true" or "false", differs.
            if (response.Errors.Count == 0)
            {
                response.Response.Add(new Tuple<string, object>("true", true));
            }
            else
            {
                response.Response.Add(new Tuple<string, object>("false", true));
            }

            return response;
        }

        public ResponseContract<DataSource> QueryGrid(DataSourceNameGrid datasourceName, bool pagging, int page, bool dataSourceCountsEnabled, List<object> inputParameters)
        {
            ResponseContract<DataSource> response;

            // QueryGrid returns one page of a grid plus optional totals in a DataSource.
            response = new ResponseContract<DataSource>();
            DataSource dataSource = null;
            NpgsqlConnection connection;

            using (connection = ServicesUtils.Default.Connection)
            {
                connection.Open();
                // limit and offset are strings handed unchanged to the command builders. When
                // paging is off they keep "NULL" and "0".
                string limit = "NULL";
                string offset = "0";
                // dataSourceCount stays 0 whenever the count block is skipped, and the totals
                // logic below relies on that.
                int dataSourceCount = 0;
                int pagesCount = 0;
                // Quantity
                if (page <= 0 || dataSourceCountsEnabled)
                {
                    // The count runs when the last page is requested (page 0 or below), which
                    // needs the page count, or when the caller asks for totals. The same builders
                    // are called with true as the last argument to get a count query instead of
                    // rows.
                    NpgsqlCommand countCommand = null;

                    switch (datasourceName)
                    {
                        case DataSourceNameGrid.PrehladExportov:
                            // The count builders are called with limit "NULL" and offset "0" in
                            // every case, because paging values are worked out only after the
                            // count.
                            countCommand = ExcelInternalServices.GetCommandForPrehladExportov(response, limit, offset, inputParameters, true);
                            break;

                        case DataSourceNameGrid.TaskSummary:
                            countCommand = TaskInternalService.GetCommandForTaskSummary(response, limit, offset, inputParameters, true);
                            break;

                        case DataSourceNameGrid.UsersSummary:
                            countCommand = TaskInternalService.GetCommandForUsersSummary(response, limit, offset, inputParameters, true);
                            break;

                        case DataSourceNameGrid.AssignedUsersSummary:
                            countCommand = TaskInternalService.GetCommandForAssignedUsersSummary(response, limit, offset, inputParameters, true);
                            break;

                        case DataSourceNameGrid.BreedingSummary:
                            countCommand = BreedingInternalService.GetCommandForBreedingSummary(response, limit, offset, inputParameters, true);
                            break;

                        case DataSourceNameGrid.Insemination:
                            countCommand = InseminationInternalService.GetCommandForBreedingInseminationSummary(response, limit, offset, inputParameters, true);
                            break;

                        case DataSourceNameGrid.InseminationSummary:
                            countCommand = InseminationInternalService.GetCommandForBreedingInseminationSummary(response, limit, offset, inputParameters, true);
                            break;

                        case DataSourceNameGrid.StockInvertorySummary:
                            countCommand = StockInvertoryInternalService.GetCommandForStockInvertorySummary(response, limit, offset, inputParameters, true);
                            break;

                        case DataSourceNameGrid.GrowthHistorySummary:
                            countCommand = GrowthHistoryInternalService.GetCommandForGrowthHistorySummary(response, limit, offset, inputParameters, true);
                            break;

                        case DataSourceNameGrid.ClientSummary:
                            countCommand = ClientInternalService.GetCommandForClientSummary(response, limit, offset, inputParameters, true);
                            break;

                        case DataSourceNameGrid.VeterinaryChecksSummary:
                            countCommand = VeterinaryChecksInternalService.GetCommandForVeterinaryChecksSummary(response, limit, offset, inputParameters, true);
                            break;

                        case DataSourceNameGrid.DewormingSummary:
                            countCommand = DewormingInternalService.GetCommandForDewormingSummary(response, limit, offset, inputParameters, true);
                            break;

                        case DataSourceNameGrid.DocumentSummary:
                            countCommand = DocumentInternalService.GetCommandForDocumentSummary(response, limit, offset, inputParameters, true);
                            break;

                        case DataSourceNameGrid.ActivitySummary:
                            countCommand = ActivityInternalService.GetCommandForActivitySummary(response, limit, offset, inputParameters, true);
                            break;

                        case DataSourceNameGrid.ClientContactSummary:
                            countCommand = ClientInternalService.GetCommandForClientContactSummary(response, limit, offset, inputParameters, true);
                            break;

                        case DataSourceNameGrid.ClientFileGrid:
                        // ClientFileGrid and ClientPhotoGrid share the photo grid builder, in both
                        // this switch and the row switch.
                        case DataSourceNameGrid.ClientPhotoGrid:
                            countCommand = ClientInternalService.GetCommandForClientPhotoGrid(response, limit, offset, inputParameters, true);
                            break;

                        case DataSourceNameGrid.EarNumberSummary:
                            countCommand = EarNumerInternalService.GetCommandForEarNumberSummary(response, limit, offset, inputParameters, true);
                            break;

                        case DataSourceNameGrid.AnimalPhotoSummary:
                            countCommand = PhotoInternalService.GetCommandForAnimalPhotoSummary(response, limit, offset, inputParameters, true);
                            break;

                        case DataSourceNameGrid.CarSummary:
                            countCommand = CarInternalService.GetCommandForCarSummary(response, limit, offset, inputParameters, true);
                            break;

                        case DataSourceNameGrid.ClientOwnedCarsGrid:
                        case DataSourceNameGrid.CarOwnerGridByWhere:
                            // Owner and holder grids share GetCommandForCarLinkGrid and are told
                            // apart by the Owner or Holder argument.
                            countCommand = CarInternalService.GetCommandForCarLinkGrid(CarInternalService.Owner, response, limit, offset, inputParameters, true);
                            break;

                        case DataSourceNameGrid.ClientHoldedCarsGrid:
                        case DataSourceNameGrid.CarHolderGridByWhere:
                            countCommand = CarInternalService.GetCommandForCarLinkGrid(CarInternalService.Holder, response, limit, offset, inputParameters, true);
                            break;

                        case DataSourceNameGrid.RequirementSummary:
                            countCommand = RequirementInternalService.GetCommandForRequirementSummary(response, limit, offset, inputParameters, true);
                            break;

                        case DataSourceNameGrid.ClientRequirementsGrid:
                            countCommand = RequirementInternalService.GetCommandForClientRequirementsGrid(response, limit, offset, inputParameters, true);
                            break;

                        case DataSourceNameGrid.Requirement_MergedOffersWithClientFilterAll:
                        case DataSourceNameGrid.ClientOffersGrid:
                        case DataSourceNameGrid.OfferSummary:
                            // The offer and order builders also receive the grid name, so one
                            // builder serves several grids.
                            countCommand = RequirementInternalService.GetCommandForOfferGrid(datasourceName, response, limit, offset, inputParameters, true);
                            break;

                        case DataSourceNameGrid.ClientOrdersGrid:
                        case DataSourceNameGrid.OrderSummary:
                            countCommand = OrderInternalService.GetCommandForOrderGrid(datasourceName, response, limit, offset, inputParameters, true);
                            break;

                        case DataSourceNameGrid.ProtocolSummary:
                            countCommand = ProtocolInternalService.GetCommandForProtocolSummary(response, limit, offset, inputParameters, true);
                            break;

                        case DataSourceNameGrid.OrderCarCheckProtocol:
                        case DataSourceNameGrid.e_grid_29:
                            // The protocol photo grids pass the photo source name as a string: the
                            // check protocol's for OrderCarCheckProtocol and e_grid_29, the return
                            // protocol's for e_grid_30.
                            countCommand = ProtocolInternalService.GetCommandForProtocolPhotoGrid("order_car_check_protocol_photos", response, limit, offset, inputParameters, true);
                            break;

                        case DataSourceNameGrid.e_grid_30:
                            countCommand = ProtocolInternalService.GetCommandForProtocolPhotoGrid("order_car_return_protocol_photos", response, limit, offset, inputParameters, true);
                            break;

                        default:
                            // A name missing from this switch returns null before any rows are
                            // read. Every grid must therefore appear in both this switch and the
                            // row switch.
                            return null;

                    }

                    // A null count command leaves the count at 0, and the page count then becomes
                    // 1 below.
                    if (countCommand != null)
                    {
                        // The builders are not given a connection, so the open one is attached
                        // here. The same is done for the row command.
                        countCommand.Connection = connection;
                        ServicesUtils.Default.Log("countCommand.ExecuteScalar():" + ServicesUtils.Default.getFormattedCommandString(countCommand), ServiceLogLevel.Debug, null);
                        var number = countCommand.ExecuteScalar();
                        dataSourceCount = Convert.ToInt32(number);
                        // The page count is the row count divided by PageSize, rounded up. For 250
                        // rows, 250/100 = 2 with remainder 50, so 3 pages; 200 rows give exactly
                        // 2.
                        pagesCount = dataSourceCount / PageSize;

                        if (dataSourceCount % PageSize > 0)
                        {
                            pagesCount++;
                        }
                    }
                    // With no rows the grid still has one empty page. This keeps the last-page
                    // offset below from going negative: (1-1)*100 = 0.
                    if (!(pagesCount > 0))
                    {
                        pagesCount = 1;
                    }

                }


                if (pagging)
                {
                    // One row more than a page is fetched. If that extra row arrives, another page
                    // exists, and the row is deleted after the fill.
                    limit = (PageSize + 1).ToString();

                    if (page <= 0)
                    {
                        // A page of 0 or below means the last page. With 3 pages the offset is
                        // (3-1)*100 = 200, and page becomes 3, the value reported back as
                        // CurrentPage.
                        offset = ((pagesCount - 1) * PageSize).ToString();
                        page = pagesCount;
                    }
                    else
                    {
                        // Pages are numbered from 1, so page 2 starts at offset 100. A page beyond
                        // the data gives an empty table, not an error.
                        offset = ((page - 1) * PageSize).ToString();
                    }

                }


                // The same builders as above, now with false as the last argument, return the row
                // query with the paging values worked out above.
                NpgsqlCommand command = null;

                switch (datasourceName)
                {
                    case DataSourceNameGrid.PrehladExportov:
                        command = ExcelInternalServices.GetCommandForPrehladExportov(response, limit, offset, inputParameters, false);
                        break;

                    case DataSourceNameGrid.TaskSummary:
                        command = TaskInternalService.GetCommandForTaskSummary(response, limit, offset, inputParameters, false);
                        break;

                    case DataSourceNameGrid.UsersSummary:
                        command = TaskInternalService.GetCommandForUsersSummary(response, limit, offset, inputParameters, false);
                        break;

                    case DataSourceNameGrid.AssignedUsersSummary:
                        command = TaskInternalService.GetCommandForAssignedUsersSummary(response, limit, offset, inputParameters, false);
                        break;

                    case DataSourceNameGrid.BreedingSummary:
                        command = BreedingInternalService.GetCommandForBreedingSummary(response, limit, offset, inputParameters, false);
                        break;

                    case DataSourceNameGrid.Insemination:
                        command = InseminationInternalService.GetCommandForBreedingInseminationSummary(response, limit, offset, inputParameters, false);
                        break;

                    case DataSourceNameGrid.InseminationSummary:
                        command = InseminationInternalService.GetCommandForBreedingInseminationSummary(response, limit, offset, inputParameters, false);
                        break;

                    case DataSourceNameGrid.StockInvertorySummary:
                        command = StockInvertoryInternalService.GetCommandForStockInvertorySummary(response, limit, offset, inputParameters, false);
                        break;

                    case DataSourceNameGrid.GrowthHistorySummary:
                        command = GrowthHistoryInternalService.GetCommandForGrowthHistorySummary(response, limit, offset, inputParameters, false);
                        break;

                    case DataSourceNameGrid.ClientSummary:
                        command = ClientInternalService.GetCommandForClientSummary(response, limit, offset, inputParameters, false);
                        break;

                    case DataSourceNameGrid.VeterinaryChecksSummary:
                        command = VeterinaryChecksInternalService.GetCommandForVeterinaryChecksSummary(response, limit, offset, inputParameters, false);
                        break;

                    case DataSourceNameGrid.DewormingSummary:
                        command = DewormingInternalService.GetCommandForDewormingSummary(response, limit, offset, inputParameters, false);
                        break;


                    case DataSourceNameGrid.DocumentSummary:
                        command = DocumentInternalService.GetCommandForDocumentSummary(response, limit, offset, inputParameters, false);
                        break;

                    case DataSourceNameGrid.ActivitySummary:
                        command = ActivityInternalService.GetCommandForActivitySummary(response, limit, offset, inputParameters, false);
                        break;

                    case DataSourceNameGrid.ClientContactSummary:
                        command = ClientInternalService.GetCommandForClientContactSummary(response, limit, offset, inputParameters, false);
                        break;

                    case DataSourceNameGrid.ClientFileGrid:
                    case DataSourceNameGrid.ClientPhotoGrid:
                        command = ClientInternalService.GetCommandForClientPhotoGrid(response, limit, offset, inputParameters, false);
                        break;

                    case DataSourceNameGrid.EarNumberSummary:
                        command = EarNumerInternalService.GetCommandForEarNumberSummary(response, limit, offset, inputParameters, false);
                        break;

                    case DataSourceNameGrid.AnimalPhotoSummary:
                        command = PhotoInternalService.GetCommandForAnimalPhotoSummary(response, limit, offset, inputParameters, false);
                        break;

                    case DataSourceNameGrid.CarSummary:
                        command = CarInternalService.GetCommandForCarSummary(response, limit, offset, inputParameters, false);
                        break;

                    case DataSourceNameGrid.ClientOwnedCarsGrid:
                    case DataSourceNameGrid.CarOwnerGridByWhere:
                        command = CarInternalService.GetCommandForCarLinkGrid(CarInternalService.Owner, response, limit, offset, inputParameters, false);
                        break;

                    case DataSourceNameGrid.ClientHoldedCarsGrid:
                    case DataSourceNameGrid.CarHolderGridByWhere:
                        command = CarInternalService.GetCommandForCarLinkGrid(CarInternalService.Holder, response, limit, offset, inputParameters, false);
                        break;

                    case DataSourceNameGrid.RequirementSummary:
                        command = RequirementInternalService.GetCommandForRequirementSummary(response, limit, offset, inputParameters, false);
                        break;

                    case DataSourceNameGrid.ClientRequirementsGrid:
                        command = RequirementInternalService.GetCommandForClientRequirementsGrid(response, limit, offset, inputParameters, false);
                        break;

                    case DataSourceNameGrid.Requirement_MergedOffersWithClientFilterAll:
                    case DataSourceNameGrid.ClientOffersGrid:
                    case DataSourceNameGrid.OfferSummary:
                        command = RequirementInternalService.GetCommandForOfferGrid(datasourceName, response, limit, offset, inputParameters, false);
                        break;

                    case DataSourceNameGrid.ClientOrdersGrid:
                    case DataSourceNameGrid.OrderSummary:
                        command = OrderInternalService.GetCommandForOrderGrid(datasourceName, response, limit, offset, inputParameters, false);
                        break;

                    case DataSourceNameGrid.ProtocolSummary:
                        command = ProtocolInternalService.GetCommandForProtocolSummary(response, limit, offset, inputParameters, false);
                        break;

                    case DataSourceNameGrid.OrderCarCheckProtocol:
                    case DataSourceNameGrid.e_grid_29:
                        command = ProtocolInternalService.GetCommandForProtocolPhotoGrid("order_car_check_protocol_photos", response, limit, offset, inputParameters, false);
                        break;

                    case DataSourceNameGrid.e_grid_30:
                        command = ProtocolInternalService.GetCommandForProtocolPhotoGrid("order_car_return_protocol_photos", response, limit, offset, inputParameters, false);
                        break;

                    default:
                        // Unreachable for any name already handled by the count switch when that
                        // switch ran. When counting was skipped, this is where an unhandled name
                        // returns null.
                        return null;

                }

                // A builder that returns null ends the call with response.Response left null. The
                // builder received response and can have written errors into it.
                if (command == null)
                {
                    return response;
                }

                command.Connection = connection;
                NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(command);
                using (adapter)
                {

                    dataSource = new DataSource();
                    dataSource.PageSize = PageSize;
                    // CurrentPage is the page actually served; for a last-page request it is the
                    // computed page count.
                    dataSource.CurrentPage = page;
                    dataSource.DataTable = new DataTable(datasourceName.ToString());
                    ServicesUtils.Default.Log("adapter.Fill():" + ServicesUtils.Default.getFormattedCommandString(command), ServiceLogLevel.Debug, null);
                    // The table is named after the grid's enum value and filled by a single query.
                    adapter.Fill(dataSource.DataTable);
                    // These defaults stand when paging is off: all rows come back and no totals
                    // are reported.
                    dataSource.MorePages = false;
                    dataSource.TotalsAvailable = false;

                    if (pagging)
                    {
                        // A row beyond PageSize shows there is another page. It is deleted and
                        // AcceptChanges removes it from Rows, so a full page shows exactly 100
                        // rows.
                        if (dataSource.DataTable.Rows.Count > PageSize)
                        {
                            dataSource.MorePages = true;
                            dataSource.DataTable.Rows[dataSource.DataTable.Rows.Count - 1].Delete();
                            dataSource.DataTable.AcceptChanges();
                        }
                        // Totals are reported only when a count ran and found rows. A paged
                        // request for page 2 without counts enabled has dataSourceCount 0, so
                        // TotalsAvailable stays false.
                        if (dataSourceCount > 0)
                        {
                            dataSource.TotalRowsCount = dataSourceCount;
                            dataSource.TotalPagesCount = pagesCount;
                            dataSource.TotalsAvailable = true;
                        }
                    }

                    // CurrentRowsCount is taken after the trim, so with paging it never exceeds
                    // PageSize.
                    dataSource.CurrentRowsCount = dataSource.DataTable.Rows.Count;
                    response.Response = dataSource;

                }
            }

            return response;
        }

        /// <summary>
        /// Starts an Excel export of a grid in the background and returns at once. Response holds
        /// only a DataSource with Export_ID; the file itself is written by
        /// ExcelInternalServices.export_file.
        /// </summary>
        public ResponseContract<DataSource> QueryGridExportXLS(DataSourceNameGridXLS datasourceName, bool pagging, int page, bool dataSourceCountsEnabled, List<object> inputParameters)
        {
            ResponseContract<DataSource> response;
            NpgsqlConnection connection;

            response = new ResponseContract<DataSource>();
            using (connection = ServicesUtils.Default.Connection)
            {
                connection.Open();

                int export_id = -1;
                Guid guid;
                int type, task_id;
                NpgsqlCommand command;

                guid = Guid.NewGuid();
                string file_name = guid.ToString();
                // type 1 goes into pripona_subor_id together with the ".xlsx" extension below.
                type = 1; //xlsx
                string fileExtensionString = ".xlsx";
                // The car-rental overviews send their filter only: the export is then named after the data source.
                if (inputParameters.Count == 0 || !(inputParameters[inputParameters.Count - 1] is string))
                {
                    // When the last item is not a string, the enum value's name is appended:
                    // [filter] becomes [filter, name]. That name is then stored as the screen name
                    // and removed again, so export_file still receives [filter]. A list whose last
                    // item is already a string is taken to carry its own screen name.
                    inputParameters.Add(datasourceName.ToString());
                }

                //export table
                command = new NpgsqlCommand(@"insert into poradca.exporty (uzivatel_id, status_id, nazov_suboru, pripona_subor_id, obrazovka_nazov) values
                            (:user_id,:status_id,:file_name, :pripona, :obrazovka_nazov) returning exporty_id", connection);


                if (command != null)
                {
                    command.Parameters.AddWithValue("user_id", ServicesUtils.Default.Session.User.Id);
                    command.Parameters.AddWithValue("status_id", 1);
                    command.Parameters.AddWithValue("pripona", type);
                    command.Parameters.AddWithValue("file_name", file_name);
                    // The screen name is stored and removed before the task starts, so the
                    // background export never sees it.
                    command.Parameters.AddWithValue("obrazovka_nazov", inputParameters[inputParameters.Count - 1]);
                    inputParameters.RemoveAt(inputParameters.Count - 1);

                    var obj = command.ExecuteScalar();

                    if (obj == null)
                    {
                        ResponseMessage errorMessage = new ResponseMessage("Nepodarilo sa vložiť záznam do databázy.", null);
                        (response as ResponseContract).AddError(errorMessage);
                        // On a failed insert the method returns with the error and no task is
                        // started.
                        return response;
                    }
                    else
                    {
                        export_id = obj.ObjectToInt32();
                        DataSource result = new DataSource();
                        result.Export_ID = export_id;
                        // No rows are returned here; the caller gets only the export id to follow
                        // or cancel the export.
                        response.Response = result;
                    }
                }

                Thread task_thread = null;
                CancellationTokenSource tokenSource = new CancellationTokenSource();
                CancellationToken ct = tokenSource.Token;

                var task = Task.Factory.StartNew(() =>
                {
                    ct.ThrowIfCancellationRequested();

                    try
                    {
                        task_thread = Thread.CurrentThread;
                        // export_file receives the same response object, the export id, the
                        // remaining parameters, the file name, the extension and the token. It
                        // runs on after this method has returned.
                        ExcelInternalServices.export_file(datasourceName, response, export_id, inputParameters, file_name, fileExtensionString, ct);

                    }
                    catch (OperationCanceledException)
                    {
                        // Ignore if the task was cancelled by the user.
                    }
                }, ct);

                // As in CreateReport, the one-second pause lets the task set task_thread before
                // the Token is built; otherwise null is stored.
                Thread.Sleep(1000);

                task_id = task.Id;

                Token task_tmp = new Token();
                task_tmp.Task_Id = task_id;
                task_tmp.Token_Cancelation = tokenSource;
                task_tmp.Task_thread = task_thread;
                // The entry goes into the static tokens list, where the cancel and download cases
                // of Query can reach it in later requests.
                tokens.Add(task_tmp);

                command = new NpgsqlCommand(@"update poradca.exporty set task_id=:task_id
                            where exporty_id=:exporty_id", connection);

                if (command != null)
                {
                    // The task id is written onto the export row created above, linking the row to
                    // the Token entry.
                    command.Parameters.AddWithValue("task_id", task_id);
                    command.Parameters.AddWithValue("exporty_id", export_id);
                    var obj = command.ExecuteNonQuery();
                    if (obj == null)
                    {
                        ResponseMessage errorMessage = new ResponseMessage("Nepodarilo sa aktualizovať záznam v databáze. Požadovaný záznam sa nenašiel.", null);
                        (response as ResponseContract).AddError(errorMessage);
                    }
                }
            }

            // Unlike CreateReport, no true or false tuple is added. The outcome shows in Errors
            // and in the returned Export_ID.
            return response;
        }

        /// <summary>
        /// Same flow as QueryGridExportXLS for text exports, but without the screen-name fallback.
        /// The last input parameter must be the screen name, and an empty list throws before any
        /// row is written.
        /// </summary>
        public ResponseContract<object> QueryGridExportTXT(DataSourceNameGridTXT datasourceName, List<object> inputParameters)
        {
            ResponseContract<object> response;

            NpgsqlConnection connection;

            response = new ResponseContract<object>();
            using (connection = ServicesUtils.Default.Connection)
            {
                connection.Open();

                int export_id = -1;
                Guid guid;
                int type, task_id;
                NpgsqlCommand command;

                guid = Guid.NewGuid();
                string file_name = guid.ToString();
                string fileExtensionString = ".txt";
                // type 2 goes into pripona_subor_id together with the ".txt" extension above.
                type = 2; //txt

                //export table
                command = new NpgsqlCommand(@"insert into poradca.exporty (uzivatel_id, status_id, nazov_suboru, pripona_subor_id, obrazovka_nazov) values
                            (:user_id,:status_id,:file_name, :pripona, :obrazovka_nazov) returning exporty_id", connection);


                if (command != null)
                {
                    command.Parameters.AddWithValue("user_id", ServicesUtils.Default.Session.User.Id);
                    command.Parameters.AddWithValue("status_id", 1);
                    command.Parameters.AddWithValue("pripona", type);
                    command.Parameters.AddWithValue("file_name", file_name);
                    command.Parameters.AddWithValue("obrazovka_nazov", inputParameters[inputParameters.Count - 1]);
                    inputParameters.RemoveAt(inputParameters.Count - 1);

                    var obj = command.ExecuteScalar();

                    if (obj == null)
                    {
                        ResponseMessage errorMessage = new ResponseMessage("Nepodarilo sa vložiť záznam do databázy.", null);
                        (response as ResponseContract).AddError(errorMessage);
                        return response;
                    }
                    else
                    {
                        export_id = obj.ObjectToInt32();
                        DataSource result = new DataSource();
                        result.Export_ID = export_id;
                        // Response is typed object here, but it still holds a DataSource that
                        // carries only Export_ID.
                        response.Response = result;
                    }
                }

                Thread task_thread = null;
                CancellationTokenSource tokenSource = new CancellationTokenSource();
                CancellationToken ct = tokenSource.Token;

                var task = Task.Factory.StartNew(() =>
                {
                    ct.ThrowIfCancellationRequested();

                    try
                    {
                        task_thread = Thread.CurrentThread;
                        // TXTInternalServices.export_file writes the file with the same arguments
                        // that the Excel export passes to its own writer.
                        TXTInternalServices.export_file(datasourceName, response, export_id, inputParameters, file_name, fileExtensionString, ct);

                    }
                    catch (OperationCanceledException)
                    {
                        // Ignore if the task was cancelled by the user.
                    }
                }, ct);

                // The same one-second pause as the other exports, before task_thread is copied
                // into the Token.
                Thread.Sleep(1000);

                task_id = task.Id;

                Token task_tmp = new Token();
                task_tmp.Task_Id = task_id;
                task_tmp.Token_Cancelation = tokenSource;
                task_tmp.Task_thread = task_thread;
                // This text export's cancellation source also lands in the shared static tokens
                // list.
                tokens.Add(task_tmp);

                command = new NpgsqlCommand(@"update poradca.exporty set task_id=:task_id
                            where exporty_id=:exporty_id", connection);

                if (command != null)
                {
                    command.Parameters.AddWithValue("task_id", task_id);
                    command.Parameters.AddWithValue("exporty_id", export_id);
                    var obj = command.ExecuteNonQuery();
                    if (obj == null)
                    {
                        ResponseMessage errorMessage = new ResponseMessage("Nepodarilo sa aktualizovať záznam v databáze. Požadovaný záznam sa nenašiel.", null);
                        (response as ResponseContract).AddError(errorMessage);
                    }
                }
            }

            // As with the Excel export, the caller gets the export id and any errors, while the
            // file is still being written in the background.
            return response;
        }
    }
}
