using elmeVio.CarRental.Components;

namespace elmeVio.CarRental.Views
{
    /// <summary>
    /// Start page shown after login; it only greets the user.
    /// </summary>
    public partial class DefaultView : BaseView
    {
        public DefaultView()
        {
            InitializeComponent();
        }
    }
}
