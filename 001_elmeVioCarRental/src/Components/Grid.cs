/*
 * Wraps a DevExpress grid in a user control that loads pages of rows from ComponentsModel, binds
 * them and drives the pager buttons and record labels. LoadValues asks the model for one page, and
 * assigning the private DataSource property runs GridPostprocessing, which rebuilds the columns
 * through GridPreprocessing and then updates the pager. The pager buttons change
 * DataSource.CurrentPage and call Reload, which repeats LoadValues with the remembered source name
 * and filter list, so that page number is kept. UpdateBehaviour makes the view editable or
 * read-only, or hides the control, from the view mode and the user's access rights.
 * ExportValuesXLS runs a separate export and keeps only its id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using elmeVio.CarRental.Models;
using elmeVio.BriraTro.Shared;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;
using Microsoft.Practices.Unity;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System.Threading.Tasks;
using DevExpress.XtraGrid.Views.Grid;

namespace elmeVio.CarRental.Components
{
  [ToolboxItem(true)]
  public partial class Grid : XtraUserControl, IISWComponent, IISWComponentBehaviours
  {
    #region End Of Life

    /// <summary>
    /// Disposes the designer components first, then drops what this control still references: the
    /// bound data, event subscribers, the grid binding, the empty-grid draw handler and the
    /// remembered filter list.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);

      this.dataSource = null;
      // Nulling the event fields releases every subscriber at once, so handlers attached by the
      // owning form are no longer reachable through this control.
      this.Reloaded = null;
      this.Loaded = null;
      this.XLSExported = null;
      this.gridControl.DataSource = null;
      this.gridView.CustomDrawEmptyForeground -= gridView1_CustomDrawEmptyForeground;
      if (this.lastFilters != null)
      {
        // lastFilters is the caller's own list, stored by reference in LoadValues, so Clear also
        // empties it for anyone else holding that list.
        this.lastFilters.Clear();
        this.lastFilters = null;
      }


    }

    #endregion

    public Grid()
    {
      InitializeComponent();
      // The pager panel starts hidden; GridPostprocessing shows it only when there is more than
      // one page and Pagging is on.
      this.panelControl1.Visible = false;
    }



    #region Events
    [Category("elmeVio")]
    public event EventHandler<EventArgs> Reloaded;
    [Category("elmeVio")]
    public event EventHandler Loaded;
    [Category("elmeVio")]
    public event EventHandler XLSExported;
    #endregion
    #region Properties

    private string tableCaption = "Zoznam";
    [Category("elmeVio")]
    [DefaultValue("Zoznam")]
    public string TableCaption
    {
      get { return tableCaption; }
      set { tableCaption = value; }
    }

    /// <summary>
    /// Passed to the loader as its paging flag; when false, GridPostprocessing leaves the pager
    /// buttons and labels untouched and never makes the pager panel visible.
    /// </summary>
    private bool pagging = true;
    [Category("elmeVio")]
    public bool Pagging
    {
      get { return pagging; }
      set { pagging = value; }
    }

    /// <summary>
    /// Forwarded unchanged to LoadDataGridAsync; the export path passes false instead.
    /// </summary>
    private bool dataSourceCountsEnabled = true;
    [Category("elmeVio")]
    public bool DataSourceCountsEnabled
    {
      get { return dataSourceCountsEnabled; }
      set { dataSourceCountsEnabled = value; }
    }

    /// <summary>
    /// The three per-mode settings are read only by UpdateBehaviour: Visible makes the grid
    /// editable, ReadOnly locks it, and Hidden disables and hides the whole control.
    /// </summary>
    private BaseViewModeComponentBehaviour newModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
    [Category("elmeVio")]
    [DefaultValue(BaseViewModeComponentBehaviour.ReadOnly)]
    public BaseViewModeComponentBehaviour NewModeBehaviour
    {
      get { return newModeBehaviour; }
      set { newModeBehaviour = value; }
    }

    private BaseViewModeComponentBehaviour editModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
    [Category("elmeVio")]
    [DefaultValue(BaseViewModeComponentBehaviour.ReadOnly)]
    public BaseViewModeComponentBehaviour EditModeBehaviour
    {
      get { return editModeBehaviour; }
      set { editModeBehaviour = value; }
    }

    private BaseViewModeComponentBehaviour detailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
    [Category("elmeVio")]
    [DefaultValue(BaseViewModeComponentBehaviour.ReadOnly)]
    public BaseViewModeComponentBehaviour DetailModeBehaviour
    {
      get { return detailModeBehaviour; }
      set { detailModeBehaviour = value; }
    }

    /// <summary>
    /// Default skips the access check in UpdateBehaviour; any other value must appear in the
    /// logged-in user's AccessRights.
    /// </summary>
    private AccessRight accessRightName = AccessRight.Default;
    [Category("elmeVio")]
    [DefaultValue(AccessRight.Default)]
    public AccessRight AccessRightName
    {
      get { return accessRightName; }
      set { accessRightName = value; }
    }

    public void UpdateBehaviour(BaseViewMode? mode)
    {
      // AccessRight.Default means no right is required. Otherwise the logged-in user must hold the
      // right, or the control is hidden and disabled. Nothing in this method sets Visible back to
      // true.
      if (this.accessRightName == AccessRight.Default || ControllerUtils.Default.UnityContainer.Resolve<LoginModel>().LoggedUser.AccessRights.Contains(this.accessRightName))
      {
        // A null mode is not CustomMode, so it falls through with Visible and makes the grid
        // editable; the same holds for any mode other than Detail, Edit and New. CustomMode always
        // ends read-only.
        if (mode != BaseViewMode.CustomMode)
        {
          BaseViewModeComponentBehaviour componentBehaviour = BaseViewModeComponentBehaviour.Visible;

          if (mode == BaseViewMode.DetailMode)
            componentBehaviour = this.DetailModeBehaviour;

          if (mode == BaseViewMode.EditMode)
            componentBehaviour = this.EditModeBehaviour;

          if (mode == BaseViewMode.NewMode)
            componentBehaviour = this.NewModeBehaviour;

          if (componentBehaviour == BaseViewModeComponentBehaviour.Visible)
            this.AllowEditableGrid = true;

          if (componentBehaviour == BaseViewModeComponentBehaviour.Hidden)
          {
            // Hidden leaves editability as it was, since neither AllowEditableGrid branch runs for
            // it.
            this.Enabled = false;
            this.Visible = false;
          }

          if (componentBehaviour == BaseViewModeComponentBehaviour.ReadOnly)
            this.AllowEditableGrid = false;
        }
        else
        {
          this.AllowEditableGrid = false;
        }
      }
      else
      {
        this.Enabled = false;
        this.Visible = false;
      }
    }

    private bool allowEditableGrid;
    /// <summary>
    /// Setting this property immediately reapplies the grid options, so assigning the same value
    /// again still runs a BeginUpdate/EndUpdate pair and a Refresh.
    /// </summary>
    private bool AllowEditableGrid
    {
      set
      {
        allowEditableGrid = value;
        this.ProcessAllowEditableGrid();
      }
      get
      {
        return allowEditableGrid;
      }
    }

    private void ProcessAllowEditableGrid()
    {
      if (allowEditableGrid)
        this.AllowEditableGridView();
      else
        this.ProhibitEditableGridView();


    }

    /// <summary>
    /// Turns on editing with a new-item row at the bottom, and also reapplies the find panel and
    /// the locked customization options that GridPreprocessing sets, so the view differs only in
    /// being editable.
    /// </summary>
    private void AllowEditableGridView()
    {

      this.gridView.BeginUpdate();
      this.gridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
      this.gridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
      this.gridView.OptionsBehavior.Editable = true;
      this.gridView.OptionsBehavior.ReadOnly = false;
      this.gridView.OptionsView.ShowGroupPanel = false;
      this.gridView.BestFitMaxRowCount = 100;
      this.gridView.OptionsFind.FindMode = FindMode.Default;
      this.gridView.OptionsBehavior.AllowIncrementalSearch = true;
      this.gridView.OptionsFind.AllowFindPanel = true;
      this.gridView.OptionsCustomization.AllowColumnMoving = false;
      this.gridView.OptionsCustomization.AllowFilter = false;
      this.gridView.OptionsCustomization.AllowSort = false;
      this.gridView.OptionsCustomization.AllowGroup = false;
      this.gridView.OptionsCustomization.AllowQuickHideColumns = false;
      this.gridView.OptionsMenu.EnableColumnMenu = false;
      this.gridView.EndUpdate();
      this.Refresh();
    }

    /// <summary>
    /// Only the editing switches are reset here; the find panel and customization settings stay as
    /// GridPreprocessing left them.
    /// </summary>
    private void ProhibitEditableGridView()
    {
      this.gridView.BeginUpdate();
      this.gridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.None;

      gridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
      gridView.OptionsBehavior.Editable = false;
      this.gridView.OptionsBehavior.ReadOnly = true;
      this.gridView.EndUpdate();
      this.Refresh();
    }

    /// <summary>
    /// Stays -1 until ExportValuesXLS has completed once; read through Actual_Export_ID_Info.
    /// </summary>
    private int Actual_Export_ID = -1;


    /// <summary>
    /// Opens a BeginUpdate that it does not close; GridPostprocessing, its caller, ends the update
    /// on both of its paths. Clearing the data source and the columns lets the next binding create
    /// columns fresh from the new table.
    /// </summary>
    private void GridPreprocessing()
    {
      this.gridView.BeginUpdate();
      gridControl.DataSource = null;
      gridView.Columns.Clear();
      gridView.OptionsView.ColumnAutoWidth = false;
      gridView.OptionsView.ShowGroupPanel = false;
      gridView.BestFitMaxRowCount = 100;
      gridView.OptionsFind.FindMode = FindMode.Default;

      gridView.OptionsLayout.Columns.RemoveOldColumns = true;
      gridView.DeleteSelectedRows();
      gridView.OptionsLayout.Columns.AddNewColumns = true;

      gridView.OptionsBehavior.AllowIncrementalSearch = true;
      gridView.OptionsFind.AllowFindPanel = true;

      gridView.OptionsCustomization.AllowColumnMoving = false;

      gridView.OptionsCustomization.AllowFilter = false;
      gridView.OptionsCustomization.AllowSort = false;
      gridView.OptionsCustomization.AllowGroup = false;

      gridView.OptionsCustomization.AllowQuickHideColumns = false;
      gridView.OptionsMenu.EnableColumnMenu = false;

      gridView.CustomDrawEmptyForeground += gridView1_CustomDrawEmptyForeground;
    }

    /// <summary>
    /// When the view has rows nothing is drawn here; otherwise a centred grey message fills the
    /// empty area.
    /// </summary>
    private void gridView1_CustomDrawEmptyForeground(object sender, CustomDrawEventArgs e)
    {
      var View = sender as GridView;
      if (View.RowCount != 0)
        return;

      var rect = new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
      var strFormat = new StringFormat();

      strFormat.Alignment = StringAlignment.Center;
      strFormat.LineAlignment = StringAlignment.Center;
      e.Graphics.DrawString("Žiadne záznamy na zobrazenie.", e.Appearance.Font, SystemBrushes.ControlDark, rect, strFormat);
    }

    public int Actual_Export_ID_Info()
    {
      return this.Actual_Export_ID;
    }
    private DataSource dataSource;
    /// <summary>
    /// Assigning this property is what rebinds the grid: the setter runs GridPostprocessing on
    /// every assignment, and null unbinds the grid and hides the pager.
    /// </summary>
    private DataSource DataSource
    {
      set
      {
        this.dataSource = value;
        this.GridPostprocessing();
      }
      get
      {
        return dataSource;
      }
    }

    public DataSource DataSourceInfo()
    {
      return this.dataSource;
    }

    private void GridPostprocessing()
    {
      this.GridPreprocessing();

      if (this.DataSource == null)
      {
        gridControl.DataSource = null;
        this.panelControl1.Visible = false;
        gridView.EndUpdate();
        return;
      }

      // Binding the DataTable makes the view generate one column per table column, which the loops
      // below then adjust.
      this.gridControl.DataSource = dataSource.DataTable;

      foreach (GridColumn column in this.gridView.Columns)
      {
        // Decimal columns with no format of their own show two fixed decimals, so 12.5 shows as
        // 12.50.
        if (column.ColumnType == typeof(decimal) && column.DisplayFormat.FormatType == DevExpress.Utils.FormatType.None)
        {
          column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
          column.DisplayFormat.FormatString = "F2";
        }
      }

      this.gridView.RowHeight = -1;

      for (int i = 0; i < this.gridView.Columns.Count; i++)
      {
        GridColumn column = this.gridView.Columns[i];
        // A column is hidden when its first character is unchanged by ToLower (a lowercase letter,
        // but also a digit or underscore) or is '@', unless it has a Tag. Example: "price" and
        // "@id" are hidden, "Price" stays visible.
        if (column.FieldName[0] == column.FieldName.ToLower()[0] || column.FieldName.Substring(0, 1) == "@")
          if (column.Tag == null)
            column.Visible = false;
      }

      // Resizing is enabled only around BestFitColumns and switched off again, so users cannot
      // resize columns after the fit.
      this.gridView.OptionsCustomization.AllowColumnResizing = true;
      gridView.BestFitColumns();
      this.gridView.OptionsCustomization.AllowColumnResizing = false;

      if (gridView.DataRowCount > 3)
      {
        this.gridView.OptionsView.ShowFooter = false;
      }
      else
      {
        this.gridView.OptionsView.ShowFooter = false;
      }

      gridView.OptionsLayout.Columns.RemoveOldColumns = true;
      gridView.OptionsLayout.Columns.AddNewColumns = true;
      gridView.EndUpdate();

      // Button states follow the loaded page: next and last need MorePages, first and previous
      // need a page other than 1. This also re-enables the buttons the click handlers disabled.
      if (this.Pagging == true)
      {
        if (this.dataSource.MorePages)
        {
          this.lastPage.Enabled = true;
          this.nextPage.Enabled = true;
        }
        else
        {
          this.lastPage.Enabled = false;
          this.nextPage.Enabled = false;
        }

        if (this.dataSource.CurrentPage == 1)
        {
          this.firstPage.Enabled = false;
          this.previousPage.Enabled = false;
        }
        else
        {
          this.firstPage.Enabled = true;
          this.previousPage.Enabled = true;
        }

        if (this.dataSource.TotalsAvailable)
        {
          // Example: page 3 with PageSize 50 and 120 total rows gives start (3-1)*50+1 = 101 and
          // end min(150, 120) = 120.
          this.pagesLabel.Text = $"{this.dataSource.CurrentPage}/{this.dataSource.TotalPagesCount}";
          int start = (dataSource.CurrentPage - 1) * this.dataSource.PageSize + 1;
          int end = Math.Min(this.dataSource.CurrentPage * this.dataSource.PageSize, this.dataSource.TotalRowsCount.Value);

          this.recordsLabel.Text = $"Záznamy {start}-{end} z {this.dataSource.TotalRowsCount}";
        }
        else
        {
          // Without totals only the page number is shown and end is not clamped, so page 2 with
          // PageSize 50 reads 51-100 whatever the number of rows returned.
          this.pagesLabel.Text = $"{this.dataSource.CurrentPage}";
          int start = (dataSource.CurrentPage - 1) * this.dataSource.PageSize + 1;
          int end = ((dataSource.CurrentPage) * this.dataSource.PageSize);

          this.recordsLabel.Text = $"Záznamy {start}-{end} z množstva";
        }
      }

      // A single page (no further pages and on page 1) hides the pager; otherwise it appears only
      // when Pagging is on.
      if (this.DataSource.MorePages == false && this.dataSource.CurrentPage == 1)
        this.panelControl1.Visible = false;
      else
        if (this.Pagging)  this.panelControl1.Visible = true;
    }

    /// <summary>
    /// Remembered from the last LoadValues call so Reload and the pager buttons can repeat the same
    /// query.
    /// </summary>
    private DataSourceNameGrid lastDataSourceName;
    private List<object> lastFilters;

    #endregion



    public async Task LoadValues(DataSourceNameGrid dataSourceName, List<object> filters = null)
    {
      ComponentsModel model = ControllerUtils.Default.UnityContainer.Resolve<ComponentsModel>();


      int currentPage = 1;
      // Filters are compared by reference: a new list with the same items restarts at page 1,
      // while the same list (or null twice) with the same name keeps DataSource.CurrentPage, which
      // the pager buttons set just before calling Reload.
      if(filters != lastFilters || dataSourceName != lastDataSourceName)
      {
        currentPage = 1;
      }
      else
      {
        currentPage = (this.DataSource == null) ? 1 : this.DataSource.CurrentPage;
      }


      lastDataSourceName = dataSourceName;
      lastFilters = filters;

      DataSource dataSource = await model.LoadDataGridAsync(dataSourceName, this.Pagging, currentPage, this.DataSourceCountsEnabled, filters);
      // The result replaces the current data through the DataSource setter, which rebinds the grid
      // before Loaded is raised.
      this.DataSource = dataSource;

      if (Loaded != null)
        Loaded(this, new EventArgs());
    }

    /// <summary>
    /// Always requests page 1 without paging or counts and leaves the displayed data alone; it only
    /// stores Export_ID and then raises XLSExported.
    /// </summary>
    public async Task ExportValuesXLS(DataSourceNameGridXLS dataSourceName , List<object> filters = null)
    {
      ComponentsModel model = ControllerUtils.Default.UnityContainer.Resolve<ComponentsModel>();

      int currentPage = 1;

      DataSource dataSource = await model.ExportDataGridAsync(dataSourceName, false, currentPage, false , filters);
      this.Actual_Export_ID = dataSource.Export_ID;

      if (XLSExported != null)
        XLSExported(this, new EventArgs());
    }

    /// <summary>
    /// LoadValues raises Loaded before this method raises Reloaded, so subscribers to both see
    /// Loaded first.
    /// </summary>
    private async Task Reload()
    {
      await this.LoadValues(this.lastDataSourceName, this.lastFilters);

      if (Reloaded != null)
        Reloaded(this, new EventArgs());

    }

    private async void firstPage_Click(object sender, EventArgs e)
    {
      if (this.DataSource != null)
      {
        // All four pager buttons are disabled before the await so another click cannot start a
        // second load; GridPostprocessing enables the right ones again once the page arrives, but
        // only when Pagging is on.
        this.lastPage.Enabled = false;
        this.nextPage.Enabled = false;
        this.previousPage.Enabled = false;
        this.firstPage.Enabled = false;

        this.DataSource.CurrentPage = 1;
        await this.Reload();
      }
    }

    public async Task LoadPreviousPage()
    {
      if (this.DataSource != null)
      {
        this.lastPage.Enabled = false;
        this.nextPage.Enabled = false;
        this.previousPage.Enabled = false;
        this.firstPage.Enabled = false;

        // The page number is only decremented here, so callers of this public method must not call
        // it on page 1; the previous button is already disabled there.
        this.DataSource.CurrentPage = this.DataSource.CurrentPage - 1;
        await this.Reload();
      }
    }
    private async void previousPage_Click(object sender, EventArgs e)
    {
      await LoadPreviousPage();
    }


    public async Task LoadNextPage()
    {
      if (this.DataSource != null)
      {
        this.lastPage.Enabled = false;
        this.nextPage.Enabled = false;
        this.previousPage.Enabled = false;
        this.firstPage.Enabled = false;

        // The page number is only incremented here; the next button is enabled only when the last
        // load reported MorePages.
        this.DataSource.CurrentPage = this.DataSource.CurrentPage + 1;
        await this.Reload();
      }
    }
    private async void nextPage_Click(object sender, EventArgs e)
    {
      await LoadNextPage();
    }

    private async void lastPage_Click(object sender, EventArgs e)
    {
      if (this.DataSource != null)
      {
        this.lastPage.Enabled = false;
        this.nextPage.Enabled = false;
        this.previousPage.Enabled = false;
        this.firstPage.Enabled = false;

        // -1 reaches LoadDataGridAsync as the page number because source name and filters are
        // unchanged; which page comes back is decided there, and the labels then show the returned
        // CurrentPage.
        this.DataSource.CurrentPage = -1;
        await this.Reload();
      }
    }

  }
}
