using DevExpress.XtraReports.UI;

namespace elmeVio.BriraTro.Shared.Reports
{
    /// <summary>
    /// Car card report (found by name by the service); its data source is a collection of TemplateCarData.
    /// </summary>
    public class TemplateCar : XtraReport
    {
    }
}
