/*
 * WCF request-reply contract for data operations. Each operation selects a server-side datasource
 * by a typed enum name and passes positional input parameters as a list of objects. Grid queries
 * return a DataSource and accept paging arguments. Report, query and file operations return
 * string/object tuple lists, the text export returns an untyped object, and code-list queries
 * return a DataTable. Extra types are registered through SharedUtils.RegisterKnownTypes so the
 * untyped parameters and results can be serialized.
 */
using elmeVio.BriraTro.Shared;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;

using System;
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;

namespace elmeVio.BriraTro.Services.Interfaces
{
    /// <summary>
    /// Interface of service contract.
    /// </summary>
    [ServiceContract(Namespace = "http://contracts.example/Services", Name = "ComponentsService")]
    [ServiceKnownType("RegisterKnownTypes", typeof(SharedUtils))]
    public interface IComponentsService
    {
        /// <summary>
        /// Queries the grid.
        /// </summary>
        /// <param name="datasourceName">Name of the datasource.</param>
        /// <param name="pagging">if set to <c>true</c> [pagging].</param>
        /// <param name="page">The page.</param>
        /// <param name="dataSourceCountsEnabled"></param>
        /// <param name="inputParameters">The input parameters.</param>
        /// <returns>
        /// ResponseContract{DataSource}
        /// </returns>
        [OperationContract(IsOneWay = false)]
        ResponseContract<DataSource> QueryGrid(
            DataSourceNameGrid datasourceName,
            Boolean pagging,
            Int32 page,
            Boolean dataSourceCountsEnabled,
            List<Object> inputParameters);

        /// <summary>
        /// Takes the same paging and count arguments as QueryGrid but is keyed by the XLS
        /// datasource enum.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        ResponseContract<DataSource> QueryGridExportXLS(
            DataSourceNameGridXLS datasourceName,
            Boolean pagging,
            Int32 page,
            Boolean dataSourceCountsEnabled,
            List<Object> inputParameters);


        /// <summary>
        /// Takes no paging arguments and returns an untyped object payload.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        ResponseContract<object> QueryGridExportTXT(
            DataSourceNameGridTXT datasourceName,
            List<Object> inputParameters);

        /// <summary>
        /// Creates the report.
        /// </summary>
        /// <param name="datasourceName">Name of the datasource.</param>
        /// <param name="inputParameters">The input parameters.</param>
        /// <returns>
        /// ResponseContract{List{Tuple{String, Object}}}
        /// </returns>
        [OperationContract(IsOneWay = false)]
        ResponseContract<List<Tuple<String, Object>>> CreateReport(
            DataSourceNameReport datasourceName,
            List<Object> inputParameters);

        /// <summary>
        /// Shares the CreateReport signature and datasource enum; only the operation invoked
        /// differs.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        ResponseContract<List<Tuple<String, Object>>> OpenReport(
            DataSourceNameReport datasourceName,
            List<Object> inputParameters);

        /// <summary>
        /// General query keyed by DataSourceNameQuery, returning string/object tuples.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        ResponseContract<List<Tuple<String, Object>>> Query(
            DataSourceNameQuery datasourceName,
            List<Object> inputParameters);

        /// <summary>
        /// File queries use their own datasource enum, DataSourceNameFiles.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        ResponseContract<List<Tuple<String, Object>>> QueryFile(
            DataSourceNameFiles datasourceName,
            List<Object> inputParameters);

        /// <summary>
        /// Returns a DataTable rather than tuples.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        ResponseContract<DataTable> QueryCis(
            DataSourceNameCis datasourceName,
            List<Object> inputParameters);
    }
}
