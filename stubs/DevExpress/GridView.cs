// Stand-in for DevExpress XtraGrid GridView and its view info: each view drives a WinForms DataGridView it owns and paints.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
namespace DevExpress.XtraGrid.Views.Grid {
  using DevExpress.XtraGrid.Views.Grid.ViewInfo;
  // placed here (not Views.Base) because ClientOfferEditableGridView.cs uses it without importing Views.Base
  public class CustomColumnDataEventArgs : EventArgs { public object Row { get; internal set; } public GridColumn Column { get; internal set; } public object Value { get; set; } public bool IsGetData { get; internal set; } public bool IsSetData { get; internal set; } public int ListSourceRowIndex { get; internal set; } }
  public enum NewItemRowPosition { None, Top, Bottom }
  public enum DetailMode { Default, Classic, Embedded, EmbeddedNavigator }
  public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
  public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }
  public class CustomMasterRowEventArgs : EventArgs { public int RowHandle { get; internal set; } public int RelationIndex { get; internal set; } }
  public delegate void CustomMasterRowEventHandler(object sender, CustomMasterRowEventArgs e);
  public class MasterRowEmptyEventArgs : CustomMasterRowEventArgs { public bool IsEmpty { get; set; } }
  public delegate void MasterRowEmptyEventHandler(object sender, MasterRowEmptyEventArgs e);
  public class ColumnHeaderCustomDrawEventArgs : CustomDrawEventArgs { public GridColumn Column { get; internal set; } public GridColumnInfoArgs Info { get; internal set; } public ObjectPainter Painter { get; internal set; } }
  public delegate void ColumnHeaderCustomDrawEventHandler(object sender, ColumnHeaderCustomDrawEventArgs e);
  public class GridOptionsBehavior : ColumnViewOptionsBehavior { public DefaultBoolean AllowAddRows { get; set; } public bool AllowIncrementalSearch { get; set; } }
  public class GridOptionsMenu { public bool EnableColumnMenu { get; set; } = true; }
  public class GridOptionsCustomization { public bool AllowGroup { get; set; } = true; public bool AllowSort { get; set; } = true; public bool AllowFilter { get; set; } = true; public bool AllowColumnMoving { get; set; } = true; public bool AllowColumnResizing { get; set; } = true; public bool AllowQuickHideColumns { get; set; } = true; }
  public class GridOptionsFind : ColumnViewOptionsFind { public bool AllowFindPanel { get; set; } = true; public FindMode FindMode { get; set; } }
  public class GridOptionsView { public bool ColumnAutoWidth { get; set; } = true; public bool ShowGroupPanel { get; set; } = true; public DefaultBoolean ColumnHeaderAutoHeight { get; set; } public NewItemRowPosition NewItemRowPosition { get; set; } public bool ShowFooter { get; set; } }
  public class GridOptionsLayout : ColumnViewOptionsLayout { }
  public class GridOptionsDetail { public bool AllowZoomDetail { get; set; } = true; public bool ShowDetailTabs { get; set; } = true; public bool AllowExpandEmptyDetails { get; set; } public DetailMode DetailMode { get; set; } public bool EnableMasterViewMode { get; set; } = true; }
  public class GridOptionsSelection { public bool EnableAppearanceFocusedCell { get; set; } = true; public bool EnableAppearanceHideSelection { get; set; } = true; public bool UseIndicatorForSelection { get; set; } = true; public bool EnableAppearanceFocusedRow { get; set; } = true; public bool MultiSelect { get; set; } public GridMultiSelectMode MultiSelectMode { get; set; } }
  public class GridViewAppearances { public AppearanceObject HeaderPanel { get; } = new AppearanceObject(); }

  /// <summary>
  /// Rows of the bound list shown in an owned DataGridView (unbound mode; every cell is painted here, so
  /// CustomDrawCell/CustomDrawColumnHeader/CustomDrawEmptyForeground see the real values). Group rows, the
  /// find box, master-detail (the detail view's grid sits in the expanded row's extra height) and in-place
  /// button and look-up editors are handled here too.
  /// </summary>
  public class GridView : ColumnView {
    internal readonly ViewGrid grid;
    readonly Dictionary<int, GridView> details = new Dictionary<int, GridView>();
    readonly Dictionary<int, GridDataRowInfo> detailInfo = new Dictionary<int, GridDataRowInfo>();
    readonly Dictionary<int, bool> emptyRows = new Dictionary<int, bool>();
    readonly ObjectPainter headerPainter = new HeaderPainter();
    int focused = GridControl.InvalidRowHandle; bool building, dirty = true, flushQueued, findShown, newData, clickOnCurrent; ComboBox lookupBox;

    public GridView() {
      grid = new ViewGrid(this);
      grid.CellPainting += OnCellPainting; grid.RowPostPaint += OnRowPostPaint;
      grid.CurrentCellChanged += (s, e) => { if (!building) FocusFromGrid(); };
      grid.SelectionChanged += (s, e) => { if (!building && OptionsSelection.MultiSelect) RaiseSelectionChanged(); };
      grid.CellMouseClick += OnCellMouseClick;
      // a click on the focused cell opens its editor (the first click only focuses, so double clicks reach the grid)
      grid.CellMouseDown += (s, e) => clickOnCurrent = grid.CurrentCell != null && grid.CurrentCell.RowIndex == e.RowIndex && grid.CurrentCell.ColumnIndex == e.ColumnIndex;
      grid.CellClick += (s, e) => { if (clickOnCurrent && e.RowIndex >= 0 && !grid.ReadOnly && ColumnAt(e.ColumnIndex) is GridColumn c && CanEdit(c)) grid.BeginEdit(true); };
      grid.CellBeginEdit += OnCellBeginEdit; grid.CellEndEdit += OnCellEndEdit;
      grid.DataError += (s, e) => e.ThrowException = false;
      grid.ColumnWidthChanged += (s, e) => { if (building) return; if (e.Column.Tag is GridColumn c) c.width = e.Column.Width; (parentView as GridView)?.LayoutDetails(); };
      grid.MouseClick += (s, e) => { var p = ToControl(e.Location); RaiseClick(new DXMouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta)); gridControl?.RaiseClick(e); };
      grid.MouseDoubleClick += (s, e) => { var h = CalcHitInfo(ToControl(e.Location)); if (h.InRow && !IsDataRow(h.RowHandle) && entryOf.TryGetValue(h.RowHandle, out var i)) ToggleGroup(entries[i]); gridControl?.RaiseDoubleClick(e); };
      grid.MouseMove += (s, e) => gridControl?.ViewMouseMove(grid, e.Location);
      grid.Enter += (s, e) => { gridControl?.SetFocusedView(this); grid.Invalidate(); };
      grid.Leave += (s, e) => grid.Invalidate();
      grid.KeyDown += (s, e) => {
        if (e.Control && e.KeyCode == Keys.F && OptionsFind.AllowFindPanel && !IsDetailView) { findShown = true; ApplyFindBox(); gridControl?.findBox?.Focus(); e.Handled = true; }
        else if (e.KeyCode == Keys.Escape && findShown) { HideFindPanel(); e.Handled = true; }
      };
      grid.HandleCreated += (s, e) => Flush();
    }
    public GridView(GridControl grid) : this() { gridControl = grid; }
    internal override Control Control => grid;
    protected override string ViewName => "GridView";
    internal override BaseViewInfo CreateViewInfoCore() => new GridViewInfo(this);

    public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
    public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
    public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
    public GridOptionsFind OptionsFind { get; } = new GridOptionsFind();
    public GridOptionsView OptionsView { get; } = new GridOptionsView();
    public new GridOptionsLayout OptionsLayout { get; } = new GridOptionsLayout();
    public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
    public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
    public GridViewAppearances Appearance { get; } = new GridViewAppearances();
    /// <summary>
    /// DefaultRelationIndex is fixed at 0 in this stub, so only a row's first relation can be
    /// expanded; in DevExpress it is a settable property.
    /// </summary>
    public int DetailVerticalIndent { get; set; } public int DefaultRelationIndex => 0; public int BestFitMaxRowCount { get; set; } = -1; public DrawFocusRectStyle FocusRectStyle { get; set; }
    int rowHeight = -1;
    public int RowHeight { get => rowHeight; set { rowHeight = value; LayoutChanged(); } }
    internal int BaseRowHeight => rowHeight > 0 ? rowHeight : grid.Font.Height + 8;

    public event CustomMasterRowEventHandler MasterRowExpanded;
    public event MasterRowEmptyEventHandler MasterRowEmpty;
    public event RowCellCustomDrawEventHandler CustomDrawCell;
    public event CustomDrawEventHandler CustomDrawEmptyForeground;
    public event ColumnHeaderCustomDrawEventHandler CustomDrawColumnHeader;

    // ---- layout: changes mark the view dirty; the grid is rebuilt once (posted, or on the next call that reads it)
    internal override void LayoutChanged() { dirty = true; Unlocked(); }
    internal override void Unlocked() {
      if (!dirty || lockCount > 0 || flushQueued || !grid.IsHandleCreated) return;
      flushQueued = true; grid.BeginInvoke((Action)(() => { flushQueued = false; Flush(); }));
    }
    internal override void DataChanged(bool newSource) {
      if (newSource) { foreach (var h in details.Keys.ToList()) CollapseMasterRow(h); newData = true; }
      emptyRows.Clear(); base.DataChanged(newSource);
    }
    internal override void ColumnWidthChanged(GridColumn c) {
      var dc = grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(x => x.Tag == c);
      if (dirty || dc == null) { LayoutChanged(); return; }
      building = true; try { dc.Width = Math.Max(2, c.width); } finally { building = false; }
      FitColumns();
      (parentView as GridView)?.LayoutDetails();
    }
    internal override int ActualWidth(GridColumn c) { Flush(); return grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(x => x.Tag == c)?.Width ?? c.width; }
    internal void ApplyOptions() {
      var ms = OptionsSelection.MultiSelect; if (grid.MultiSelect != ms) grid.MultiSelect = ms;
      var ro = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly; if (grid.ReadOnly != ro) grid.ReadOnly = ro;
      grid.AllowUserToResizeColumns = OptionsCustomization.AllowColumnResizing;
      ApplyFindBox();
    }
    void ApplyFindBox() { if (!IsDetailView && gridControl != null && gridControl.CurrentMainView == this) gridControl.ShowFindBox(this, OptionsFind.AlwaysVisible || findShown); }
    public override void HideFindPanel() { findShown = false; if (findText.Length > 0) SetFindText(""); ApplyFindBox(); }
    internal IEnumerable<GridColumn> DisplayColumns => visibleOrder.Where(c => c != groupColumn);
    internal GridColumn ColumnAt(int index) => index >= 0 && index < grid.Columns.Count ? grid.Columns[index].Tag as GridColumn : null;

    /// <summary>Rebuilds the grid's columns and rows from the model, keeps the focused row and the expanded details.</summary>
    internal void Flush() {
      if (grid.IsDisposed) return;
      ApplyOptions();
      if (!dirty) return;
      dirty = false; building = true;
      var selected = new HashSet<int>(grid.SelectedRows.Cast<DataGridViewRow>().Where(r => r.Index < entries.Count && grid.Rows.Count == entries.Count).Select(r => entries[r.Index].Handle));
      try {
        if (grid.IsCurrentCellInEditMode) grid.CancelEdit();
        if (lookupBox != null) lookupBox.Visible = false;
        grid.CurrentCell = null; grid.Rows.Clear();
        // Mono keeps the first scrolled-to column's index over Columns.Clear (fewer columns then throw in AddRange and OnPaint): a row added to the old columns scrolls back to the first
        if (grid.Columns.Count > 0) { grid.Rows.Add(); grid.CurrentCell = null; grid.Rows.Clear(); }
        grid.Columns.Clear();
        if (findText.Length > 0) BuildRows();
        foreach (var h in details.Keys.Where(h => !IsDataRow(h)).ToList()) CollapseMasterRow(h);
        grid.ColumnHeadersHeight = Math.Max(grid.Font.Height + 10, 22);
        foreach (var c in DisplayColumns) grid.Columns.Add(MakeColumn(c));
        if (grid.Columns.Count > 0 && entries.Count > 0) {
          var rs = entries.Select(e => { var r = new DataGridViewRow { Height = BaseRowHeight, Visible = !Collapsed(e) }; r.CreateCells(grid); return r; }).ToArray();
          grid.Rows.AddRange(rs);
        }
      } finally { building = false; }
      FitColumns(); LayoutDetails();
      // new data focuses its first row (FocusedRowChanged is raised even when the handle stays 0)
      int target = !newData && entryOf.ContainsKey(focused) ? focused : rows.Count > 0 ? 0 : entries.Count > 0 ? entries[0].Handle : GridControl.InvalidRowHandle;
      if (target >= 0 && Collapsed(entries[entryOf[target]])) target = entries[entryOf[target]].Group.Handle;
      if (newData && target == focused && target != GridControl.InvalidRowHandle) focused = GridControl.InvalidRowHandle;
      newData = false; SetFocus(target, true);
      if (OptionsSelection.MultiSelect && selected.Count > 0) { building = true; foreach (var h in selected) if (entryOf.TryGetValue(h, out var i) && i < grid.Rows.Count && grid.Rows[i].Visible) grid.Rows[i].Selected = true; building = false; }
      grid.Invalidate();
    }
    DataGridViewColumn MakeColumn(GridColumn c) {
      var dc = new DataGridViewTextBoxColumn();
      var fixedWidth = c.MaxWidth > 0 && c.MaxWidth <= c.MinWidth;
      dc.Name = c.Name ?? c.FieldName; dc.HeaderText = c.DisplayCaption; dc.Tag = c; dc.SortMode = DataGridViewColumnSortMode.NotSortable;
      dc.MinimumWidth = Math.Max(2, c.MinWidth); dc.Width = Math.Max(dc.MinimumWidth, c.width);
      dc.ReadOnly = !CanEdit(c);
      return dc;
    }
    /// <summary>ColumnAutoWidth: the visible columns share the grid's width in proportion to their widths (Min/MaxWidth kept).</summary>
    internal void FitColumns() {
      if (!OptionsView.ColumnAutoWidth || grid.Columns.Count == 0) return;
      var cols = grid.Columns.Cast<DataGridViewColumn>().Select(d => (d, c: (GridColumn)d.Tag)).ToList();
      var flex = cols.Where(x => !(x.c.MaxWidth > 0 && x.c.MaxWidth <= x.c.MinWidth)).ToList();
      int room = DataAreaWidth - cols.Except(flex).Sum(x => x.d.Width), weight = Math.Max(1, flex.Sum(x => x.c.width));
      building = true;
      try { foreach (var x in flex) { var w = Math.Max(x.c.MinWidth, room * x.c.width / weight); x.d.Width = Math.Max(2, x.c.MaxWidth > 0 ? Math.Min(w, x.c.MaxWidth) : w); } }
      finally { building = false; }
    }
    bool CanEdit(GridColumn c) => OptionsBehavior.Editable && !OptionsBehavior.ReadOnly && c.OptionsColumn.AllowEdit && !c.OptionsColumn.ReadOnly && !IsButtonColumn(c)
      && (Property(c) is PropertyDescriptor p ? !p.IsReadOnly : c.UnboundType != DevExpress.Data.UnboundColumnType.Bound);
    static bool IsButtonColumn(GridColumn c) => c.ColumnEdit != null && c.ColumnEdit.GetType() == typeof(RepositoryItemButtonEdit);

    // ---- focus and selection
    internal override int FocusedHandleCore { get { Flush(); return focused; } }
    internal override void SetFocusedHandle(int h) { Flush(); if (h != focused && (entryOf.ContainsKey(h) || h == GridControl.InvalidRowHandle)) SetFocus(h, true); }
    void SetFocus(int h, bool raise) {
      int prev = focused; focused = h;
      if (entryOf.TryGetValue(h, out var i) && i < grid.Rows.Count && grid.Rows[i].Visible && grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(x => x.Visible) is DataGridViewColumn fc) {
        building = true;
        try { if (grid.CurrentCell?.RowIndex != i) grid.CurrentCell = grid[fc.Index, i]; grid.ClearSelection(); grid.Rows[i].Selected = true; }
        catch (InvalidOperationException) { } finally { building = false; }
      }
      if (raise && prev != h) { RaiseFocusedRowChanged(prev, h); if (OptionsSelection.MultiSelect) RaiseSelectionChanged(); }
    }
    void FocusFromGrid() {
      var i = grid.CurrentCell?.RowIndex ?? -1;
      var h = i >= 0 && i < entries.Count ? entries[i].Handle : GridControl.InvalidRowHandle;
      if (h == focused) return;
      var prev = focused; focused = h; RaiseFocusedRowChanged(prev, h);
    }
    /// <summary>Selected row handles in display order; without multi-select, the focused row.</summary>
    internal override int[] SelectedHandles() {
      Flush();
      if (OptionsSelection.MultiSelect && grid.Rows.Count == entries.Count)
        return grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).Select(i => entries[i].Handle).ToArray();
      return entryOf.ContainsKey(focused) ? new[] { focused } : new int[0];
    }

    public override void ClearSelection() => grid.ClearSelection();

    // ---- grouping
    public void ExpandAllGroups() { foreach (var e in entries.Where(e => e.IsGroup)) expandedGroups.Add(e.Value ?? DBNull.Value); LayoutChanged(); }
    void ToggleGroup(Entry g) { var k = g.Value ?? DBNull.Value; if (!expandedGroups.Remove(k)) expandedGroups.Add(k); LayoutChanged(); }

    // ---- master-detail: the first list-typed property of a row is its detail
    bool IsMasterRowExpandable(int h) {
      if (!IsDataRow(h) || relations.Count == 0 || !OptionsDetail.EnableMasterViewMode) return false;
      if (!emptyRows.TryGetValue(h, out var empty)) {
        var e = new MasterRowEmptyEventArgs { RowHandle = h, RelationIndex = DefaultRelationIndex, IsEmpty = !(relations[0].GetValue(GetRow(h)) is System.Collections.IList l) || l.Count == 0 };
        MasterRowEmpty?.Invoke(this, e); emptyRows[h] = empty = e.IsEmpty;
      }
      return !empty || OptionsDetail.AllowExpandEmptyDetails;
    }
    /// <summary>Creates the detail view (same ViewName as this view, through the registrator), binds the row's list, raises ViewRegistered (its handler's columns come first: the grids index their day columns by AbsoluteIndex), adds the list's fields, raises MasterRowExpanded.</summary>
    public void ExpandMasterRow(int rowHandle) {
      Flush();
      if (details.ContainsKey(rowHandle) || !IsMasterRowExpandable(rowHandle)) return;
      var dv = gridControl?.CreateView(RegisteredName) as GridView ?? new GridView(gridControl);
      dv.parentView = this; dv.sourceRowHandle = rowHandle; dv.gridControl = gridControl;
      dv.grid.BorderStyle = BorderStyle.FixedSingle; dv.grid.Visible = false;
      dv.BeginUpdate();
      dv.SetDataSource(relations[DefaultRelationIndex].GetValue(GetRow(rowHandle)), false);
      details[rowHandle] = dv;
      gridControl?.RaiseViewRegistered(dv);
      dv.PopulateColumns();
      dv.EndUpdate(); dv.Flush();
      grid.Controls.Add(dv.grid);
      LayoutDetails();
      MasterRowExpanded?.Invoke(this, new CustomMasterRowEventArgs { RowHandle = rowHandle, RelationIndex = DefaultRelationIndex });
      LayoutDetails(); grid.Invalidate();
    }
    public void CollapseMasterRow(int rowHandle) {
      if (!details.TryGetValue(rowHandle, out var dv)) return;
      details.Remove(rowHandle); detailInfo.Remove(rowHandle);
      grid.Controls.Remove(dv.grid); dv.Dispose();
      if (entryOf.TryGetValue(rowHandle, out var i) && i < grid.Rows.Count && !building) grid.Rows[i].Height = BaseRowHeight;
      grid.Invalidate();
    }
    public BaseView GetDetailView(int rowHandle, int relationIndex) => relationIndex == DefaultRelationIndex && details.TryGetValue(rowHandle, out var v) ? v : null;
    internal IEnumerable<int> ExpandedRows => details.Keys;
    /// <summary>Runs the view info's CalcRects (which calls CalcRowMasterInfo per expanded row), then sizes rows and places detail grids.</summary>
    internal void LayoutDetails() {
      if (details.Count == 0 || building || grid.IsDisposed) return;
      ((GetViewInfo() as GridViewInfo) ?? new GridViewInfo(this)).CalcRects(new Rectangle(Point.Empty, grid.ClientSize), false);
    }
    internal void ApplyRowsInfo(IEnumerable<GridDataRowInfo> infos) {
      detailInfo.Clear(); building = true;
      try {
        foreach (var ri in infos) {
          detailInfo[ri.RowHandle] = ri;
          if (entryOf.TryGetValue(ri.RowHandle, out var i) && i < grid.Rows.Count) grid.Rows[i].Height = BaseRowHeight + Math.Max(0, ri.DetailBounds.Height);
        }
      } finally { building = false; }
      PlaceDetails();
    }
    internal void PlaceDetails() {
      foreach (var kv in details) {
        var g = kv.Value.grid;
        if (!detailInfo.TryGetValue(kv.Key, out var ri) || !entryOf.TryGetValue(kv.Key, out var i) || RowTop(i) is int top && top < 0) { g.Visible = false; continue; }
        int gap = DetailVerticalIndent / 2, x = ri.DetailIndentBounds.Width;
        var b = new Rectangle(x, RowTop(i) + BaseRowHeight + gap, Math.Max(40, Math.Min(ri.DetailBounds.Width, DataAreaWidth + RowHeaderWidth) - x), Math.Max(20, ri.DetailBounds.Height - DetailVerticalIndent));
        if (g.Bounds != b) g.Bounds = b;
        g.Visible = true;
      }
    }
    /// <summary>Top of displayed row i in grid coordinates, -1 when scrolled out.</summary>
    int RowTop(int i) {
      int first = grid.FirstDisplayedScrollingRowIndex;
      if (first < 0 || i < first || i >= grid.Rows.Count || !grid.Rows[i].Visible) return -1;
      int y = grid.ColumnHeadersVisible ? grid.ColumnHeadersHeight : 0;
      for (int k = first; k < i; k++) if (grid.Rows[k].Visible) y += grid.Rows[k].Height;
      return y < grid.ClientSize.Height ? y : -1;
    }
    internal int RowHeaderWidth => grid.RowHeadersVisible ? grid.RowHeadersWidth : 0;
    int RowsHeight => grid.Rows.Cast<DataGridViewRow>().Where(r => r.Visible).Sum(r => r.Height);
    bool VScrollVisible => (grid.ColumnHeadersVisible ? grid.ColumnHeadersHeight : 0) + RowsHeight > grid.ClientSize.Height;
    internal int DataAreaWidth => grid.ClientSize.Width - RowHeaderWidth - (VScrollVisible ? SystemInformation.VerticalScrollBarWidth : 0);
    internal int ContentWidth => grid.Columns.Cast<DataGridViewColumn>().Sum(c => c.Width);
    /// <summary>Height a detail grid wants: headers, its rows and a horizontal scroll bar when its columns are wider than the room.</summary>
    internal int PreferredHeight(int width) {
      Flush();
      int h = grid.ColumnHeadersHeight + Math.Max(RowsHeight, BaseRowHeight) + 4;
      if (ContentWidth + RowHeaderWidth > width) h += SystemInformation.HorizontalScrollBarHeight;
      return Math.Min(h, 320);
    }
    internal override BaseView ViewAt(Point screen) {
      foreach (var d in details.Values) if (d.grid.Visible && d.ViewAt(screen) is BaseView v) return v;
      return grid.IsHandleCreated && grid.RectangleToScreen(grid.ClientRectangle).Contains(screen) ? this : null;
    }
    // grid <-> GridControl coordinates
    internal Point ToControl(Point p) => gridControl != null && gridControl.IsHandleCreated && grid.IsHandleCreated ? gridControl.PointToClient(grid.PointToScreen(p)) : grid.Parent == gridControl ? p + (Size)grid.Location : p;
    internal Point ToGrid(Point p) => gridControl != null && gridControl.IsHandleCreated && grid.IsHandleCreated ? grid.PointToClient(gridControl.PointToScreen(p)) : grid.Parent == gridControl ? p - (Size)grid.Location : p;
    internal Rectangle ToControl(Rectangle r) => new Rectangle(ToControl(r.Location), r.Size);
    internal override Rectangle BoundsCore => ToControl(new Rectangle(Point.Empty, grid.Size));
    internal override Rectangle ClientBoundsCore { get { Flush(); int top = grid.ColumnHeadersVisible ? grid.ColumnHeadersHeight : 0; return ToControl(new Rectangle(RowHeaderWidth, top, Math.Max(0, DataAreaWidth), Math.Max(0, grid.ClientSize.Height - top))); } }

    // ---- hit info and best fit
    public GridHitInfo CalcHitInfo(int x, int y) => CalcHitInfo(new Point(x, y));
    /// <summary>p is in GridControl coordinates (as PointToClient(MousePosition) on the GridControl gives).</summary>
    public GridHitInfo CalcHitInfo(Point p) {
      Flush();
      var hi = new GridHitInfo(); var pt = ToGrid(p); var t = grid.HitTest(pt.X, pt.Y);
      if (t.Type == DataGridViewHitTestType.ColumnHeader && t.ColumnIndex >= 0) { hi.Column = ColumnAt(t.ColumnIndex); hi.HitTest = GridHitTest.Column; }
      else if ((t.Type == DataGridViewHitTestType.Cell || t.Type == DataGridViewHitTestType.RowHeader) && t.RowIndex >= 0 && t.RowIndex < entries.Count && pt.Y - RowTop(t.RowIndex) < BaseRowHeight) {
        var e = entries[t.RowIndex];
        hi.RowHandle = e.Handle; hi.InRow = true;
        hi.Column = t.Type == DataGridViewHitTestType.Cell && !e.IsGroup ? ColumnAt(t.ColumnIndex) : null;
        hi.InRowCell = hi.Column != null; hi.HitTest = hi.InRowCell ? GridHitTest.RowCell : GridHitTest.Row;
      }
      else if (t.Type == DataGridViewHitTestType.None && pt.Y > grid.ColumnHeadersHeight && pt.Y > RowsHeight) hi.HitTest = GridHitTest.EmptyRow;
      return hi;
    }
    /// <summary>Sets every visible column to its best width (only while column resizing is allowed).</summary>
    public void BestFitColumns() {
      if (!OptionsCustomization.AllowColumnResizing) return;
      Flush();
      foreach (var c in visibleOrder) { c.width = CalcBestWidth(c); var dc = grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(x => x.Tag == c); if (dc != null) { building = true; dc.Width = Math.Max(dc.MinimumWidth, c.width); building = false; } }
      FitColumns(); (parentView as GridView)?.LayoutDetails(); LayoutDetails();
    }
    internal int CalcBestWidth(GridColumn c) {
      var hf = FontOf(Appearance.HeaderPanel, grid.Font); var cf = FontOf(c.AppearanceCell, grid.Font);
      int w = TextRenderer.MeasureText(c.DisplayCaption ?? "", hf).Width + 14;
      if (IsButtonColumn(c)) w = Math.Max(w, ((RepositoryItemButtonEdit)c.ColumnEdit).Buttons.Count * 22);
      else foreach (var i in (BestFitMaxRowCount > 0 ? rows.Take(BestFitMaxRowCount) : rows)) w = Math.Max(w, TextRenderer.MeasureText(DisplayText(i, c), cf).Width + 10);
      w = Math.Max(w, c.MinWidth);
      return c.MaxWidth > 0 ? Math.Min(w, c.MaxWidth) : w;
    }
    internal GridColumnInfoArgs HeaderInfo(GridColumn c) {
      Flush();
      var dc = grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(x => x.Tag == c);
      var r = dc == null ? Rectangle.Empty : ToControl(grid.GetCellDisplayRectangle(dc.Index, -1, false));
      return new GridColumnInfoArgs { Bounds = r, Caption = c.DisplayCaption, Column = c, Appearance = HeaderAppearance(c) };
    }

    // ---- painting
    AppearanceObject HeaderAppearance(GridColumn c) {
      var a = new AppearanceObject { Font = FontOf(c.AppearanceHeader, FontOf(Appearance.HeaderPanel, grid.Font)), ForeColor = SystemColors.ControlText, BackColor = SystemColors.Control };
      a.TextOptions.WordWrap = Appearance.HeaderPanel.TextOptions.WordWrap; a.TextOptions.HAlignment = c.AppearanceHeader.Options.UseTextOptions ? c.AppearanceHeader.TextOptions.HAlignment : HorzAlignment.Near;
      return a;
    }
    static Font FontOf(AppearanceObject a, Font fallback) => a.Options.UseFont ? a.Font : fallback;
    void OnCellPainting(object s, DataGridViewCellPaintingEventArgs e) {
      if (building || e.RowIndex >= entries.Count) return;
      var g = e.Graphics;
      if (e.RowIndex < 0) {
        if (!(ColumnAt(e.ColumnIndex) is GridColumn hc)) return;
        var info = new GridColumnInfoArgs { Bounds = e.CellBounds, Caption = hc.DisplayCaption, Column = hc, Appearance = HeaderAppearance(hc), Graphics = g };
        info.Cache = Reflect.Cache(g);
        var a = new ColumnHeaderCustomDrawEventArgs { Graphics = g, Bounds = e.CellBounds, Appearance = info.Appearance, Cache = info.Cache, Column = hc, Info = info, Painter = headerPainter };
        CustomDrawColumnHeader?.Invoke(this, a);
        if (!a.Handled) headerPainter.DrawObject(info);
        e.Handled = true; return;
      }
      var en = entries[e.RowIndex];
      var top = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width, Math.Min(BaseRowHeight, e.CellBounds.Height));
      bool sel = (e.State & DataGridViewElementStates.Selected) != 0 && (OptionsSelection.EnableAppearanceFocusedRow || OptionsSelection.MultiSelect);
      // a grid without focus that hides its selection draws the selected row light, with the normal text
      bool faint = sel && OptionsSelection.EnableAppearanceHideSelection && !grid.ContainsFocus;
      var selBack = faint ? SystemColors.GradientInactiveCaption : SystemColors.Highlight;
      if (e.ColumnIndex < 0) { PaintRowHeader(e, en, top); return; }
      using (var bg = new SolidBrush(sel ? selBack : en.IsGroup ? SystemColors.Control : SystemColors.Window)) g.FillRectangle(bg, e.CellBounds);
      if (!en.IsGroup && ColumnAt(e.ColumnIndex) is GridColumn c) {
        var v = GetListValue(en.ListIndex, c);
        var app = new AppearanceObject { Font = FontOf(c.AppearanceCell, grid.Font), ForeColor = sel && !faint ? SystemColors.HighlightText : c.AppearanceCell.ForeColor.IsEmpty ? SystemColors.WindowText : c.AppearanceCell.ForeColor, BackColor = sel ? selBack : SystemColors.Window };
        app.TextOptions.HAlignment = c.AppearanceCell.Options.UseTextOptions ? c.AppearanceCell.TextOptions.HAlignment : HorzAlignment.Default;
        var state = g.Save(); g.SetClip(top);
        try {
          if (!sel && c.AppearanceCell.Options.UseBackColor && !c.AppearanceCell.BackColor.IsEmpty) using (var b = new SolidBrush(c.AppearanceCell.BackColor)) g.FillRectangle(b, top);
          var a = new RowCellCustomDrawEventArgs { Graphics = g, Bounds = top, Appearance = app, Cache = Reflect.Cache(g), CellValue = v, Column = c, RowHandle = en.Handle };
          CustomDrawCell?.Invoke(this, a);
          if (!a.Handled) DrawCell(g, top, c, v, app);
        } finally { g.Restore(state); }
      }
      e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
      e.Handled = true;
    }
    void DrawCell(Graphics g, Rectangle r, GridColumn c, object v, AppearanceObject app) {
      if (IsButtonColumn(c)) { var bi = (RepositoryItemButtonEdit)c.ColumnEdit; foreach (var (b, br) in ButtonRects(bi, r)) DrawEditorButton(g, b, br); return; }
      if (v is bool on) { ControlPaint.DrawCheckBox(g, new Rectangle(r.X + (r.Width - 13) / 2, r.Y + (r.Height - 13) / 2, 13, 13), (on ? ButtonState.Checked : ButtonState.Normal) | ButtonState.Flat); return; }
      var h = app.TextOptions.HAlignment;
      if (h == HorzAlignment.Default && !(c.ColumnEdit is RepositoryItemLookUpEdit)) { var t = Nullable.GetUnderlyingType(c.ColumnType) ?? c.ColumnType; h = t.IsPrimitive && t != typeof(bool) && t != typeof(char) || t == typeof(decimal) ? HorzAlignment.Far : HorzAlignment.Near; }
      DrawText(g, DisplayText(c, v), app.Font, app.ForeColor, Rectangle.Inflate(r, -3, 0), h == HorzAlignment.Default ? HorzAlignment.Near : h, false);
    }
    internal static void DrawText(Graphics g, string text, Font f, Color color, Rectangle r, HorzAlignment h, bool wrap) {
      using (var sf = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, Alignment = h == HorzAlignment.Far ? StringAlignment.Far : h == HorzAlignment.Center ? StringAlignment.Center : StringAlignment.Near })
      using (var b = new SolidBrush(color)) { if (!wrap) sf.FormatFlags |= StringFormatFlags.NoWrap; g.DrawString(text ?? "", f, b, r, sf); }
    }
    /// <summary>Buttons of an in-place button edit: side by side, sharing the cell when the text is hidden, else 20 px each at the right.</summary>
    static IEnumerable<(EditorButton, Rectangle)> ButtonRects(RepositoryItemButtonEdit bi, Rectangle cell) {
      var bs = bi.Buttons.Where(b => b.Visible).ToList(); if (bs.Count == 0) yield break;
      int w = bi.TextEditStyle == TextEditStyles.Standard ? Math.Min(20, cell.Width / bs.Count) : cell.Width / bs.Count, x = cell.Right - w * bs.Count;
      foreach (var b in bs) { yield return (b, new Rectangle(x, cell.Y + 1, w, cell.Height - 2)); x += w; }
    }
    static void DrawEditorButton(Graphics g, EditorButton b, Rectangle r) {
      ControlPaint.DrawButton(g, Rectangle.Inflate(r, -1, 0), ButtonState.Normal);
      if (b.Image != null) { var s = b.Image.Size; g.DrawImage(b.Image, new Rectangle(r.X + (r.Width - Math.Min(s.Width, r.Width)) / 2, r.Y + (r.Height - Math.Min(s.Height, r.Height)) / 2, Math.Min(s.Width, r.Width), Math.Min(s.Height, r.Height))); return; }
      var glyph = b.Kind == ButtonPredefines.Plus ? "+" : b.Kind == ButtonPredefines.Minus ? "-" : b.Kind == ButtonPredefines.Delete || b.Kind == ButtonPredefines.Close || b.Kind == ButtonPredefines.Clear ? "x" : b.Kind == ButtonPredefines.Combo || b.Kind == ButtonPredefines.Down ? "v" : b.Kind == ButtonPredefines.Up ? "^" : b.Kind == ButtonPredefines.OK ? "OK" : "...";
      DrawText(g, glyph, SystemFonts.DefaultFont, SystemColors.ControlText, r, HorzAlignment.Center, false);
    }
    void PaintRowHeader(DataGridViewCellPaintingEventArgs e, Entry en, Rectangle top) {
      var g = e.Graphics;
      e.PaintBackground(e.CellBounds, false);
      if (IsMasterRowExpandable(en.Handle)) DrawExpandGlyph(g, new Rectangle(top.X + 4, top.Y + (top.Height - 9) / 2, 9, 9), details.ContainsKey(en.Handle));
      if (en.Handle == focused && OptionsSelection.UseIndicatorForSelection) { int cx = top.Right - 8, cy = top.Y + top.Height / 2; g.FillPolygon(SystemBrushes.ControlText, new[] { new Point(cx - 3, cy - 4), new Point(cx + 1, cy), new Point(cx - 3, cy + 4) }); }
      e.Paint(e.CellBounds, DataGridViewPaintParts.Border); e.Handled = true;
    }
    static void DrawExpandGlyph(Graphics g, Rectangle r, bool expanded) {
      g.FillRectangle(SystemBrushes.Window, r); g.DrawRectangle(SystemPens.ControlDark, r);
      g.DrawLine(SystemPens.ControlText, r.X + 2, r.Y + 4, r.Right - 2, r.Y + 4);
      if (!expanded) g.DrawLine(SystemPens.ControlText, r.X + 4, r.Y + 2, r.X + 4, r.Bottom - 2);
    }
    void OnRowPostPaint(object s, DataGridViewRowPostPaintEventArgs e) {
      if (building || e.RowIndex >= entries.Count) return;
      var en = entries[e.RowIndex];
      if (en.IsGroup) {
        var r = new Rectangle(e.RowBounds.X + RowHeaderWidth, e.RowBounds.Y, Math.Max(0, grid.ClientSize.Width - RowHeaderWidth), e.RowBounds.Height - 1);
        e.Graphics.FillRectangle(SystemBrushes.Control, r);
        DrawExpandGlyph(e.Graphics, new Rectangle(r.X + 4, r.Y + (r.Height - 9) / 2, 9, 9), expandedGroups.Contains(en.Value ?? DBNull.Value));
        DrawText(e.Graphics, groupColumn?.DisplayCaption + ": " + (groupColumn == null ? "" : DisplayText(groupColumn, en.Value)) + " (" + en.Count + ")", grid.Font, SystemColors.ControlText, new Rectangle(r.X + 18, r.Y, r.Width - 18, r.Height), HorzAlignment.Near, false);
      }
      else if (details.ContainsKey(en.Handle))
        e.Graphics.FillRectangle(SystemBrushes.Window, new Rectangle(e.RowBounds.X + RowHeaderWidth, e.RowBounds.Y + BaseRowHeight, Math.Max(0, grid.ClientSize.Width - RowHeaderWidth), e.RowBounds.Height - BaseRowHeight));
    }
    internal void PaintEmpty(Graphics g) {
      if (CustomDrawEmptyForeground == null || building) return;
      int y = grid.ColumnHeadersVisible ? grid.ColumnHeadersHeight : 0;
      for (int k = Math.Max(0, grid.FirstDisplayedScrollingRowIndex); k < grid.Rows.Count && y < grid.ClientSize.Height; k++) if (grid.Rows[k].Visible) y += grid.Rows[k].Height;
      var r = new Rectangle(0, y, grid.ClientSize.Width, grid.ClientSize.Height - y);
      if (r.Height > 0) CustomDrawEmptyForeground(this, new CustomDrawEventArgs { Graphics = g, Bounds = r, Appearance = new AppearanceObject { Font = grid.Font, ForeColor = SystemColors.ControlDark }, Cache = Reflect.Cache(g) });
    }

    // ---- mouse and in-place editing
    void OnCellMouseClick(object s, DataGridViewCellMouseEventArgs e) {
      if (e.RowIndex < 0 || e.RowIndex >= entries.Count || e.ColumnIndex < 0 || e.Button != MouseButtons.Left) return;
      var en = entries[e.RowIndex];
      if (en.IsGroup) { if (e.X < 20) ToggleGroup(en); return; }
      if (ColumnAt(e.ColumnIndex) is GridColumn c && IsButtonColumn(c) && e.Y < BaseRowHeight) {
        var cell = grid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false); var pt = new Point(cell.X + e.X, cell.Y + e.Y);
        var hit = ButtonRects((RepositoryItemButtonEdit)c.ColumnEdit, new Rectangle(cell.X, cell.Y, cell.Width, BaseRowHeight)).FirstOrDefault(x => x.Item2.Contains(pt)).Item1;
        if (hit != null) PressButton((RepositoryItemButtonEdit)c.ColumnEdit, hit);
      }
    }
    /// <summary>A click on a row's header (its expander) opens or closes the row's detail or group; a data row is focused as a click on its cell does.</summary>
    internal void OnRowHeaderClick(int row) {
      if (row < 0 || row >= entries.Count) return;
      var en = entries[row];
      if (en.IsGroup) { ToggleGroup(en); return; }
      SetFocusedHandle(en.Handle);
      if (details.ContainsKey(en.Handle)) CollapseMasterRow(en.Handle); else ExpandMasterRow(en.Handle);
    }
    /// <summary>Raises the repository item's ButtonClick with an in-place ButtonEdit (its Properties carry the item's buttons) as sender.</summary>
    static void PressButton(RepositoryItemButtonEdit bi, EditorButton b) {
      var buttons = bi.Buttons.ToList();
      using (var editor = new ButtonEdit()) {
        ((System.Collections.CollectionBase)editor.Properties.Buttons).Clear();
        foreach (var x in buttons) editor.Properties.Buttons.Add(x);
        try { Reflect.Handlers<ButtonPressedEventHandler>(bi, "ButtonClick")?.Invoke(editor, new ButtonPressedEventArgs(b)); }
        finally { ((System.Collections.CollectionBase)bi.Buttons).Clear(); foreach (var x in buttons) bi.Buttons.Add(x); }  // hand the buttons back to the item
      }
    }
    void OnCellBeginEdit(object s, DataGridViewCellCancelEventArgs e) {
      if (e.RowIndex >= entries.Count || entries[e.RowIndex].IsGroup || !(ColumnAt(e.ColumnIndex) is GridColumn c) || !CanEdit(c)) { e.Cancel = true; return; }
      var v = GetListValue(entries[e.RowIndex].ListIndex, c);
      if (c.ColumnEdit is RepositoryItemLookUpEdit lu) { e.Cancel = true; ShowLookup(e.ColumnIndex, e.RowIndex, c, lu, v); return; }
      grid[e.ColumnIndex, e.RowIndex].Value = Convert.ToString(v);
    }
    /// <summary>Look-up cells are edited in a drop-down list placed over the cell (value member stored, display member shown).</summary>
    void ShowLookup(int col, int row, GridColumn c, RepositoryItemLookUpEdit lu, object value) {
      if (lookupBox == null) {
        lookupBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Visible = false }; grid.Controls.Add(lookupBox);
        lookupBox.SelectionChangeCommitted += (s, e) => { if (lookupBox.Tag is Tuple<int, GridColumn> t && lookupBox.SelectedItem is LookupItem it) { SetListValue(t.Item1, t.Item2, it.Value); grid.Invalidate(); } };
        lookupBox.Leave += (s, e) => lookupBox.Visible = false;
      }
      lookupBox.Items.Clear();
      // where null input is allowed, an empty choice (NullText) clears the value
      var items = lu.AllowNullInput == DefaultBoolean.True ? new[] { ((object)null, lu.NullText ?? "") }.Concat(LookupItems(lu)) : LookupItems(lu);
      foreach (var (v, text) in items) { var it = new LookupItem { Value = v, Text = text }; lookupBox.Items.Add(it); if (Equals(v, value)) lookupBox.SelectedItem = it; }
      var r = grid.GetCellDisplayRectangle(col, row, false);
      lookupBox.Tag = Tuple.Create(entries[row].ListIndex, c); lookupBox.SetBounds(r.X, r.Y, r.Width, BaseRowHeight); lookupBox.Visible = true; lookupBox.Focus();
    }
    class LookupItem { public object Value; public string Text; public override string ToString() => Text; }
    void OnCellEndEdit(object s, DataGridViewCellEventArgs e) {
      if (e.RowIndex >= entries.Count || !(ColumnAt(e.ColumnIndex) is GridColumn c)) return;
      var cell = grid[e.ColumnIndex, e.RowIndex]; var v = cell.Value;
      if (!Equals(Convert.ToString(v), Convert.ToString(GetListValue(entries[e.RowIndex].ListIndex, c)))) SetListValue(entries[e.RowIndex].ListIndex, c, v);
      building = true; cell.Value = null; building = false; grid.InvalidateRow(e.RowIndex);
    }
    protected override void Dispose(bool disposing) {
      if (disposing) { foreach (var d in details.Values.ToList()) d.Dispose(); details.Clear(); grid.Dispose(); }
      base.Dispose(disposing);
    }
  }

  /// <summary>The DataGridView a GridView owns.</summary>
  internal class ViewGrid : DataGridView {
    readonly GridView view;
    public ViewGrid(GridView v) {
      view = v; DoubleBuffered = true;
      AllowUserToAddRows = AllowUserToDeleteRows = AllowUserToResizeRows = AllowUserToOrderColumns = false;
      SelectionMode = DataGridViewSelectionMode.FullRowSelect; MultiSelect = false; ReadOnly = true; EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
      RowHeadersWidth = 24; RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      BorderStyle = BorderStyle.None; BackgroundColor = SystemColors.Window; StandardTab = true;
    }
    protected override void OnMouseDown(MouseEventArgs e) { view.ApplyOptions(); base.OnMouseDown(e); }
    // Mono raises no CellMouseClick for a row header
    protected override void OnMouseClick(MouseEventArgs e) { base.OnMouseClick(e); var t = HitTest(e.X, e.Y); if (e.Button == MouseButtons.Left && t.Type == DataGridViewHitTestType.RowHeader) view.OnRowHeaderClick(t.RowIndex); }
    protected override void OnPaint(PaintEventArgs e) { view.PlaceDetails(); base.OnPaint(e); view.PaintEmpty(e.Graphics); }
    protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); view.FitColumns(); view.LayoutDetails(); }
    protected override void OnScroll(ScrollEventArgs e) { base.OnScroll(e); view.PlaceDetails(); }
  }

  /// <summary>Default column header look (what e.Painter.DrawObject(e.Info) draws).</summary>
  internal class HeaderPainter : ObjectPainter {
    public override void DrawObject(ObjectInfoArgs e) {
      if (!(e is GridColumnInfoArgs gi) || gi.Graphics == null) return;
      var g = gi.Graphics; var r = e.Bounds;
      g.FillRectangle(SystemBrushes.Control, r);
      g.DrawLine(SystemPens.ControlDark, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1); g.DrawLine(SystemPens.ControlDark, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
      var a = gi.Appearance;
      GridView.DrawText(g, gi.Caption, a?.Font ?? SystemFonts.DefaultFont, SystemColors.ControlText, Rectangle.Inflate(r, -4, 0), a?.TextOptions.HAlignment ?? HorzAlignment.Near, a?.TextOptions.WordWrap == WordWrap.Wrap);
    }
  }
}
namespace DevExpress.XtraGrid.Views.Grid.ViewInfo {
  /// <summary>
  /// This stub has only these five hit kinds, while DevExpress's GridHitTest has many more, such as
  /// RowIndicator and ColumnEdge; a click in the row header is reported here as Row, where
  /// DevExpress reports RowIndicator.
  /// </summary>
  public enum GridHitTest { None, RowCell, Column, Row, EmptyRow }
  public class GridHitInfo { public GridColumn Column { get; internal set; } public GridHitTest HitTest { get; internal set; } public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle; public bool InRow { get; internal set; } public bool InRowCell { get; internal set; } }
  public class GridRowInfo { public int RowHandle { get; internal set; } }
  public class GridDataRowInfo : GridRowInfo { public Rectangle DetailBounds; public Rectangle DetailIndentBounds; }
  public class GridColumnsInfo { readonly GridView view; internal GridColumnsInfo(GridView v) { view = v; } public GridColumnInfoArgs this[GridColumn c] => view.HeaderInfo(c); }
  /// <summary>CalcRects lays out the expanded master rows: one GridDataRowInfo per row through CalcRowMasterInfo, then the view applies them.</summary>
  public class GridViewInfo : BaseViewInfo {
    public GridViewInfo(GridView v) : base(v) { }
    public new GridView View => (GridView)base.View;
    public virtual void CalcRects(Rectangle bounds, bool partial) {
      var infos = new List<GridDataRowInfo>();
      foreach (var h in View.ExpandedRows.ToList()) { var ri = new GridDataRowInfo { RowHandle = h }; CalcRowMasterInfo(ri); infos.Add(ri); }
      View.ApplyRowsInfo(infos);
    }
    /// <summary>Detail area below the row: DetailBounds spans the master's width (indent included), DetailIndentBounds the row-indicator column.</summary>
    protected virtual void CalcRowMasterInfo(GridDataRowInfo ri) {
      var v = View; int indent = Math.Max(v.RowHeaderWidth, 16), w = v.DataAreaWidth + v.RowHeaderWidth;
      int h = (v.GetDetailView(ri.RowHandle, v.DefaultRelationIndex) as GridView)?.PreferredHeight(w - indent) ?? 0;
      h += v.DetailVerticalIndent;
      ri.DetailIndentBounds = new Rectangle(0, 0, indent, h);
      ri.DetailBounds = new Rectangle(0, 0, w, h);
    }
    public int CalcColumnBestWidth(GridColumn c) => View.CalcBestWidth(c);
    public GridColumnsInfo ColumnsInfo => new GridColumnsInfo(View);
  }
}
