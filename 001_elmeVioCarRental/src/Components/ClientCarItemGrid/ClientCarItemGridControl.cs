using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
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
using elmeVio.BriraTro.Shared.DataContracts.ClientCarItemPrice;

namespace elmeVio.CarRental.Components.ClientCarItemGrid
{
    using BaseView = DevExpress.XtraGrid.Views.Base.BaseView; // the grid's view, not elmeVio.CarRental.Components.BaseView
	[ToolboxItem(true)]
	class ClientCarItemGridControl : GridControl
	{
		/// <summary>
		/// The name must match the ViewName of ClientCarItemGridInfoRegistrator, or the custom view
		/// type is not created as the main view.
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
				(this.MainView as GridView).OptionsFind.AlwaysVisible = false;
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

				// Clearing the source first makes a new value that is the same list instance still
				// rebind, so ViewRegistered rebuilds the day columns from scratch.
				base.DataSource = null;
				// Column options are already set and resizing is on, because changing
				// AllowColumnResizing during binding throws the enumeration error described above.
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
			// Registering this makes "MyGridView" resolve to the custom view, which the tooltip
			// and detail handlers cast to.
			collection.Add(new ClientCarItemGridInfoRegistrator());
		}

		// create custom tooltips for gridview
		private ToolTipController toolTipController = new ToolTipController();

		public ClientCarItemGridControl()
		{
			// attach a ToolTipController to the Grid Control
			this.ToolTipController = toolTipController;

			// handle the ToolTipController's GetActiveObjectInfo to provide custom tooltips
			toolTipController.GetActiveObjectInfo += new ToolTipControllerGetActiveObjectInfoEventHandler(toolTipController_GetActiveObjectInfo);

			// Detail views get their columns and options when registered, not at design time.
			this.ViewRegistered += new ViewOperationEventHandler(myGridControl_ViewRegistered);
			this.FocusedViewChanged += new ViewFocusEventHandler(gridControl1_FocusedViewChanged);
		}

		/// <summary>
		/// Handlers are detached after base disposal; the delegates compare equal to those attached
		/// in the constructor, so -= removes them.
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

			// Only the custom view type gets tooltips; any other view under the mouse yields no
			// tooltip.
			ClientCarItemGridView gView = this.GetViewAt(e.ControlMousePosition) as ClientCarItemGridView;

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

				// Cells outside the day columns hold other values and get no tooltip.
				if (!(o is ClientCarItemPrice))
					return;

				// Provide tooltip info.
				if ((o as ClientCarItemPrice).CatalogPrice == (o as ClientCarItemPrice).ClientPrice)
					return;

				// A null catalogue price concatenates as empty text, so the null case below
				// replaces the whole message with a dash.
				string displayMessage = "Katalógova cena: " + (o as ClientCarItemPrice).CatalogPrice + " €";

				if ((o as ClientCarItemPrice).CatalogPrice == null)
					displayMessage = "Katalógova cena: -";

				// The key combines hit type, row handle and column, so each day cell gets its own
				// tooltip object and moving to another cell shows that cell's price.
				info = new ToolTipControlInfo(hi.HitTest.ToString() + hi.RowHandle.ToString() + "_" + hi.Column.AbsoluteIndex, displayMessage);
			}

			// Supply tooltip information for the informational window.
			e.Info = info;
		}

		void CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
		{
			// Column AbsoluteIndex is used as an index into the price list, so the day columns
			// must be the first columns and in list order.
			CarItemPriceDetail o = e.Row as CarItemPriceDetail;

			// bounds check to avoid error if other fixed columns are added
			if (o.ClientCarItemPriceList.Count > e.Column.AbsoluteIndex)
				e.Value = o.ClientCarItemPriceList[e.Column.AbsoluteIndex];
		}


		void CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
		{
			// Highlight only when the client price exists and differs; a missing client price is
			// never highlighted even if a catalogue price exists.
			if (e.CellValue is ClientCarItemPrice && (e.CellValue as ClientCarItemPrice).CatalogPrice != (e.CellValue as ClientCarItemPrice).ClientPrice)
				if ((e.CellValue as ClientCarItemPrice).ClientPrice != null)
					e.Graphics.FillRectangle(Brushes.Tomato, e.Bounds);

			// Leaving Handled false lets the grid still draw the text over the filled background.
			e.Handled = false;
		}


		private void myGridControl_ViewRegistered(object sender, DevExpress.XtraGrid.ViewOperationEventArgs e)
		{
			(e.View as ClientCarItemGridView).OptionsDetail.AllowExpandEmptyDetails = false;

			(e.View as ClientCarItemGridView).OptionsBehavior.Editable = false;

			(e.View as ClientCarItemGridView).OptionsMenu.EnableColumnMenu = false;
			(e.View as ClientCarItemGridView).OptionsView.ColumnAutoWidth = false;

			(e.View as ClientCarItemGridView).OptionsDetail.AllowZoomDetail = false;
			(e.View as ClientCarItemGridView).OptionsDetail.DetailMode = DetailMode.EmbeddedNavigator;
			(e.View as ClientCarItemGridView).OptionsDetail.ShowDetailTabs = false;
			(e.View as ClientCarItemGridView).OptionsView.ColumnAutoWidth = false;

			// detail view min width 
			(e.View as ClientCarItemGridView).DetailViewWidth = 300;

			// create dynamic columns for each day
			(e.View as ClientCarItemGridView).CustomUnboundColumnData += new CustomColumnDataEventHandler(CustomUnboundColumnData);
			(e.View as ClientCarItemGridView).CustomDrawCell += new RowCellCustomDrawEventHandler(CustomDrawCell);

			// Columns come from the first row's price list only, so every row is expected to list
			// the same day counts in the same order.
			List<CarItemPriceDetail> list = e.View.DataSource as List<CarItemPriceDetail>;
			if (list != null && list.Count > 0)
				foreach (ClientCarItemPrice item in list[0].ClientCarItemPriceList)
				{
					GridColumn column = new DevExpress.XtraGrid.Columns.GridColumn();
					column.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
					column.AppearanceCell.Options.UseTextOptions = true;

					column.UnboundType = UnboundColumnType.Object;
					// FieldName uses Days, so two entries with the same day count would give
					// duplicate field names.
					column.FieldName = "Den" + item.Days;
					column.Visible = true;

					// slovak lang unit name variants
					// 1 day, 2-4 days, 5-30 days, 31+ day
					// prevent getting thousands for values >30 days
					column.Caption = (item.Days == 1 ? item.Days + " deň" :
						item.Days <= 4 ? item.Days + " dni" :
						item.Days <= 30 ? item.Days + " dní" :
						item.Days + " dní " + "(" + item.Days/30 + " M)");

					(e.View as ClientCarItemGridView).Columns.Add(column);
				}
			

			// hide expand button in master row
			(e.View as ClientCarItemGridView).OptionsDetail.EnableMasterViewMode = false;
		}

		/// <summary>
		/// Keeps the master row focus in step with the detail view the user clicked into.
		/// </summary>
		private void gridControl1_FocusedViewChanged(object sender, DevExpress.XtraGrid.ViewFocusEventArgs e)
		{
			 // If a detail view is focused, manually focus the corresponding master row.
			if (e.View != null && e.View.IsDetailView)
				(e.View.ParentView as GridView).FocusedRowHandle = e.View.SourceRowHandle;
		}
	}
}
