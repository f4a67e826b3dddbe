// Stand-in for DevExpress.XtraEditors.Controls/.Repository/.Mask/.DXErrorProvider/.Drawing/.ButtonPanel/.Calendar: editor settings, buttons, items and validation, on System.Windows.Forms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
namespace DevExpress.XtraEditors.ButtonsPanelControl {
  public class GroupBoxButton : DevExpress.XtraEditors.ButtonPanel.IBaseButton {
    readonly ButtonPanel.ButtonProperties props = new ButtonPanel.ButtonProperties();
    public DevExpress.XtraEditors.ButtonPanel.IButtonProperties Properties => props;
    public GroupBoxButton() { }
    public GroupBoxButton(string caption, Image image) { props.Caption = caption; props.Image = image; }
    /// <summary>
    /// Only the caption (kept only when useCaption is true), visible, enabled, tag and tool tip are
    /// stored; the image URI, image location, style, width, super tip, checked state, glyph
    /// skinning, group index and image index are dropped in this stub, unlike DevExpress, whose
    /// GroupBoxButton keeps them as button properties.
    /// </summary>
    public GroupBoxButton(string caption, string imageUri, DevExpress.XtraEditors.ButtonPanel.ImageLocation loc, DevExpress.XtraBars.Docking2010.ButtonStyle style, string toolTip, bool useCaption, int width, bool enabled, SuperToolTip stt, bool visible, bool isChecked, bool allowGlyphSkinning, object tag, object groupIndex, int imageIndex) {
      props.Caption = useCaption ? caption : null; props.Visible = visible; props.Enabled = enabled; props.Tag = tag; props.ToolTip = toolTip;
    }
  }
}
namespace DevExpress.XtraEditors.ButtonPanel {
  public interface IButtonProperties { string Caption { get; set; } bool Visible { get; set; } }
  public interface IBaseButton { IButtonProperties Properties { get; } }
  public enum ImageLocation { Default, MiddleCenter }
  internal class ButtonProperties : IButtonProperties {
    public string Caption { get; set; } public bool Visible { get; set; } = true;
    internal Image Image; internal bool Enabled = true; internal object Tag; internal string ToolTip;
  }
}
namespace DevExpress.XtraEditors.Mask {
  public enum MaskType { None, Numeric, DateTime, RegEx, Simple, Regular }
  public class MaskProperties {
    MaskType type; string mask; bool display; internal Action Changed;
    public MaskType MaskType { get => type; set { type = value; Changed?.Invoke(); } }
    public string EditMask { get => mask; set { mask = value; Changed?.Invoke(); } }
    public bool UseMaskAsDisplayFormat { get => display; set { display = value; Changed?.Invoke(); } }
  }
}
namespace DevExpress.XtraEditors.Drawing {
  public class EditorButtonObjectInfoArgs { public EditorButton Button { get; internal set; } }
  /// <summary>Draws an editor button: a raised face and a vector glyph for its kind (image or caption for Glyph).</summary>
  internal static class EditorButtonPainter {
    internal static int Width(EditorButton b, int height) => b.Width > 0 ? b.Width : b.Kind == ButtonPredefines.Glyph && b.Image != null ? Math.Min(b.Image.Width, height) + 6 : 18;
    internal static void Draw(Graphics g, Rectangle r, EditorButton b, bool pressed, bool enabled, bool spin) {
      ControlPaint.DrawButton(g, r, pressed ? ButtonState.Pushed : enabled ? ButtonState.Normal : ButtonState.Inactive);
      var c = enabled ? SystemColors.ControlText : SystemColors.GrayText;
      int x = r.X + r.Width / 2, y = r.Y + r.Height / 2;
      var sm = g.SmoothingMode; g.SmoothingMode = SmoothingMode.AntiAlias;
      using (var pen = new Pen(c, 1.5f)) using (var br = new SolidBrush(c)) {
        Action<int, int, bool> tri = (cx, cy, up) => g.FillPolygon(br, up ? new[] { new Point(cx - 4, cy + 2), new Point(cx + 4, cy + 2), new Point(cx, cy - 2) } : new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 2) });
        if (spin) { tri(x, r.Y + r.Height / 4 + 1, true); tri(x, r.Bottom - r.Height / 4 - 1, false); }
        else switch (b.Kind) {
          case ButtonPredefines.Combo: case ButtonPredefines.Down: tri(x, y, false); break;
          case ButtonPredefines.Up: tri(x, y, true); break;
          case ButtonPredefines.Ellipsis: for (int i = -4; i <= 4; i += 4) g.FillRectangle(br, x + i - 1, y + 1, 2, 2); break;
          case ButtonPredefines.Delete: case ButtonPredefines.Close: case ButtonPredefines.Clear:
            g.DrawLine(pen, x - 3, y - 3, x + 3, y + 3); g.DrawLine(pen, x + 3, y - 3, x - 3, y + 3); break;
          case ButtonPredefines.Plus: g.DrawLine(pen, x - 4, y, x + 4, y); g.DrawLine(pen, x, y - 4, x, y + 4); break;
          case ButtonPredefines.Minus: g.DrawLine(pen, x - 4, y, x + 4, y); break;
          case ButtonPredefines.OK: g.DrawLines(pen, new[] { new Point(x - 4, y), new Point(x - 1, y + 3), new Point(x + 4, y - 3) }); break;
          case ButtonPredefines.Redo: g.DrawArc(pen, x - 4, y - 4, 8, 8, 200, 270); g.FillPolygon(br, new[] { new Point(x - 5, y - 4), new Point(x - 1, y - 4), new Point(x - 4, y) }); break;
          default:
            if (b.Image != null) { int s = Math.Min(r.Height - 4, Math.Min(r.Width - 4, Math.Max(b.Image.Width, b.Image.Height))); g.DrawImage(b.Image, new Rectangle(x - s / 2, y - s / 2, s, s)); }
            else TextRenderer.DrawText(g, b.Caption ?? "", Control.DefaultFont, r, c, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            break;
        }
      }
      g.SmoothingMode = sm;
    }
  }
}
namespace DevExpress.XtraEditors.Calendar {
  public class CalendarCellViewInfo { public DateTime Date { get; internal set; } internal Rectangle Bounds; }
  public class CalendarHitInfo { public CalendarCellViewInfo Cell { get; internal set; } }
  public class CustomDrawDayNumberCellEventArgs : EventArgs { public Rectangle Bounds { get; internal set; } public DateTime Date { get; internal set; } public Graphics Graphics { get; internal set; } public AppearanceObject Style { get; internal set; } public bool Handled { get; set; } }
  public delegate void CustomDrawDayNumberCellEventHandler(object sender, CustomDrawDayNumberCellEventArgs e);
}
namespace DevExpress.XtraEditors.DXErrorProvider {
  public enum ValidationMode { Auto, Manual }
  public enum ConditionOperator { None, IsNotBlank, Equals, NotEquals }
  /// <summary>
  /// Validate accepts every value in this stub, unlike DevExpress, where ValidationRuleBase is
  /// abstract and each rule supplies its own check.
  /// </summary>
  public class ValidationRuleBase { public string ErrorText { get; set; } public virtual bool Validate(Control control, object value) => true; }
  public class ValidationRule : ValidationRuleBase { }
  /// <summary>IsNotBlank fails on null, DBNull and blank text; the other operators compare with nothing and pass.</summary>
  public class ConditionValidationRule : ValidationRule {
    public ConditionOperator ConditionOperator { get; set; }
    public override bool Validate(Control control, object value) => ConditionOperator != ConditionOperator.IsNotBlank || !(Fmt.IsNull(value) || (value is string s && s.Trim() == ""));
  }
  /// <summary>Keeps a rule per control (in <c>validationRules</c>, read by the client through reflection) and marks failing controls with an error icon (a text editor's inside it, another control's beside it).</summary>
  public class DXValidationProvider : Component {
    private Hashtable validationRules = new Hashtable();
    readonly ErrorProvider errors = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
    public DXValidationProvider() { }
    public DXValidationProvider(IContainer c) { c?.Add(this); }
    public bool ValidateHiddenControls { get; set; } = true;
    public ValidationMode ValidationMode { get; set; }
    public void SetIconAlignment(Control c, ErrorIconAlignment a) { if (c is TextEdit te) te.ErrorIconAlignment = a; else if (c != null) errors.SetIconAlignment(c, a); }
    public void SetValidationRule(Control c, ValidationRuleBase r) {
      if (c == null) return;
      if (r == null) { validationRules.Remove(c); Mark(c, ""); return; }
      if (ValidationMode == ValidationMode.Auto && !validationRules.ContainsKey(c)) c.Leave += (s, e) => ValidateControl(c);
      validationRules[c] = r;
    }
    public bool Validate() { bool ok = true; foreach (Control c in validationRules.Keys.Cast<Control>().ToList()) ok &= ValidateControl(c); return ok; }
    bool ValidateControl(Control c) {
      var rule = validationRules[c] as ValidationRuleBase;
      bool valid = rule == null || (!ValidateHiddenControls && !c.Visible) || rule.Validate(c, c is BaseEdit be ? be.EditValue : c.Text);
      Mark(c, valid ? "" : rule.ErrorText ?? "");
      return valid;
    }
    void Mark(Control c, string text) { if (c is TextEdit te) te.ErrorText = text; else errors.SetError(c, text); }
    // the marks set inside text editors go with the provider, as the ErrorProvider's do
    protected override void Dispose(bool disposing) { if (disposing) { foreach (var te in validationRules.Keys.OfType<TextEdit>()) te.ErrorText = ""; errors.Clear(); errors.Dispose(); validationRules.Clear(); } base.Dispose(disposing); }
  }
}
namespace DevExpress.XtraEditors.Controls {
  public enum ButtonPredefines { Glyph, Combo, Clear, Delete, Redo, Plus, Minus, Up, Down, Ellipsis, OK, Close }
  public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
  public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
  public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze, StretchHorizontal, StretchVertical }
  public enum CameraMenuItemVisibility { Auto, Always, Never }
  public class EditorButton {
    ButtonPredefines kind; bool visible = true; Image image;
    internal EditorButtonCollection Collection;
    public EditorButton() : this(ButtonPredefines.Ellipsis) { }
    public EditorButton(ButtonPredefines kind) { this.kind = kind; }
    /// <summary>
    /// The super tool tip is ignored in this stub, unlike DevExpress, which keeps it on the button.
    /// </summary>
    public EditorButton(ButtonPredefines kind, Image image, SuperToolTip stt) { this.kind = kind; this.image = image; }
    /// <summary>
    /// isLeft, imageLocation, shortcut, appearance, toolTip, the super tool tip and
    /// enableImageTransparency are ignored in this stub, unlike DevExpress, where the button keeps
    /// each of them.
    /// </summary>
    public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, DevExpress.XtraEditors.ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance, string toolTip, object tag, SuperToolTip stt, bool enableImageTransparency) {
      this.kind = kind; Caption = caption; Width = width; Enabled = enabled; this.visible = visible; this.image = image; Tag = tag;
    }
    public ButtonPredefines Kind { get => kind; set { kind = value; Changed(); } }
    public bool Visible { get => visible; set { visible = value; Changed(); } }
    public Image Image { get => image; set { image = value; Changed(); } }
    internal string Caption; internal int Width = -1; internal bool Enabled = true; internal object Tag;
    void Changed() => Collection?.RaiseChanged();
  }
  /// <summary>Buttons of an editor. The default button an item starts with is replaced by the designer's AddRange.</summary>
  public class EditorButtonCollection : DXCollection<EditorButton> {
    internal bool HoldsDefault;
    internal void AddDefault(EditorButton b) { Add(b); HoldsDefault = true; }
    public new void AddRange(EditorButton[] items) { if (HoldsDefault) Clear(); base.AddRange(items); }
    protected override void OnInsertComplete(int index, object value) { HoldsDefault = false; ((EditorButton)value).Collection = this; base.OnInsertComplete(index, value); }
    protected override void OnClearComplete() { HoldsDefault = false; base.OnClearComplete(); }
  }
  public class ButtonPressedEventArgs : EventArgs { public ButtonPressedEventArgs(EditorButton b) { Button = b; } public EditorButton Button { get; } }
  public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
  public class CheckedListBoxItem {
    CheckState state; internal CheckedListBoxItemCollection Owner;
    public CheckedListBoxItem() { }
    public CheckedListBoxItem(object value, string description, CheckState state) { Value = value; Description = description; this.state = state; }
    public CheckState CheckState { get => state; set { if (state == value) return; state = value; Owner?.RaiseChanged(); } }
    public object Value { get; set; }
    public string Description { get; set; }
    internal string DisplayText => Description ?? Fmt.ToText(Value);
  }
  public class CheckedListBoxItemCollection : DXCollection<CheckedListBoxItem> {
    /// <summary>Adds an item, or wraps a plain value in an unchecked item.</summary>
    public int Add(object value) => base.Add(value as CheckedListBoxItem ?? new CheckedListBoxItem(value, null, CheckState.Unchecked));
    public List<object> GetCheckedValues() => this.Where(i => i.CheckState == CheckState.Checked).Select(i => i.Value).ToList();
    protected override void OnInsertComplete(int index, object value) { ((CheckedListBoxItem)value).Owner = this; base.OnInsertComplete(index, value); }
  }
  public class ComboBoxItemCollection : DXCollection<object> { }
  public class LookUpColumnInfo { public string FieldName { get; set; } }
  public class LookUpColumnInfoCollection : DXCollection<LookUpColumnInfo> { }
  public class QueryResultValueEventArgs : EventArgs { public object Value { get; set; } }
  public delegate void QueryResultValueEventHandler(object sender, QueryResultValueEventArgs e);
  /// <summary>Converts between images and their encoded bytes.</summary>
  public static class ByteImageConverter {
    public static byte[] ToByteArray(Image i, ImageFormat f) {
      if (i == null) return null;
      // formats without an encoder (MemoryBmp of an in-memory bitmap) are written as PNG
      if (f == null || !ImageCodecInfo.GetImageEncoders().Any(c => c.FormatID == f.Guid)) f = ImageFormat.Png;
      using (var ms = new MemoryStream()) { i.Save(ms, f); return ms.ToArray(); }
    }
    public static Image FromByteArray(byte[] b) => b == null || b.Length == 0 ? null : Image.FromStream(new MemoryStream(b));
  }
}
namespace DevExpress.XtraEditors.Repository {
  using DevExpress.XtraEditors.Mask;
  /// <summary>Settings of an editor. A change repaints the editor that owns it (after EndInit when inside BeginInit/EndInit).</summary>
  public class RepositoryItem : Component, ISupportInitialize {
    int init; bool readOnly; BorderStyles border; string nullText; Padding padding;
    internal BaseEdit OwnerEdit;
    public RepositoryItem() { Appearance.Changed += (s, e) => OnChanged(); AppearanceDisabled.Changed += (s, e) => OnChanged(); AppearanceReadOnly.Changed += (s, e) => OnChanged(); }
    public void BeginInit() => init++;
    public void EndInit() { if (init > 0) init--; OnChanged(); }
    internal void OnChanged() { if (init == 0) OwnerEdit?.OnPropertiesChanged(); }
    public string Name { get; set; }
    public bool AutoHeight { get; set; } = true;
    public bool ReadOnly { get => readOnly; set { readOnly = value; OnChanged(); } }
    public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
    public AppearanceObject Appearance { get; } = new AppearanceObject();
    public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
    public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
    public BorderStyles BorderStyle { get => border; set { border = value; OnChanged(); } }
    public string NullText { get => nullText; set { nullText = value; OnChanged(); } }
    public Padding Padding { get => padding; set { padding = value; OnChanged(); } }
  }
  public class RepositoryItemTextEdit : RepositoryItem {
    char passwordChar;
    public RepositoryItemTextEdit() { Mask.Changed = OnChanged; }
    public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;
    public MaskProperties Mask { get; } = new MaskProperties();
    public string NullValuePrompt { get; set; }
    public bool NullValuePromptShowForEmptyValue { get; set; }
    public char PasswordChar { get => passwordChar; set { passwordChar = value; OnChanged(); } }
    public bool ValidateOnEnterKey { get; set; }
  }
  public class RepositoryItemButtonEdit : RepositoryItemTextEdit {
    int action; TextEditStyles style;
    public RepositoryItemButtonEdit() { Buttons.Changed += (s, e) => OnChanged(); Buttons.AddDefault(new EditorButton(ButtonPredefines.Ellipsis)); }
    public int ActionButtonIndex { get => action; set { action = value; OnChanged(); } }
    public event ButtonPressedEventHandler ButtonClick;
    public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
    public TextEditStyles TextEditStyle { get => style; set { style = value; OnChanged(); } }
    /// <summary>Raises ButtonClick (editors call it for their non-action buttons; a grid can call it for cell buttons).</summary>
    internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) => ButtonClick?.Invoke(sender, e);
  }
  public class RepositoryItemPopupBase : RepositoryItemButtonEdit { public RepositoryItemPopupBase() { Buttons[0].Kind = ButtonPredefines.Combo; Buttons.HoldsDefault = true; } }
  public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase { public DevExpress.XtraEditors.PopupContainerControl PopupControl { get; set; } }
  public class RepositoryItemComboBox : RepositoryItemPopupBase { public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection(); }
  public class RepositoryItemDateEdit : RepositoryItemPopupBase { public DefaultBoolean CalendarTimeEditing { get; set; } = DefaultBoolean.Default; public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit(); }
  public class RepositoryItemTimeEdit : RepositoryItemButtonEdit { }
  public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase {
    public RepositoryItemCheckedComboBoxEdit() { Items.Changed += (s, e) => (OwnerEdit as CheckedComboBoxEdit)?.ItemsChanged(); }
    public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
    /// <summary>The checked values joined with ", " (what the editor's EditValue holds).</summary>
    public object GetCheckedItems() => string.Join(", ", Items.GetCheckedValues().Select(v => Fmt.ToText(v)));
  }
  public class RepositoryItemMemoEdit : RepositoryItemTextEdit { }
  public class RepositoryItemSpinEdit : RepositoryItemButtonEdit {
    public RepositoryItemSpinEdit() { Buttons[0].Kind = ButtonPredefines.Combo; Buttons.HoldsDefault = true; }
    public bool IsFloatValue { get; set; } = true; public decimal Increment { get; set; } = 1m; public decimal MaxValue { get; set; } public decimal MinValue { get; set; }
  }
  public class RepositoryItemCheckEdit : RepositoryItem { string caption = "Check"; public string Caption { get => caption; set { caption = value; OnChanged(); } } }
  public class RepositoryItemPictureEdit : RepositoryItem {
    PictureSizeMode size;
    public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
    public PictureSizeMode SizeMode { get => size; set { size = value; OnChanged(); } }
    public double ZoomAccelerationFactor { get; set; } = 1;
  }
  public class RepositoryItemLookUpEdit : RepositoryItemPopupBase { public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection(); public object DataSource { get; set; } public string DisplayMember { get; set; } public string ValueMember { get; set; } public bool ShowHeader { get; set; } = true; }
  public class RepositoryItemProgressBar : RepositoryItem { public int Step { get; set; } = 10; }
  public class RepositoryItemMarqueeProgressBar : RepositoryItem { public DevExpress.Utils.Drawing.ProgressAnimationMode ProgressAnimationMode { get; set; } }
  public class RepositoryItemCollection : DXCollection<RepositoryItem> { }
}
