using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using elmeVio.BriraTro.Shared.DataContracts.ClientOrderEditable;
using System.Drawing;

namespace elmeVio.CarRental.Components.ClientOrderEditableGrid
{
    using BaseView = DevExpress.XtraGrid.Views.Base.BaseView; // the grid's view, not elmeVio.CarRental.Components.BaseView
    [ToolboxItem(true)]
    internal class ClientOrderEditableGridControl : GridControl
    {
        /// <summary>The bases (filials) the "Stredisko" look-up offers, as in the offer grid.</summary>
        public List<elmeVio.BriraTro.Shared.DataContracts.ItemWithCaption> Bases = new List<elmeVio.BriraTro.Shared.DataContracts.ItemWithCaption>();
        /// <summary>
        /// The look-up editor for the base column. Its DataSource is pointed at the current Bases
        /// list only inside the DataSource setter, so replacing the Bases field with a new list
        /// takes effect at the next assignment.
        /// </summary>
        public RepositoryItemLookUpEdit ce = ClientOfferEditableGrid.ClientOfferEditableGridControl.BaseLookUp();

        /// <summary>
        /// Raised by the third button (index 2). The args hold the focused row cast to
        /// ClientOrderItemEditable, which is null when the row is of another type.
        /// </summary>
        public event EventHandler<ClientOrderEditableGridEvent> OnDetailButtonClick;

        /// <summary>
        /// Raised by the first button (index 0), with the focused row as for OnDetailButtonClick.
        /// </summary>
        public event EventHandler<ClientOrderEditableGridEvent> OnCheckProtocolButtonClick;

        /// <summary>
        /// Raised by the second button (index 1), with the focused row as for OnDetailButtonClick.
        /// </summary>
        public event EventHandler<ClientOrderEditableGridEvent> OnReturnProtocolButtonClick;

        /// <summary>
        /// The button and tooltip handlers cast views to ClientOrderEditableGridView, so the view
        /// created under this name must be of that type for them to work.
        /// </summary>
        protected override BaseView CreateDefaultView()
        {
            return CreateView("MyGridView");
        }

        public override object DataSource
        {
            get
            {
                return base.DataSource;
            }

            // The setter turns on editing so the button column can be clicked. It clears all
            // columns and rebinds, so columns come back from the data's fields through
            // AddNewColumns. It then adds the extra columns and hides the Grouping1, OrderCarId
            // and CheckProtocolId columns, which the bound item type must expose. Column resizing
            // is allowed only while BestFitColumns runs and is turned off again afterwards.
            set
            {
                ((ColumnViewOptionsBehavior)(MainView as GridView).OptionsBehavior).Editable = true;
                (MainView as GridView).OptionsMenu.EnableColumnMenu = false;
                (MainView as GridView).OptionsCustomization.AllowGroup = false;
                (MainView as GridView).OptionsCustomization.AllowSort = false;
                (MainView as GridView).OptionsFind.AlwaysVisible = false;
                (MainView as GridView).OptionsView.ColumnAutoWidth = true;
                (MainView as GridView).OptionsLayout.Columns.RemoveOldColumns = true;
                (MainView as GridView).ClearSelection();
                (MainView as GridView).OptionsLayout.Columns.AddNewColumns = true;
                (MainView as GridView).OptionsDetail.AllowZoomDetail = false;
                (MainView as GridView).OptionsDetail.ShowDetailTabs = false;
                (MainView as GridView).DetailVerticalIndent = 10;

                (MainView as GridView).Columns.Clear();
                (MainView as GridView).OptionsCustomization.AllowColumnResizing = true;

                // Setting null first forces a full rebind even when the same object is assigned
                // again, so the cleared columns are regenerated.
                base.DataSource = null;
                base.DataSource = value;
                // For a null source only the view options are applied; no unbound columns are
                // added and no columns are hidden.
                if (value != null)
                {
                    var unitColumn = new GridColumn();
                    unitColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
                    unitColumn.AppearanceCell.Options.UseTextOptions = true;
                    unitColumn.UnboundType = DevExpress.Data.UnboundColumnType.Object;
                    unitColumn.FieldName = "Kalendar";
                    unitColumn.Visible = true;
                    unitColumn.Caption = "Kalendár";
                    unitColumn.Name = "Kalendar";
                    unitColumn.OptionsColumn.AllowEdit = false;
                    (MainView as GridView).Columns.Add(unitColumn);
                    // Keeps the calendar column at least 300 pixels wide, even after
                    // BestFitColumns.
                    unitColumn.MinWidth = 300;

                    // The base column as in the offer grid; Bases must be filled before DataSource is set.
                    ce.DataSource = Bases;
                    // Uses the offer grid's helper so both grids build the base column the same
                    // way.
                    ClientOfferEditableGrid.ClientOfferEditableGridControl.AddBaseColumn(MainView as GridView, ce);

                    var buttonColumn = new GridColumn();
                    buttonColumn.UnboundType = DevExpress.Data.UnboundColumnType.Object;
                    buttonColumn.FieldName = "Buttons";
                    buttonColumn.Visible = true;                    
                    buttonColumn.Name = "Buttons";
                    buttonColumn.MaxWidth = 50;
                    buttonColumn.MinWidth = 50;
                    buttonColumn.ColumnEdit = riButton;
                    buttonColumn.Caption = " ";
                    // The button column is moved to the far left. The Insert below places it at
                    // collection index 0 as well.
                    buttonColumn.VisibleIndex = 0;
                    // Must stay editable, because the button editor only receives clicks in an
                    // editable cell.
                    buttonColumn.OptionsColumn.AllowEdit = true;
                    (MainView as GridView).Columns.Insert(0, buttonColumn);
                    (MainView as GridView).Columns["Grouping1"].Visible = false;
                    (MainView as GridView).Columns["OrderCarId"].Visible = false;
                    (MainView as GridView).Columns["CheckProtocolId"].Visible = false;
                }
                (MainView as GridView).BestFitColumns();
                (MainView as GridView).OptionsCustomization.AllowColumnResizing = false;
                (MainView as GridView).OptionsSelection.EnableAppearanceFocusedRow = false;
                (MainView as GridView).OptionsSelection.EnableAppearanceFocusedCell = false;
                (MainView as GridView).OptionsSelection.UseIndicatorForSelection = false;
                (MainView as GridView).OptionsSelection.EnableAppearanceHideSelection = false;

                (MainView as GridView).FocusRectStyle = DrawFocusRectStyle.None;
            }
        }

        /// <summary>
        /// Adds the custom view registrator next to the standard ones, so CreateDefaultView can
        /// find the custom view by name.
        /// </summary>
        protected override void RegisterAvailableViewsCore(InfoCollection collection)
        {
            base.RegisterAvailableViewsCore(collection);
            collection.Add(new ClientOrderEditableGridInfoRegistrator());
        }

        /// <summary>
        /// Set as the control's ToolTipController in the constructor;
        /// toolTipController_GetActiveObjectInfo supplies its content.
        /// </summary>
        private DevExpress.Utils.ToolTipController toolTipController = new DevExpress.Utils.ToolTipController();

        /// <summary>
        /// The order of the three glyph buttons matters: index 0 (outbox), 1 (inbox) and 2 (detail)
        /// map to the check-protocol, return-protocol and detail events in riButton_ButtonClick.
        /// HideTextEditor shows only the buttons, and adding the item to RepositoryItems puts it in
        /// the grid's repository.
        /// </summary>
        public ClientOrderEditableGridControl()
        {
            ToolTipController = toolTipController;
            toolTipController.GetActiveObjectInfo += new ToolTipControllerGetActiveObjectInfoEventHandler(toolTipController_GetActiveObjectInfo);

            ViewRegistered += new ViewOperationEventHandler(myGridControl_ViewRegistered);
            FocusedViewChanged += new ViewFocusEventHandler(gridControl1_FocusedViewChanged);

            riButton = new RepositoryItemButtonEdit();
            riButton.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            riButton.Buttons[0].Kind = DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph;
            riButton.Buttons[0].Image = elmeVio.CarRental.Properties.Resources.outboxButton;
            riButton.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph));
            riButton.Buttons[1].Image = elmeVio.CarRental.Properties.Resources.Inbox;
            riButton.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph));
            riButton.Buttons[2].Image = elmeVio.CarRental.Properties.Resources.detailButton;
            riButton.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(riButton_ButtonClick);
            riButton.Padding = new System.Windows.Forms.Padding(1);
            RepositoryItems.Add(riButton);
        }

        DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit riButton;

        /// <summary>
        /// Three independent checks compare the pressed button with the editor's buttons by
        /// position. Each copies the event to a local before the null check, so an unsubscribe
        /// between the check and the call cannot leave a null delegate to invoke. The row passed on
        /// is the main view's focused row, not necessarily the row of the clicked cell.
        /// </summary>
        private void riButton_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            DevExpress.XtraEditors.ButtonEdit edit = sender as DevExpress.XtraEditors.ButtonEdit;

            if (e.Button == edit.Properties.Buttons[0])
            {
                object rowData = (MainView as ClientOrderEditableGridView).GetFocusedRow();
                EventHandler<ClientOrderEditableGridEvent> handler = OnCheckProtocolButtonClick;
                if (handler != null)
                {
                    handler(this, new ClientOrderEditableGridEvent(rowData as ClientOrderItemEditable));
                }
            }

            if (e.Button == edit.Properties.Buttons[1])
            {
                object rowData = (MainView as ClientOrderEditableGridView).GetFocusedRow();
                EventHandler<ClientOrderEditableGridEvent> handler = OnReturnProtocolButtonClick;
                if (handler != null)
                {
                    handler(this, new ClientOrderEditableGridEvent(rowData as ClientOrderItemEditable));
                }
            }


            if (e.Button == edit.Properties.Buttons[2])
            {
                object rowData = (MainView as ClientOrderEditableGridView).GetFocusedRow();
                EventHandler<ClientOrderEditableGridEvent> handler = OnDetailButtonClick;
                if (handler != null)
                {
                    handler(this, new ClientOrderEditableGridEvent(rowData as ClientOrderItemEditable));
                }
            }
        }

        /// <summary>
        /// The delegates created here match the ones added in the constructor (same method, same
        /// instance), so each -= removes its subscription.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            toolTipController.GetActiveObjectInfo -= new ToolTipControllerGetActiveObjectInfoEventHandler(toolTipController_GetActiveObjectInfo);
            ViewRegistered -= new ViewOperationEventHandler(myGridControl_ViewRegistered);
            FocusedViewChanged -= new ViewFocusEventHandler(gridControl1_FocusedViewChanged);
            riButton.ButtonClick -= new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(riButton_ButtonClick);
        }


        /// <summary>
        /// Shows a tooltip only over a cell holding a ClientOfferItemPrice whose catalog and client
        /// prices differ; every other case returns without setting e.Info. With catalog 50 and
        /// client 45 the text is "Katalógova cena: 50 €". With a null catalog price and client 45
        /// it is "Katalógova cena: -". When both prices are null they compare equal, so no tooltip
        /// appears. The key is the hit test plus the row handle, for example "RowCell3", so all
        /// cells of one row share a key.
        /// </summary>
        private void toolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            DevExpress.Utils.ToolTipControlInfo info = null;
            // The view under the mouse may be a detail view, since detail views are also
            // ClientOrderEditableGridView instances.
            ClientOrderEditableGridView view = GetViewAt(e.ControlMousePosition) as ClientOrderEditableGridView;
            if (view == null)
                return;
            GridHitInfo hitInfo = view.CalcHitInfo(e.ControlMousePosition);
            if (hitInfo.Column == null)
                return;

            if (hitInfo.HitTest == GridHitTest.RowCell)
            {
                object priceObject = view.GetRowCellValue(hitInfo.RowHandle, hitInfo.Column);
                if (!(priceObject is elmeVio.BriraTro.Shared.DataContracts.ClientOffer.ClientOfferItemPrice))
                    return;
                string priceString;
                if ((priceObject as elmeVio.BriraTro.Shared.DataContracts.ClientOffer.ClientOfferItemPrice).CatalogPrice == (priceObject as elmeVio.BriraTro.Shared.DataContracts.ClientOffer.ClientOfferItemPrice).ClientPrice)
                    return;
                priceString = "Katalógova cena: " + (priceObject as elmeVio.BriraTro.Shared.DataContracts.ClientOffer.ClientOfferItemPrice).CatalogPrice.ToString()+" €";
                if (!(priceObject as elmeVio.BriraTro.Shared.DataContracts.ClientOffer.ClientOfferItemPrice).CatalogPrice.HasValue)
                    priceString = "Katalógova cena: -";
                info = new DevExpress.Utils.ToolTipControlInfo(hitInfo.HitTest.ToString() + hitInfo.RowHandle.ToString(), priceString);
            }

            e.Info = info;
        }


        /// <summary>
        /// Fills a day column from the row's price list at the column's AbsoluteIndex. This relies
        /// on the column order matching the list order, which holds because
        /// myGridControl_ViewRegistered adds the Den columns in list order. For example, a column
        /// at index 2 gets list[2] when the list has three prices, and no value when it has only
        /// two.
        /// </summary>
        private void CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            elmeVio.BriraTro.Shared.DataContracts.ClientOffer.ClientOfferItemPriceDetail rowData = e.Row as elmeVio.BriraTro.Shared.DataContracts.ClientOffer.ClientOfferItemPriceDetail;
            if (rowData.ClientOfferItemPriceList.Count > e.Column.AbsoluteIndex)
            {
                e.Value = rowData.ClientOfferItemPriceList[e.Column.AbsoluteIndex];
            }
        }

        /// <summary>
        /// Shades the cell MistyRose when a client price is set and differs from the catalog price:
        /// catalog 50 and client 45 are shaded, and so are a null catalog and client 45, but a null
        /// client price is not. Handled stays false, so the default drawing still paints the value
        /// over the shading.
        /// </summary>
        private void CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.CellValue is elmeVio.BriraTro.Shared.DataContracts.ClientOffer.ClientOfferItemPrice)
            {
                if ((e.CellValue as elmeVio.BriraTro.Shared.DataContracts.ClientOffer.ClientOfferItemPrice).CatalogPrice!=
                    (e.CellValue as elmeVio.BriraTro.Shared.DataContracts.ClientOffer.ClientOfferItemPrice).ClientPrice
                    && (e.CellValue as elmeVio.BriraTro.Shared.DataContracts.ClientOffer.ClientOfferItemPrice).ClientPrice!=null)
                {
                    e.Graphics.FillRectangle(Brushes.MistyRose, e.Bounds);
                }
            }

            e.Handled = false;
        }

        /// <summary>
        /// Configures each newly registered view as a read-only embedded detail, 300 pixels wide.
        /// It attaches the unbound-data and drawing handlers and then builds one unbound column per
        /// entry in the first row's price list. Rows with longer lists get no extra columns.
        /// </summary>
        private void myGridControl_ViewRegistered(object sender, ViewOperationEventArgs e)
        {
            (e.View as ClientOrderEditableGridView).OptionsDetail.AllowExpandEmptyDetails = false;
            ((ColumnViewOptionsBehavior)(e.View as ClientOrderEditableGridView).OptionsBehavior).Editable = false;
            (e.View as ClientOrderEditableGridView).OptionsMenu.EnableColumnMenu = false;
            (e.View as ClientOrderEditableGridView).OptionsView.ColumnAutoWidth = false;
            (e.View as ClientOrderEditableGridView).OptionsDetail.AllowZoomDetail = false;
            (e.View as ClientOrderEditableGridView).OptionsDetail.DetailMode = DevExpress.XtraGrid.Views.Grid.DetailMode.Embedded;
            (e.View as ClientOrderEditableGridView).OptionsDetail.ShowDetailTabs = false;
            (e.View as ClientOrderEditableGridView).OptionsView.ColumnAutoWidth = false;
            (e.View as ClientOrderEditableGridView).DetailViewWidth = 300;
            ((e.View as ClientOrderEditableGridView)).CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(CustomUnboundColumnData);
            (e.View as ClientOrderEditableGridView).CustomDrawCell += new RowCellCustomDrawEventHandler(CustomDrawCell);

            // Only an actual List of ClientOfferItemPriceDetail is recognised; any other source,
            // or an empty list, gets no day columns.
            var rowData = e.View.DataSource as List<elmeVio.BriraTro.Shared.DataContracts.ClientOffer.ClientOfferItemPriceDetail>;
            if (rowData != null && rowData.Count() > 0)
            {
                foreach (var label in rowData[0].ClientOfferItemPriceList)
                {
                    var unitColumn = new GridColumn();
                    unitColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
                    unitColumn.AppearanceCell.Options.UseTextOptions = true;
                    unitColumn.UnboundType = DevExpress.Data.UnboundColumnType.String;
                    // Days 7 gives the field name "Den7".
                    unitColumn.FieldName = "Den" + label.Days;
                    unitColumn.Visible = true;
                    // The caption follows the day count. Days 1 gives "1 deň". Up to 4 (including
                    // 0 or negative) gives "dni", for example "3 dni". Up to 30 gives "dní", for
                    // example "14 dní". Above 30 adds whole 30-day months by integer division, for
                    // example 45 gives "45 dní (1 M)" and 90 gives "90 dní (3 M)".
                    if (label.Days == 1)
                        unitColumn.Caption = label.Days.ToString() + " deň";
                    else if (label.Days <= 4)
                        unitColumn.Caption = label.Days.ToString() + " dni";
                    else if (label.Days <= 30)
                        unitColumn.Caption = label.Days.ToString() + " dní";
                    else
                        unitColumn.Caption = label.Days.ToString() + " dní" +" ("+ (label.Days/30).ToString() + " M)";
                    (e.View as ClientOrderEditableGridView).Columns.Add(unitColumn);
                }
            }

            (e.View as ClientOrderEditableGridView).OptionsDetail.EnableMasterViewMode = false;
        }

        /// <summary>
        /// When a detail view takes focus, the parent view's focused row is set to the row that
        /// owns that detail, keeping the master's focused row in step with the detail being used.
        /// </summary>
        private void gridControl1_FocusedViewChanged(object sender, ViewFocusEventArgs e)
        {
            if (e.View != null && e.View.IsDetailView)
            {
                ((e.View.ParentView as DevExpress.XtraGrid.Views.Grid.GridView)).FocusedRowHandle = e.View.SourceRowHandle;
            }
        }
    }
}
