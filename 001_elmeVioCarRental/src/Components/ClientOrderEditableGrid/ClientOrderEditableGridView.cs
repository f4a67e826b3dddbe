/*
 * A master/detail grid view for editable client order items whose "Kalendar" column shows each
 * item's reservations as bars on a timeline. The timeline runs from CalendarFrom to CalendarTo,
 * which callers must set before painting. The unbound-data handler puts the row's Calendar
 * collection into the cell, and the cell and header draw handlers map days to pixels with the same
 * day-width scale. A click on that column turns the row's reservations into tuples and opens
 * CalendarView as a dialog at the month under the cursor. Customization, sorting, filtering and
 * grouping are turned off, and expanded detail views are fitted to their content.
 */
using DevExpress.Utils;
using DevExpress.Utils.Paint;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.Drawing;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using elmeVio.BriraTro.Shared.DataContracts.ClientOffer;
using elmeVio.BriraTro.Shared.DataContracts.ClientOrderEditable;
using elmeVio.BriraTro.Shared.Enums;
using elmeVio.CarRental.Views;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace elmeVio.CarRental.Components.ClientOrderEditableGrid
{
    class ClientOrderEditableGridView : GridView
    {
        /// <summary>
        /// Backing field for DetailViewWidth, which keeps it at 100 or more.
        /// </summary>
        int detailViewWidth;

        #region Init

        public ClientOrderEditableGridView(ClientOrderEditableGridControl ownerGrid)
            : base(ownerGrid)
        {
            Init();
        }

        public ClientOrderEditableGridView()
        {
            Init();
        }

        /// <summary>
        /// Both constructors call this, so every instance gets the same handlers and the same
        /// locked-down options.
        /// </summary>
        private void Init()
        {
            MasterRowExpanded +=
                new CustomMasterRowEventHandler(myGridView_MasterRowExpanded);
            CustomDrawColumnHeader +=
                new ColumnHeaderCustomDrawEventHandler(myGridView_CustomDrawColumnHeader);
            CustomDrawCell +=
                new RowCellCustomDrawEventHandler(myGridView_CustomDrawCell);
            CustomUnboundColumnData += new CustomColumnDataEventHandler(myGridView_CustomUnboundColumnData);
            OptionsCustomization.AllowColumnMoving = false;
            OptionsCustomization.AllowFilter = false;
            OptionsCustomization.AllowSort = false;
            OptionsCustomization.AllowGroup = false;
            OptionsCustomization.AllowQuickHideColumns = false;
            OptionsMenu.EnableColumnMenu = false;
            OptionsView.ShowGroupPanel = false;
            MasterRowEmpty += new MasterRowEmptyEventHandler(myGridView_MasterRowEmpty);
            Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.False;
            CustomDrawEmptyForeground += new DevExpress.XtraGrid.Views.Base.CustomDrawEventHandler(myGridView_CustomDrawEmptyForeground);
            this.Click += new EventHandler(ClientOrderEditableGridControl_Click);
        }

        /// <summary>
        /// Acts only on clicks in the "Kalendar" column, matched by FieldName. The draw handlers
        /// match that column by Name, so both must be "Kalendar".
        /// </summary>
        private void ClientOrderEditableGridControl_Click(object sender, EventArgs e)
        {
            var hitInfo = (sender as ClientOrderEditableGridView).CalcHitInfo((e as DevExpress.Utils.DXMouseEventArgs).X, (e as DevExpress.Utils.DXMouseEventArgs).Y);
            var column = hitInfo.Column;

            if (column != null && column.FieldName == "Kalendar")
            {
                // A hit that lands on no data row has nothing to show, so the dialog is not
                // opened.
                if (this.GetRow(hitInfo.RowHandle) == null)
                    return;

                // Each reservation becomes (from, to, status as int, open-ended flag) for the
                // dialog, which marks orders and offers by the kinds of the offer grid.
                var dates = new List<Tuple<DateTime, DateTime, int, bool>>();

                foreach (var item in (this.GetRow(hitInfo.RowHandle) as ClientOrderItemEditable).Calendar)
                {
                    var status = item.Status == OfferStatus.Reserved ? OfferStatus.Order : item.Status == OfferStatus.Optional ? OfferStatus.Request : item.Status;
                    dates.Add(new Tuple<DateTime, DateTime, int, bool>(item.DateFrom, item.DateTo, (int)status, item.UndefinedDateTo));
                }

                // The dialog receives the mapped reservations, the visible range, and the month
                // that GetClickedMonth works out from the click's X position.
                ControllerUtils.Default.OpenViewAsDialog<CalendarView>(BaseViewMode.DetailMode, data: new Dictionary<string, object>()
                { { "dates", dates } ,{"CalendarFrom", this.CalendarFrom}, { "CalendarTo", this.CalendarTo}, { "Month", GetClickedMonth(column, (e as DevExpress.Utils.DXMouseEventArgs).X)}  });
               
            }
        }

        /// <summary>
        /// Returns the start of the monthly step whose boundary lies nearest to the left of the
        /// click, using the same pixel scale the cell painter uses.
        /// </summary>
        private DateTime GetClickedMonth(GridColumn column, int X)
        {
            // Shrinks the column bounds by the same amount as the cell drawing, so boundaries line
            // up with the drawn month lines.
            var bounds = ((GridViewInfo)GetViewInfo()).ColumnsInfo[column].Bounds;
            bounds.Inflate(-1, -4);

            float width = column.VisibleWidth;
            // This is an inclusive day count. When CalendarTo is 364 days after CalendarFrom,
            // TotalDays + 1 = 365.
            float totalDays = (int)Math.Ceiling(this.CalendarTo.Subtract(this.CalendarFrom).TotalDays + 1);

            DateTime CalendarFromDate = this.CalendarFrom;

            // Steps by whole months from CalendarFrom. Each step's left edge is offset days ×
            // width/totalDays. With 2 px per day, bounds.X = 100 and a click at X = 170, the edges
            // fall at 100, 162 and 218, so the second step is returned.
            for (DateTime day = this.CalendarFrom; day <= this.CalendarTo; day = day.AddMonths(1))
            {
                double daysFromStart = day.Subtract(this.CalendarFrom).TotalDays;
                int X2 = (int)Math.Floor((width / totalDays) * daysFromStart);


                // Later steps overwrite earlier ones, so the last edge to the left of the click
                // wins. A click left of every edge returns CalendarFrom.
                if (bounds.X + X2 < X)
                {
                    CalendarFromDate = day;
                }

            }

            return CalendarFromDate;
        }

        /// <summary>
        /// The visible timeline range. It is read by drawing, click mapping and the dialog, and is
        /// assumed to have CalendarFrom ≤ CalendarTo.
        /// </summary>
        public DateTime CalendarFrom { get; set; }
        public DateTime CalendarTo { get; set; }

        

        public int DetailViewWidth
        {
            get
            {
                return this.detailViewWidth;
            }
            set
            {
                // Values below 100 are raised to 100; for example, 60 is stored as 100.
                this.detailViewWidth = Math.Max(value, 100);
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            this.MasterRowExpanded -= new
                CustomMasterRowEventHandler(myGridView_MasterRowExpanded);
            this.CustomDrawColumnHeader -=
                new ColumnHeaderCustomDrawEventHandler(myGridView_CustomDrawColumnHeader);
            this.CustomDrawCell -=
                new RowCellCustomDrawEventHandler(myGridView_CustomDrawCell);
            this.CustomUnboundColumnData -= new CustomColumnDataEventHandler(myGridView_CustomUnboundColumnData);
            this.MasterRowEmpty -= new MasterRowEmptyEventHandler(myGridView_MasterRowEmpty);
            CustomDrawEmptyForeground -= new DevExpress.XtraGrid.Views.Base.CustomDrawEventHandler(myGridView_CustomDrawEmptyForeground);
            this.Click -= new EventHandler(ClientOrderEditableGridControl_Click);
        }

        /// <summary>
        /// Must match the registrator's ViewName so the framework links this view to its
        /// registration.
        /// </summary>
        protected override string ViewName
        {
            get
            {
                return "MyGridView";
            }
        }

        #endregion

        #region Event Handlers

        void myGridView_MasterRowExpanded(object sender, CustomMasterRowEventArgs e)
        {
            // access hierarchical data of cars
            GridView detailView = ((GridView)sender).GetDetailView(e.RowHandle, e.RelationIndex) as GridView;

            // Resizing is allowed only around the best-fit call. Afterwards users can't resize the
            // detail columns.
            detailView.OptionsCustomization.AllowColumnResizing = true;
            detailView.BestFitColumns();
            detailView.OptionsCustomization.AllowColumnResizing = false;
        }

        void myGridView_CustomDrawEmptyForeground(object sender, DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs e)
        {
            // The notice is drawn only when the view has no rows; otherwise the foreground is left
            // as it is.
            if ((sender as GridView).RowCount != 0) return;

            StringFormat sf = new StringFormat()
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center
            };

            e.Graphics.DrawString("Žiadne záznamy na zobrazenie.", e.Appearance.Font, SystemBrushes.ControlDark, new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height), sf);
        }




        /// <summary>
        /// Paints the "Kalendar" cell as a timeline. Month lines come first, then Optional,
        /// Alternative and Reserved bars in three passes, so reserved bars end up on top of the
        /// hatched ones.
        /// </summary>
        void myGridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column == null)
                return;

            if (e.Column.Name == "Kalendar")
            {
                // The background is cleared before the value checks. A null or non-CalendarItems
                // value returns with Handled still false, so the grid's default painting still
                // runs.
                e.Graphics.FillRectangle(Brushes.White, e.Bounds);

                if (e.CellValue == null)
                {
                    return;
                }

                if (!(e.CellValue is CalendarItems))
                {
                    return;
                }

                Rectangle bounds = e.Bounds;

                // Leaves a 4 px margin above and below the bars, and 1 px at the sides.
                bounds.Inflate(-1, -4);

                CalendarItems items = e.CellValue as CalendarItems;

                float width = bounds.Width;
                // Pixel scale: width/totalDays pixels per day. A 730 px cell showing 365 days
                // gives 2 px per day.
                float totalDays = (int)Math.Ceiling(this.CalendarTo.Subtract(this.CalendarFrom).TotalDays + 1);

                Pen MonthLine = new Pen(Color.FromArgb(213, 213, 213), 1);


                // Steps keep CalendarFrom's day of month, so the lines mark month starts only when
                // CalendarFrom is the first of a month.
                for (DateTime day = this.CalendarFrom; day <= this.CalendarTo; day = day.AddMonths(1))
                {
                    double daysFromStart = day.Subtract(this.CalendarFrom).TotalDays;
                    int X = (int)Math.Floor((width / totalDays) * daysFromStart);

                    // No line is drawn at the left edge of the cell.
                    if (day != this.CalendarFrom)
                        e.Graphics.DrawLine(MonthLine, bounds.X + X, bounds.Y - 6, bounds.X + X, bounds.Y + bounds.Height + 6);
                }


                // Optional items that overlap the range get a sparse hatch, clipped to
                // CalendarFrom..CalendarTo.
                foreach (var item in items)
                {
                    HatchBrush brush;
                    brush = new HatchBrush(HatchStyle.Percent05, Color.Tomato, Color.White);

                    if (item.Status == OfferStatus.Optional &&
                        item.DateTo >= CalendarFrom &&
                        item.DateFrom <= CalendarTo)
                    {
                        // The start is clamped to CalendarFrom, so a bar that began earlier starts
                        // at the left edge.
                        int X = (int)Math.Floor((width / totalDays) * new DateTime(Math.Max(item.DateFrom.Ticks, this.CalendarFrom.Ticks)).Subtract(this.CalendarFrom).TotalDays);
                        // The end is clamped to CalendarTo. The +1 includes the end day, so an
                        // item from day 10 to day 12 at 2 px per day spans X = 20 to X2 = 26,
                        // which is three days.
                        int X2 = (int)Math.Floor((width / totalDays) * (new DateTime(Math.Min(item.DateTo.Ticks, this.CalendarTo.Ticks)).Subtract(this.CalendarFrom).TotalDays + 1));


                        Rectangle b = new Rectangle(bounds.X + X, bounds.Y, X2 - X, bounds.Height);
                        e.Graphics.FillRectangle(brush, b);
                        e.Graphics.DrawRectangle(MonthLine, b);
                    }
                    brush.Dispose();
                }


                // Alternative items get a diagonal hatch and are drawn over any Optional bars.
                foreach (var item in items)
                {
                    HatchBrush brush = new HatchBrush(HatchStyle.BackwardDiagonal, Color.Tomato, Color.White);

                    if (item.Status == OfferStatus.Alternative &&
                        item.DateTo >= CalendarFrom &&
                        item.DateFrom <= CalendarTo)
                    {
                        int X = (int)Math.Floor((width / totalDays) * new DateTime(Math.Max(item.DateFrom.Ticks, this.CalendarFrom.Ticks)).Subtract(this.CalendarFrom).TotalDays);
                        int X2 = (int)Math.Floor((width / totalDays) * (new DateTime(Math.Min(item.DateTo.Ticks, this.CalendarTo.Ticks)).Subtract(this.CalendarFrom).TotalDays + 1));


                        Rectangle b = new Rectangle(bounds.X + X, bounds.Y, X2 - X, bounds.Height);
                        e.Graphics.FillRectangle(brush, b);
                        e.Graphics.DrawRectangle(MonthLine, b);
                    }
                    brush.Dispose();
                }

                // Reserved items are painted last, as solid bars.
                foreach (var item in items)
                {
                    SolidBrush brush = new SolidBrush(Color.Tomato);

                    if (item.Status == OfferStatus.Reserved)
                    {
                        // Reservations with an open end date are filled green instead of tomato.
                        // Their DateTo is still used as the drawn end.
                        if (item.UndefinedDateTo)
                        {
                            if (item.DateTo >= CalendarFrom &&
                            item.DateFrom <= CalendarTo)
                            {
                                int X = (int)Math.Floor((width / totalDays) * new DateTime(Math.Max(item.DateFrom.Ticks, this.CalendarFrom.Ticks)).Subtract(this.CalendarFrom).TotalDays);
                                int X2 = (int)Math.Floor((width / totalDays) * (new DateTime(Math.Min(item.DateTo.Ticks, this.CalendarTo.Ticks)).Subtract(this.CalendarFrom).TotalDays + 1));


                                Rectangle b = new Rectangle(bounds.X + X, bounds.Y, X2 - X, bounds.Height);
                                using (var fillSolidBrushForUndefined = new SolidBrush(Color.FromArgb(34, 237, 11))) e.Graphics.FillRectangle(fillSolidBrushForUndefined, b);
                                e.Graphics.DrawRectangle(MonthLine, b);
                            }
                        }
                        else if (item.DateTo >= CalendarFrom &&
                            item.DateFrom <= CalendarTo)
                        {
                            int X = (int)Math.Floor((width / totalDays) * new DateTime(Math.Max(item.DateFrom.Ticks, this.CalendarFrom.Ticks)).Subtract(this.CalendarFrom).TotalDays);
                            int X2 = (int)Math.Floor((width / totalDays) * (new DateTime(Math.Min(item.DateTo.Ticks, this.CalendarTo.Ticks)).Subtract(this.CalendarFrom).TotalDays + 1));


                            Rectangle b = new Rectangle(bounds.X + X, bounds.Y, X2 - X, bounds.Height);
                            e.Graphics.FillRectangle(brush, b);
                            e.Graphics.DrawRectangle(MonthLine, b);
                        }
                    }
                    brush.Dispose();
                }

                // Marks the cell as handled so the grid doesn't draw its default text over the
                // timeline.
                e.Handled = true;
            }
        }


        /// <summary>
        /// Draws the "Kalendar" header as a strip of month labels that line up with the cell's
        /// month lines.
        /// </summary>
        void myGridView_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            if (e.Column == null)
                return;

            if (e.Column.Name == "Kalendar")
            {
                // The caption is cleared before the standard header background is painted, so only
                // the month labels appear on top of it.
                e.Info.Caption = "";
                e.Painter.DrawObject(e.Info);

                Rectangle bounds = e.Bounds;
                // Trims the height, insets the strip by 2 px on each side, then trims 1 px more in
                // height and width so the white strip and its border fit inside the header frame.
                bounds.Height = bounds.Height - 1;

                bounds.Inflate(-2, -2);

                bounds.Height = bounds.Height - 1;

                bounds.Width = bounds.Width - 1;


                float width = bounds.Width;
                float totalDays = (int)Math.Ceiling(this.CalendarTo.Subtract(this.CalendarFrom).TotalDays + 1);


                Pen p = new Pen(Color.FromArgb(213, 213, 213), 1);

                StringFormat sf = new StringFormat() { Alignment = StringAlignment.Center };

                e.Graphics.FillRectangle(Brushes.White, bounds);
                e.Graphics.DrawRectangle(p, bounds);

                // Uses the same monthly stepping as the cells, but labels only steps that fall on
                // the first of a month.
                for (DateTime day = this.CalendarFrom; day <= this.CalendarTo; day = day.AddMonths(1))
                {
                    if (day.Day == 1)
                    {
                        int days = DateTime.DaysInMonth(day.Year, day.Month);
                        // A label is as wide as its month. At 2 px per day, a 31-day month is 62
                        // px wide.
                        int widthInPixels = (int)Math.Ceiling(width / totalDays * days);

                        int daysFromStart = (int)Math.Ceiling(day.Subtract(this.CalendarFrom).TotalDays);
                        int xOffsetInPixels = (int)Math.Ceiling(width / totalDays * daysFromStart);

                        Rectangle PaintBounds = new Rectangle(bounds.X + xOffsetInPixels, bounds.Y, widthInPixels, bounds.Height);

                        if (day != this.CalendarFrom)
                            e.Graphics.DrawLine(p, PaintBounds.X, PaintBounds.Y + 1, PaintBounds.X, PaintBounds.Y + PaintBounds.Height);

                        PaintBounds.Y = PaintBounds.Y + 1;

                        // The format follows the width: under 40 px "MM", under 60 px "MM/yy",
                        // otherwise "MM/yyyy". The escaped slash keeps a literal "/" whatever the
                        // culture's date separator is.
                        if (PaintBounds.Width < 40)
                            e.Cache.DrawString(day.ToString("MM"), e.Info.Appearance.Font, Brushes.Black, PaintBounds, sf);
                        else if (PaintBounds.Width < 60)
                            e.Cache.DrawString(day.ToString(@"MM\/yy"), e.Info.Appearance.Font, Brushes.Black, PaintBounds, sf);
                        else e.Cache.DrawString(day.ToString(@"MM\/yyyy"), e.Info.Appearance.Font, Brushes.Black, PaintBounds, sf);
                    }
                }


                e.Handled = true;
            }
        }

        /// <summary>
        /// Supplies the unbound "Kalendar" value: the row's Calendar collection, which the cell
        /// painter expects to be CalendarItems.
        /// </summary>
        void myGridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.Column == null)
                return;

            if (e.Column.Name == "Kalendar")
            {
                var listItem = e.Row as ClientOrderItemEditable;
                e.Value = listItem.Calendar;

            }
        }

        /// <summary>
        /// A row counts as having no detail when ClientOfferItemPriceDetail is null or empty, so
        /// the grid offers no detail for it. The row itself is assumed to be a
        /// ClientOrderItemEditable.
        /// </summary>
        void myGridView_MasterRowEmpty(object sender, MasterRowEmptyEventArgs e)
        {
            if ((this.GetRow(e.RowHandle) as ClientOrderItemEditable).ClientOfferItemPriceDetail == null)
            {
                e.IsEmpty = true;
            }
            else if ((this.GetRow(e.RowHandle) as ClientOrderItemEditable).ClientOfferItemPriceDetail.Count <= 0)
            {
                e.IsEmpty = true;
            }
        }

        #endregion
    }
}
