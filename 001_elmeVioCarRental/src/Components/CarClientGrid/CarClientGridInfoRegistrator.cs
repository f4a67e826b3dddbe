/*
 * Supplies the grid with a view and view info under the name "MyGridView", which
 * CarClientGridControl registers in RegisterAvailableViewsCore and asks for in CreateDefaultView.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;

namespace elmeVio.CarRental.Components.CarClientGrid
{
    using BaseView = DevExpress.XtraGrid.Views.Base.BaseView; // the grid's view, not elmeVio.CarRental.Components.BaseView
	class CarClientGridInfoRegistrator : GridInfoRegistrator
	{
		public override BaseView CreateView(GridControl grid)
		{
			return new CarClientGridView(grid as CarClientGridControl);
		}

		public override BaseViewInfo CreateViewInfo(BaseView view) {
			return new CarClientGridViewInfo(view as CarClientGridView);
		}

		/// <summary>
		/// This name must stay equal to the string in CreateDefaultView and
		/// CarClientGridView.ViewName.
		/// </summary>
		public override string ViewName { get { return "MyGridView"; } }
	}
}
