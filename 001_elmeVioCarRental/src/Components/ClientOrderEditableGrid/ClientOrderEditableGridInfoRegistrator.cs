/*
 * Plugs the custom view into the grid framework. When the grid asks for its view, it gets a
 * ClientOrderEditableGridView built on the owning ClientOrderEditableGridControl, and that view is
 * paired with ClientOrderEditableGridViewInfo for layout.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;

namespace elmeVio.CarRental.Components.ClientOrderEditableGrid
{
    using BaseView = DevExpress.XtraGrid.Views.Base.BaseView; // the grid's view, not elmeVio.CarRental.Components.BaseView
    class ClientOrderEditableGridInfoRegistrator : GridInfoRegistrator
    {
        public override BaseView CreateView(GridControl grid)
        {
            return new ClientOrderEditableGridView(grid as ClientOrderEditableGridControl);
        }

        public override BaseViewInfo CreateViewInfo(BaseView view)
        {
            return new ClientOrderEditableGridViewInfo(view as ClientOrderEditableGridView);
        }

        /// <summary>
        /// Returns the same name that ClientOrderEditableGridView reports for itself.
        /// </summary>
        public override string ViewName
        {
            get { return "MyGridView"; }
        }

    }
}
