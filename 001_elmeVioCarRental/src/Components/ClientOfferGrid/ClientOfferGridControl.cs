/*
 * Presents client offers in a DevExpress grid. Master rows carry a calendar column and a
 * two-button column, and embedded detail rows show prices per rental length. A registrator under
 * the view name MyGridView makes the control build ClientOfferGridView and ClientOfferGridViewInfo
 * objects for the views it creates. Setting DataSource rebuilds the main view's columns, and each
 * registered view gets one unbound column per price entry of its first row. Those columns are
 * filled by CustomUnboundColumnData and shaded by CustomDrawCell when the client price differs
 * from the catalog price. Button clicks raise OnActionButtonClick or OnDetailButtonClick with the
 * main view's focused row, which the focus handler moves to the master row of a focused detail.
 */
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using elmeVio.BriraTro.Shared.DataContracts.ClientOffer;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System;
using System.Collections.Generic;

namespace elmeVio.CarRental.Components.ClientOfferGrid
{
    using BaseView = DevExpress.XtraGrid.Views.Base.BaseView; // the grid's view, not elmeVio.CarRental.Components.BaseView
	/// <summary>
	/// ToolboxItem(true) lets the control appear in the designer toolbox.
	/// </summary>
	[ToolboxItem(true)]
    internal class ClientOfferGridControl : GridControl
	{
        /// <summary>
        /// Installed as the grid's ToolTipController in the constructor; its GetActiveObjectInfo
        /// handler decides per cell which tooltip to show.
        /// </summary>
        private ToolTipController toolTipController = new ToolTipController();
        /// <summary>
        /// Shared editor for the button column: index 0 holds the addItemButton glyph and index 1
        /// the detailButton glyph, and riButton_ButtonClick relies on these indexes.
        /// </summary>
        private RepositoryItemButtonEdit riButton;
        /// <summary>
        /// Raised by button 1; the argument wraps the main view's focused row cast with as to
        /// ClientOfferItem, so it is null when the row is of another type.
        /// </summary>
        public event EventHandler<ClientOfferGridEvent> OnDetailButtonClick;
        /// <summary>
        /// Raised by button 0, with the same kind of argument as OnDetailButtonClick.
        /// </summary>
        public event EventHandler<ClientOfferGridEvent> OnActionButtonClick;

        /// <summary>
        /// The name must equal ClientOfferGridInfoRegistrator.ViewName so the grid builds its view
        /// through that registrator.
        /// </summary>
        protected override BaseView CreateDefaultView()
        {
            return CreateView("MyGridView");
        }

        public override object DataSource
        {
            get { return base.DataSource; }
            // Reconfigures the main view on every assignment: it sets options, clears columns and
            // rebinds the source, and only a non-null value gets the calendar and button columns.
            // Resizing is allowed just around BestFitColumns and switched off afterwards.
            set
            {

                (this.MainView as GridView).OptionsBehavior.Editable = true;
                (this.MainView as GridView).OptionsMenu.EnableColumnMenu = false;
                (this.MainView as GridView).OptionsCustomization.AllowGroup = false;
                (this.MainView as GridView).OptionsCustomization.AllowSort = false;
                (this.MainView as GridView).OptionsFind.AlwaysVisible = true;
                (this.MainView as GridView).OptionsView.ColumnAutoWidth = true;
                (this.MainView as GridView).OptionsLayout.Columns.RemoveOldColumns = true;
                (this.MainView as GridView).ClearSelection();
                (this.MainView as GridView).OptionsLayout.Columns.AddNewColumns = true;
                (this.MainView as GridView).OptionsDetail.AllowZoomDetail = false;
                (this.MainView as GridView).OptionsDetail.ShowDetailTabs = false;
                (this.MainView as GridView).DetailVerticalIndent = 10;

                (this.MainView as GridView).Columns.Clear();
                (this.MainView as GridView).OptionsCustomization.AllowColumnResizing = true;
                // Assigning null first drops the old binding, so reassigning the same list
                // instance still rebinds it.
                base.DataSource = null;
                base.DataSource = value;
                if (value != null)
                {
                    // Unbound, read-only column of object values named Kalendar, right-aligned and
                    // at least 300 pixels wide.
                    GridColumn ColKalendar = new GridColumn();
                    ColKalendar.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                    ColKalendar.AppearanceCell.Options.UseTextOptions = true;
                    ColKalendar.UnboundType = DevExpress.Data.UnboundColumnType.Object;
                    ColKalendar.FieldName = "Kalendar";
                    ColKalendar.Visible = true;
                    ColKalendar.Caption = "Kalendár";
                    ColKalendar.Name = "Kalendar";
                    ColKalendar.OptionsColumn.AllowEdit = false;

                    (this.MainView as GridView).Columns.Add(ColKalendar);
                    ColKalendar.MinWidth = 300;



                    // Fixed 50-pixel unbound column that hosts riButton; it stays editable, unlike
                    // the calendar column, so the in-place buttons can receive clicks.
                    GridColumn ColButton = new GridColumn();
                    ColButton.UnboundType = DevExpress.Data.UnboundColumnType.Object;
                    ColButton.FieldName = "Buttons";
                    ColButton.Visible = true;
                    ColButton.Name = "Buttons";
                    ColButton.MaxWidth = 50;
                    ColButton.MinWidth = 50;
                    ColButton.ColumnEdit = riButton;
                    ColButton.Caption = " ";
                    ColButton.VisibleIndex = 1;
                    ColButton.OptionsColumn.AllowEdit = true;

                    (this.MainView as GridView).Columns.Insert(0, ColButton);
                }

                (this.MainView as GridView).BestFitColumns();
                (this.MainView as GridView).OptionsCustomization.AllowColumnResizing = false;

                (this.MainView as GridView).OptionsSelection.EnableAppearanceFocusedRow = false;
                (this.MainView as GridView).OptionsSelection.EnableAppearanceFocusedCell = false;
                (this.MainView as GridView).OptionsSelection.UseIndicatorForSelection = false;
                (this.MainView as GridView).OptionsSelection.EnableAppearanceHideSelection = false;

                (this.MainView as GridView).FocusRectStyle = DrawFocusRectStyle.None;
            }
        }

        /// <summary>
        /// Adds ClientOfferGridInfoRegistrator next to the stock views, which lets
        /// CreateView("MyGridView") produce a ClientOfferGridView.
        /// </summary>
        protected override void RegisterAvailableViewsCore(InfoCollection collection)
        {
            base.RegisterAvailableViewsCore(collection);
            collection.Add(new ClientOfferGridInfoRegistrator());
        }


        

        /// <summary>
        /// Wires the tooltip, view-registration and focus handlers and builds riButton, which the
        /// DataSource setter later assigns as the button column's editor.
        /// </summary>
        public ClientOfferGridControl()
        {
            this.ToolTipController = toolTipController;
            toolTipController.GetActiveObjectInfo += toolTipController_GetActiveObjectInfo;
            this.ViewRegistered += new ViewOperationEventHandler(myGridControl_ViewRegistered);
            this.FocusedViewChanged += new ViewFocusEventHandler(gridControl1_FocusedViewChanged);



            // HideTextEditor leaves only the buttons visible; the default first button is turned
            // into a glyph and a second glyph button is appended, giving indexes 0 and 1.
            riButton = new RepositoryItemButtonEdit();
            riButton.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;

            riButton.Buttons[0].Kind = DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph;
            riButton.Buttons[0].Image = Properties.Resources.addItemButton;

            riButton.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph));
            riButton.Buttons[1].Image = Properties.Resources.detailButton;
            riButton.ButtonClick += riButton_ButtonClick;
            riButton.Padding = new System.Windows.Forms.Padding(1);
            this.RepositoryItems.Add(riButton);
        }

        /// <summary>
        /// Identifies the pressed button by reference against the editor's Buttons collection. The
        /// row is read from the main view's focused row rather than from the editor itself. Nothing
        /// is raised when the matching event has no subscribers.
        /// </summary>
        void riButton_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            var button = sender as ButtonEdit;
            
            if(e.Button == button.Properties.Buttons[0])
            {
                object rowData = (this.MainView as ClientOfferGridView).GetFocusedRow();
                // Copying the delegate to a local before the null check keeps a subscriber that
                // detaches between check and call from causing a null invocation.
                var handler = OnActionButtonClick;
                if (handler != null)
                    handler(this, new ClientOfferGridEvent(rowData as ClientOfferItem));
            }
            if (e.Button == button.Properties.Buttons[1])
            {
                object rowData = (this.MainView as ClientOfferGridView).GetFocusedRow();
                var handler = OnDetailButtonClick;
                if (handler != null)
                    handler(this, new ClientOfferGridEvent(rowData as ClientOfferItem));
            }
        }


        #region dispose

        /// <summary>
        /// Detaches every handler attached in the constructor, after the base disposal has run.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
           
            toolTipController.GetActiveObjectInfo -= toolTipController_GetActiveObjectInfo;
            this.ViewRegistered -=
              new ViewOperationEventHandler(myGridControl_ViewRegistered);
            this.FocusedViewChanged -= new ViewFocusEventHandler(gridControl1_FocusedViewChanged);
            riButton.ButtonClick -= riButton_ButtonClick;
        }
        #endregion

        /// <summary>
        /// Builds a tooltip only for row cells holding a ClientOfferItemPrice whose client price
        /// differs from its catalog price. The early returns leave e.Info untouched, while a hit
        /// outside a row cell passes null.
        /// </summary>
        void toolTipController_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            ToolTipControlInfo info = null;
            // Get the view at the current mouse position.
            ClientOfferGridView view = this.GetViewAt(e.ControlMousePosition)
                as ClientOfferGridView;
            if (view == null) return;
            // Get hit-test information.
            GridHitInfo hitInfo = view.CalcHitInfo(e.ControlMousePosition);

            if (hitInfo.Column == null)
                return;
            if (hitInfo.HitTest == GridHitTest.RowCell)
            {
                // Obtain the row cell's value.
                object cellValue = view.GetRowCellValue(hitInfo.RowHandle, hitInfo.Column);
                if (!(cellValue is ClientOfferItemPrice)) return;

                var catalogPrice = (cellValue as ClientOfferItemPrice).CatalogPrice;
                var clientPrice = (cellValue as ClientOfferItemPrice).ClientPrice;
                if (catalogPrice == clientPrice)
                    return;
                // Example: CatalogPrice 120 gives "Katalógova cena: 120 €". A null catalog price,
                // reachable only when the client price is set because the two differ, shows a dash
                // instead.
                string tooltipText = "Katalógova cena: " + (cellValue as ClientOfferItemPrice).CatalogPrice.ToString() + " €";
                if ((cellValue as ClientOfferItemPrice).CatalogPrice == null)
                    tooltipText = "Katalógova cena: -";
                // Create a tooltip info object that contains information about
                // the row cell.
                info = new ToolTipControlInfo(hitInfo.HitTest.ToString() + hitInfo.RowHandle.ToString() + "_" + hitInfo.Column.AbsoluteIndex, tooltipText);
            }
            // Pass tooltip information to the Tooltip Controller.
            e.Info = info;
        }

        /// <summary>
        /// Supplies detail cells by position: the column with AbsoluteIndex i reads entry i of the
        /// row's price list, matching the order in which myGridControl_ViewRegistered created
        /// columns from the first row. Example: entries for 1, 3 and 60 days feed columns Den1,
        /// Den3 and Den60, and a row with only two entries leaves the third cell unset. Each row is
        /// expected to be a ClientOfferItemPriceDetail.
        /// </summary>
        private void CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {


            var priceDetail = e.Row as ClientOfferItemPriceDetail;
            if (priceDetail.ClientOfferItemPriceList.Count > e.Column.AbsoluteIndex)
                e.Value = priceDetail.ClientOfferItemPriceList[e.Column.AbsoluteIndex];
        }

        /// <summary>
        /// Fills a MistyRose background when the client price differs from the catalog price and is
        /// not null. e.Handled stays false, so the default drawing still paints the text over the
        /// fill.
        /// </summary>
        private void CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.CellValue is ClientOfferItemPrice)
            {
                var catalogPrice = (e.CellValue as ClientOfferItemPrice).CatalogPrice;
                var clientPrice = (e.CellValue as ClientOfferItemPrice).ClientPrice;
                if (catalogPrice != clientPrice)//Nullable
                {
                    if ((e.CellValue as ClientOfferItemPrice).ClientPrice != null)
                    {
                        HatchBrush hb = new HatchBrush(HatchStyle.Percent50, Color.MistyRose);

                        e.Graphics.FillRectangle(Brushes.MistyRose, e.Bounds);
                    }
                    
                }
            }

            e.Handled = false;
        }


        /// <summary>
        /// Configures each registered view as a non-editable embedded detail with fixed-width
        /// columns and hooks the unbound-data and draw handlers. It then creates one string-typed
        /// unbound column per price entry of the first row in a
        /// List&lt;ClientOfferItemPriceDetail&gt; source. Any other source type, or an empty list,
        /// adds no columns.
        /// </summary>
        private void myGridControl_ViewRegistered(object sender,
           ViewOperationEventArgs e)
        {
            (e.View as ClientOfferGridView).OptionsDetail.AllowExpandEmptyDetails = false;
            (e.View as ClientOfferGridView).OptionsBehavior.Editable = false;
            (e.View as ClientOfferGridView).OptionsMenu.EnableColumnMenu = false;
            (e.View as ClientOfferGridView).OptionsView.ColumnAutoWidth = false;
            (e.View as ClientOfferGridView).OptionsDetail.AllowZoomDetail = false;
            (e.View as ClientOfferGridView).OptionsDetail.DetailMode = DetailMode.Embedded;
            (e.View as ClientOfferGridView).OptionsDetail.ShowDetailTabs = false;
            (e.View as ClientOfferGridView).OptionsView.ColumnAutoWidth = false;
            (e.View as ClientOfferGridView).DetailViewWidth = 300;
            (e.View as ClientOfferGridView).CustomUnboundColumnData +=
               new CustomColumnDataEventHandler(CustomUnboundColumnData);
            (e.View as ClientOfferGridView).CustomDrawCell +=
                new RowCellCustomDrawEventHandler(CustomDrawCell);

            var source = e.View.DataSource as List<ClientOfferItemPriceDetail>;
            if(source != null && source.Count > 0)
            {
                foreach(var column in source[0].ClientOfferItemPriceList)
                {
                    GridColumn ColDen = new GridColumn();
                    ColDen.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                    ColDen.AppearanceCell.Options.UseTextOptions = true;
                    ColDen.UnboundType = DevExpress.Data.UnboundColumnType.String;
                    ColDen.FieldName = "Den" + column.Days;
                    ColDen.Visible = true;

                    // Captions follow Slovak plural forms: 1 gives "1 deň", 2 to 4 give "dni" and
                    // 5 to 30 give "dní". Above 30, whole months are added by integer division, so
                    // 45 gives "45 dní (1 M)" and 60 gives "60 dní (2 M)". Values of 0 or below
                    // fall into the "dni" branch.
                    if (column.Days == 1)
                    {
                        ColDen.Caption = column.Days.ToString() + " deň";
                    }
                    else if (column.Days <= 4)
                    {
                        ColDen.Caption = column.Days.ToString() + " dni";
                    }
                    else if (column.Days <= 30)
                    {
                        ColDen.Caption = column.Days.ToString() + " dní";
                    }
                    else
                    {
                        ColDen.Caption = column.Days.ToString() + " dní (" + (column.Days/30).ToString() + " M)";
                    }
                    

                    (e.View as ClientOfferGridView).Columns.Add(ColDen);
                }
            }


            (e.View as ClientOfferGridView).OptionsDetail.EnableMasterViewMode = false;
        }


        /// <summary>
        /// When a detail view gains focus, this moves the parent view's focus to the detail's
        /// source row. The main view's GetFocusedRow, used by riButton_ButtonClick, then returns
        /// the master row of that detail.
        /// </summary>
        private void gridControl1_FocusedViewChanged(object sender,
           ViewFocusEventArgs e) {

            if (e.View != null && e.View.IsDetailView) {

                (e.View.ParentView as GridView).FocusedRowHandle =
                   e.View.SourceRowHandle;
            }
        }
	}


    /// <summary>
    /// Pairs the custom view with its view info; CreateView casts the grid with as, so a grid that
    /// is not a ClientOfferGridControl reaches ClientOfferGridView as null.
    /// </summary>
    internal class ClientOfferGridInfoRegistrator : GridInfoRegistrator
    {
        public override BaseView CreateView(GridControl grid)
        {
            return new ClientOfferGridView(grid as ClientOfferGridControl);
        }

        public override BaseViewInfo CreateViewInfo(BaseView view)
        {
            return new ClientOfferGridViewInfo(view as ClientOfferGridView);
        }
        public override string ViewName { get { return "MyGridView"; } }

    }
}
