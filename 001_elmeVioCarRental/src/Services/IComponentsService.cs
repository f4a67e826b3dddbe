/*
 * Declares the WCF contract through which the client queries data sources, exports grid data and
 * creates or opens reports. Each operation takes a typed data source name plus a loosely typed
 * list of input parameters, and returns its payload inside a ResponseContract. Every Async method
 * shares the Action and ReplyAction of its synchronous twin, so WCF can treat each pair as one
 * operation on the wire. Known types for serialization come from SharedUtils.RegisterKnownTypes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;
using System.Threading.Tasks;
using elmeVio.BriraTro.Shared;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;

namespace elmeVio.CarRental.Services
{
    /// <summary>
    /// ComponentsService WCF interface
    /// </summary>
    [ServiceContract(Namespace = "http://contracts.example/Services", Name = "ComponentsService",
                     SessionMode = SessionMode.Allowed)]
    [ServiceKnownType("RegisterKnownTypes",typeof(SharedUtils))]
    public interface IComponentsService
    {
        #region Query
        /// <summary>
        /// Returns the result as a list of name and value pairs, with each value typed as object.
        /// </summary>
        [OperationContract(Action = "http://contracts.example/Services/ComponentsService/Query", ReplyAction = "http://contracts.example/Services/ComponentsService/QueryResponse")]
        ResponseContract<List<Tuple<string, object>>> Query(DataSourceNameQuery datasourceName, List<object> inputParameters);
        /// <summary>
        /// Has the same reply shape as Query but is keyed by a file data source name.
        /// </summary>
        [OperationContract(Action = "http://contracts.example/Services/ComponentsService/QueryFile", ReplyAction = "http://contracts.example/Services/ComponentsService/QueryFileResponse")]
        ResponseContract<List<Tuple<string, object>>> QueryFile(DataSourceNameFiles datasourceName, List<object> inputParameters);
        /// <summary>
        /// Returns a whole DataTable for the chosen Cis data source.
        /// </summary>
        [OperationContract(Action = "http://contracts.example/Services/ComponentsService/QueryCis", ReplyAction = "http://contracts.example/Services/ComponentsService/QueryCisResponse")]
        ResponseContract<DataTable> QueryCis(DataSourceNameCis datasourceName, List<object> inputParameters);
        /// <summary>
        /// Parameter names, including pagging, become element names in the request message, so
        /// renaming one breaks the match with the server.
        /// </summary>
        [OperationContract(Action = "http://contracts.example/Services/ComponentsService/QueryGrid", ReplyAction = "http://contracts.example/Services/ComponentsService/QueryGridResponse")]
        ResponseContract<DataSource> QueryGrid(DataSourceNameGrid datasourceName, bool pagging, int page, bool dataSourceCountsEnabled, List<object> inputParameters);
        /// <summary>
        /// Task-returning twin of Query. The shared Action makes it the same service operation, so
        /// only the client decides whether to wait synchronously.
        /// </summary>
        [OperationContract(Action = "http://contracts.example/Services/ComponentsService/Query", ReplyAction = "http://contracts.example/Services/ComponentsService/QueryResponse")]
        Task<ResponseContract<List<Tuple<string, object>>>> QueryAsync(DataSourceNameQuery datasourceName, List<object> inputParameters);
        [OperationContract(Action = "http://contracts.example/Services/ComponentsService/QueryFile", ReplyAction = "http://contracts.example/Services/ComponentsService/QueryFileResponse")]
        Task<ResponseContract<List<Tuple<string, object>>>> QueryFileAsync(DataSourceNameFiles datasourceName, List<object> inputParameters);
        [OperationContract(Action = "http://contracts.example/Services/ComponentsService/QueryCis", ReplyAction = "http://contracts.example/Services/ComponentsService/QueryCisResponse")]
        Task<ResponseContract<DataTable>> QueryCisAsync(DataSourceNameCis datasourceName, List<object> inputParameters);
        /// <summary>
        /// Must keep the same parameter list as QueryGrid, since both map to one operation.
        /// </summary>
        [OperationContract(Action = "http://contracts.example/Services/ComponentsService/QueryGrid", ReplyAction = "http://contracts.example/Services/ComponentsService/QueryGridResponse")]
        Task<ResponseContract<DataSource>> QueryGridAsync(DataSourceNameGrid datasourceName, bool pagging, int page, bool dataSourceCountsEnabled, List<object> inputParameters);
        /// <summary>
        /// Takes the same paging arguments as QueryGrid but an XLS data source name, and returns a
        /// DataSource.
        /// </summary>
        [OperationContract(Action = "http://contracts.example/Services/ComponentsService/QueryGridExportXLS", ReplyAction = "http://contracts.example/Services/ComponentsService/QueryGridExportXLSResponse")]
        ResponseContract<DataSource> QueryGridExportXLS(DataSourceNameGridXLS datasourceName, bool pagging, int page, bool dataSourceCountsEnabled, List<object> inputParameters);
        [OperationContract(Action = "http://contracts.example/Services/ComponentsService/QueryGridExportXLS", ReplyAction = "http://contracts.example/Services/ComponentsService/QueryGridExportXLSResponse")]
        Task<ResponseContract<DataSource>> QueryGridExportXLSAsync(DataSourceNameGridXLS datasourceName, bool pagging, int page, bool dataSourceCountsEnabled, List<object> inputParameters);
        /// <summary>
        /// Has no paging arguments and returns its result as an untyped object, which callers must
        /// cast.
        /// </summary>
        [OperationContract(Action = "http://contracts.example/Services/ComponentsService/QueryGridExportTXT", ReplyAction = "http://contracts.example/Services/ComponentsService/QueryGridExportTXTResponse")]
        ResponseContract<object> QueryGridExportTXT(DataSourceNameGridTXT datasourceName, List<object> inputParameters);
        [OperationContract(Action = "http://contracts.example/Services/ComponentsService/QueryGridExportTXT", ReplyAction = "http://contracts.example/Services/ComponentsService/QueryGridExportTXTResponse")]
        Task<ResponseContract<object>> QueryGridExportTXTAsync(DataSourceNameGridTXT datasourceName, List<object> inputParameters);
        #endregion

        #region Report
        /// <summary>
        /// The report operations have no Async form here, so calls block until the reply arrives.
        /// </summary>
        [OperationContract(Action = "http://contracts.example/Services/ComponentsService/CreateReport", ReplyAction = "http://contracts.example/Services/ComponentsService/CreateReportResponse")]
        ResponseContract<List<Tuple<string, object>>> CreateReport(DataSourceNameReport datasourceName, List<object> inputParameters);
        /// <summary>
        /// Uses the same name type and reply shape as CreateReport, but its own Action.
        /// </summary>
        [OperationContract(Action = "http://contracts.example/Services/ComponentsService/OpenReport", ReplyAction = "http://contracts.example/Services/ComponentsService/OpenReportResponse")]
        ResponseContract<List<Tuple<string, object>>> OpenReport(DataSourceNameReport datasourceName, List<object> inputParameters);
        #endregion
    }
}
