using System.Drawing;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace elmeVio.CarRental.Components.CarClientGrid
{
	class CarClientGridViewInfo : GridViewInfo
	{
		public CarClientGridViewInfo(CarClientGridView gridView) : base(gridView) { }
		//New property to access the CarClientGridView assigned to 
		//the GridViewInfo instance via the Views property
		public new CarClientGridView View { get { return base.View as CarClientGridView; } }

		//The CalcRects method calculates the sizes and locations of all view elements
		public override void CalcRects(Rectangle bounds, bool partital)
		{
			base.CalcRects(bounds, partital);
		}

		/// <summary>
		/// Widens each detail area to fit its columns' best widths instead of the master's width.
		/// </summary>
		protected override void CalcRowMasterInfo(GridDataRowInfo ri)
		{
			//Retrieve the detail view corresponding to the current grid row
			CarClientGridView detailView = View.GetDetailView(ri.RowHandle, View.DefaultRelationIndex) as CarClientGridView;
			if (detailView != null)
			{
				//Retrieve the detail view's ViewInfo
				GridViewInfo detailViewInfo = detailView.GetViewInfo() as GridViewInfo;

				// Sum of best widths of visible detail columns, e.g. 80 + 60 + 60 = 200.
				int detailViewContentWidth = 0;
				for (int i = 0; i < detailView.VisibleColumns.Count; i++)
				{
					detailViewContentWidth += detailViewInfo.CalcColumnBestWidth(detailView.VisibleColumns[i]);
				}

				//Calculate the detail view information
				base.CalcRowMasterInfo(ri);

				//Adjust the detail view's sizes according to the detail view content width
				ri.DetailBounds.Width = (detailViewInfo.Bounds.Width)
					 + ((detailViewContentWidth) - (detailViewInfo.ClientBounds.Width))
					 + ri.DetailIndentBounds.Width;
		  }
			else
			{
				//Perform base calculations
				base.CalcRowMasterInfo(ri);
			}
		}
	}
}
