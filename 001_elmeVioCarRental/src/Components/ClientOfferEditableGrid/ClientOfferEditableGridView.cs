/*
 * Customizes a DevExpress grid view so client offer rows show a "Kalendar" column as a day-scaled
 * timeline running from CalendarFrom to CalendarTo. Init attaches the handlers and locks column
 * customization, and Dispose detaches the same handlers. The unbound-data handler puts each row's
 * Calendar into the cell. The cell and header painters then draw month lines, status bars and
 * month labels on one shared pixels-per-day scale. A click on that column maps the X position back
 * to a month on the same scale and opens a calendar dialog. The companion view-info class widens
 * expanded detail rows so their best-fit columns fit.
 */
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using elmeVio.BriraTro.Shared.DataContracts.ClientOffer;
using elmeVio.BriraTro.Shared.DataContracts.ClientOfferEditable;
using elmeVio.BriraTro.Shared.Enums;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace elmeVio.CarRental.Components.ClientOfferEditableGrid
{
    class ClientOfferEditableGridView : GridView
    {
        #region public properties

        /// <summary>
        /// Inclusive bounds of the timeline drawn in the "Kalendar" cells and header; they must be
        /// set before painting, since every pixel offset is measured in days from CalendarFrom.
        /// </summary>
        public DateTime CalendarFrom { get; set; }
        public DateTime CalendarTo { get; set; }

        int detailViewWidth;
        public int DetailViewWidth
        {
            get { return detailViewWidth; }
            // Any value below 100 is stored as 100.
            set { detailViewWidth = Math.Max(value, 100); }
        }

        #endregion



        #region construction //////////////////////////////////////////////////////////////////////////////////

        public ClientOfferEditableGridView(ClientOfferEditableGridControl ownerGrid) : base(ownerGrid)
        {
            Init();
        }

        public ClientOfferEditableGridView()
        {
            Init();
        }

        /// <summary>
        /// Both constructors run this, so every instance gets the same handlers and restrictions;
        /// sorting, filtering, grouping, moving and the column menu are all disabled.
        /// </summary>
        void Init()
        {
            // original
            MasterRowExpanded += myGridView_MasterRowExpanded;

            // customizations
            CustomDrawColumnHeader += myGridView_CustomDrawColumnHeader;
            CustomDrawCell += myGridView_CustomDrawCell;
            CustomUnboundColumnData += myGridView_CustomUnboundColumnData;
            OptionsCustomization.AllowColumnMoving = false;
            OptionsCustomization.AllowFilter = false;
            OptionsCustomization.AllowSort = false;
            OptionsCustomization.AllowGroup = false;
            OptionsCustomization.AllowQuickHideColumns = false;
            OptionsMenu.EnableColumnMenu = false;
            OptionsView.ShowGroupPanel = false;
            MasterRowEmpty += myGridView_MasterRowEmpty;
            Appearance.HeaderPanel.TextOptions.WordWrap = WordWrap.Wrap;
            OptionsView.ColumnHeaderAutoHeight = DefaultBoolean.False;
            CustomDrawEmptyForeground += myGridView_CustomDrawEmptyForeground;
            Click += ClientOfferEditableGridControl_Click;
        }

        /// <summary>
        /// Reads the click position from the event args, which are cast through DXMouseEventArgs to
        /// MouseEventArgs, and acts only when the hit column's field is "Kalendar".
        /// </summary>
        void ClientOfferEditableGridControl_Click(object sender, EventArgs e)
        {
            GridHitInfo hitInfo = (sender as ClientOfferEditableGridView).CalcHitInfo(((System.Windows.Forms.MouseEventArgs)(e as DevExpress.Utils.DXMouseEventArgs)).X, ((System.Windows.Forms.MouseEventArgs)(e as DevExpress.Utils.DXMouseEventArgs)).Y);
            GridColumn column = hitInfo.Column;
            if (column?.FieldName == "Kalendar")
            {
                // I know that wrapping data in tuple is monstrosity significant
                if (GetRow(hitInfo.RowHandle) == null) return;
                List<Tuple<DateTime, DateTime, int, bool>> clientOfferCalendarDatesAsTupleList = new List<Tuple<DateTime, DateTime, int, bool>>();
                foreach (CalendarItem clientOfferCalendarItem in (List<CalendarItem>)((ClientOfferItem)(GetRow(hitInfo.RowHandle) as ClientOfferItemEditable)).Calendar)
                {
                    // The status is passed as its int value, so the dialog receives only plain
                    // tuples of dates, status and the undefined-end flag.
                    clientOfferCalendarDatesAsTupleList.Add(new Tuple<DateTime, DateTime, int, bool>(clientOfferCalendarItem.DateFrom, clientOfferCalendarItem.DateTo, (int)clientOfferCalendarItem.Status, clientOfferCalendarItem.UndefinedDateTo));
                }
                // The dialog gets the item dates, the same visible range and the month under the
                // cursor in its data dictionary, under the keys "dates", "CalendarFrom",
                // "CalendarTo" and "Month".
                ControllerUtils.Default.OpenViewAsDialog<Views.CalendarView>(BaseViewMode.DetailMode, null, data: new Dictionary<string, object> { { "dates", clientOfferCalendarDatesAsTupleList }, { "CalendarFrom", CalendarFrom}, { "CalendarTo", CalendarTo }, { "Month", GetClickedMonth(column, ((System.Windows.Forms.MouseEventArgs)(e as DevExpress.Utils.DXMouseEventArgs)).X) } });
            }
        }

        /// <summary>
        /// Returns the last month start, stepping by AddMonths from CalendarFrom, whose pixel
        /// offset lies left of X. Example: 365 days over 730 px gives 2 px per day; a click at
        /// r.X+130 passes Feb (31 days, 62 px) and Mar (59 days, 118 px) but not Apr (180 px), so
        /// the result is the Mar step.
        /// </summary>
        DateTime GetClickedMonth(GridColumn column, int X)
        {
            Rectangle r = ((GridViewInfo)GetViewInfo()).ColumnsInfo[column].Bounds;
            r.Inflate(-1, -4);
            float width = column.VisibleWidth;
            // Adding 1 makes the range inclusive; with CalendarFrom and CalendarTo a year apart in
            // a non-leap year, 364 elapsed days give 365.
            float daysInTotal = (int)Math.Ceiling(CalendarTo.Subtract(CalendarFrom).TotalDays + 1);
            DateTime clickedMonth = CalendarFrom;

            for (DateTime d = CalendarFrom; d <= CalendarTo; d = d.AddMonths(1))
            {
                double fromDaysAsDouble = d.Subtract(CalendarFrom).TotalDays;
                int locationXasInt = (int)Math.Floor((width / daysInTotal) * fromDaysAsDouble);

                if (r.X + locationXasInt < X)
                {
                    clickedMonth = d;
                }
            }
            return clickedMonth;
        }

        /// <summary>
        /// Detaches each handler that Init attached.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            MasterRowExpanded -= myGridView_MasterRowExpanded;
            CustomDrawColumnHeader -= myGridView_CustomDrawColumnHeader;
            CustomDrawCell -= myGridView_CustomDrawCell;
            CustomUnboundColumnData -= myGridView_CustomUnboundColumnData;
            MasterRowEmpty -= myGridView_MasterRowEmpty;
            CustomDrawEmptyForeground -= myGridView_CustomDrawEmptyForeground;
            Click -= ClientOfferEditableGridControl_Click;
        }

        #endregion

        #region DetailAutosize overrides //////////////////////////////////////////////////////////////////////

        protected override string ViewName => "MyGridView";

        void myGridView_MasterRowExpanded(object sender, CustomMasterRowEventArgs e)
        {
            // The cast assumes the detail is a GridView. Resizing is enabled only for the
            // BestFitColumns call and then disabled again, so users still cannot resize detail
            // columns.
            var view = ((GridView)sender).GetDetailView(e.RowHandle, e.RelationIndex) as GridView;
            view.OptionsCustomization.AllowColumnResizing = true;
            view.BestFitColumns();
            view.OptionsCustomization.AllowColumnResizing = false;
        }

        void myGridView_CustomDrawEmptyForeground(object sender, DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs e)
        {
            // The placeholder text is drawn centered in grey only when the view has no rows.
            if ((sender as GridView).RowCount == 0)
            {
                StringFormat s = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                e.Graphics.DrawString("Žiadne záznamy na zobrazenie.", e.Appearance.Font, SystemBrushes.ControlDark, new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height), s);
            }
        }

        void myGridView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.Column == null) return;
            if (e.Column.Name == "Kalendar")
            {
                // The white fill happens before the type check, so a cell with no CalendarItems
                // value is cleared and then falls through to default drawing, because Handled
                // stays false.
                e.Graphics.FillRectangle(Brushes.White, e.Bounds);
                if (e.CellValue == null || !(e.CellValue is CalendarItems)) return;
                Rectangle r = e.Bounds;
                r.Inflate(-1, -4);
                CalendarItems items = e.CellValue as CalendarItems;
                float width = r.Width;
                float totalDays = (int)Math.Ceiling(CalendarTo.Subtract(CalendarFrom).TotalDays + 1);
                Pen p = new Pen(Color.FromArgb(213, 213, 213), 1);
                // Draws a vertical separator at each month step; the first step is skipped because
                // it sits on the cell's left edge.
                for (DateTime d = CalendarFrom; d <= CalendarTo; d = d.AddMonths(1))
                {
                    double day = d.Subtract(CalendarFrom).TotalDays;
                    int fromX = (int)Math.Floor((width / totalDays) * day);
                    if (d != CalendarFrom)
                    {
                        e.Graphics.DrawLine(p, r.X + fromX, r.Y - 6, r.X + fromX, r.Y + r.Height + 6);
                    }
                }
                // Items are drawn in three passes, Request, then Order, then Aktualizacia, so
                // where bars overlap the later status paints over the earlier one.
                foreach (CalendarItem it in items)
                {
                    var fillHatchBrushForRequest = new HatchBrush(HatchStyle.Percent05, Color.Tomato, Color.White);
                    // The overlap test skips items lying wholly outside CalendarFrom to
                    // CalendarTo.
                    if (it.Status == OfferStatus.Request && it.DateTo >= CalendarFrom && it.DateFrom <= CalendarTo)
                    {
                        // Start and end are clamped to the visible range, and the +1 on the end
                        // makes DateTo inclusive. Example: 2 px per day, Mar 1 to Mar 10 with
                        // CalendarFrom Jan 1 gives dfx = floor(2*59) = 118 and dtx = floor(2*69) =
                        // 138, a 20 px bar for 10 days.
                        int dfx = (int)Math.Floor((width / totalDays) * new DateTime(Math.Max(it.DateFrom.Ticks, CalendarFrom.Ticks)).Subtract(CalendarFrom).TotalDays);
                        int dtx = (int)Math.Floor((width / totalDays) * (new DateTime(Math.Min(it.DateTo.Ticks, CalendarTo.Ticks)).Subtract(CalendarFrom).TotalDays + 1));
                        Rectangle rr = new Rectangle(r.X + dfx, r.Y, dtx - dfx, r.Height);
                        e.Graphics.FillRectangle(fillHatchBrushForRequest, rr);
                        e.Graphics.DrawRectangle(p, rr);
                    }
                    fillHatchBrushForRequest.Dispose();
                }
                foreach (CalendarItem it in items)
                {
                    var fillHatchBrushForOrder = new HatchBrush(System.Drawing.Drawing2D.HatchStyle.BackwardDiagonal, Color.Tomato, Color.White);
                    if (it.Status == OfferStatus.Order && it.DateTo >= CalendarFrom && it.DateFrom <= CalendarTo)
                    {
                        int dfx = (int)Math.Floor((width / totalDays) * new DateTime(Math.Max(it.DateFrom.Ticks, CalendarFrom.Ticks)).Subtract(CalendarFrom).TotalDays);
                        int dtx = (int)Math.Floor((width / totalDays) * (new DateTime(Math.Min(it.DateTo.Ticks, CalendarTo.Ticks)).Subtract(CalendarFrom).TotalDays + 1));
                        Rectangle rr = new Rectangle(r.X + dfx, r.Y, dtx - dfx, r.Height);
                        e.Graphics.FillRectangle(fillHatchBrushForOrder, rr);
                        e.Graphics.DrawRectangle(p, rr);
                    }
                    fillHatchBrushForOrder.Dispose();
                }
                foreach (CalendarItem it in items)
                {
                    var fillSolidBrushForAkt = new SolidBrush(Color.Tomato);
                    if (it.Status == OfferStatus.Aktualizacia)
                    {
                        // Aktualizacia items with UndefinedDateTo get a green fill instead of the
                        // tomato fill, on the same clamped geometry.
                        if (it.UndefinedDateTo)
                        {
                            if (it.DateTo >= CalendarFrom && it.DateFrom <= CalendarTo)
                            {
                                int dfx = (int)Math.Floor((width / totalDays) * new DateTime(Math.Max(it.DateFrom.Ticks, CalendarFrom.Ticks)).Subtract(CalendarFrom).TotalDays);
                                int dtx = (int)Math.Floor((width / totalDays) * (new DateTime(Math.Min(it.DateTo.Ticks, CalendarTo.Ticks)).Subtract(CalendarFrom).TotalDays + 1));
                                Rectangle rr = new Rectangle(r.X + dfx, r.Y, dtx - dfx, r.Height);
                                using (var fillSolidBrushForUndefined = new SolidBrush(Color.FromArgb(34, 237, 11))) e.Graphics.FillRectangle(fillSolidBrushForUndefined, rr);
                                e.Graphics.DrawRectangle(p, rr);
                            }
                        }
                        else
                        {
                            if (it.DateTo >= CalendarFrom && it.DateFrom <= CalendarTo)
                            {
                                int dfx = (int)Math.Floor((width / totalDays) * new DateTime(Math.Max(it.DateFrom.Ticks, CalendarFrom.Ticks)).Subtract(CalendarFrom).TotalDays);
                                int dtx = (int)Math.Floor((width / totalDays) * (new DateTime(Math.Min(it.DateTo.Ticks, CalendarTo.Ticks)).Subtract(CalendarFrom).TotalDays + 1));
                                Rectangle rr = new Rectangle(r.X + dfx, r.Y, dtx - dfx, r.Height);
                                e.Graphics.FillRectangle(fillSolidBrushForAkt, rr);
                                e.Graphics.DrawRectangle(p, rr);
                            }
                        }
                    }
                    fillSolidBrushForAkt.Dispose();
                }
                // Marking the event handled stops the grid from painting its own content over the
                // timeline.
                e.Handled = true;
            }
        }

        void myGridView_CustomDrawColumnHeader(object sender, DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            if (e.Column == null) return;
            if (e.Column.Name == "Kalendar")
            {
                // The caption is blanked before the default header is painted, so only the month
                // labels drawn below appear as text.
                e.Info.Caption = "";
                e.Painter.DrawObject(e.Info);
                Rectangle bounds = e.Bounds;
                bounds.Height -= 1;
                bounds.Inflate(-2, -2);
                bounds.Height -= 1;
                bounds.Width -= 1;
                float width = bounds.Width;
                float daysInTotal = (int)Math.Ceiling(CalendarTo.Subtract(CalendarFrom).TotalDays + 1);

                Pen p = new Pen(Color.FromArgb(213, 213, 213), 1);
                StringFormat sf = new StringFormat { Alignment = StringAlignment.Center };
                e.Graphics.FillRectangle(Brushes.White, bounds);
                e.Graphics.DrawRectangle(p, bounds);

                for (DateTime d = CalendarFrom; d <= CalendarTo; d = d.AddMonths(1))
                {
                    // Only steps falling on the 1st get a label. AddMonths keeps the day of
                    // CalendarFrom, so labels appear only when CalendarFrom is the first of a
                    // month.
                    if (d.Day == 1)
                    {
                        int widthOfMonth = DateTime.DaysInMonth(d.Year, d.Month);
                        // The header rounds with Ceiling while cell bars use Floor, so a month's
                        // header width is its day count times the pixels per day, rounded up.
                        int widthInPixels = (int)Math.Ceiling(width / daysInTotal * widthOfMonth);
                        int Xoffset = (int)Math.Ceiling(d.Subtract(CalendarFrom).TotalDays);
                        int XoffsetInPixels = (int)Math.Ceiling(width / daysInTotal * Xoffset);
                        Rectangle monthHeader = new Rectangle(bounds.X + XoffsetInPixels, bounds.Y, widthInPixels, bounds.Height);
                        
                        if (d != CalendarFrom)
                        {
                            e.Graphics.DrawLine(p, monthHeader.X, monthHeader.Y + 1, monthHeader.X, monthHeader.Y + monthHeader.Height);
                        }
                        monthHeader.Y = monthHeader.Y + 1;
                        // The label shortens with the space available: under 40 px "MM", under 60
                        // px "MM/yy", otherwise "MM/yyyy". The escaped slash prints a literal "/"
                        // rather than the culture's date separator.
                        if (monthHeader.Width < 40)
                        {
                            e.Cache.DrawString(d.ToString("MM"), e.Info.Appearance.Font, Brushes.Black, monthHeader, sf);
                        } else if (monthHeader.Width < 60)
                        {
                            e.Cache.DrawString(d.ToString("MM\\/yy"), e.Info.Appearance.Font, Brushes.Black, monthHeader, sf);
                        } else
                        {
                            e.Cache.DrawString(d.ToString("MM\\/yyyy"), e.Info.Appearance.Font, Brushes.Black, monthHeader, sf);
                        }

                    }
                }

                e.Handled = true;
            }
        }

        /// <summary>
        /// Supplies the value of the unbound "Kalendar" column from the row's Calendar, which is
        /// what CustomDrawCell receives as CellValue.
        /// </summary>
        void myGridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.Column == null) return;
            if (e.Column.Name == "Kalendar")
            {
                ClientOfferItemEditable row = e.Row as ClientOfferItemEditable;
                e.Value = ((ClientOfferItem)row).Calendar;
            }
        }

        void myGridView_MasterRowEmpty(object sender, MasterRowEmptyEventArgs e)
        {
            // A row is reported as having no detail when its price detail list is null or has no
            // entries.
            if (((ClientOfferItem)(GetRow(e.RowHandle) as ClientOfferItemEditable)).ClientOfferItemPriceDetail == null) e.IsEmpty = true;
            else if (((ClientOfferItem)(GetRow(e.RowHandle) as ClientOfferItemEditable)).ClientOfferItemPriceDetail.Count <= 0) e.IsEmpty = true;
        }

        #endregion
    }

    /// <summary>
    /// Layout info paired with ClientOfferEditableGridView; its View property returns null for any
    /// other view type.
    /// </summary>
    class ClientOfferEditableGridViewInfo : GridViewInfo
    {
        public ClientOfferEditableGridViewInfo(ClientOfferEditableGridView gridView) : base(gridView) { }

        public new ClientOfferEditableGridView View => base.View as ClientOfferEditableGridView;

        public override void CalcRects(Rectangle bounds, bool partital)
        {
            base.CalcRects(bounds, partital);
        }

        /// <summary>
        /// For a ClientOfferEditableGridView detail, the best widths of its visible columns are
        /// summed before the base layout runs. After it runs, DetailBounds grows by the gap between
        /// that sum and the detail's client width, plus the indent. Example: bounds 500, client
        /// 480, sum 620, indent 20 gives 500 + 140 + 20 = 660.
        /// </summary>
        protected override void CalcRowMasterInfo(GridDataRowInfo ri)
        {
            var detailView = View.GetDetailView(ri.RowHandle, View.DefaultRelationIndex) as ClientOfferEditableGridView;
            if (detailView != null)
            {
                var detailInfo = detailView.GetViewInfo() as GridViewInfo;
                int width = 0;
                for (int i = 0; i < detailView.VisibleColumns.Count; i++)
                {
                    width += detailInfo.CalcColumnBestWidth(detailView.VisibleColumns[i]);
                }
                // The base call has to come before the width change, because it sets DetailBounds,
                // which the next line then overwrites.
                base.CalcRowMasterInfo(ri);
                ri.DetailBounds.Width = detailInfo.Bounds.Width + (width - detailInfo.ClientBounds.Width) + ri.DetailIndentBounds.Width;
            } else
            {
                base.CalcRowMasterInfo(ri);
            }
        }
    }
}
