/*
 * Loads lookup tables and grid data from the components service and reports each load through
 * StatusModel, adding a running status before the call and removing it afterwards. Lookup tables
 * can be kept in two static caches, one for combo boxes and one for checked list boxes, keyed by
 * data source name plus a suffix built from the filters. Cached tables are handed to every caller
 * as the same instances. Grid loads and exports go to the service on every call, and loaded grid
 * rows have empty strings replaced by DBNull. Each service operation is named by a string and
 * passed the method's arguments.
 */
using elmeVio.BriraTro.Services;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;
using elmeVio.BriraTro.Shared.Extensions;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace elmeVio.BriraTro.Models
{
    public class ComponentsModel : BaseModel
    {
        #region Dependency injection

        /// <summary>
        /// Unity fills this only when the container builds the model; a model created with new
        /// leaves it null, and the first load then throws at AddStatus.
        /// </summary>
        [Dependency]
        public StatusModel StatusModel { get; set; }

        #endregion

        #region Variables

        /// <summary>
        /// Static, so it is shared by all instances and threads for the life of the process, and
        /// nothing shown removes entries.
        /// </summary>
        private static ConcurrentDictionary<string, object> comboBoxEditValuesCache = new ConcurrentDictionary<string, object>();
        private static ConcurrentDictionary<string, object> checkedListBoxControlValuesCache = new ConcurrentDictionary<string, object>();

        #endregion

        #region Methods

        public DataTable LoadComboBoxEditValues(DataSourceNameCis dataSourceName, Boolean useCache, List<Object> filters = null)
        {
            var statusId = StatusModel.AddStatus("Prebieha načítavanie číselnikov", true);            
            String filtersString = "";

            if (filters != null && (filters.Count > 0))
            {
                foreach (Object item in filters)
                {
                    // Each pass appends "_" and the filter text. Filters A and B give "_A_B", and
                    // one filter A gives "_A".
                    filtersString = filtersString + "_" + item.ObjectToString();
                }
            }

            DataTable result = null;

            // The key is built the same way for the lookup and for the store, so changing the
            // format in only one place stops cache hits.
            if (useCache && comboBoxEditValuesCache.ContainsKey(dataSourceName.ToString() + filtersString))
            {
                result = (DataTable)comboBoxEditValuesCache[dataSourceName.ToString() + filtersString];
            }
            else
            {                
                var serviceUtils = new ServiceUtils<IComponentsService, ResponseContract<DataTable>>();
                // Passes the original filter list rather than the string, which exists only for
                // the cache key.
                var list = serviceUtils.Call("QueryCis", dataSourceName, filters);                
                if (list != null)
                {
                    // With useCache false the table is neither read from nor written to the cache.
                    // TryAdd keeps the first table if two loads for the same key finish together.
                    if (useCache)
                    {
                        if (filtersString != null)
                        {
                            comboBoxEditValuesCache.TryAdd(dataSourceName.ToString() + filtersString, list.Response);
                        }
                    }

                    result = list.Response;
                }
            }

            // Not reached if the service call throws, so the status entry then stays in
            // StatusModel.
            StatusModel.RemoveStatus(statusId);
            return result;

        }
        public async Task<DataTable> LoadComboBoxEditValuesAsync(DataSourceNameCis dataSourceName, Boolean useCache, List<Object> filters = null)
        {
            var statusId = StatusModel.AddStatus("Prebieha načítavanie číselnikov", true);                                 
            DataTable result = null;

            String filtersString = "";

            if (filters != null && (filters.Count > 0))
            {
                foreach (Object item in filters)
                {
                    filtersString = filtersString + "_" + item.ObjectToString();
                }
            }

            // Uses the same cache and key format as the synchronous method, so either method can
            // hit what the other stored.
            if (useCache && comboBoxEditValuesCache.ContainsKey(dataSourceName.ToString() + filtersString))
            {
                result = (DataTable)comboBoxEditValuesCache[dataSourceName.ToString() + filtersString];
            }
            else
            {
                var serviceUtils = new ServiceUtils<IComponentsService, ResponseContract<DataTable>>();
                var list = await serviceUtils.CallAsync("QueryCisAsync", dataSourceName, filters);
                if (list != null)
                {
                    if (useCache && filtersString != null)
                    {
                        comboBoxEditValuesCache.TryAdd(dataSourceName.ToString() + filtersString, list.Response);
                    }

                    result = list.Response;
                }                
            }            

            StatusModel.RemoveStatus(statusId);            
            return result;

        }

        public async Task<DataSource> LoadDataGridAsync(DataSourceNameGrid dataSourceName, Boolean pagging = true, Int32 page = 1, Boolean dataSourceCountsEnabled = true, List<Object> filters = null)
        {

            var statusId = StatusModel.AddStatus("Prebieha načítavanie dát", true);
            DataSource result = null;

            var serviceUtils = new ServiceUtils<IComponentsService, ResponseContract<DataSource>>();
            // Paging flag, page number and counts flag are passed through unchanged; page defaults
            // to 1.
            var list = await serviceUtils.CallAsync("QueryGridAsync", dataSourceName, pagging, page, dataSourceCountsEnabled, filters);
            if (list != null)
            {
                result = list.Response;

                // Each string cell equal to "" becomes DBNull in the table returned to the caller,
                // so such cells read as null afterwards. A cell holding a single space is not
                // empty and stays.
                foreach (DataRow row in result.DataTable.Rows)
                {
                    foreach (DataColumn column in result.DataTable.Columns)
                    {
                        if (row[column] is String)
                        {
                            if (row[column].ToString() == "")
                            {
                                row[column] = DBNull.Value;
                            }
                        }
                    }
                }
            }
            StatusModel.RemoveStatus(statusId);
            return result;

        }
        public async Task<DataSource> ExportDataGridAsync(DataSourceNameGridXLS dataSourceName, Boolean pagging = true, Int32 page = 1, Boolean dataSourceCountsEnabled = true, List<Object> filters = null)
        {
            var statusId = StatusModel.AddStatus("Prebieha exportovanie dát", true);
            DataSource result = null;
            var serviceUtils = new ServiceUtils<IComponentsService, ResponseContract<DataSource>>();
            // Unlike LoadDataGridAsync, the returned table is passed on without replacing empty
            // strings.
            var list = await serviceUtils.CallAsync("QueryGridExportXLSAsync", dataSourceName, pagging, page, dataSourceCountsEnabled, filters);
            if (list != null)
            {
                result = list.Response;
            }
            StatusModel.RemoveStatus(statusId);
            return result;

        }
        public DataTable LoadCheckedListBoxControlValues(DataSourceNameCis dataSourceName, Boolean useCache, List<Object> filters = null)
        {
            var statusId = StatusModel.AddStatus("Prebieha načítavanie číselnikov", true);
            // Starts null rather than empty. C# concatenation treats null as an empty string, so
            // keys keep the combo-box format, and with no filters the key is the bare data source
            // name.
            String filtersString = null;
            if (filters != null && (filters.Count > 0))
            {
                foreach (Object item in filters)
                {
                    filtersString = filtersString + "_" + item.ObjectToString();
                }
            }

            DataTable result = null;

            // This cache is separate from the combo-box cache, so the same data source and filters
            // are loaded and stored once in each.
            if (useCache && checkedListBoxControlValuesCache.ContainsKey(dataSourceName.ToString() + filtersString))
            {
                result = (DataTable)checkedListBoxControlValuesCache[dataSourceName.ToString() + filtersString];
            }
            else
            {
                var serviceUtils = new ServiceUtils<IComponentsService, ResponseContract<DataTable>>();
                var list = serviceUtils.Call("QueryCis", dataSourceName, filters);
                if (list != null)
                {
                    if (useCache)
                    {
                        checkedListBoxControlValuesCache.TryAdd(dataSourceName.ToString() + filtersString, list.Response);
                    }
                    result = list.Response;
                }
            }

            StatusModel.RemoveStatus(statusId);
            return result;

        }


        #endregion
    }
}
