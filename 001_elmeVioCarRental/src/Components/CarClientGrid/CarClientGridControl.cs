using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using elmeVio.BriraTro.Shared.DataContracts.CarClientPrice;

namespace elmeVio.CarRental.Components.CarClientGrid
{
    using BaseView = DevExpress.XtraGrid.Views.Base.BaseView; // the grid's view, not elmeVio.CarRental.Components.BaseView
	[ToolboxItem(true)]
	class CarClientGridControl : GridControl
	{
		/// <summary>
		/// The name must match CarClientGridInfoRegistrator.ViewName so the custom view is created
		/// as the main view.
		/// </summary>
		protected override BaseView CreateDefaultView() { return CreateView("MyGridView"); }

		public override object DataSource
		{
			get
			{
				return base.DataSource;
			}
			set
			{
				// Error:
				// System.InvalidOperationException: 'The underlying list must be synchronously enumerated before an asynchronous enumeration can iterate it.'
				// occurs if AllowColumnResizing is set from true to false during data binding
				// workaround:
				// prevent error by setting desired properties during dynamic column creation (see myGridControl_ViewRegistered below)
				//    but this will prevent (un)freezing a column during dynamic column initialization (relation list <-> catalog price)
				// workaround2:
				// prevent error by setting properties prior to dynamic column creation and resize manually afterwards
				// bug reported to developer express 2019-05-14 11:05:58

				(this.MainView as GridView).OptionsBehavior.Editable = false;
				(this.MainView as GridView).OptionsMenu.EnableColumnMenu = false;
				(this.MainView as GridView).OptionsCustomization.AllowGroup = false;
				(this.MainView as GridView).OptionsCustomization.AllowSort = false;
				(this.MainView as GridView).OptionsFind.AlwaysVisible = true;
				(this.MainView as GridView).OptionsView.ColumnAutoWidth = false;

				(this.MainView as GridView).OptionsLayout.Columns.RemoveOldColumns = true;
				(this.MainView as GridView).ClearSelection();
				(this.MainView as GridView).OptionsLayout.Columns.AddNewColumns = true;

				// hide expand button in master row
				(this.MainView as GridView).OptionsDetail.AllowZoomDetail = false;
				(this.MainView as GridView).OptionsDetail.ShowDetailTabs = false;
				(this.MainView as GridView).DetailVerticalIndent = 10;

				((this.MainView as GridView).Columns as System.Collections.CollectionBase).Clear();

				// needed for bestfit col size
				(this.MainView as GridView).OptionsCustomization.AllowColumnResizing = true;

				// Clearing first forces a rebind even when the same list instance is assigned
				// again, so day columns are rebuilt.
				base.DataSource = null;
				// Options are set before binding because toggling AllowColumnResizing during
				// binding throws, as described above.
				base.DataSource = value;

				// new calculated columns (price per day) are not visible -> colsize is set to a small width
				// so set all columns to best width
				(this.MainView as GridView).BestFitColumns();

				(this.MainView as GridView).OptionsCustomization.AllowColumnResizing = false;
			}
		}

		protected override void RegisterAvailableViewsCore(InfoCollection collection)
		{
			base.RegisterAvailableViewsCore(collection);
			// Makes "MyGridView" create CarClientGridView, which later casts in this class depend
			// on.
			collection.Add(new CarClientGridInfoRegistrator());
		}

		// create custom tooltips for gridview
		private ToolTipController toolTipController = new ToolTipController();

		public CarClientGridControl()
		{
			// attach a ToolTipController to the Grid Control
			this.ToolTipController = toolTipController;

			// handle the ToolTipController's GetActiveObjectInfo to provide custom tooltips
			toolTipController.GetActiveObjectInfo += new ToolTipControllerGetActiveObjectInfoEventHandler(toolTipController_GetActiveObjectInfo);

			this.ViewRegistered += new ViewOperationEventHandler(myGridControl_ViewRegistered);
			this.FocusedViewChanged += new ViewFocusEventHandler(gridControl1_FocusedViewChanged);
		}

		/// <summary>
		/// Unsubscribes after base disposal; equal delegates remove the handlers attached in the
		/// constructor.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);

			toolTipController.GetActiveObjectInfo -= new ToolTipControllerGetActiveObjectInfoEventHandler(toolTipController_GetActiveObjectInfo);
			this.ViewRegistered -= new ViewOperationEventHandler(myGridControl_ViewRegistered);
			this.FocusedViewChanged -= new ViewFocusEventHandler(gridControl1_FocusedViewChanged);
		}

		private void toolTipController_GetActiveObjectInfo(object sender,
			DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
		{
			ToolTipControlInfo info = null;

			CarClientGridView gView = this.GetViewAt(e.ControlMousePosition) as CarClientGridView;

			if (gView == null)
				return;

			// Retrieves the current row and column.
			GridHitInfo hi = gView.CalcHitInfo(e.ControlMousePosition);

			if (hi.Column == null)
				return;

			// Check whether the mouse points to a cell.
			if (hi.HitTest == GridHitTest.RowCell)
			{
				object o = gView.GetRowCellValue(hi.RowHandle, hi.Column);

				// Only day-price cells produce tooltips.
				if (!(o is CarClientPrice))
					return;

				// Provide tooltip info.
				if ((o as CarClientPrice).CatalogPrice == (o as CarClientPrice).ClientPrice)
					return;

				// A null catalogue price would leave an empty amount, so the null case replaces
				// the text with a dash.
				string displayMessage = "Katalógova cena: " + (o as CarClientPrice).CatalogPrice + " €";

				if ((o as CarClientPrice).CatalogPrice == null)
					displayMessage = "Katalógova cena: -";

				// Cell key: moving to another cell of the row shows that cell's price.
				info = new ToolTipControlInfo(hi.HitTest.ToString() + hi.RowHandle.ToString() + "_" + hi.Column.AbsoluteIndex, displayMessage);
			}


			// Supply tooltip information for the informational window.
			e.Info = info;
		}

		void CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
		{
			// AbsoluteIndex maps straight into the price list, so day columns must come first and
			// in list order.
			ClientPriceDetail o = e.Row as ClientPriceDetail;

			// bounds check to avoid error if other fixed columns are added
			if (o.CarClientPriceList.Count > e.Column.AbsoluteIndex)
								e.Value = o.CarClientPriceList[e.Column.AbsoluteIndex];
		}


		void CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
		{
			// Tomato fill marks a client price that exists and differs from the catalogue; a null
			// client price is never filled.
			if (e.CellValue is CarClientPrice && (e.CellValue as CarClientPrice).CatalogPrice != (e.CellValue as CarClientPrice).ClientPrice)
					if ((e.CellValue as CarClientPrice).ClientPrice != null)
						e.Graphics.FillRectangle(Brushes.Tomato, e.Bounds);

			// Handled stays false so the default text is drawn over the fill.
			e.Handled = false;
		}


		private void myGridControl_ViewRegistered(object sender, DevExpress.XtraGrid.ViewOperationEventArgs e)
		{
			(e.View as CarClientGridView).OptionsDetail.AllowExpandEmptyDetails = false;

			(e.View as CarClientGridView).OptionsBehavior.Editable = false;

			(e.View as CarClientGridView).OptionsMenu.EnableColumnMenu = false;
			(e.View as CarClientGridView).OptionsView.ColumnAutoWidth = false;

			(e.View as CarClientGridView).OptionsDetail.AllowZoomDetail = false;
			(e.View as CarClientGridView).OptionsDetail.DetailMode = DetailMode.EmbeddedNavigator;
			(e.View as CarClientGridView).OptionsDetail.ShowDetailTabs = false;
			(e.View as CarClientGridView).OptionsView.ColumnAutoWidth = false;

			// detail view min width 
			(e.View as CarClientGridView).DetailViewWidth = 300;

			// create dynamic columns for each day
			(e.View as CarClientGridView).CustomUnboundColumnData += new CustomColumnDataEventHandler(CustomUnboundColumnData);
			(e.View as CarClientGridView).CustomDrawCell += new RowCellCustomDrawEventHandler(CustomDrawCell);

			// Day columns follow the first row's price list, so all rows must share the same day
			// counts and order.
			List<ClientPriceDetail> list = e.View.DataSource as List<ClientPriceDetail>;
			if (list.Count > 0)
				foreach (CarClientPrice item in list[0].CarClientPriceList)
				{
					GridColumn column = new DevExpress.XtraGrid.Columns.GridColumn();
					column.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
					column.AppearanceCell.Options.UseTextOptions = true;

					column.UnboundType = UnboundColumnType.Object;
					// Field names are built from Days, so a repeated day count would produce
					// duplicate field names.
					column.FieldName = "Den" + item.Days;
					column.Visible = true;

					// slovak lang unit name variants
					// 1 day, 2-4 days, 5-30 days, 31+ day
					// prevent getting thousands for values >30 days
					column.Caption = (item.Days == 1 ? item.Days + " deň" :
						item.Days <= 4 ? item.Days + " dni" :
						item.Days <= 30 ? item.Days + " dní" :
						item.Days + " dní " + "(" + item.Days / 30 + " M)");

					(e.View as CarClientGridView).Columns.Add(column);
				}


			// hide expand button in master row
			(e.View as CarClientGridView).OptionsDetail.EnableMasterViewMode = false;
		}

		/// <summary>
		/// Syncs master row focus with the focused detail view.
		/// </summary>
		private void gridControl1_FocusedViewChanged(object sender, DevExpress.XtraGrid.ViewFocusEventArgs e)
		{
			 // If a detail view is focused, manually focus the corresponding master row.
			if (e.View != null && e.View.IsDetailView)
				(e.View.ParentView as GridView).FocusedRowHandle = e.View.SourceRowHandle;
		}
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// CarClientGridControl
			// 
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
