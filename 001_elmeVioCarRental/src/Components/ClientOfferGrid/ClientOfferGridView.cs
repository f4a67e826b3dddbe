/*
 * A DevExpress grid view for client offers that draws an unbound "Kalendar" column as a timeline
 * between CalendarFrom and CalendarTo. Both constructors lock down sorting, filtering, grouping
 * and column menus, then subscribe handlers that supply the column's data, paint its header and
 * cells, and size or suppress detail rows. Clicking a timeline cell opens CalendarView with the
 * row's calendar entries and the month under the pointer. Header, cells and click mapping all
 * share one scale: the column width divided by the inclusive day count of the range.
 * ClientOfferGridViewInfo widens a row's detail area when its detail view is also a
 * ClientOfferGridView.
 */
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Drawing.Helpers;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using elmeVio.BriraTro.Shared;
using elmeVio.BriraTro.Shared.DataContracts.ClientOffer;
using elmeVio.BriraTro.Shared.Enums;
using elmeVio.CarRental.Views;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace elmeVio.CarRental.Components.ClientOfferGrid
{
    /// <summary>
    /// CalendarFrom and CalendarTo must be set before rows are painted or clicked, since every
    /// timeline position is measured from them.
    /// </summary>
    class ClientOfferGridView : GridView
    {
        private int detailViewWidth;
        /// <summary>
        /// Used when the view is built for a ClientOfferGridControl; it wires the same handlers as
        /// the parameterless constructor except CustomDrawEmptyForeground.
        /// </summary>
        public ClientOfferGridView(ClientOfferGridControl ownerGrid)
            : base(ownerGrid)
        {
            MasterRowExpanded += new CustomMasterRowEventHandler(this.myGridView_MasterRowExpanded); 
            CustomDrawColumnHeader += myGridView_CustomDrawColumnHeader;
            CustomDrawCell += myGridView_CustomDrawCell;
            CustomUnboundColumnData += this.myGridView_CustomUnboundColumnData;

            //allow no group sorting and filtering
            OptionsCustomization.AllowColumnMoving = false;
            OptionsCustomization.AllowFilter = false;
            OptionsCustomization.AllowSort = false;
            OptionsCustomization.AllowGroup = false;

            OptionsCustomization.AllowQuickHideColumns = false;
            OptionsMenu.EnableColumnMenu = false;

            //remove the griup bar
            OptionsView.ShowGroupPanel = false;

            MasterRowEmpty += myGridView_MasterRowEmpty;

            Click += ClientOfferGridControl_Click;
        }
        
        /// <summary>
        /// Reacts only to clicks on the "Kalendar" column of a data row; clicks elsewhere, or on a
        /// row handle with no row object, do nothing.
        /// </summary>
        private void ClientOfferGridControl_Click(object sender, EventArgs e)
        {
            // The event args are cast to DXMouseEventArgs to obtain the click coordinates that
            // CalcHitInfo needs.
            var hitInfo = ((sender as ClientOfferGridView).CalcHitInfo((e as DevExpress.Utils.DXMouseEventArgs).X, (e as DevExpress.Utils.DXMouseEventArgs).Y));

            if (hitInfo.Column?.FieldName == "Kalendar")
            {
                if (this.GetRow(hitInfo.RowHandle) == null)
                {
                    return;
                }
                // Each CalendarItem becomes a tuple of start, end, status as an int and the
                // undefined-end flag, which is the shape passed under the "dates" key.
                List<Tuple<DateTime, DateTime, int, bool>> calendarItems = new List<Tuple<DateTime, DateTime, int, bool>>();
                foreach(CalendarItem item in (this.GetRow(hitInfo.RowHandle) as ClientOfferItem).Calendar)
                {
                    calendarItems.Add(new Tuple<DateTime, DateTime, int, bool>(item.DateFrom, item.DateTo, (int)item.Status, item.UndefinedDateTo));
                }

                // The dialog also gets the visible range and the month under the click, so it can
                // open on the same period the user pointed at.
                ControllerUtils.Default.OpenViewAsDialog<CalendarView>(BaseViewMode.DetailMode, null, new Dictionary<string, object>()
                {
                    { "dates", calendarItems },{"CalendarFrom", CalendarFrom }, { "CalendarTo", CalendarTo }, {"Month", GetClickedMonth(hitInfo.Column, (e as DevExpress.Utils.DXMouseEventArgs).X) }
                });
            }
        }

        /// <summary>
        /// Maps a horizontal pixel position to the last month start lying left of it. Month starts
        /// are CalendarFrom plus whole months, placed at floor(width / days * daysFromStart).
        /// Example: days = 91 and width 910 give 10 px per day, so a month starting 31 days in sits
        /// at x = 310 from the cell's left edge; a click at 320 past that edge returns that month,
        /// a click at 300 returns CalendarFrom.
        /// </summary>
        private DateTime GetClickedMonth(GridColumn column, int X)
        {
            // The cell bounds are inset the same way the cell painter insets them, so the left
            // edge matches the drawn timeline.
            var r = ((this.GetViewInfo() as GridViewInfo).ColumnsInfo[column]).Bounds;
            r.Inflate(-1, -4);
            float w = column.VisibleWidth;
            // The range counts both ends, so equal From and To give 1 day, and the divisor is
            // never zero for a valid range.
            float days = (int)Math.Ceiling(((TimeSpan)(CalendarTo.Subtract(CalendarFrom))).TotalDays + 1);
            var month = CalendarFrom;
            for (DateTime d = CalendarFrom; d <= CalendarTo; d = d.AddMonths(1))
            {
                double dx = (((TimeSpan)d.Subtract(CalendarFrom))).TotalDays;
                var x = (int)Math.Floor(w / days * dx);
                // Later month starts overwrite earlier ones while they stay left of the click, so
                // the loop keeps the nearest one.
                if (r.X + x < X)
                {
                    month = d;
                }
            }
            return month;
        }
        
        /// <summary>
        /// Parameterless constructor used when the view is created without an owner grid; it also
        /// hooks the empty-grid text and starts DetailViewWidth at 0.
        /// </summary>
        public ClientOfferGridView()
            : base()
        {
            MasterRowExpanded += new CustomMasterRowEventHandler(this.myGridView_MasterRowExpanded);
            CustomDrawColumnHeader += myGridView_CustomDrawColumnHeader;
            CustomDrawCell += myGridView_CustomDrawCell;
            CustomUnboundColumnData += this.myGridView_CustomUnboundColumnData;

            //allow no group sorting and filtering
            OptionsCustomization.AllowColumnMoving = false;
            OptionsCustomization.AllowFilter = false;
            OptionsCustomization.AllowSort = false;
            OptionsCustomization.AllowGroup = false;

            OptionsCustomization.AllowQuickHideColumns = false;
            OptionsMenu.EnableColumnMenu = false;

            //remove the griup bar
            OptionsView.ShowGroupPanel = false;

            MasterRowEmpty += myGridView_MasterRowEmpty;
            CustomDrawEmptyForeground += myGridView_CustomDrawEmptyForeground;
            Click += ClientOfferGridControl_Click;
            detailViewWidth = 0;
        }

        public DateTime CalendarFrom { get; set; }
        public DateTime CalendarTo { get; set; }

        /// <summary>
        /// Sets, calculates and retrieves the minimal width of DetailView.
        /// </summary>        
        public int DetailViewWidth
        {
            get { return detailViewWidth; }
            // Any value below 100 is stored as 100, so after the first assignment the width is at
            // least 100; until then the getter returns the initial 0.
            set { detailViewWidth = Math.Max(value, 100); }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // Removes each handler added by the constructors so the view no longer holds
            // references to its own callbacks.
            MasterRowExpanded -= new CustomMasterRowEventHandler(this.myGridView_MasterRowExpanded);
            CustomDrawColumnHeader -= myGridView_CustomDrawColumnHeader;
            CustomDrawCell -= myGridView_CustomDrawCell;
            CustomUnboundColumnData -= this.myGridView_CustomUnboundColumnData;
            MasterRowEmpty -= myGridView_MasterRowEmpty;
            CustomDrawEmptyForeground -= myGridView_CustomDrawEmptyForeground;
            Click -= ClientOfferGridControl_Click;
        }
        
        /// <summary>
        /// The name by which DevExpress identifies this view type.
        /// </summary>
        protected override string ViewName
        {
            get { return "MyGridView"; }
        }

        /// <summary>
        /// Column resizing is switched on only around BestFitColumns and off again, so the detail
        /// view's columns are fitted to content while users still cannot resize them.
        /// </summary>
        private void myGridView_MasterRowExpanded(object sender, CustomMasterRowEventArgs e)
        {
            GridView view = ((GridView)sender).GetDetailView(e.RowHandle, e.RelationIndex) as GridView;
            view.OptionsCustomization.AllowColumnResizing = true;
            view.BestFitColumns();
            view.OptionsCustomization.AllowColumnResizing = false;
        }

        /// <summary>
        /// Paints the "Kalendar" cell: a white background, grey month dividers, then one rectangle
        /// per calendar entry clipped to the visible range.
        /// </summary>
        private void myGridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column == null)
            {
                return;
            }

            if (e.Column.Name == "Kalendar")
            {
                e.Graphics.FillRectangle(Brushes.White, e.Bounds);
                // A null or non-CalendarItems value leaves just the white background, and the
                // default painter still runs because Handled stays false.
                if (e.CellValue == null || !(e.CellValue is CalendarItems))
                {
                    return;
                }

                // The inset rectangle leaves a 1 px margin at each side and 4 px above and below
                // for the bars.
                var r = e.Bounds;
                r.Inflate(-1, -4);
                var items = e.CellValue as CalendarItems;
                float w = r.Width;
                float days = (int)Math.Ceiling(((TimeSpan)(CalendarTo.Subtract(CalendarFrom))).TotalDays + 1);
                var p = new Pen(Color.FromArgb(213,213,213), 1f);

                //draw months
                for (DateTime d = CalendarFrom; d <= CalendarTo; d = d.AddMonths(1))
                {
                    // Divider positions use the same width / days scale as the header and
                    // GetClickedMonth, so the cell lines up with the month labels.
                    double dx = (((TimeSpan)d.Subtract(CalendarFrom))).TotalDays;
                    var x = (int)Math.Floor(w / days * dx);
                    // No divider is drawn at CalendarFrom because that is the cell's left edge;
                    // the lines reach 6 px past the inset rectangle at top and bottom.
                    if (d != CalendarFrom)
                        e.Graphics.DrawLine(p, r.X + x, r.Y-6, r.X + x, r.Y + r.Height+6);
                }
                           
                //value                 
                foreach (CalendarItem item in items)
                {
                    // Entries are drawn in three passes by status: Reserved with a sparse hatch,
                    // then ConfirmedByOperator with a diagonal hatch, then Confirmed solid, so
                    // later passes paint over earlier ones where periods overlap.
                    var brush = new HatchBrush(HatchStyle.Percent05, Color.Tomato, Color.White);
                    if (item.Status == OfferStatus.Reserved)
                    {
                        // Entries wholly before CalendarFrom or after CalendarTo are skipped;
                        // partial overlaps are clamped to the range below.
                        if (item.DateTo < CalendarFrom || item.DateFrom > CalendarTo)
                        {
                            continue;
                        }
                        // The start offset is the later of DateFrom and CalendarFrom, measured in
                        // days from CalendarFrom.
                        double dx = (((TimeSpan)(new DateTime(Math.Max(item.DateFrom.Ticks, CalendarFrom.Ticks))).Subtract(CalendarFrom))).TotalDays;
                        var x = (int)Math.Floor(w / days * dx);
                        // One day is added to the clamped end so DateTo's own day is covered.
                        // Example: at 10 px per day, an entry on day offsets 10 to 19 gives x =
                        // 100 and xs = 200, a bar 100 px wide.
                        double dxs = (((TimeSpan)(new DateTime(Math.Min(item.DateTo.Ticks, CalendarTo.Ticks))).Subtract(CalendarFrom))).TotalDays + 1;
                        var xs = (int)Math.Floor(w / days * dxs);

                        var rectangle = new Rectangle(r.X + x, r.Y, xs - x, r.Height);
                        e.Graphics.FillRectangle(brush, rectangle);
                        e.Graphics.DrawRectangle(p, rectangle);
                    }
                }

                foreach (CalendarItem item in items)
                {
                    var brush = new HatchBrush(HatchStyle.BackwardDiagonal, Color.Tomato, Color.White);
                    if (item.Status == OfferStatus.ConfirmedByOperator)
                    {
                        if (item.DateTo < CalendarFrom || item.DateFrom > CalendarTo)
                        {
                            continue;
                        }
                        double dx = (((TimeSpan)(new DateTime(Math.Max(item.DateFrom.Ticks, CalendarFrom.Ticks))).Subtract(CalendarFrom))).TotalDays;
                        var x = (int)Math.Floor(w / days * dx);
                        double dxs = (((TimeSpan)(new DateTime(Math.Min(item.DateTo.Ticks, CalendarTo.Ticks))).Subtract(CalendarFrom))).TotalDays + 1;
                        var xs = (int)Math.Floor(w / days * dxs);

                        var rectangle = new Rectangle(r.X + x, r.Y, xs - x, r.Height);
                        e.Graphics.FillRectangle(brush, rectangle);
                        e.Graphics.DrawRectangle(p, rectangle);
                    }
                }

                // Confirmed entries are painted last and on top of the hatched ones.
                foreach (CalendarItem item in items)
                {
                    var brush = new SolidBrush(Color.Tomato);
                    if (item.Status == OfferStatus.Confirmed)
                    {
                        // A confirmed entry flagged with an undefined end is drawn in green
                        // instead of tomato red, still clipped at its DateTo.
                        if (item.UndefinedDateTo)
                        {
                            if (item.DateTo < CalendarFrom || item.DateFrom > CalendarTo)
                            {
                                continue;
                            }
                            double dx = (((TimeSpan)(new DateTime(Math.Max(item.DateFrom.Ticks, CalendarFrom.Ticks))).Subtract(CalendarFrom))).TotalDays;
                            var x = (int)Math.Floor(w / days * dx);
                            double dxs = (((TimeSpan)(new DateTime(Math.Min(item.DateTo.Ticks, CalendarTo.Ticks))).Subtract(CalendarFrom))).TotalDays + 1;
                            var xs = (int)Math.Floor(w / days * dxs);

                            var rectangle = new Rectangle(r.X + x, r.Y, xs - x, r.Height);
                            e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(34, 237, 11)), rectangle); //green
                            e.Graphics.DrawRectangle(p, rectangle);
                        }
                        else
                        {
                            if (item.DateTo < CalendarFrom || item.DateFrom > CalendarTo)
                            {
                                continue;
                            }

                            double dx = (((TimeSpan)(new DateTime(Math.Max(item.DateFrom.Ticks, CalendarFrom.Ticks))).Subtract(CalendarFrom))).TotalDays;
                            var x = (int)Math.Floor(w / days * dx);
                            double dxs = (((TimeSpan)(new DateTime(Math.Min(item.DateTo.Ticks, CalendarTo.Ticks))).Subtract(CalendarFrom))).TotalDays + 1;
                            var xs = (int)Math.Floor(w / days * dxs);

                            var rectangle = new Rectangle(r.X + x, r.Y, xs - x, r.Height);
                            e.Graphics.FillRectangle(brush, rectangle);
                            e.Graphics.DrawRectangle(p, rectangle);
                        }
                    }
                }

                // Marking the event handled stops the grid from drawing the default cell content
                // over the timeline.
                e.Handled = true;
            }
        }
        
        private void myGridView_CustomDrawEmptyForeground(object sender, CustomDrawEventArgs e)
        {

            // Display custom text if there're no records to display in this grid.
            GridView view = sender as GridView;
            // The placeholder text is drawn only when the view has no rows, centred in the empty
            // area.
            if (view.RowCount != 0) return;

            StringFormat fmt = new StringFormat();
            fmt.Alignment = fmt.LineAlignment = StringAlignment.Center;
            e.Graphics.DrawString("Žiadne záznamy na zobrazenie.", e.Appearance.Font, SystemBrushes.ControlDark,
                new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height), fmt);
        }
       
        private void myGridView_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            // Display a custom caption for the specified column.

            if (e.Column == null)
            {
                return;
            }   

            if (e.Column.Name == "Kalendar")
            {
                // The caption is cleared before the standard header background is painted, so no
                // column title shows under the month labels.
                e.Info.Caption = "";

                e.Painter.DrawObject(e.Info);

                // The rectangle is shrunk by 2 px on each side and 1 px more in height and width,
                // leaving a framed white strip inside the header.
                Rectangle r = e.Bounds;
                r.Height -= 1;
                r.Inflate(-2, -2);
                r.Height -= 1;
                r.Width -= 1;
                float w = r.Width;
                float days = (int) Math.Ceiling(((TimeSpan) (CalendarTo.Subtract(CalendarFrom))).TotalDays + 1);
                var p = new Pen(Color.FromArgb(213, 213, 213), 1f);
                var sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                e.Graphics.FillRectangle(Brushes.White, r);
                e.Graphics.DrawRectangle(p, r);

                // Labels and dividers are drawn only where d falls on day 1, and d keeps
                // CalendarFrom's day of month, so months are labelled only when CalendarFrom is a
                // first of the month.
                for (DateTime d = CalendarFrom; d <= CalendarTo; d = d.AddMonths(1))
                {
                    if (d.Day == 1)
                    {
                        int monthdays = DateTime.DaysInMonth(d.Year, d.Month);
                        // Each label box is that month's day count on the shared scale. Example:
                        // at 5 px per day a 31-day month gets ceil(155) = 155 px and its box
                        // starts at ceil(5 × daysFromStart).
                        int width = (int) Math.Ceiling((w/days*monthdays));
                        int daysFromStart = (int)Math.Ceiling((((TimeSpan)(d.Subtract(CalendarFrom))).TotalDays));
                        var monthHeader = new Rectangle(r.X + (int)Math.Ceiling((w / days * daysFromStart)), r.Y, width, r.Height);
                        if (d != CalendarFrom)
                            e.Graphics.DrawLine(p, monthHeader.X, monthHeader.Y+1, monthHeader.X, monthHeader.Y + monthHeader.Height);
                        monthHeader.Y += 1;
                        // The label format follows the available width: under 40 px only the month
                        // number, under 60 px month and two-digit year, otherwise month and
                        // four-digit year; the escaped slash prints a literal "/" rather than the
                        // culture's date separator.
                        if (monthHeader.Width < 40)
                        {
                            e.Cache.DrawString(d.ToString("MM"), e.Info.Appearance.Font, Brushes.Black, monthHeader, sf);
                        }
                        else if (monthHeader.Width < 60)
                        {
                            e.Cache.DrawString(d.ToString(@"MM\/yy"), e.Info.Appearance.Font, Brushes.Black, monthHeader, sf);
                        }
                        else
                        {
                            e.Cache.DrawString(d.ToString(@"MM\/yyyy"), e.Info.Appearance.Font, Brushes.Black, monthHeader, sf);
                        }
                    }
                }

                e.Handled = true;
            }
        }

        /// <summary>
        /// The unbound "Kalendar" cell takes the row's Calendar collection as its value, which is
        /// what the cell painter expects to find as CalendarItems.
        /// </summary>
        private void myGridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            // Specifies an actual value for the Unbound column cell.

            if (e.Column == null)
            {
                return;
            }

            if (e.Column.Name == "Kalendar")
            {
                // The row is assumed to be a ClientOfferItem; any other row object would make the
                // property access fail.
                var row = e.Row as ClientOfferItem;
                e.Value = row.Calendar;
            }
        }

        /// <summary>
        /// A master row whose offer item has no price detail entries is reported as empty, so it
        /// has no detail to expand.
        /// </summary>
        private void myGridView_MasterRowEmpty(object sender, MasterRowEmptyEventArgs e)
        {
            if ((this.GetRow(e.RowHandle) as ClientOfferItem).ClientOfferItemPriceDetail.Count <= 0)
            {
                e.IsEmpty = true;
            }
        }        
    }

    /// <summary>
    /// View info for ClientOfferGridView that changes only how wide master-row detail areas are
    /// laid out.
    /// </summary>
    class ClientOfferGridViewInfo : GridViewInfo
    {
        public ClientOfferGridViewInfo(ClientOfferGridView gridView) : base(gridView) { }
        
        /// <summary>
        /// Hides the base View with a typed one; it is null if the underlying view is not a
        /// ClientOfferGridView.
        /// </summary>
        public new ClientOfferGridView View
        {
            get { return base.View as ClientOfferGridView; }
        }

        public override void CalcRects(Rectangle bounds, bool partital)
        {
            base.CalcRects(bounds, partital);
        }
        
        /// <summary>
        /// When the row's detail view is a ClientOfferGridView, the detail area is widened to fit
        /// its columns at best-fit width; for any other detail view the base layout is used
        /// unchanged.
        /// </summary>
        protected override void CalcRowMasterInfo(GridDataRowInfo ri)
        {
            ClientOfferGridView v = View.GetDetailView(ri.RowHandle, View.DefaultRelationIndex) as ClientOfferGridView;
            if (v != null)
            {
                GridViewInfo info = v.GetViewInfo() as GridViewInfo;
                int viewWidth = 0;
                // Sums the best-fit width of every visible detail column to get the width the
                // detail content needs.
                for (int i = 0; i < v.VisibleColumns.Count; i++)
                    viewWidth += info.CalcColumnBestWidth(v.VisibleColumns[i]);
                // The base layout runs first, and only its detail width is then overridden.
                base.CalcRowMasterInfo(ri);
                // The new width is the detail view's outer width plus the gap between the needed
                // width and its client width, plus the indent. Example: outer 500, client 480 and
                // best-fit total 600 give 500 + 120 + indent.
                ri.DetailBounds.Width = info.Bounds.Width + (viewWidth - info.ClientBounds.Width) + ri.DetailIndentBounds.Width;
            }
            else base.CalcRowMasterInfo(ri);
        }
    }

}
