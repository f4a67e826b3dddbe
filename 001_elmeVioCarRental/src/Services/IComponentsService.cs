using System;
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;
using System.Threading.Tasks;
using elmeVio.CarRental.Shared;
using elmeVio.CarRental.Shared.DataContracts;
using elmeVio.CarRental.Shared.Enums;

namespace elmeVio.CarRental.Services
{
    /// <summary>
    /// ComponentsService WCF interface
    /// </summary>
    [ServiceContract(Namespace = "http://elmevio.sk/Services",
                     SessionMode = SessionMode.Allowed)]
    [ServiceKnownType("RegisterKnownTypes",typeof(SharedUtils))]
    public interface IComponentsService
    {
        #region Query
        [OperationContract(Action = "http://elmevio.sk/Services/ComponentsService/Query", ReplyAction = "http://elmevio.sk/Services/ComponentsService/QueryResponse")]
        ResponseContract<List<Tuple<string, object>>> Query(DataSourceNameQuery datasourceName, List<object> inputParameters);
        [OperationContract(Action = "http://elmevio.sk/Services/ComponentsService/QueryFile", ReplyAction = "http://elmevio.sk/Services/ComponentsService/QueryFileResponse")]
        ResponseContract<List<Tuple<string, object>>> QueryFile(DataSourceNameFiles datasourceName, List<object> inputParameters);
        [OperationContract(Action = "http://elmevio.sk/Services/ComponentsService/QueryCis", ReplyAction = "http://elmevio.sk/Services/ComponentsService/QueryCisResponse")]
        ResponseContract<DataTable> QueryCis(DataSourceNameCis datasourceName, List<object> inputParameters);
        [OperationContract(Action = "http://elmevio.sk/Services/ComponentsService/QueryGrid", ReplyAction = "http://elmevio.sk/Services/ComponentsService/QueryGridResponse")]
        ResponseContract<DataSource> QueryGrid(DataSourceNameGrid datasourceName, bool pagging, int page, bool dataSourceCountsEnabled, List<object> inputParameters);
        [OperationContract(Action = "http://elmevio.sk/Services/ComponentsService/Query", ReplyAction = "http://elmevio.sk/Services/ComponentsService/QueryResponse")]
        Task<ResponseContract<List<Tuple<string, object>>>> QueryAsync(DataSourceNameQuery datasourceName, List<object> inputParameters);
        [OperationContract(Action = "http://elmevio.sk/Services/ComponentsService/QueryFile", ReplyAction = "http://elmevio.sk/Services/ComponentsService/QueryFileResponse")]
        Task<ResponseContract<List<Tuple<string, object>>>> QueryFileAsync(DataSourceNameFiles datasourceName, List<object> inputParameters);
        [OperationContract(Action = "http://elmevio.sk/Services/ComponentsService/QueryCis", ReplyAction = "http://elmevio.sk/Services/ComponentsService/QueryCisResponse")]
        Task<ResponseContract<DataTable>> QueryCisAsync(DataSourceNameCis datasourceName, List<object> inputParameters);
        [OperationContract(Action = "http://elmevio.sk/Services/ComponentsService/QueryGrid", ReplyAction = "http://elmevio.sk/Services/ComponentsService/QueryGridResponse")]
        Task<ResponseContract<DataSource>> QueryGridAsync(DataSourceNameGrid datasourceName, bool pagging, int page, bool dataSourceCountsEnabled, List<object> inputParameters);
        [OperationContract(Action = "http://elmevio.sk/Services/ComponentsService/QueryGridExportXLS", ReplyAction = "http://elmevio.sk/Services/ComponentsService/QueryGridExportXLSResponse")]
        Task<ResponseContract<DataSource>> QueryGridExportXLSAsync(DataSourceNameGridXLS datasourceName, bool pagging, int page, bool dataSourceCountsEnabled, List<object> inputParameters);
        [OperationContract(Action = "http://elmevio.sk/Services/ComponentsService/QueryGridExportTXT", ReplyAction = "http://elmevio.sk/Services/ComponentsService/QueryGridExportTXTResponse")]
        Task<ResponseContract<object>> QueryGridExportTXTAsync(DataSourceNameGridTXT datasourceName, List<object> inputParameters);
        #endregion

        #region Report
        [OperationContract(Action = "http://elmevio.sk/Services/ComponentsService/CreateReport", ReplyAction = "http://elmevio.sk/Services/ComponentsService/CreateReportResponse")]
        ResponseContract<List<Tuple<string, object>>> CreateReport(DataSourceNameReport datasourceName, List<object> inputParameters);
        [OperationContract(Action = "http://elmevio.sk/Services/ComponentsService/OpenReport", ReplyAction = "http://elmevio.sk/Services/ComponentsService/OpenReportResponse")]
        ResponseContract<List<Tuple<string, object>>> OpenReport(DataSourceNameReport datasourceName, List<object> inputParameters);
        #endregion
    }
}
