using DevExpress.XtraReports.UI;

namespace elmeVio.BriraTro.Services.Reports
{
    /// <summary>
    /// Test invoice report; its data source is a collection of TestXtraReportData.
    /// </summary>
    internal class TestXtraReport : XtraReport
    {
    }
}
