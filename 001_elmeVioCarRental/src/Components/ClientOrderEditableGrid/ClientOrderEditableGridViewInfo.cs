/*
 * Layout info for ClientOrderEditableGridView that widens each master row's detail area so the
 * detail view's columns fit at their best width.
 */
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace elmeVio.CarRental.Components.ClientOrderEditableGrid
{
    class ClientOrderEditableGridViewInfo :  GridViewInfo
    {

        public ClientOrderEditableGridViewInfo(ClientOrderEditableGridView gridView)
            :
            base(gridView)
        {

        }

        /// <summary>
        /// Hides the base View with the typed view, so the layout code can reach the custom view's
        /// members directly.
        /// </summary>
        public new ClientOrderEditableGridView View
        {
            get
            {
                return base.View as ClientOrderEditableGridView;
            }
        }

        public override void CalcRects(System.Drawing.Rectangle bounds, bool partital)
        {
            base.CalcRects(bounds, partital);
        }

        /// <summary>
        /// Runs the standard master-row layout and, when the row's detail view is a
        /// ClientOrderEditableGridView, widens DetailBounds to fit the sum of its columns' best
        /// widths.
        /// </summary>
        protected override void CalcRowMasterInfo(GridDataRowInfo ri)
        {
            var detail = View.GetDetailView(ri.RowHandle, View.DefaultRelationIndex) as ClientOrderEditableGridView;
            if (detail != null)
            {
                var detailInfo = detail.GetViewInfo() as GridViewInfo;
                int detailWidth = 0;
                for (int i = 0; i < detail.VisibleColumns.Count; i++)
                {
                    detailWidth = detailWidth + detailInfo.CalcColumnBestWidth(detail.VisibleColumns[i]);
                }

                base.CalcRowMasterInfo(ri);
                // The base call must come first because it sets DetailBounds. Example: bounds 500,
                // client 480, best widths summing to 600 and an indent of 20 give 500 + 120 + 20 =
                // 640.
                ri.DetailBounds.Width = detailInfo.Bounds.Width + (detailWidth - detailInfo.ClientBounds.Width) + ri.DetailIndentBounds.Width;
            }
            else
                base.CalcRowMasterInfo(ri);
        }
    }
}
