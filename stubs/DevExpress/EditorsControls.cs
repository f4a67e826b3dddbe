// Stand-in for the DevExpress.XtraEditors containers and simple controls (forms, panels, group, label, button, calendar, image slider), on System.Windows.Forms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Calendar;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
namespace DevExpress.XtraEditors {
  public class XtraUserControl : UserControl { }
  /// <summary>
  /// Adds nothing to Form here, so the window keeps the system frame; DevExpress's XtraForm can
  /// paint its title bar and border with the current skin.
  /// </summary>
  public class XtraForm : Form { }

  /// <summary>A panel with its Appearance back colour, a border by BorderStyle and an optional ContentImage.</summary>
  public class PanelControl : Panel, ISupportInitialize {
    BorderStyles border; Image content;
    public PanelControl() { SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true); Appearance.Changed += (s, e) => { BackColor = Appearance.Back(SystemColors.Control); Invalidate(); }; }
    public void BeginInit() { }
    public void EndInit() { }
    public AppearanceObject Appearance { get; } = new AppearanceObject();
    public Image ContentImage { get => content; set { content = value; Invalidate(); } }
    /// <summary>
    /// Kept but never read: the panel paints with system colours, whereas in DevExpress this
    /// setting chooses the skin or style the panel is drawn with.
    /// </summary>
    public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
    /// <summary>
    /// Ignored here, so a disabled panel's content looks as its children paint it; in DevExpress,
    /// true draws the disabled panel's content greyed out.
    /// </summary>
    public bool UseDisabledStatePainter { get; set; } = true;
    public new BorderStyles BorderStyle { get => border; set { border = value; PerformLayout(); Invalidate(); } }
    internal int BorderWidth => border == BorderStyles.NoBorder ? 0 : 1;
    public override Rectangle DisplayRectangle { get { var r = base.DisplayRectangle; r.Inflate(-BorderWidth, -BorderWidth); return r; } }
    protected override void OnPaint(PaintEventArgs e) {
      base.OnPaint(e);
      if (content != null) e.Graphics.DrawImage(content, ClientRectangle);
      if (BorderWidth > 0) using (var pen = new Pen(Appearance.Options.UseBorderColor ? Appearance.BorderColor : SystemColors.ControlDark)) e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
    }
  }

  /// <summary>A panel with a caption header; the custom header buttons are drawn in it (before or after the caption).</summary>
  public class GroupControl : PanelControl {
    // scrolls to an editor that its minimum size makes wider than the group
    public GroupControl() { AutoScroll = true; CustomHeaderButtons.Changed += (s, e) => Invalidate(); }
    /// <summary>
    /// These buttons are only painted here: the stub handles no mouse input in the header, so
    /// clicking one raises nothing, while DevExpress's GroupControl reports such clicks through its
    /// CustomButtonClick event.
    /// </summary>
    public DXCollection<DevExpress.XtraEditors.ButtonPanel.IBaseButton> CustomHeaderButtons { get; } = new DXCollection<DevExpress.XtraEditors.ButtonPanel.IBaseButton>();
    public GroupElementLocation CustomHeaderButtonsLocation { get; set; }
    int HeaderHeight => Font.Height + 8;
    public override Rectangle DisplayRectangle { get { var r = base.DisplayRectangle; r.Y += HeaderHeight; r.Height -= HeaderHeight; return r; } }
    protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
    protected override void OnScroll(ScrollEventArgs se) { base.OnScroll(se); Invalidate(); }
    protected override void OnPaint(PaintEventArgs e) {
      base.OnPaint(e);
      var g = e.Graphics; var h = new Rectangle(0, 0, Width, HeaderHeight);
      using (var b = new SolidBrush(ControlPaint.Light(SystemColors.Control))) g.FillRectangle(b, h);
      g.DrawLine(SystemPens.ControlDark, 0, h.Bottom - 1, Width, h.Bottom - 1);
      g.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
      using (var f = new Font(Font, FontStyle.Bold)) {
        int x = 6, tw = TextRenderer.MeasureText(g, Text ?? "", f).Width;
        var buttons = CustomHeaderButtons.Select(b => b.Properties as ButtonPanel.ButtonProperties).Where(p => p != null && p.Visible).ToList();
        int bw = buttons.Sum(p => ButtonWidth(g, p) + 2);
        int textX = CustomHeaderButtonsLocation == GroupElementLocation.BeforeText ? x + bw + 4 : x;
        TextRenderer.DrawText(g, Text ?? "", f, new Rectangle(textX, 0, Math.Max(0, Width - textX - 4), h.Height), Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
        int bx = CustomHeaderButtonsLocation == GroupElementLocation.BeforeText ? x : CustomHeaderButtonsLocation == GroupElementLocation.AfterText ? textX + tw + 6 : Width - bw - 4;
        foreach (var p in buttons) {
          var r = new Rectangle(bx, 3, ButtonWidth(g, p), h.Height - 6); bx += r.Width + 2;
          ControlPaint.DrawButton(g, r, p.Enabled && Enabled ? ButtonState.Normal : ButtonState.Inactive);
          if (p.Image != null) g.DrawImage(p.Image, new Rectangle(r.X + 2, r.Y + 2, r.Height - 4, r.Height - 4));
          else TextRenderer.DrawText(g, p.Caption ?? "", Font, r, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
      }
    }
    int ButtonWidth(Graphics g, ButtonPanel.ButtonProperties p) => string.IsNullOrEmpty(p.Caption) ? HeaderHeight - 6 : TextRenderer.MeasureText(g, p.Caption, Font).Width + 10;
  }

  /// <summary>Text drawn with Appearance (font, colour, alignment, wrapping); sizes itself to the text unless AutoSizeMode is None.</summary>
  public class LabelControl : BaseControl {
    LabelAutoSizeMode mode;
    // a caption takes no focus: Tab passes it to the next editor
    public LabelControl() { SetStyle(ControlStyles.Selectable, false); TabStop = false; BackColor = Color.Transparent; base.AutoSize = true; Appearance.Changed += (s, e) => { FitSize(); Invalidate(); }; }
    public AppearanceObject Appearance { get; } = new AppearanceObject();
    public LabelAutoSizeMode AutoSizeMode { get => mode; set { mode = value; base.AutoSize = value != LabelAutoSizeMode.None; FitSize(); } }
    Font TextFont => Appearance.GetFont(Font);
    TextFormatFlags Flags => Appearance.TextOptions.ToFlags(HorzAlignment.Near, VertAlignment.Top);
    // Default sizes like Horizontal, or like Vertical when the text wraps
    LabelAutoSizeMode Mode => mode == LabelAutoSizeMode.Default ? (Appearance.TextOptions.WordWrap == WordWrap.Wrap ? LabelAutoSizeMode.Vertical : LabelAutoSizeMode.Horizontal) : mode;
    void FitSize() { if (Mode != LabelAutoSizeMode.None && Dock == DockStyle.None) Size = TextSize(); }
    Size TextSize() => Mode == LabelAutoSizeMode.Vertical ? new Size(Width, TextRenderer.MeasureText(Text ?? "", TextFont, new Size(Width, int.MaxValue), Flags | TextFormatFlags.WordBreak).Height) : TextRenderer.MeasureText(Text ?? "", TextFont);
    // an auto-sizing label asks its parent's layout (a flow panel's) for its text's size, also when docked
    public override Size GetPreferredSize(Size proposedSize) => Mode == LabelAutoSizeMode.None ? base.GetPreferredSize(proposedSize) : TextSize();
    protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); FitSize(); Invalidate(); Parent?.PerformLayout(this, "Text"); }
    protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); FitSize(); }
    protected override void OnPaint(PaintEventArgs e) {
      base.OnPaint(e);
      var flags = Flags; if (Mode == LabelAutoSizeMode.Vertical) flags = (flags | TextFormatFlags.WordBreak) & ~TextFormatFlags.SingleLine;
      TextRenderer.DrawText(e.Graphics, Text ?? "", TextFont, ClientRectangle, Enabled ? Appearance.Fore(ForeColor) : SystemColors.GrayText, flags);
    }
  }

  /// <summary>A push button (a WinForms Button inside) with Image; its clicks are this control's Click.</summary>
  public class SimpleButton : BaseControl {
    readonly Button button = new Button { Dock = DockStyle.Fill, TextImageRelation = TextImageRelation.ImageBeforeText, UseVisualStyleBackColor = true };
    ImageLocation location;
    public SimpleButton() { Size = new Size(75, 23); Controls.Add(button); button.Click += (s, e) => OnClick(e); button.KeyDown += (s, e) => OnKeyDown(e); SetStyle(ControlStyles.Selectable, false); }
    public Image Image { get => button.Image; set { button.Image = value; Invalidate(); } }
    public ImageLocation ImageLocation { get => location; set { location = value; button.TextImageRelation = value == ImageLocation.MiddleCenter ? TextImageRelation.Overlay : TextImageRelation.ImageBeforeText; } }
    protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); button.Text = Text; }
    public new bool Focus() => button.Focus();
    public override Size GetPreferredSize(Size proposed) => button.GetPreferredSize(proposed);
    // an auto-sizing button asks for its caption's size (BaseView's buttons in ViewDialog's flow panel)
    public override bool AutoSize { get => base.AutoSize; set => base.AutoSize = button.AutoSize = value; }
  }
}
namespace DevExpress.XtraEditors.Controls {
  /// <summary>Image slider: nothing to show (the code only sets Enabled and Visible).</summary>
  public class ImageSlider : DevExpress.XtraEditors.BaseControl { }

  /// <summary>Months in ColumnCount x RowCount panels from DateTime's month, days out of MinValue..MaxValue greyed; every day cell is painted through CustomDrawDayNumberCell.</summary>
  public class CalendarControl : DevExpress.XtraEditors.BaseControl {
    DateTime date = DateTime.Today, first = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
    int columns = 1, rows = 1;
    public CalendarControl() { Size = new Size(230, 190); BackColor = SystemColors.Window; }
    /// <summary>
    /// Ignored here, so the months change at once; in DevExpress, true animates the change of the
    /// shown content.
    /// </summary>
    public bool AllowAnimatedContentChange { get; set; }
    public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
    public int ColumnCount { get => columns; set { columns = Math.Max(1, value); Fit(); } }
    public int RowCount { get => rows; set { rows = Math.Max(1, value); Fit(); } }
    // Asks the layout item for the width of the months side by side, with day cells wide enough for the number beside a part-day mark 20 px narrower than the cell.
    void Fit() { MinimumSize = new Size(columns * 7 * (TextRenderer.MeasureText("30", Font).Width + 24), 0); Invalidate(); }
    public DateTime DateTime { get => date; set { date = value; first = new DateTime(value.Year, value.Month, 1); Invalidate(); } }
    public DateTime MaxValue { get; set; }
    public DateTime MinValue { get; set; }
    public event DevExpress.XtraEditors.Calendar.CustomDrawDayNumberCellEventHandler CustomDrawDayNumberCell;
    /// <summary>A day in range was clicked (DateEdit's drop-down closes on it).</summary>
    internal Action<DateTime> DayClicked;
    public DevExpress.XtraEditors.Calendar.CalendarHitInfo GetHitInfo(Point p) => new CalendarHitInfo { Cell = Cells().FirstOrDefault(c => c.Bounds.Contains(p)) };

    int HeaderHeight => Font.Height + 8;
    int DayNamesHeight => Font.Height + 4;
    bool InRange(DateTime d) => (MinValue == default(DateTime) || d >= MinValue.Date) && (MaxValue == default(DateTime) || d <= MaxValue.Date);
    Rectangle Panel(int i) { int w = Width / columns, h = Height / rows; return new Rectangle(i % columns * w, i / columns * h, w, h); }
    DayOfWeek FirstDay => CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
    System.Collections.Generic.IEnumerable<CalendarCellViewInfo> Cells() {
      for (int i = 0; i < columns * rows; i++) {
        var p = Panel(i); var month = first.AddMonths(i);
        int top = p.Y + HeaderHeight + DayNamesHeight, cw = p.Width / 7, ch = Math.Max(1, (p.Bottom - top) / 6);
        int offset = ((int)month.DayOfWeek - (int)FirstDay + 7) % 7;
        for (int d = 0; d < DateTime.DaysInMonth(month.Year, month.Month); d++) {
          int k = offset + d;
          yield return new CalendarCellViewInfo { Date = month.AddDays(d), Bounds = new Rectangle(p.X + k % 7 * cw, top + k / 7 * ch, cw, ch) };
        }
      }
    }
    protected override void OnPaint(PaintEventArgs e) {
      var g = e.Graphics; g.Clear(BackColor);
      var names = CultureInfo.CurrentCulture.DateTimeFormat.ShortestDayNames;
      for (int i = 0; i < columns * rows; i++) {
        var p = Panel(i); var month = first.AddMonths(i);
        var head = new Rectangle(p.X, p.Y, p.Width, HeaderHeight);
        g.FillRectangle(SystemBrushes.Control, head);
        TextRenderer.DrawText(g, month.ToString("MMMM yyyy"), Font, head, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        // the month arrows, each in the outer quarter of the header that a click steps the month in (OnMouseClick)
        if (i == 0) TextRenderer.DrawText(g, "\u25C4", Font, new Rectangle(p.X, p.Y, p.Width / 4, HeaderHeight), SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        if (i == columns - 1) TextRenderer.DrawText(g, "\u25BA", Font, new Rectangle(p.Right - p.Width / 4, p.Y, p.Width / 4, HeaderHeight), SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        int cw = p.Width / 7;
        for (int d = 0; d < 7; d++) TextRenderer.DrawText(g, names[((int)FirstDay + d) % 7], Font, new Rectangle(p.X + d * cw, p.Y + HeaderHeight, cw, DayNamesHeight), SystemColors.GrayText, TextFormatFlags.HorizontalCenter);
      }
      foreach (var c in Cells()) {
        bool enabled = InRange(c.Date);
        if (c.Date == date.Date) g.FillRectangle(SystemBrushes.ControlLight, c.Bounds);
        var style = new AppearanceObject { Font = Font, ForeColor = enabled ? SystemColors.WindowText : SystemColors.GrayText };
        var a = new CustomDrawDayNumberCellEventArgs { Bounds = c.Bounds, Date = c.Date, Graphics = g, Style = style };
        if (enabled) CustomDrawDayNumberCell?.Invoke(this, a);
        if (!a.Handled) TextRenderer.DrawText(g, c.Date.Day.ToString(), style.Font, c.Bounds, style.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
      }
      base.OnPaint(e);
    }
    // a click quick upon another comes as a double click: each steps the month
    protected override void OnMouseDoubleClick(MouseEventArgs e) { base.OnMouseDoubleClick(e); if (e.Y < HeaderHeight && e.Y >= 0) OnMouseClick(e); }
    protected override void OnMouseClick(MouseEventArgs e) {
      base.OnMouseClick(e);
      if (e.Y < HeaderHeight && e.Y >= 0) {
        if (e.X < Width / columns / 4) { first = first.AddMonths(-1); Invalidate(); }
        else if (e.X > Width - Width / columns / 4) { first = first.AddMonths(1); Invalidate(); }
        return;
      }
      var cell = GetHitInfo(e.Location).Cell;
      if (cell != null && InRange(cell.Date)) { date = cell.Date; Invalidate(); DayClicked?.Invoke(date); }
    }
  }
}
