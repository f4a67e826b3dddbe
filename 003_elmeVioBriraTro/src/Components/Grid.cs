/*
 * Shows a data source's rows in a grid with a paging bar, and sets visibility and editability by
 * view mode and access right. LoadValues gets ComponentsModel from the Unity container, picks a
 * page, awaits LoadDataGridAsync and assigns the result to the DataSource property. That setter
 * runs GridPostprocessing, which first calls GridPreprocessing, then rebinds, hides and sizes
 * columns and updates the paging labels and buttons. The paging buttons and
 * LoadNextPage/LoadPreviousPage change CurrentPage on the current DataSource object and call
 * Reload, which reruns LoadValues with the remembered name and filters so that page is kept.
 * ExportValuesXLS does not touch the grid; it only stores the returned export ID.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using elmeVio.BriraTro.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using elmeVio.BriraTro.Shared.Enums;
using elmeVio.BriraTro.Shared.DataContracts;
using System.Threading.Tasks;
using Microsoft.Practices.Unity;

namespace elmeVio.BriraTro.Components
{
    /// <summary>
    /// Komponenta zobrazujúca dáta v tabuľkovej forme s možnosťou stránkovania a definovania filtrov na dáta.
    /// </summary>
    [ToolboxItem(true)]
    public partial class Grid : XtraUserControl, IISWComponent, IISWComponentBehaviours
    {
        private string tableCaption = "Zoznam";
        [Category("elmeVio")]
        [DefaultValue("Zoznam")]
        public string TableCaption
        {
            get { return tableCaption; }
            set { tableCaption = value; }
        }
        /// <summary>
        /// Passed to LoadDataGridAsync as the paging flag. It also decides whether
        /// GridPostprocessing updates the paging labels and buttons and may show the paging bar.
        /// </summary>
        private bool pagging = true;
        /// <summary>
        /// Vráti alebo nastaví, či je povolené stránkovanie?
        /// </summary>
        [Category("elmeVio")]
        public bool Pagging
        {
            get { return pagging; }
            set { pagging = value; }
        }
        /// <summary>
        /// Passed to LoadDataGridAsync as its counts flag. The labels themselves depend only on
        /// DataSource.TotalsAvailable.
        /// </summary>
        private bool dataSourceCountsEnabled = true;
        /// <summary>
        /// Vráti alebo nastaví, či je povolené spočítanie množstva záznamov.
        /// </summary>
        [Category("elmeVio")]
        public bool DataSourceCountsEnabled
        {
            get { return dataSourceCountsEnabled; }
            set { dataSourceCountsEnabled = value; }
        }
        private BaseViewModeComponentBehaviour newModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
        /// <summary>
        /// Vráti alebo nastaví, že gridControl je možné editovať?
        /// </summary>
        [Category("elmeVio")]
        [DefaultValue(BaseViewModeComponentBehaviour.ReadOnly)]
        public BaseViewModeComponentBehaviour NewModeBehaviour
        {
            get { return newModeBehaviour; }
            set { newModeBehaviour = value; }
        }
        private BaseViewModeComponentBehaviour editModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
        /// <summary>
        /// Vráti alebo nastaví, že gridControl je možné editovať?
        /// </summary>
        [Category("elmeVio")]
        [DefaultValue(BaseViewModeComponentBehaviour.ReadOnly)]
        public BaseViewModeComponentBehaviour EditModeBehaviour
        {
            get { return editModeBehaviour; }
            set { editModeBehaviour = value; }
        }
        private BaseViewModeComponentBehaviour detailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
        /// <summary>
        /// Vráti alebo nastaví, že gridControl je možné editovať?
        /// </summary>
        [Category("elmeVio")]
        [DefaultValue(BaseViewModeComponentBehaviour.ReadOnly)]
        public BaseViewModeComponentBehaviour DetailModeBehaviour
        {
            get { return detailModeBehaviour; }
            set { detailModeBehaviour = value; }
        }
        private AccessRight accessRightName = AccessRight.NON_AUTHORIZATED_ACCESS;
        /// <summary>
        /// Vráti alebo nastaví, práva pre zobrazenie komponenty ak nie je splnená podmienka vypne sa
        /// </summary>
        [Category("elmeVio")]
        [DefaultValue(AccessRight.NON_AUTHORIZATED_ACCESS)]
        public AccessRight AccessRightName
        {
            get { return accessRightName; }
            set { accessRightName = value; }
        }
        /// <summary>
        /// Backing field for AllowEditableGrid. Assign through the property so the grid options are
        /// applied as well.
        /// </summary>
        bool allowEditableGrid = false;
        /// <summary>
        /// Order matters. The access check runs first and can hide the control and return before
        /// the mode is looked at. A null or unlisted mode matches none of the comparisons and keeps
        /// the Visible default, so the grid becomes editable. Hidden only disables and hides the
        /// control and leaves the editing options as they were.
        /// </summary>
        public void UpdateBehaviour(BaseViewMode? mode)
        {
            switch (accessRightName)
            {
                case AccessRight.NON_AUTHORIZATED_ACCESS:
                    break;
                default:
                    // LoginModel is resolved on each call, so the check uses whoever is logged in
                    // at that moment.
                    if (!ControllerUtils.Default.UnityContainer.Resolve<LoginModel>().LoggedUser.AccessRights.Contains(accessRightName))
                    {
                        this.Enabled = false;
                        this.Visible = false;
                        return;
                    }
                    break;
            }
            if (mode == BaseViewMode.CustomMode)
            {
                this.AllowEditableGrid = false;
                return;
            }
            var behaviour = BaseViewModeComponentBehaviour.Visible;
            if (mode == BaseViewMode.DetailMode)
                behaviour = DetailModeBehaviour;
            if (mode == BaseViewMode.EditMode)
                behaviour = EditModeBehaviour;
            if (mode == BaseViewMode.NewMode)
                behaviour = NewModeBehaviour;
            if (behaviour == BaseViewModeComponentBehaviour.Visible)
            {
                this.Enabled = true;
                this.Visible = true;
                this.AllowEditableGrid = true;
            }
            if (behaviour == BaseViewModeComponentBehaviour.Hidden)
            {
                this.Enabled = false;
                this.Visible = false;
            }
            if (behaviour == BaseViewModeComponentBehaviour.ReadOnly)
            {
                this.Enabled = true;
                this.Visible = true;
                this.AllowEditableGrid = false;
            }
        }
        /// <summary>
        /// After the base dispose, the data source, the event subscribers, the cached filters and
        /// the empty-grid draw handler are dropped, so no references are held after disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            dataSource = null;
            Reloaded = null;
            Loaded = null;
            XLSExported = null;
            gridControl.DataSource = null;
            gridView.CustomDrawEmptyForeground -= gridView1_CustomDrawEmptyForeground;
            if (lastFilters != null)
            {
                lastFilters.Clear();
                lastFilters = null;
            }
        }

        public Grid()
        {
            InitializeComponent();
            // The paging bar stays hidden until GridPostprocessing finds more than one page.
            panelControl1.Visible = false;
        }

        [Category("elmeVio")]
        public event EventHandler<EventArgs> Reloaded;
        [Category("elmeVio")]
        public event EventHandler Loaded;
        [Category("elmeVio")]
        public event EventHandler XLSExported;
        /// <summary>
        /// The setter reapplies the grid options on every assignment, even when the value is
        /// unchanged.
        /// </summary>
        private bool AllowEditableGrid
        {
            get
            {
                return allowEditableGrid;
            }
            set
            {
                allowEditableGrid = value;
                this.ProcessAllowEditableGrid();
            }
        }
        private void ProcessAllowEditableGrid()
        {
            if (allowEditableGrid == true)
            {
                AllowEditableGridView();
            }
            else
            {
                ProhibitEditableGridView();
            }
        }
        /// <summary>
        /// Adds the new-item row at the bottom and makes cells editable. It also repeats the
        /// customization locks from GridPreprocessing, so columns still can't be moved, filtered,
        /// sorted, grouped or hidden.
        /// </summary>
        private void AllowEditableGridView()
        {
            gridView.BeginUpdate();
            gridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            gridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            gridView.OptionsBehavior.Editable = true;
            gridView.OptionsBehavior.ReadOnly = false;
            gridView.OptionsView.ShowGroupPanel = false;  //ak chceme mat zoskupovaci panel, setrue
            gridView.BestFitMaxRowCount = 100;
            gridView.OptionsFind.FindMode = DevExpress.XtraEditors.FindMode.Default;
            gridView.OptionsBehavior.AllowIncrementalSearch = true;
            gridView.OptionsFind.AllowFindPanel = true;
            gridView.OptionsCustomization.AllowColumnMoving = false;
            gridView.OptionsCustomization.AllowFilter = false;
            gridView.OptionsCustomization.AllowSort = false;
            gridView.OptionsCustomization.AllowGroup = false;
            gridView.OptionsCustomization.AllowQuickHideColumns = false;
            gridView.OptionsMenu.EnableColumnMenu = false;
            gridView.EndUpdate();
            Refresh();
        }
        /// <summary>
        /// Changes only the four editing options. The locks set by GridPreprocessing stay in force.
        /// </summary>
        private void ProhibitEditableGridView()
        {
            gridView.BeginUpdate();
            gridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.None;
            gridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            gridView.OptionsBehavior.Editable = false;
            gridView.OptionsBehavior.ReadOnly = true;
            gridView.EndUpdate();
            Refresh();
        }
        /// <summary>
        /// Opens BeginUpdate without closing it. GridPostprocessing is the only caller shown, and
        /// it calls EndUpdate on both of its paths. Editing options are not reset here, so the
        /// editability set by UpdateBehaviour survives each reload.
        /// </summary>
        private void GridPreprocessing()
        {
            gridView.BeginUpdate();
            gridControl.DataSource = null;
            gridView.Columns.Clear();
            gridView.OptionsView.ColumnAutoWidth = false;
            gridView.OptionsView.ShowGroupPanel = false;
            gridView.BestFitMaxRowCount = 100;
            gridView.OptionsFind.FindMode = DevExpress.XtraEditors.FindMode.Default;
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
            // Detaching before attaching keeps exactly one handler, even though this runs on every
            // load.
            gridView.CustomDrawEmptyForeground -= gridView1_CustomDrawEmptyForeground;
            gridView.CustomDrawEmptyForeground += gridView1_CustomDrawEmptyForeground;
        }
        private void gridView1_CustomDrawEmptyForeground(object sender, CustomDrawEventArgs e)
        {
            GridView g = sender as GridView;
            // The message is drawn only when the view has no rows. Otherwise the normal content is
            // left alone.
            if (g.RowCount != 0) return;
            StringFormat f = new StringFormat()
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center
            };
            e.Graphics.DrawString("Žiadne záznamy na zobrazenie.", e.Appearance.Font, SystemBrushes.ControlDark,
                new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height), f);
        }
        /// <summary>
        /// Stays -1 until the first ExportValuesXLS call completes. After that it holds the ID from
        /// the latest export.
        /// </summary>
        private int Actual_Export_ID = -1;

        public int Actual_Export_ID_Info()
        {
            return Actual_Export_ID;
        }
        private DataSource dataSource;
        /// <summary>
        /// Assigning here rebuilds the whole grid. The paging methods change CurrentPage on the
        /// existing object without using this setter, so nothing is redrawn until Reload assigns
        /// the newly loaded result.
        /// </summary>
        private DataSource DataSource
        {
            get
            {
                return dataSource;
            }
            set
            {
                dataSource = value;
                GridPostprocessing();
            }
        }
        public DataSource DataSourceInfo()
        {
            return dataSource;
        }
        private void GridPostprocessing()
        {
            // Clears the binding and the columns first, so columns from a previous source never
            // carry over.
            GridPreprocessing();
            if (DataSource == null)
            {
                gridControl.DataSource = null;
                panelControl1.Visible = false;
                gridView.EndUpdate();
                return;
            }
            // The loops below work on whatever columns the view holds after this binding.
            gridControl.DataSource = dataSource.DataTable;
            foreach (GridColumn col in gridView.Columns)
            {
                if (col.ColumnType == typeof(decimal))
                {
                    // Only decimal columns with no format of their own get the default. "F2" shows
                    // two decimals, for example 3.14159 as 3.14.
                    if (col.DisplayFormat.FormatType == FormatType.None)
                    {
                        col.DisplayFormat.FormatType = FormatType.Numeric;
                        col.DisplayFormat.FormatString = "F2";
                    }
                }
            }

            gridView.RowHeight = -1;
            for (int index = 0; index < gridView.Columns.Count; index++)
            {
                GridColumn column = gridView.Columns[index];
                // A field name whose first character equals its lowercase form, or that starts
                // with "@", is hidden unless the column has a Tag. "Name" stays visible, while
                // "name", "@id" and "1st" are hidden. Non-letter first characters count as
                // lowercase here.
                if ((column.FieldName[0] == column.FieldName.ToLower()[0]
                    || column.FieldName.Substring(0, 1) == "@")
                    && column.Tag == null)
                {
                    column.Visible = false;
                }
            }
            // Resizing is allowed only around BestFitColumns and switched off again, so users
            // can't resize columns afterwards.
            gridView.OptionsCustomization.AllowColumnResizing = true;
            gridView.BestFitColumns();
            gridView.OptionsCustomization.AllowColumnResizing = false;

            if (gridView.DataRowCount > 3)
                gridView.OptionsView.ShowFooter = false;
            else
                gridView.OptionsView.ShowFooter = false;
            gridView.OptionsLayout.Columns.RemoveOldColumns = true;
            gridView.OptionsLayout.Columns.AddNewColumns = true;

            gridView.EndUpdate();
            if (Pagging)
            {
                // Next and last are enabled only when the source reports more pages. First and
                // previous are enabled on every page except page 1.
                if (DataSource.MorePages)
                {
                    lastPage.Enabled = true;
                    nextPage.Enabled = true;
                }
                else
                {
                    lastPage.Enabled = false;
                    nextPage.Enabled = false;
                }
                if (DataSource.CurrentPage == 1)
                {
                    firstPage.Enabled = false;
                    previousPage.Enabled = false;
                }
                else
                {
                    firstPage.Enabled = true;
                    previousPage.Enabled = true;
                }
                if (DataSource.TotalsAvailable)
                {
                    pagesLabel.Text = String.Format("{0}/{1}", DataSource.CurrentPage, DataSource.TotalPagesCount);
                    // Worked example with page 3, page size 50 and 120 rows in total: a = 2*50+1 =
                    // 101 and b = min(150, 120) = 120, so the label reads "Záznamy 101-120 z 120".
                    int a = (DataSource.CurrentPage - 1) * DataSource.PageSize + 1;
                    int b = Math.Min(DataSource.CurrentPage * DataSource.PageSize, DataSource.TotalRowsCount.Value);
                    recordsLabel.Text = String.Format("Záznamy {0}-{1} z {2}", a, b, DataSource.TotalRowsCount);
                }
                else
                {
                    pagesLabel.Text = String.Format("{0}", DataSource.CurrentPage);
                    int a = (DataSource.CurrentPage - 1) * DataSource.PageSize + 1;
                    // With no totals, b is not clamped. Page 3 of size 50 shows 101-150, however
                    // many rows actually came back.
                    int b = DataSource.CurrentPage * DataSource.PageSize;
                    recordsLabel.Text = String.Format("Záznamy {0}-{1} z množstva", a, b);
                }
            }

            // A single page that is page 1 always hides the bar. In every other case the bar is
            // shown only when paging is on; otherwise it keeps its previous visibility.
            if (!DataSource.MorePages && DataSource.CurrentPage == 1)
            {
                panelControl1.Visible = false;
            }
            else
            {
                if (Pagging)
                {
                    panelControl1.Visible = true;
                }
            }
            
        }

        private List<Object> lastFilters;
        private DataSourceNameGrid lastDataSourceName;


        public async Task LoadValues(DataSourceNameGrid dataSourceName, List<Object> filters = null)
        {
            ComponentsModel componentsModel;
            componentsModel = ControllerUtils.Default.UnityContainer.Resolve<ComponentsModel>();
            
            int page;
            // The filters are compared by reference. Reload passes lastFilters back, so the page
            // is kept, but a caller passing a new list with the same contents starts again at page
            // 1. Two calls that both omit filters compare equal.
            if (filters != lastFilters || dataSourceName != lastDataSourceName)
                page = 1;
            else
                page = (DataSource == null ? 1 : DataSource.CurrentPage);
            // These are stored before the await, so a Reload started during the load uses the new
            // name and filters.
            lastDataSourceName = dataSourceName;
            lastFilters = filters;
            DataSource loadedValues = await componentsModel.LoadDataGridAsync(dataSourceName, Pagging, page, DataSourceCountsEnabled, filters);

            // The setter rebuilds the grid before Loaded is raised, so handlers already see the
            // new rows.
            DataSource = loadedValues;
            if (Loaded != null)
            {
                Loaded(this, new EventArgs());
            }
        }
        /// <summary>
        /// Always requests page 1 with paging and counts turned off. The grid, its DataSource and
        /// the remembered name and filters are left unchanged.
        /// </summary>
        public async Task ExportValuesXLS(DataSourceNameGridXLS dataSourceName, List<Object> filters = null)
        {
            
            ComponentsModel componentsModel;
            componentsModel = ControllerUtils.Default.UnityContainer.Resolve<ComponentsModel>();

            int page = 1;
            DataSource result = await componentsModel.ExportDataGridAsync(dataSourceName, false, page, false, filters);
            // The ID is stored before XLSExported is raised, so handlers can read it through
            // Actual_Export_ID_Info.
            Actual_Export_ID = result.Export_ID;
            
            
            if (XLSExported != null)
            {
                XLSExported(this, new EventArgs());
            }


           
        }
        /// <summary>
        /// Loaded is raised inside LoadValues, so subscribers receive Loaded first and then
        /// Reloaded.
        /// </summary>
        private async Task Reload()
        {
            await LoadValues(lastDataSourceName, lastFilters);

            if (Reloaded != null)
            {
                Reloaded(this, new EventArgs());
            }
        }

        private async void firstPage_Click(object sender, EventArgs e)
        {
            if (DataSource == null)
                return;
            // All four buttons are disabled before the await, so further clicks can't start
            // overlapping loads. GridPostprocessing re-enables them from the new page state when
            // paging is on.
            lastPage.Enabled = false;
            nextPage.Enabled = false;
            previousPage.Enabled = false;
            firstPage.Enabled = false;
            // CurrentPage is changed on the current object, and LoadValues then reads it back as
            // the page to load, because the name and filters are unchanged.
            DataSource.CurrentPage = 1;
            await Reload();
        }

        /// <summary>
        /// Načíta a zobrazí predchádzajúcu stranu zoznamu.
        /// </summary>
        public async Task LoadPreviousPage()
        {
            if (DataSource == null)
                return;
            lastPage.Enabled = false;
            nextPage.Enabled = false;
            previousPage.Enabled = false;
            firstPage.Enabled = false;
            // Example: on page 4 this sets 3, and Reload loads page 3 through LoadValues. On page
            // 1 the previous button is disabled by GridPostprocessing.
            DataSource.CurrentPage -= 1;
            await Reload();

        }

        private async void previousPage_Click(object sender, EventArgs e)
        {
            await LoadPreviousPage();
        }

        /// <summary>
        /// Načíta a zobrazí nasledujúcu stranu zoznamu.
        /// </summary>
        public async Task LoadNextPage()
        {
            if (DataSource == null)
                return;
            lastPage.Enabled = false;
            nextPage.Enabled = false;
            previousPage.Enabled = false;
            firstPage.Enabled = false;
            // Enabled only when the last load reported MorePages. For example, page 2 becomes 3,
            // and Reload fetches it with the same name and filters.
            DataSource.CurrentPage += 1;
            await Reload();

        }

        private async void nextPage_Click(object sender, EventArgs e)
        {
            await LoadNextPage();
        }

        private async void lastPage_Click(object sender, EventArgs e)
        {
            if (DataSource == null)
                return;
            lastPage.Enabled = false;
            nextPage.Enabled = false;
            previousPage.Enabled = false;
            firstPage.Enabled = false;
            // The page value -1 is passed unchanged to LoadDataGridAsync through Reload and
            // LoadValues. The labels then show whatever CurrentPage the returned source reports.
            DataSource.CurrentPage = -1;
            await Reload();
        }

    }
}
