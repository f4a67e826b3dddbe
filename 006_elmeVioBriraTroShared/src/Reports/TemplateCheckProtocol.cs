using System.ComponentModel;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace elmeVio.BriraTro.Shared.Reports
{
    /// <summary>
    /// The editable check protocol report; its data source is a BindingList of TemplateProtocolsData. PropertyChanged
    /// names the editing field whose value the user changed.
    /// </summary>
    public class TemplateCheckProtocol : XtraReport, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public TemplateCheckProtocol()
        {
            PrintingSystem.EditingFieldChanged += (s, e) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs((s as EditingField)?.ID));
        }
    }
}
