/*
 * Shows, in a read-only calendar of three months side by side, when periods from the view's Data
 * are booked. RefreshView pulls a list of (start, end, type, flag) tuples out of the Data
 * dictionary. It splits the list into four categories and merges the overlapping ranges within
 * each category. The day-cell draw handler paints those merged ranges as fills, and the tooltip
 * handler lists the ranges that touch the day under the mouse.
 */
using DevExpress.XtraBars;
using elmeVio.CarRental.Components;
using elmeVio.BriraTro.Shared.Enums;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using elmeVio.CarRental.Models;
using System.Drawing;
using System.Globalization;
using System.Drawing.Drawing2D;
using Itenso.TimePeriod;

namespace elmeVio.CarRental.Views
{
    public partial class CalendarView : BaseView
    {
         
        /// <summary>
        /// Raw tuples of start, end, category number and a flag that separates the type 3 entries.
        /// The list stays null until the first RefreshView, and the draw handler checks it for that
        /// reason.
        /// </summary>
        List<Tuple<DateTime, DateTime,int,bool>> dates;
        #region Properties
        [Dependency]
        public LoginModel LoginModel { get; set; }
        /// <summary>
        /// The bounds and the shown month come from Data and are applied to the calendar in
        /// RefreshView.
        /// </summary>
        DateTime? CalendarFrom;
        DateTime? CalendarTo;
        DateTime? Month;
        #endregion
        /// <summary>
        /// The merged periods for types 1, 2 and 3 (flag false) and for type 3 (flag true). The
        /// draw and tooltip handlers both read them.
        /// </summary>
        ITimePeriodCollection intersectedPeriodsRequirements;
        ITimePeriodCollection intersectedPeriodsOffers;
        ITimePeriodCollection intersectedPeriodsOrders;
        ITimePeriodCollection intersectedPeriodsOrdersWithoutEnd;
       


        /// <summary>
        /// Hooks the per-cell drawing and attaches the tooltip controller, whose
        /// GetActiveObjectInfo handler is wired in InitializeComponent.
        /// </summary>
        public CalendarView()
        {
            InitializeComponent();
            calendarControl1.CustomDrawDayNumberCell += CalendarControl1_CustomDrawDayNumberCell;
            calendarControl1.ToolTipController = toolTipController1;
        }
        public override void UpdateViewLayout()
        {
            base.UpdateViewLayout();
        }
        public override void RefreshView()
        {
            base.RefreshView();
            // The Data dictionary must hold all four keys, or the indexer throws. CalendarFrom,
            // CalendarTo and Month must also hold DateTime values, because the casts with as give
            // null for anything else and the .Value calls below then throw.
            dates = (Data as Dictionary<string, object>)["dates"] as List<Tuple<DateTime, DateTime, int, bool>>;
            CalendarFrom = (Data as Dictionary<string, object>)["CalendarFrom"] as DateTime?;
            CalendarTo = (Data as Dictionary<string, object>)["CalendarTo"] as DateTime?;
            Month = (Data as Dictionary<string, object>)["Month"] as DateTime?;

            // Flag true is used only with type 3, so types 1 and 2 keep just their flag-false
            // entries. The collections are built before the calendar is configured, so they exist
            // for any cell painting that follows.
            intersectedPeriodsOrdersWithoutEnd = GetIntersectedPeriods(dates, 3, true);
            intersectedPeriodsOrders = GetIntersectedPeriods(dates, 3, false);
            intersectedPeriodsOffers = GetIntersectedPeriods(dates, 2, false);
            intersectedPeriodsRequirements = GetIntersectedPeriods(dates, 1, false);

            calendarControl1.MinValue = CalendarFrom.Value;
            calendarControl1.MaxValue = CalendarTo.Value;
            // Three columns in one row show three consecutive months, starting at Month.
            calendarControl1.ColumnCount = 3;
            calendarControl1.RowCount = 1;
            calendarControl1.DateTime = Month.Value;
        }
        protected override void CustomValidations()
        {
        }
        /// <summary>
        /// The layers are painted in a fixed order: requirements, then offers, then orders, then
        /// orders whose end is unclear. A later layer paints over an earlier one where they share a
        /// cell. The day's range is 00:00:00 to 23:59:59.
        /// </summary>
        private void CalendarControl1_CustomDrawDayNumberCell(object sender, DevExpress.XtraEditors.Calendar.CustomDrawDayNumberCellEventArgs e)
        {
            // This guards against painting before RefreshView has loaded any periods.
            if (dates == null) return;

            e.Style.ForeColor = Color.Black;

            // A light Percent05 hatch in tomato marks the type 1 periods.
            for (int i = 0; i < intersectedPeriodsRequirements.Count; i++)
            {
                if (intersectedPeriodsRequirements[i].IntersectsWith(new TimeRange(new DateTime(e.Date.Year, e.Date.Month, e.Date.Day, 0, 0, 0), new DateTime(e.Date.Year, e.Date.Month, e.Date.Day, 23, 59, 59))))
                {
                    Rectangle bounds = e.Bounds;

                    // Inflate(-1, -1) trims one pixel from each side. A cell 30 pixels wide
                    // becomes 28.
                    bounds.Inflate(-1, -1);
                    Pen borderPen = new Pen(Color.FromArgb(213, 213, 213), 1);
                    HatchBrush hatchBrush = new HatchBrush(HatchStyle.Percent05, Color.Tomato, Color.White);
                    // A period that ends inside this day fills only the left part of the cell,
                    // shortened by 20 pixels. For a 28-pixel-wide cell that leaves 8 pixels. This
                    // test runs first, so a period that both starts and ends inside the same day
                    // is also drawn on the left.
                    if (intersectedPeriodsRequirements[i].End < new DateTime(e.Date.Year, e.Date.Month, e.Date.Day, 23, 59, 59))
                    {
                        bounds.Width = bounds.Width - 20;
                        e.Graphics.FillRectangle(hatchBrush, bounds);
                        e.Graphics.DrawRectangle(borderPen, bounds);
                    }
                    else if (intersectedPeriodsRequirements[i].Start > new DateTime(e.Date.Year, e.Date.Month, e.Date.Day, 0, 0, 0))
                    {
                        bounds.Width = bounds.Width - 20;
                        // A period that starts after midnight fills the right part. The rectangle
                        // is shortened by 20 and moved 20 to the right, so it keeps its right
                        // edge.
                        bounds.X = bounds.X + 20;
                        e.Graphics.FillRectangle(hatchBrush, bounds);
                        e.Graphics.DrawRectangle(borderPen, bounds);
                    }
                    else
                    {
                        e.Graphics.FillRectangle(hatchBrush, bounds);
                        e.Graphics.DrawRectangle(borderPen, bounds);
                    }
                }
            }
            // The type 2 periods use the same partial-cell rules with a diagonal hatch.
            for (int i = 0; i < intersectedPeriodsOffers.Count; i++)
            {
                if (intersectedPeriodsOffers[i].IntersectsWith(new TimeRange(new DateTime(e.Date.Year, e.Date.Month, e.Date.Day, 0, 0, 0), new DateTime(e.Date.Year, e.Date.Month, e.Date.Day, 23, 59, 59))))
                {
                    Rectangle bounds = e.Bounds;

                    bounds.Inflate(-1, -1);
                    Pen borderPen = new Pen(Color.FromArgb(213, 213, 213), 1);
                    HatchBrush hatchBrush = new HatchBrush(HatchStyle.BackwardDiagonal, Color.Tomato, Color.White);
                    if (intersectedPeriodsOffers[i].End < new DateTime(e.Date.Year, e.Date.Month, e.Date.Day, 23, 59, 59))
                    {
                        bounds.Width = bounds.Width - 20;
                        e.Graphics.FillRectangle(hatchBrush, bounds);
                        e.Graphics.DrawRectangle(borderPen, bounds);
                    }
                    else if (intersectedPeriodsOffers[i].Start > new DateTime(e.Date.Year, e.Date.Month, e.Date.Day, 0, 0, 0))
                    {
                        bounds.Width = bounds.Width - 20;
                        bounds.X = bounds.X + 20;
                        e.Graphics.FillRectangle(hatchBrush, bounds);
                        e.Graphics.DrawRectangle(borderPen, bounds);
                    }
                    else
                    {
                        e.Graphics.FillRectangle(hatchBrush, bounds);
                        e.Graphics.DrawRectangle(borderPen, bounds);
                    }
                }
            }
            // The type 3 periods with flag false are filled solid red with no border.
            for (int i = 0; i < intersectedPeriodsOrders.Count; i++)
            {
                if (intersectedPeriodsOrders[i].IntersectsWith(new TimeRange(new DateTime(e.Date.Year, e.Date.Month, e.Date.Day, 0, 0, 0), new DateTime(e.Date.Year, e.Date.Month, e.Date.Day, 23, 59, 59))))
                {
                    Rectangle bounds = e.Bounds;

                    bounds.Inflate(-1, -1);
                    if (intersectedPeriodsOrders[i].End < new DateTime(e.Date.Year, e.Date.Month, e.Date.Day, 23, 59, 59))
                    {
                        bounds.Width = bounds.Width - 20;
                        e.Graphics.FillRectangle(Brushes.Red, bounds);
                    }
                    else if (intersectedPeriodsOrders[i].Start > new DateTime(e.Date.Year, e.Date.Month, e.Date.Day, 0, 0, 0))
                    {
                        bounds.Width = bounds.Width - 20;
                        bounds.X = bounds.X + 20;
                        e.Graphics.FillRectangle(Brushes.Red, bounds);
                    }
                    else
                    {
                        e.Graphics.FillRectangle(Brushes.Red, bounds);

                    }
                }
            }
            
            // The type 3 periods with flag true are filled solid green. They are painted last, so
            // they cover every earlier layer.
            for (int i = 0; i < intersectedPeriodsOrdersWithoutEnd.Count; i++)
            {
                if (intersectedPeriodsOrdersWithoutEnd[i].IntersectsWith(new TimeRange(new DateTime(e.Date.Year, e.Date.Month, e.Date.Day, 0, 0, 0), new DateTime(e.Date.Year, e.Date.Month, e.Date.Day, 23, 59, 59))))
                {
                    Rectangle bounds = e.Bounds;

                    bounds.Inflate(-1, -1);
                    if (intersectedPeriodsOrdersWithoutEnd[i].End < new DateTime(e.Date.Year, e.Date.Month, e.Date.Day, 23, 59, 59))
                    {
                        bounds.Width = bounds.Width - 20;
                        e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(34, 237, 11)), bounds);
                    }
                    else if (intersectedPeriodsOrdersWithoutEnd[i].Start > new DateTime(e.Date.Year, e.Date.Month, e.Date.Day, 0, 0, 0))
                    {
                        bounds.Width = bounds.Width - 20;
                        bounds.X = bounds.X + 20;
                        e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(34, 237, 11)), bounds);
                    }
                    else
                    {
                        e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(34, 237, 11)), bounds);

                    }
                }
            }
        }
        /// <summary>
        /// Returns the periods of one category with overlapping ranges joined together. For
        /// example, 1–5 and 4–8 of a month come back as a single range, 1–8.
        /// </summary>
        private ITimePeriodCollection GetIntersectedPeriods(List<Tuple<DateTime, DateTime,int, bool>> dates, int type,bool undefinedDateTo)
        {
            TimePeriodCollection initialCollection = new TimePeriodCollection();
            foreach (Tuple<DateTime, DateTime, int, bool> item in dates)
            {
                // A tuple counts only if both its category number and its flag match. Entries of
                // any other type are ignored.
                if (type == item.Item3 && undefinedDateTo == item.Item4)
                {
                    initialCollection.Add(new TimeRange(item.Item1, item.Item2));

                }
            }

            // The combiner is the Itenso TimePeriod library's tool for merging overlapping periods
            // into fewer, larger ones.
            TimePeriodCombiner<TimeRange> periodCombiner = new TimePeriodCombiner<TimeRange>();
            ITimePeriodCollection combined = periodCombiner.CombinePeriods(initialCollection);

            return combined;
        }
        #region Save methods
        /// <summary>
        /// The view makes no changes; new and edit modes are disabled in InitializeComponent.
        /// </summary>
        public override bool Save()
        {
            return false;
        }
        #endregion


        /// <summary>
        /// Builds the tooltip text for the day cell under the mouse. The text lists each merged
        /// period that touches that day, one line per period, with a label for its category.
        /// </summary>
        private void toolTipController1_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {

            DevExpress.XtraEditors.Calendar.CalendarHitInfo hit = calendarControl1.GetHitInfo(e.ControlMousePosition);

            // The mouse may be outside any day cell, and in that case no tooltip is produced.
            if (hit == null) return;
            if (hit.Cell == null) return;

            string tooltipText = "";
            for (int i = 0; i < intersectedPeriodsRequirements.Count; i++)
            {
                // The requirement and offer layers are tested with OverlapsWith here, while the
                // drawing code and the order layers below use IntersectsWith.
                if (intersectedPeriodsRequirements[i].OverlapsWith(new TimeRange(new DateTime(hit.Cell.Date.Year, hit.Cell.Date.Month, hit.Cell.Date.Day, 0, 0, 0), new DateTime(hit.Cell.Date.Year, hit.Cell.Date.Month, hit.Cell.Date.Day, 23, 59, 59))))
                {
                    tooltipText = tooltipText + intersectedPeriodsRequirements[i].Start.ToString() + " - " + intersectedPeriodsRequirements[i].End.ToString() + " (Vytvorená ponuka)\n";
                }
            }
            for (int i = 0; i < intersectedPeriodsOffers.Count; i++)
            {
                if (intersectedPeriodsOffers[i].OverlapsWith(new TimeRange(new DateTime(hit.Cell.Date.Year, hit.Cell.Date.Month, hit.Cell.Date.Day, 0, 0, 0), new DateTime(hit.Cell.Date.Year, hit.Cell.Date.Month, hit.Cell.Date.Day, 23, 59, 59))))
                {
                    tooltipText = tooltipText + intersectedPeriodsOffers[i].Start.ToString() + " - " + intersectedPeriodsOffers[i].End.ToString() + " (Odoslaná ponuka)\n";
                }
            }
            // The order ranges are listed in the same layer order used for painting.
            for (int i = 0; i < intersectedPeriodsOrders.Count; i++)
            {
                if (intersectedPeriodsOrders[i].IntersectsWith(new TimeRange(new DateTime(hit.Cell.Date.Year, hit.Cell.Date.Month, hit.Cell.Date.Day, 0, 0, 0), new DateTime(hit.Cell.Date.Year, hit.Cell.Date.Month, hit.Cell.Date.Day, 23, 59, 59))))
                {
                    tooltipText = tooltipText + intersectedPeriodsOrders[i].Start.ToString() + " - " + intersectedPeriodsOrders[i].End.ToString() + " (Objednané)\n";
                }
            }
            for (int i = 0; i < intersectedPeriodsOrdersWithoutEnd.Count; i++)
            {
                if (intersectedPeriodsOrdersWithoutEnd[i].IntersectsWith(new TimeRange(new DateTime(hit.Cell.Date.Year, hit.Cell.Date.Month, hit.Cell.Date.Day, 0, 0, 0), new DateTime(hit.Cell.Date.Year, hit.Cell.Date.Month, hit.Cell.Date.Day, 23, 59, 59))))
                {
                    tooltipText = tooltipText + intersectedPeriodsOrdersWithoutEnd[i].Start.ToString() + " - " + intersectedPeriodsOrdersWithoutEnd[i].End.ToString() + " (Objednané - nejednoznačný dátum ukončenia)\n";
                }
            }

            // When no period touches the day, e.Info is left unset and no tooltip appears.
            if (tooltipText != "")
            {
                DevExpress.Utils.ToolTipControlInfo info = new DevExpress.Utils.ToolTipControlInfo(tooltipText, tooltipText);
                e.Info = info;
            }
        }
    }
}
