/*
 * A custom DevExpress grid view for client car items, made for a ClientCarItemGridControl by the
 * registrator, which also supplies the matching view info. The view turns off moving, filtering,
 * sorting, grouping and the column menu. When a master row expands, it best-fits the columns of
 * the new detail view. When the view info lays out an expanded row whose detail is also a
 * ClientCarItemGridView, it widens the detail area so all of the detail's columns fit at their
 * best widths.
 */
using System;
using System.Drawing;
using System.Linq;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace elmeVio.CarRental.Components.ClientCarItemGrid
{
    using BaseView = DevExpress.XtraGrid.Views.Base.BaseView; // the grid's view, not elmeVio.CarRental.Components.BaseView
    class ClientCarItemGridInfoRegistrator : GridInfoRegistrator
    {
        public override BaseView CreateView(GridControl grid)
        {
            return new ClientCarItemGridView(grid as ClientCarItemGridControl);
        }

        public override BaseViewInfo CreateViewInfo(BaseView view)
        {
            return new ClientCarItemGridViewInfo(view as ClientCarItemGridView);
        }

        /// <summary>
        /// Returns the same name as the view's ViewName, so that DevExpress pairs this registrator
        /// with ClientCarItemGridView.
        /// </summary>
        public override string ViewName
        {
            get { return "MyGridView"; }
        }
    }

    class ClientCarItemGridViewInfo : GridViewInfo
    {
        public ClientCarItemGridViewInfo(ClientCarItemGridView gridView)
            : base(gridView)
        {
        }
        public new ClientCarItemGridView View { get { return base.View as ClientCarItemGridView; } }
        public override void CalcRects(Rectangle bounds, bool partital)
        {
            base.CalcRects(bounds, partital);
        }

        protected override void CalcRowMasterInfo(GridDataRowInfo ri)
        {
            // Only a detail view of this class on the default relation gets the widened bounds;
            // any other row keeps the base layout.
            ClientCarItemGridView detailview = View.GetDetailView(ri.RowHandle, View.DefaultRelationIndex) as ClientCarItemGridView;
            if (detailview != null)
            {
                GridViewInfo vi = detailview.GetViewInfo() as GridViewInfo;
                int cw = 0;
                for (int i = 0; i < detailview.VisibleColumns.Count; i++)
                    cw += vi.CalcColumnBestWidth(detailview.VisibleColumns[i]);
                // The base call runs first because it sets the row's DetailBounds, and the line
                // below then overrides the width.
                base.CalcRowMasterInfo(ri);
                // The width grows by the columns' overflow past the client area, plus the indent.
                // For example, with Bounds 400, ClientBounds 380, column widths summing to 500 and
                // an indent of 20, the width is 400 + (500 − 380) + 20 = 540.
                ri.DetailBounds.Width = vi.Bounds.Width + (cw - vi.ClientBounds.Width) + ri.DetailIndentBounds.Width;
            }
            else
            {
                base.CalcRowMasterInfo(ri);
            }
        }
    }

    class ClientCarItemGridView : GridView
    {
        private int detailViewWidth;

        public ClientCarItemGridView(ClientCarItemGridControl ownerGrid) : base(ownerGrid)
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
            this.HideFindPanel();
        }

        /// <summary>
        /// Used when no owner grid is given; unlike the other constructor, it leaves the find panel
        /// as it is.
        /// </summary>
        public ClientCarItemGridView() : base()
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
        /// Values below 100 are raised to 100, so setting 40 stores 100; before any set, the width
        /// reads 0.
        /// </summary>
        public int DetailViewWidth { get { return detailViewWidth; } set { detailViewWidth = Math.Max(value, 100); } }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            this.MasterRowExpanded -= new CustomMasterRowEventHandler(myGridView_MasterRowExpanded);
            this.CustomColumnDisplayText -= new CustomColumnDisplayTextEventHandler(myGridView_CustomColumnDisplayText);
        }

        protected override string ViewName
        {
            get
            {
                return "MyGridView";
            }
        }

        private void myGridView_MasterRowExpanded(object sender, CustomMasterRowEventArgs e)
        {
            GridView newView = ((GridView)sender).GetDetailView(e.RowHandle, e.RelationIndex) as GridView;
            // Column resizing is switched on only around BestFitColumns and off again afterwards,
            // so the user still cannot resize the detail's columns.
            newView.OptionsCustomization.AllowColumnResizing = true;
            newView.BestFitColumns();
            newView.OptionsCustomization.AllowColumnResizing = false;
        }

        private void myGridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
