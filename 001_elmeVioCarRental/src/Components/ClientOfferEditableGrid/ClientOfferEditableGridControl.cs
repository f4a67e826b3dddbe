/*
 * Shows editable client-offer items in a DevExpress grid whose main view is a
 * ClientOfferEditableGridView, created through the registrator at the end by the view name
 * "MyGridView". Each non-null data source gets three added columns: a button column with two glyph
 * buttons that raise OnActionButtonClick or OnDetailButtonClick for the focused row, an unbound
 * "Kalendar" column, and a "Stredisko" look-up over BaseId filled from Bases. Every view the grid
 * registers, detail views included, gets one unbound price column per entry in the first row's
 * price list, filled by CustomUnboundColumnData. CustomDrawCell tints and the tooltip handler
 * annotates each price whose client price differs from its catalog price.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.BandedGrid.Painter;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Printing;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.DataContracts.ClientOffer;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using elmeVio.BriraTro.Shared.DataContracts.ClientOfferEditable;

namespace elmeVio.CarRental.Components.ClientOfferEditableGrid
{
    using BaseView = DevExpress.XtraGrid.Views.Base.BaseView; // the grid's view, not elmeVio.CarRental.Components.BaseView
    /// <summary>
    /// A grid control that builds its own columns whenever DataSource is set and routes row-button
    /// clicks to the two public events.
    /// </summary>
    [ToolboxItem(true)]
    class ClientOfferEditableGridControl : GridControl
    {

        /// <summary>
        /// The list object is handed to the look-up ce each time a non-null DataSource is set, so
        /// it should be filled before that assignment.
        /// </summary>
        public List<ItemWithCaption> Bases;
        /// <summary>
        /// Created by BaseLookUp in the constructor and used as the editor of the added BaseId
        /// column.
        /// </summary>
        public RepositoryItemLookUpEdit ce;
        /// <summary>
        /// Button 0 shows the deleteButton image and raises OnActionButtonClick; button 1 shows
        /// detailButton and raises OnDetailButtonClick.
        /// </summary>
        private RepositoryItemButtonEdit riButton;

        /// <summary>
        /// Each event argument carries the focused row cast with "as", so it is null when that row
        /// is not a ClientOfferItemEditable.
        /// </summary>
        public event EventHandler<ClientOfferEditableGridEvent> OnDetailButtonClick;
        public event EventHandler<ClientOfferEditableGridEvent> OnActionButtonClick;

        protected override BaseView CreateDefaultView()
        {
            // The name must match ClientOfferEditableGridInfoRegistrator.ViewName, which makes the
            // default view a ClientOfferEditableGridView.
            return CreateView("MyGridView");
        }

        public override object DataSource
        {
            get
            {
                return base.DataSource;
            }
            // Options are reset and all columns removed before rebinding, so columns from an
            // earlier data source never remain.
            set
            {
                ((GridView)MainView).OptionsBehavior.Editable = true;
                ((GridView)MainView).OptionsMenu.EnableColumnMenu = false;
                ((GridView)MainView).OptionsCustomization.AllowGroup = false;
                ((GridView)MainView).OptionsCustomization.AllowSort = false;
                ((GridView)MainView).OptionsFind.AlwaysVisible = false;
                ((GridView)MainView).OptionsView.ColumnAutoWidth = true;
                ((GridView)MainView).OptionsLayout.Columns.RemoveOldColumns = true;
                ((GridView)MainView).ClearSelection();
                ((GridView)MainView).OptionsLayout.Columns.AddNewColumns = true;

                ((GridView)MainView).OptionsDetail.AllowZoomDetail = false;
                ((GridView)MainView).OptionsDetail.ShowDetailTabs = false;
                ((GridView)MainView).DetailVerticalIndent = 10;

                ((GridView)MainView).Columns.Clear();
                ((GridView)MainView).OptionsCustomization.AllowColumnResizing = true;

                // Clearing first makes the next assignment a change even when value is the object
                // already bound, so the grid rebuilds its bound columns from it.
                base.DataSource = null;
                base.DataSource = value;
                if (value != null)
                {
                    // Unbound Object column that is not editable; MinWidth is set only after the
                    // column is added to the view.
                    GridColumn gcCalendar = new GridColumn();
                    gcCalendar.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
                    gcCalendar.AppearanceCell.Options.UseTextOptions = true;
                    gcCalendar.UnboundType = DevExpress.Data.UnboundColumnType.Object;
                    gcCalendar.FieldName = "Kalendar";
                    gcCalendar.Visible = true;
                    gcCalendar.Caption = "Kalendár";
                    gcCalendar.Name = "Kalendar";
                    gcCalendar.OptionsColumn.AllowEdit = false;
                    ((GridView)MainView).Columns.Add(gcCalendar);
                    gcCalendar.MinWidth = 300;

                    // Rebinds the look-up to the current Bases list before the column using it is
                    // added.
                    ce.DataSource = Bases;
                    AddBaseColumn((GridView)MainView, ce);

                    // MinWidth and MaxWidth are both 50, which fixes the width that the two
                    // buttons share; Insert at 0 puts it before every bound column.
                    GridColumn gcButtons = new GridColumn();
                    gcButtons.UnboundType = DevExpress.Data.UnboundColumnType.Object;
                    gcButtons.FieldName = "Buttons";
                    gcButtons.Visible = true;
                    gcButtons.Name = "Buttons";
                    gcButtons.MaxWidth = 50;
                    gcButtons.MinWidth = 50;
                    gcButtons.ColumnEdit = riButton;
                    gcButtons.Caption = " ";
                    gcButtons.VisibleIndex = 0;
                    gcButtons.OptionsColumn.AllowEdit = true;
                    ((GridView)MainView).Columns.Insert(0, gcButtons);
                    ((GridView)MainView).Columns["Grouping1"].Visible = false;
                }

                ((GridView)MainView).BestFitColumns();
                ((GridView)MainView).OptionsCustomization.AllowColumnResizing = false;

                ((GridView)MainView).OptionsSelection.EnableAppearanceFocusedRow = false;
                ((GridView)MainView).OptionsSelection.EnableAppearanceFocusedCell = false;
                ((GridView)MainView).OptionsSelection.UseIndicatorForSelection = false;
                ((GridView)MainView).OptionsSelection.EnableAppearanceHideSelection = false;
                ((GridView)MainView).FocusRectStyle = DrawFocusRectStyle.None;
            }
        }

        /// <summary>
        /// Adding the registrator makes "MyGridView" resolvable by CreateView.
        /// </summary>
        protected override void RegisterAvailableViewsCore(InfoCollection collection)
        {
            base.RegisterAvailableViewsCore(collection);
            collection.Add(new ClientOfferEditableGridInfoRegistrator());
        }

        /// <summary>
        /// Owned by this control and assigned as its ToolTipController in the constructor.
        /// </summary>
        ToolTipController toolTipController = new ToolTipController();
        public ClientOfferEditableGridControl()
        {
            // The handlers wired here are removed again in Dispose.
            ToolTipController = toolTipController;
            toolTipController.GetActiveObjectInfo += new ToolTipControllerGetActiveObjectInfoEventHandler(toolTipController_GetActiveObjectInfo);

            ViewRegistered += new ViewOperationEventHandler(myGridControl_ViewRegistered);
            FocusedViewChanged += new ViewFocusEventHandler(gridControl1_FocusedViewChanged);

            Bases = new List<ItemWithCaption>();

            // A fresh look-up per grid instance, so each grid binds its own Bases list.
            ce = BaseLookUp();

            riButton = new RepositoryItemButtonEdit();
            riButton.TextEditStyle = TextEditStyles.DisableTextEditor;
            // The default first button becomes a glyph button, and a second glyph button is
            // appended so that Buttons[0] and Buttons[1] exist for riButton_ButtonClick.
            riButton.Buttons[0].Kind = ButtonPredefines.Glyph;
            riButton.Buttons[0].Image = global::elmeVio.CarRental.Properties.Resources.deleteButton;
            riButton.Buttons.Add(new EditorButton(ButtonPredefines.Glyph));
            riButton.Buttons[1].Image = global::elmeVio.CarRental.Properties.Resources.detailButton;
            riButton.ButtonClick += riButton_ButtonClick;
            riButton.Padding = new System.Windows.Forms.Padding(1);
            RepositoryItems.Add(riButton);
        }

        /// <summary>The look-up of the "Stredisko" column: an item's BaseId chosen by the caption of a base (ItemWithCaption); the order grid uses it too.</summary>
        internal static RepositoryItemLookUpEdit BaseLookUp()
        {
            RepositoryItemLookUpEdit ce = new RepositoryItemLookUpEdit();
            ce.ValueMember = "Value";
            ce.DisplayMember = "Caption";
            // Null input lets the user clear the chosen base, and the cell then shows the empty
            // NullText.
            ce.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            ce.NullText = "";
            ce.Columns.Add(new LookUpColumnInfo { FieldName = "Caption" });
            ce.ShowHeader = false;
            return ce;
        }

        /// <summary>Adds the editable "Stredisko" column of BaseId with the look-up ce to the view, in place of the bound BaseId column.</summary>
        internal static void AddBaseColumn(GridView view, RepositoryItemLookUpEdit ce)
        {
            // Hides the bound BaseId column and adds a second column on the same field, so editing
            // "Stredisko" writes the chosen Value into BaseId.
            view.Columns["BaseId"].Visible = false;
            GridColumn gcBase = new GridColumn();
            gcBase.FieldName = "BaseId";
            gcBase.Visible = true;
            gcBase.Caption = "Stredisko";
            gcBase.ColumnEdit = ce;
            gcBase.Name = "Stredisko";
            gcBase.OptionsColumn.AllowEdit = true;
            view.Columns.Add(gcBase);
            gcBase.MinWidth = 300;
        }

        /// <summary>
        /// The pressed button is matched by reference against the editor's button collection; a
        /// click is handled by at most one branch.
        /// </summary>
        private void riButton_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            DevExpress.XtraEditors.ButtonEdit edit = sender as DevExpress.XtraEditors.ButtonEdit; // the grid's in-place editor, not elmeVio.CarRental.Components.ButtonEdit
            if (e.Button == edit.Properties.Buttons[0])
            {
                // The row comes from the main view's focused row rather than from the editor.
                object obj = ((ClientOfferEditableGridView)MainView).GetFocusedRow();
                if (OnActionButtonClick != null)
                {
                    OnActionButtonClick(this, new ClientOfferEditableGridEvent(obj as ClientOfferItemEditable));
                }
            }
            if (e.Button == edit.Properties.Buttons[1])
            {
                object obj = ((ClientOfferEditableGridView)MainView).GetFocusedRow();
                if (OnDetailButtonClick != null)
                {
                    OnDetailButtonClick(this, new ClientOfferEditableGridEvent(obj as ClientOfferItemEditable));
                }
            }

        }

        /// <summary>
        /// Delegates built anew for removal still match the subscribed ones, because delegate
        /// equality compares target and method.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            toolTipController.GetActiveObjectInfo -= new ToolTipControllerGetActiveObjectInfoEventHandler(toolTipController_GetActiveObjectInfo);

            ViewRegistered -= new ViewOperationEventHandler(myGridControl_ViewRegistered);
            FocusedViewChanged -= new ViewFocusEventHandler(gridControl1_FocusedViewChanged);
            riButton.ButtonClick -= new ButtonPressedEventHandler(riButton_ButtonClick);
        }

        /// <summary>
        /// Shows a tooltip only over a row cell whose value is a ClientOfferItemPrice with
        /// differing catalog and client prices. For example, catalog 50 and client 45 give
        /// "Katalógova cena: 50 €", and a null catalog price gives "Katalógova cena: -". The early
        /// returns leave e.Info untouched.
        /// </summary>
        private void toolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            ToolTipControlInfo info = null;

            ClientOfferEditableGridView view = GetViewAt(e.ControlMousePosition) as ClientOfferEditableGridView;
            if (view == null) return;
            GridHitInfo hi = view.CalcHitInfo(e.ControlMousePosition);
            // Hits outside any column, such as on the row indicator, produce no tooltip.
            if (hi.Column == null) return;

            if (hi.HitTest == GridHitTest.RowCell)
            {
                object o = ((ColumnView)view).GetRowCellValue(hi.RowHandle, hi.Column);
                if (!(o is ClientOfferItemPrice))
                    return;
                if ((o as ClientOfferItemPrice).CatalogPrice == (o as ClientOfferItemPrice).ClientPrice)
                    return;
                string popupText = "Katalógova cena: " + (o as ClientOfferItemPrice).CatalogPrice.ToString() + " €";
                if ((o as ClientOfferItemPrice).CatalogPrice == null)
                    popupText = "Katalógova cena: -";

                // The tooltip key combines hit type, row handle and column, so moving to another
                // cell of the same row shows that cell's price.
                info = new ToolTipControlInfo(
                                 hi.HitTest.ToString() + hi.RowHandle.ToString() + "_" + hi.Column.AbsoluteIndex, popupText);
            }
            e.Info = info;
        }

        /// <summary>
        /// Maps each unbound column to the price at the same position as the column's AbsoluteIndex
        /// in the row's price list. For example, AbsoluteIndex 2 reads ClientOfferItemPriceList[2]
        /// when the list has at least three entries; otherwise the value is left unset and the cell
        /// stays empty.
        /// </summary>
        private void CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            ClientOfferItemPriceDetail priceDetail = (e.Row as ClientOfferItemPriceDetail);

            if (priceDetail.ClientOfferItemPriceList.Count > e.Column.AbsoluteIndex)
                e.Value = priceDetail.ClientOfferItemPriceList[e.Column.AbsoluteIndex];            
        }

        /// <summary>
        /// Fills a cell MistyRose when its client price is set and differs from the catalog price.
        /// Leaving Handled false lets the default painter still draw the text over that fill.
        /// </summary>
        private void CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.CellValue is ClientOfferItemPrice)
            {
                if ((e.CellValue as ClientOfferItemPrice).CatalogPrice != (e.CellValue as ClientOfferItemPrice).ClientPrice)
                {
                    if ((e.CellValue as ClientOfferItemPrice).ClientPrice != null)
                    {
                        var hatchBrush = new HatchBrush(HatchStyle.Percent50, Color.MistyRose);
                        e.Graphics.FillRectangle(Brushes.MistyRose, e.Bounds);
                    }
                }
            }
            e.Handled = false;
        }

        /// <summary>
        /// Runs for every view the grid registers, including detail views, and casts each to
        /// ClientOfferEditableGridView. Subscribing the unbound-data and draw handlers here means
        /// they only serve views that pass through this event.
        /// </summary>
        private void myGridControl_ViewRegistered(object sender, ViewOperationEventArgs e)
        {
            (e.View as ClientOfferEditableGridView).OptionsDetail.AllowExpandEmptyDetails = false;
            (e.View as ClientOfferEditableGridView).OptionsBehavior.Editable = false;
            (e.View as ClientOfferEditableGridView).OptionsMenu.EnableColumnMenu = false;
            (e.View as ClientOfferEditableGridView).OptionsView.ColumnAutoWidth = false;
            (e.View as ClientOfferEditableGridView).OptionsDetail.AllowZoomDetail = false;
            (e.View as ClientOfferEditableGridView).OptionsDetail.DetailMode = DetailMode.Default;
            (e.View as ClientOfferEditableGridView).OptionsDetail.ShowDetailTabs = false;
            (e.View as ClientOfferEditableGridView).OptionsView.ColumnAutoWidth = false;
            (e.View as ClientOfferEditableGridView).DetailViewWidth = 300;
            (e.View as ClientOfferEditableGridView).CustomUnboundColumnData += new CustomColumnDataEventHandler(CustomUnboundColumnData);
            (e.View as ClientOfferEditableGridView).CustomDrawCell += new RowCellCustomDrawEventHandler(CustomDrawCell);

            // Price columns are built from the first row's list only, so every row is read by
            // position against that row's Days sequence; an empty or differently typed source adds
            // no price columns.
            List<ClientOfferItemPriceDetail> items = e.View.DataSource as List<ClientOfferItemPriceDetail>;
            if (items != null && items.Count > 0)
                foreach (ClientOfferItemPrice c in items[0].ClientOfferItemPriceList)
                {
                    GridColumn gc = new GridColumn();
                    gc.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
                    gc.AppearanceCell.Options.UseTextOptions = true;
                    gc.UnboundType = DevExpress.Data.UnboundColumnType.String;
                    // The field name comes from the Days value, so two entries with the same Days
                    // produce two columns with the same field name.
                    gc.FieldName = "Den" + c.Days;
                    gc.Visible = true;

                    // Captions have four tiers: 1, 2 to 4, 5 to 30, and above 30. The last tier
                    // appends whole 30-day blocks using integer division, so 45 days gives "45 dní
                    // (1 M)" and 90 days gives "90 dní (3 M)".
                    if (c.Days == 1)
                        gc.Caption = c.Days.ToString() + " deň";
                    else
                        if (c.Days <= 4)
                            gc.Caption = c.Days.ToString() + " dni";
                        else
                            if (c.Days <= 30)
                                gc.Caption = c.Days.ToString() + " dní";
                            else gc.Caption = c.Days.ToString() + " dní (" + (c.Days / 30).ToString() + " M)";

                    (e.View as ClientOfferEditableGridView).Columns.Add(gc);
                }
            (e.View as ClientOfferEditableGridView).OptionsDetail.EnableMasterViewMode = false;
        }

        /// <summary>
        /// When a detail view gains focus, the master row it belongs to is focused in the parent
        /// view, so GetFocusedRow on the parent returns that master row.
        /// </summary>
        private void gridControl1_FocusedViewChanged(object sender, ViewFocusEventArgs e)
        {
            if (e.View != null && e.View.IsDetailView)
            {
                (e.View.ParentView as GridView).FocusedRowHandle = e.View.SourceRowHandle;
            }
        }
    }

    /// <summary>
    /// Maps the name "MyGridView" to this grid's view class and its view-info class.
    /// </summary>
    class ClientOfferEditableGridInfoRegistrator : GridInfoRegistrator
    {
        public override BaseView CreateView(GridControl grid)
        {
            // The "as" cast yields null when the grid is not a ClientOfferEditableGridControl.
            return new ClientOfferEditableGridView(grid as ClientOfferEditableGridControl);
        }

        public override BaseViewInfo CreateViewInfo(BaseView view)
        {
            // The view info is paired with the custom view created above.
            return new ClientOfferEditableGridViewInfo(view as ClientOfferEditableGridView);
        }

        public override string ViewName
        {
            // Must equal the name passed to CreateView in CreateDefaultView.
            get { return "MyGridView"; }
        }
    }
}
