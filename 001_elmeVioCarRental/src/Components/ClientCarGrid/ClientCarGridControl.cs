/*
 * Shows car price rows in a DevExpress grid that is read-only, with one column for each rental-day
 * price, and builds those columns when each view is registered. Assigning DataSource resets the
 * main view's options and columns, rebinds the data and best-fits the column widths. Each
 * registered view gets its options, its day columns and two handlers. CustomUnboundColumnData
 * fills a cell from the row's price list by the column's index, and CustomDrawCell colours the
 * cell. A custom registrator supplies the view and view-info types under the name "MyGridView".
 * The tooltip handler and the cell colouring both flag cells whose client price differs from the
 * catalog price.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace elmeVio.CarRental.Components.ClientCarGrid
{
    using BaseView = DevExpress.XtraGrid.Views.Base.BaseView; // the grid's view, not elmeVio.CarRental.Components.BaseView
    /// <summary>
    /// Grid control whose views all come from the "MyGridView" registration below, so every view it
    /// creates is a ClientCarGridView.
    /// </summary>
    [System.ComponentModel.ToolboxItem(true)]
    class ClientCarGridControl : GridControl
    {
        /// <summary>
        /// Owned by this control and assigned as its ToolTipController in the constructor, so hover
        /// tips come from toolTipController_GetActiveObjectInfo.
        /// </summary>
        private DevExpress.Utils.ToolTipController toolTipController = new DevExpress.Utils.ToolTipController();

        /// <summary>
        /// The name must match ClientCarGridInfoRegistrator.ViewName, because CreateView looks the
        /// view up by name among the registrations added in RegisterAvailableViewsCore.
        /// </summary>
        protected override BaseView CreateDefaultView()
        {
            return CreateView("MyGridView");
        }

        public override object DataSource
        {
            get
            {
                return base.DataSource;
            }
            // Columns are cleared before rebinding, and AddNewColumns rebuilds them from the new
            // data. Column resizing stays on only around BestFitColumns and is turned off again,
            // so users cannot resize the columns afterwards.
            set
            {
                ((GridView)this.MainView).OptionsBehavior.Editable = false;
                ((GridView)this.MainView).OptionsMenu.EnableColumnMenu = false;
                ((GridView)this.MainView).OptionsCustomization.AllowGroup = false;
                ((GridView)this.MainView).OptionsCustomization.AllowSort = false;
                ((GridView)this.MainView).OptionsFind.AlwaysVisible = true;
                ((GridView)this.MainView).OptionsView.ColumnAutoWidth = false;
                ((GridView)this.MainView).OptionsLayout.Columns.RemoveOldColumns = true;
                ((GridView)this.MainView).ClearSelection();
                ((GridView)this.MainView).OptionsLayout.Columns.AddNewColumns = true;
                ((GridView)this.MainView).OptionsDetail.AllowZoomDetail = false;
                ((GridView)this.MainView).OptionsDetail.ShowDetailTabs = false;
                ((GridView)this.MainView).DetailVerticalIndent = 10;
                ((GridView)this.MainView).Columns.Clear();
                ((GridView)this.MainView).OptionsCustomization.AllowColumnResizing = true;
                // Setting null before the new value forces a full rebind, even when the same
                // object is assigned again.
                base.DataSource = null;
                base.DataSource = value;
                ((GridView)this.MainView).BestFitColumns();
                ((GridView)this.MainView).OptionsCustomization.AllowColumnResizing = false;
            }
        }

        protected override void RegisterAvailableViewsCore(InfoCollection collection)
        {
            base.RegisterAvailableViewsCore(collection);
            // Adds the custom registrator next to the base registrations so that
            // CreateView("MyGridView") can resolve it.
            collection.Add(new ClientCarGridInfoRegistrator());
        }

        public ClientCarGridControl()
            : base()
        {
            this.ToolTipController = toolTipController;
            // The handler runs whenever the tooltip controller asks what lies under the mouse, and
            // it decides whether a tooltip is shown at all.
            this.toolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController_GetActiveObjectInfo);
            this.ViewRegistered += new ViewOperationEventHandler(myGridControl_ViewRegistered);
            this.FocusedViewChanged += new ViewFocusEventHandler(gridControl1_FocusedViewChanged);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            this.toolTipController.GetActiveObjectInfo -= new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController_GetActiveObjectInfo);
            this.ViewRegistered -= new ViewOperationEventHandler(myGridControl_ViewRegistered);
            this.FocusedViewChanged -= new ViewFocusEventHandler(gridControl1_FocusedViewChanged);
        }

        /// <summary>
        /// Sets a tooltip only for a data cell that holds a ClientCarPrice whose catalog and client
        /// prices differ. In every other case it returns early, or it leaves info null.
        /// </summary>
        private void toolTipController_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            DevExpress.Utils.ToolTipControlInfo info = null;
            ClientCarGridView view = this.GetViewAt(e.ControlMousePosition) as ClientCarGridView;
            if (view == null) return;

            GridHitInfo hitInfo = view.CalcHitInfo(e.ControlMousePosition);
            if (hitInfo.Column == null) return;
            if (hitInfo.HitTest == GridHitTest.RowCell)
            {
                object cellInfo = view.GetRowCellValue(hitInfo.RowHandle, hitInfo.Column);
                if (!(cellInfo is elmeVio.BriraTro.Shared.DataContracts.ClientCarPrice.ClientCarPrice))
                    return;
                // Gives an empty text when the prices are equal and otherwise the catalog price
                // with a euro sign. A null catalog price then replaces the text with a dash.
                string text = (cellInfo as elmeVio.BriraTro.Shared.DataContracts.ClientCarPrice.ClientCarPrice).CatalogPrice == (cellInfo as elmeVio.BriraTro.Shared.DataContracts.ClientCarPrice.ClientCarPrice).ClientPrice? "" : "Katalógova cena: " + (cellInfo as elmeVio.BriraTro.Shared.DataContracts.ClientCarPrice.ClientCarPrice).CatalogPrice + " €";
                if ((cellInfo as elmeVio.BriraTro.Shared.DataContracts.ClientCarPrice.ClientCarPrice).CatalogPrice == null)
                    text = "Katalógova cena: -";
                // When the prices are equal, no tooltip is shown, so the empty text from above is
                // never displayed.
                if ((cellInfo as elmeVio.BriraTro.Shared.DataContracts.ClientCarPrice.ClientCarPrice).CatalogPrice == (cellInfo as elmeVio.BriraTro.Shared.DataContracts.ClientCarPrice.ClientCarPrice).ClientPrice)
                    return;
                // The tooltip object key combines the hit type and the row handle.
                info = new DevExpress.Utils.ToolTipControlInfo(hitInfo.HitTest.ToString() + hitInfo.RowHandle.ToString(), text);
            }


            e.Info = info;
        }

        /// <summary>
        /// The value at a column's position comes from the same position in the row's price list.
        /// For example, a column with AbsoluteIndex 2 shows ClientCarPriceList[2]. A column whose
        /// index is at or past the list count gets no value.
        /// </summary>
        private void CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            elmeVio.BriraTro.Shared.DataContracts.ClientCarPrice.CarPriceDetail car = e.Row as elmeVio.BriraTro.Shared.DataContracts.ClientCarPrice.CarPriceDetail;
            if (car.ClientCarPriceList.Count > e.Column.AbsoluteIndex)
            {
                e.Value = car.ClientCarPriceList[e.Column.AbsoluteIndex];
            }
            return;
        }

        /// <summary>
        /// The cell is filled with tomato red only when it holds a ClientCarPrice with a non-null
        /// client price that differs from the catalog price.
        /// </summary>
        private void CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.CellValue is elmeVio.BriraTro.Shared.DataContracts.ClientCarPrice.ClientCarPrice
                && (e.CellValue as elmeVio.BriraTro.Shared.DataContracts.ClientCarPrice.ClientCarPrice).CatalogPrice != (e.CellValue as elmeVio.BriraTro.Shared.DataContracts.ClientCarPrice.ClientCarPrice).ClientPrice
                && (e.CellValue as elmeVio.BriraTro.Shared.DataContracts.ClientCarPrice.ClientCarPrice).ClientPrice != null)
            {
                e.Graphics.FillRectangle(Brushes.Tomato, e.Bounds);
            }
            // Leaving Handled false lets the default painting run after the fill, so the cell text
            // is drawn over the red background.
            e.Handled = false;            
        }

        /// <summary>
        /// Runs for each view the grid registers. It applies the view's options, hooks the value
        /// and paint handlers, and adds one unbound column for each day price.
        /// </summary>
        private void myGridControl_ViewRegistered(object sender, DevExpress.XtraGrid.ViewOperationEventArgs e)
        {
            ((ClientCarGridView)e.View).OptionsDetail.AllowExpandEmptyDetails = false;
            ((ClientCarGridView)e.View).OptionsBehavior.Editable = false;
            ((ClientCarGridView)e.View).OptionsMenu.EnableColumnMenu = false;
            ((ClientCarGridView)e.View).OptionsView.ColumnAutoWidth = false;
            ((ClientCarGridView)e.View).OptionsDetail.AllowZoomDetail = false;
            ((ClientCarGridView)e.View).OptionsDetail.DetailMode = DetailMode.Embedded;
            ((ClientCarGridView)e.View).OptionsDetail.ShowDetailTabs = false;
            ((ClientCarGridView)e.View).OptionsView.ColumnAutoWidth = false;
            ((ClientCarGridView)e.View).DetailViewWidth = 300;
            ((ClientCarGridView)e.View).CustomUnboundColumnData += CustomUnboundColumnData;
            ((ClientCarGridView)e.View).CustomDrawCell += CustomDrawCell;

            // The day columns are built from the first row's price list only, so every row is read
            // by the same positions through CustomUnboundColumnData.
            List<elmeVio.BriraTro.Shared.DataContracts.ClientCarPrice.CarPriceDetail> dataSource = e.View.DataSource as List<elmeVio.BriraTro.Shared.DataContracts.ClientCarPrice.CarPriceDetail>;
            if (dataSource != null
                && dataSource.Count > 0)
            {
                foreach (elmeVio.BriraTro.Shared.DataContracts.ClientCarPrice.ClientCarPrice dayPrice in dataSource[0].ClientCarPriceList)
                {
                    DevExpress.XtraGrid.Columns.GridColumn column = new DevExpress.XtraGrid.Columns.GridColumn();
                    column.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                    column.AppearanceCell.Options.UseTextOptions = true;
                    column.UnboundType = DevExpress.Data.UnboundColumnType.String;
                    column.FieldName = "Den" + dayPrice.Days;
                    column.Visible = true;
                    // Chooses the Slovak unit form from the number of days: 1 gives "1 deň", 3
                    // gives "3 dni" and 14 gives "14 dní". Above 30 days, whole months are added
                    // by integer division, so 60 gives "60 dní (2 M)" and 45 gives "45 dní (1 M)".
                    if (dayPrice.Days == 1)
                    {
                        column.Caption = dayPrice.Days.ToString() + " deň";
                    }
                    else if (dayPrice.Days <= 4)
                    {
                        column.Caption = dayPrice.Days.ToString() + " dni";
                    }
                    else if (dayPrice.Days <= 30)
                    {
                        column.Caption = dayPrice.Days.ToString() + " dní";
                    }
                    else
                    {
                        column.Caption = dayPrice.Days.ToString() + " dní (" + (dayPrice.Days/30).ToString() + " M)";
                    }

                    ((ClientCarGridView)e.View).Columns.Add(column);
                }
            }

            ((ClientCarGridView)e.View).OptionsDetail.EnableMasterViewMode = false;
        }

        /// <summary>
        /// When a detail view takes focus, the master row it belongs to becomes the focused row of
        /// the parent view.
        /// </summary>
        private void gridControl1_FocusedViewChanged(object sender, DevExpress.XtraGrid.ViewFocusEventArgs e)
        {
            if (e.View != null && e.View.IsDetailView)
                ((e.View.ParentView as GridView)).FocusedRowHandle = e.View.SourceRowHandle;
        }
    }

    /// <summary>
    /// View info that widens each expanded detail area to fit the detail view's best-fit column
    /// widths.
    /// </summary>
    class ClientCarGridViewInfo : GridViewInfo
    {
        public ClientCarGridViewInfo(ClientCarGridView gridView)
            : base(gridView)
        {
        }
        public new ClientCarGridView View { get { return base.View as ClientCarGridView; } }
        public override void CalcRects(Rectangle bounds, bool partital)
        {
            base.CalcRects(bounds, partital);
        }

        /// <summary>
        /// The detail width is the view's bounds, plus the shortfall of its client width against
        /// the sum of the best column widths, plus the indent. For example, with bounds 500, client
        /// 480, best widths summing to 600 and an indent of 20, the width is 500 + 120 + 20 = 640.
        /// </summary>
        protected override void CalcRowMasterInfo(GridDataRowInfo ri)
        {
            ClientCarGridView detailview = View.GetDetailView(ri.RowHandle, View.DefaultRelationIndex) as ClientCarGridView;
            if (detailview != null)
            {
                GridViewInfo vi = detailview.GetViewInfo() as GridViewInfo;
                int cw = 0;
                for (int i = 0; i < detailview.VisibleColumns.Count; i++)
                    cw += vi.CalcColumnBestWidth(detailview.VisibleColumns[i]);
                // The base calculation has to run first, because it fills DetailBounds and
                // DetailIndentBounds, which are then adjusted.
                base.CalcRowMasterInfo(ri);
                ri.DetailBounds.Width = vi.Bounds.Width + (cw - vi.ClientBounds.Width) + ri.DetailIndentBounds.Width;
            }
            else
            {
                base.CalcRowMasterInfo(ri);
            }
        }
    }

    /// <summary>
    /// Maps the name "MyGridView" to the custom view and view-info types, so both come from this
    /// registrator.
    /// </summary>
    class ClientCarGridInfoRegistrator : GridInfoRegistrator
    {
        public override BaseView CreateView(GridControl grid)
        {
            return new ClientCarGridView(grid as ClientCarGridControl);
        }

        public override BaseViewInfo CreateViewInfo(BaseView view)
        {
            return new ClientCarGridViewInfo(view as ClientCarGridView);
        }

        public override string ViewName
        {
            get { return "MyGridView"; }
        }
    }

    /// <summary>
    /// Grid view that starts with moving, filtering, sorting, grouping, quick hiding, the column
    /// menu and the group panel all turned off.
    /// </summary>
    class ClientCarGridView : GridView
    {
        private int detailViewWidth;

        public ClientCarGridView(ClientCarGridControl ownerGrid) : base(ownerGrid)
        {
            this.MasterRowExpanded += new CustomMasterRowEventHandler(myGridView_MasterRowExpanded);
            this.CustomColumnDisplayText += new CustomColumnDisplayTextEventHandler(myGridView_CustomColumnDisplayText);
            this.OptionsCustomization.AllowColumnMoving = false;
            this.OptionsCustomization.AllowFilter = false;
            this.OptionsCustomization.AllowSort = false;
            this.OptionsCustomization.AllowGroup = false;
            this.OptionsCustomization.AllowQuickHideColumns = false;
            this.OptionsMenu.EnableColumnMenu = false;
            this.OptionsView.ShowGroupPanel = false;
        }

        public ClientCarGridView() : base()
        {
            this.MasterRowExpanded += new CustomMasterRowEventHandler(myGridView_MasterRowExpanded);
            this.CustomColumnDisplayText += new CustomColumnDisplayTextEventHandler(myGridView_CustomColumnDisplayText);
            this.OptionsCustomization.AllowColumnMoving = false;
            this.OptionsCustomization.AllowFilter = false;
            this.OptionsCustomization.AllowSort = false;
            this.OptionsCustomization.AllowGroup = false;
            this.OptionsCustomization.AllowQuickHideColumns = false;
            this.OptionsMenu.EnableColumnMenu = false;
            this.OptionsView.ShowGroupPanel = false;
            detailViewWidth = 0;
        }

        /// <summary>
        /// The setter raises any value below 100 to 100. The field itself starts at 0 because the
        /// constructors set it directly and do not go through the setter.
        /// </summary>
        public int DetailViewWidth { get { return detailViewWidth; } set { detailViewWidth = Math.Max(value, 100); } }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            this.MasterRowExpanded -= new CustomMasterRowEventHandler(myGridView_MasterRowExpanded);
            this.CustomColumnDisplayText -= new CustomColumnDisplayTextEventHandler(myGridView_CustomColumnDisplayText);
        }

        /// <summary>
        /// Returns the same name the registrator uses, so this view is matched to that
        /// registration.
        /// </summary>
        protected override string ViewName
        {
            get
            {
                return "MyGridView";
            }
        }

        /// <summary>
        /// Best-fits the columns of the detail view that was just created for the expanded row.
        /// Resizing is enabled only for that call, as in the DataSource setter.
        /// </summary>
        private void myGridView_MasterRowExpanded(object sender, CustomMasterRowEventArgs e)
        {
            GridView newView = ((GridView)sender).GetDetailView(e.RowHandle, e.RelationIndex) as GridView;
            newView.OptionsCustomization.AllowColumnResizing = true;
            newView.BestFitColumns();
            newView.OptionsCustomization.AllowColumnResizing = false;
        }

        private void myGridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
        }
    }
}
