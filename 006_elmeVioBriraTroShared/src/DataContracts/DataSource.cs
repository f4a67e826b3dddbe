/*
 * Data contract that wraps one page of tabular results, as a DataTable and a DataSet, together
 * with paging figures such as current page, page size, rows on the page and whether more pages
 * follow.
 */
using System.Data;
using System.Runtime.Serialization;

namespace elmeVio.BriraTro.Shared.DataContracts
{
    [DataContract(Namespace = "http://services.example/Services")]
    public class DataSource
    {
        [DataMember]
        public DataTable DataTable { get; set; }

        [DataMember]
        public int CurrentPage { get; set; }

        [DataMember]
        public int CurrentRowsCount { get; set; }       

        /// <summary>
        /// Nullable so the totals can be sent as unknown rather than as 0.
        /// </summary>
        [DataMember]
        public int? TotalPagesCount { get; set; }

        [DataMember]
        public int? TotalRowsCount { get; set; }

        [DataMember]
        public bool TotalsAvailable { get; set; }

        [DataMember]
        public bool MorePages { get; set; }

        [DataMember]
        public int PageSize { get; set; }

        [DataMember]
        public DataSet Dataset { get; set; }

        [DataMember]
        public int Export_ID { get; set; }
    }
}
