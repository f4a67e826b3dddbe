/*
 * Fetches lookup tables and grid pages from the components service, posting a status message for
 * the length of each call. Requests go through ServiceUtils by service method name, passing the
 * data source enum and an optional list of filter values. Lookup results can be kept in two static
 * caches, one for combo boxes and one for checked list boxes, shared by every instance for the
 * life of the process and never cleared here. A key is the data source name followed by the filter
 * suffix, so one source with different filters is cached separately; grid loads and exports are
 * never cached.
 */
using elmeVio.CarRental.Services;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;
using elmeVio.BriraTro.Shared.Extensions;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace elmeVio.CarRental.Models
{
    public class ComponentsModel : BaseModel
    {
        /// <summary>
        /// Filled by Unity property injection when the model is resolved from the container; on a
        /// model created with new it stays null and every method here throws on its first line.
        /// </summary>
        [Dependency]
        public StatusModel StatusModel { get; set; }

        private static ConcurrentDictionary<string, Object> comboBoxEditValuesCache = new ConcurrentDictionary<string, Object>();
        private static ConcurrentDictionary<string, Object> checkedListBoxControlValuesCache = new ConcurrentDictionary<string, Object>(); 

        public DataTable LoadComboBoxEditValues(DataSourceNameCis dataSourceName, bool useCache, List<object> filters = null)
        {
            String statusId = StatusModel.AddStatus(@"Prebieha načítavanie číselnikov", true);
            String suffix = "";
            if (filters != null && filters.Count > 0)
            {
                foreach (var filter in filters)
                {
                    // A separator goes before each filter value, so filters "a","b" give "_a" then
                    // "_a_b"; keep this formula identical in every loader or keys will stop
                    // matching.
                    suffix = suffix + "_" + filter.ObjectToString();
                }
            }
            DataTable dataTable = null;
            // Concatenating the enum with a string uses the enum member's name, so with no filters
            // the key is just that name.
            if (useCache && comboBoxEditValuesCache.ContainsKey(dataSourceName + suffix))
            {
                dataTable =
                    (DataTable)comboBoxEditValuesCache[dataSourceName + suffix];
            }
            else
            {
                // Synchronous call to QueryCis; the calling thread waits until the service
                // answers.
                ResponseContract<DataTable> result =
                                new ServiceUtils<IComponentsService, ResponseContract<DataTable>>().Call(
                                    "QueryCis", dataSourceName, filters);
                // A null result caches nothing and the method returns null.
                if (result != null)
                {
                    if (useCache)
                    {
                        // TryAdd keeps an existing entry if another call cached the same key
                        // first, and this call still returns its own fetched table. The cached
                        // object is the same DataTable handed to the caller, so edits to it show
                        // up on later cache hits.
                        comboBoxEditValuesCache.TryAdd(dataSourceName + suffix, result.Response);
                    }
                    dataTable = result.Response;
                }
            }
            StatusModel.RemoveStatus(statusId);
            return dataTable;
        }

        public async Task<DataTable> LoadComboBoxEditValuesAsync(DataSourceNameCis dataSourceName, bool useCache, List<object> filters = null)
        {
            String statusId = StatusModel.AddStatus(@"Prebieha načítavanie číselnikov", true);
            DataTable dataTable = null;
            String suffix = "";
            if (filters != null && filters.Count > 0)
            {
                foreach (var filter in filters)
                {
                    suffix = suffix + "_" + filter.ObjectToString();
                }
            }
            if (useCache && comboBoxEditValuesCache.ContainsKey(dataSourceName + suffix))
            {
                dataTable =
                    (DataTable)comboBoxEditValuesCache[dataSourceName + suffix];
            }
            else
            {
                // Same lookup as LoadComboBoxEditValues but through QueryCisAsync, sharing the
                // combo-box cache and its key format.
                ResponseContract<DataTable> result =
                    await
                        new ServiceUtils<IComponentsService, ResponseContract<DataTable>>().CallAsync(
                            "QueryCisAsync", dataSourceName, filters);
                if (result != null)
                {
                    if (useCache)
                    {
                        comboBoxEditValuesCache.TryAdd(dataSourceName + suffix, result.Response);
                    }
                    dataTable = result.Response;
                }
            }
            StatusModel.RemoveStatus(statusId);
            return dataTable;
        }

        /// <summary>
        /// pagging, page and dataSourceCountsEnabled go straight to QueryGridAsync; nothing here
        /// checks them or caches the result.
        /// </summary>
        public async Task<DataSource> LoadDataGridAsync(DataSourceNameGrid dataSourceName, bool pagging = true, int page = 1, bool dataSourceCountsEnabled = true, List<object> filters = null)
        {
            String statusId = StatusModel.AddStatus(@"Prebieha načítavanie dát", true);
            DataSource dataSource = null;
            var result =
                await
                    new ServiceUtils<IComponentsService, ResponseContract<DataSource>>().CallAsync("QueryGridAsync",
                        dataSourceName, pagging, page, dataSourceCountsEnabled, filters);
            if (result != null)
            {
                dataSource = result.Response;
                // Replaces every empty-string cell with DBNull so the grid treats empty text and
                // missing values alike; a row with Name "" ends with Name null, while "A" is kept.
                foreach (DataRow dataRow in dataSource.DataTable.Rows)
                {
                    foreach (DataColumn dataColumn in dataSource.DataTable.Columns)
                    {
                        if (dataRow[dataColumn] is String && dataRow[dataColumn].ToString() == "")
                        {
                            dataRow[dataColumn] = DBNull.Value;
                        }
                    }
                }
            }
            StatusModel.RemoveStatus(statusId);
            return dataSource;
        }

        /// <summary>
        /// Like LoadDataGridAsync but against QueryGridExportXLSAsync with the export data source
        /// enum, and without turning empty strings into DBNull.
        /// </summary>
        public async Task<DataSource> ExportDataGridAsync(DataSourceNameGridXLS dataSourceName,bool pagging = true, int page = 1, bool dataSourceCountsEnabled = true, List<object> filters = null)
        {
            String statusId = StatusModel.AddStatus(@"Prebieha exportovanie dát", true);
            DataSource dataSource = null;
            var result =
                await
                    new ServiceUtils<IComponentsService, ResponseContract<DataSource>>().CallAsync(
                        "QueryGridExportXLSAsync", dataSourceName, pagging, page, dataSourceCountsEnabled,
                        filters);
            if (result != null)
            {
                dataSource = result.Response;
            }
            StatusModel.RemoveStatus(statusId);
            return dataSource;
        }

        public DataTable LoadCheckedListBoxControlValues(DataSourceNameCis dataSourceName, bool useCache, List<object> filters = null)
        {
            String statusId = StatusModel.AddStatus(@"Prebieha načítavanie číselnikov", true);
            // Starts as null rather than empty but gives the same keys: string concatenation
            // treats null as empty, so no filters yields the bare name and each filter adds an
            // underscore and its value.
            String suffix = null;
            if (filters != null && filters.Count > 0)
            {
                foreach (var filter in filters)
                {
                    suffix = suffix + "_" + filter.ObjectToString();
                }
            }
            DataTable dataTable = null;
            // Uses its own cache, so a source already loaded for a combo box is fetched and stored
            // again here.
            if (useCache && checkedListBoxControlValuesCache.ContainsKey(dataSourceName + suffix))
            {
                dataTable =
                    (DataTable)checkedListBoxControlValuesCache[dataSourceName + suffix];
            }
            else
            {
                ResponseContract<DataTable> result =
                                new ServiceUtils<IComponentsService, ResponseContract<DataTable>>().Call(
                                    "QueryCis", dataSourceName, filters);
                if (result != null)
                {
                    if (useCache)
                    {
                        checkedListBoxControlValuesCache.TryAdd(dataSourceName + suffix, result.Response);
                    }
                    dataTable = result.Response;
                }
            }
            StatusModel.RemoveStatus(statusId);
            return dataTable;  
        }


    }
}
