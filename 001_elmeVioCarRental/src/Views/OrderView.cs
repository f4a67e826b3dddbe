/*
 * Shows one order in new, detail or edit mode and saves it with its car items. RefreshView fills
 * the seven editors in Fields() from the order Id, or from Data for a new order. It then loads the
 * editable items and their bases and sets the grid's calendar range from the two dates. Save reads
 * the same editors plus the grid's data source and inserts or updates; an insert takes its new Id
 * from the result. The row buttons and the invoice button open other views and pass them a
 * dictionary of values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using elmeVio.CarRental.Components;
using elmeVio.CarRental.Components.ClientOrderEditableGrid;
using elmeVio.CarRental.Models;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;
using Microsoft.Practices.Unity;

namespace elmeVio.CarRental.Views
{
    /// <summary>
    /// An order: new, or detail and edit of the order with this Id; its cars are edited in the
    /// order grid, whose row buttons start a car's check and return protocols and open the car. A
    /// saved order opens a new invoice for it ("Nová faktúra").
    /// </summary>
    public partial class OrderView : BaseView
    {
        [Dependency]
        public LoginModel LoginModel { get; set; }

        public OrderView()
        {
            InitializeComponent();
            UpdateAccessRights(AccessRight.OrderView, AccessRight.OrderView);
            orderItemsGridControl.OnCheckProtocolButtonClick += orderItemsGridControl_OnCheckProtocolButtonClick;
            orderItemsGridControl.OnReturnProtocolButtonClick += orderItemsGridControl_OnReturnProtocolButtonClick;
            orderItemsGridControl.OnDetailButtonClick += orderItemsGridControl_OnDetailButtonClick;
            invoiceBaseViewButton.Click += invoiceBaseViewButton_Click;
        }

        public override void RefreshView()
        {
            base.RefreshView();
            // Detail mode lists every status (OrderStatusAll); new and edit modes query
            // OrderStatus.
            QueryCis(ViewMode == BaseViewMode.DetailMode ? DataSourceNameCis.OrderStatusAll : DataSourceNameCis.OrderStatus, new object[] { }, statusComboBoxEdit);
            if (Id.HasValue)
            {
                Query(DataSourceNameQuery.OrderDetail, new object[] { Id }, Fields());
                // Read after the OrderDetail query, which is given the editors, so the caption
                // suffix follows the loaded ID.
                CaptionSuffix = idTextEdit.Text;
            }
            else
            {
                // With no Id, the view's Data dictionary is passed to FillOrderNew.
                Query(DataSourceNameQuery.FillOrderNew, new object[] { Data }, Fields());
            }
            // Id is null for a new order, and the same query still runs with it.
            var items = Query(DataSourceNameQuery.FillOrderItemsEditable, new object[] { Id });
            // Bases comes from the second pair's Item2, cast to ItemWithCaption[]. A result with
            // one pair or none, or a null result, leaves Bases null.
            orderItemsGridControl.Bases = items != null && items.Count > 1 ? new List<ItemWithCaption>((ItemWithCaption[])items[1].Item2) : null;
            // Derived after the header query, so the range follows the loaded From and To values;
            // Item1 becomes CalendarFrom and Item2 becomes CalendarTo.
            var calendar = CalendarMonths(dateFromDateEdit.EditValue, dateToDateEdit.EditValue);
            ((ClientOrderEditableGridView)orderItemsGridControl.MainView).CalendarFrom = calendar.Item1;
            ((ClientOrderEditableGridView)orderItemsGridControl.MainView).CalendarTo = calendar.Item2;
            // The rows come from the first pair's Item2; a null or empty result leaves the grid
            // without a data source.
            orderItemsGridControl.DataSource = items != null && items.Count > 0 ? items[0].Item2 : null;
        }

        // A new check protocol for the row's car of the saved order.
        private void orderItemsGridControl_OnCheckProtocolButtonClick(object sender, ClientOrderEditableGridEvent e)
        {
            // Opens nothing if the row or its OrderCarId is null.
            if (e.ClientOrderItemEditable?.OrderCarId != null)
            {
                ControllerUtils.Default.OpenView<CheckProtocolView>(true, BaseViewMode.NewMode, null,
                    new Dictionary<string, object> { { "OrderCarId", e.ClientOrderItemEditable.OrderCarId }, { "editable", true } });
            }
        }

        // A new return protocol for the row's car, from its check protocol.
        private void orderItemsGridControl_OnReturnProtocolButtonClick(object sender, ClientOrderEditableGridEvent e)
        {
            // Only CheckProtocolId is tested; OrderCarId is passed as it is, even if null.
            if (e.ClientOrderItemEditable?.CheckProtocolId != null)
            {
                ControllerUtils.Default.OpenView<ReturnProtocolView>(true, BaseViewMode.NewMode, null,
                    new Dictionary<string, object> { { "OrderCarId", e.ClientOrderItemEditable.OrderCarId }, { "CheckProtocolId", e.ClientOrderItemEditable.CheckProtocolId }, { "editable", true } });
            }
        }

        private void orderItemsGridControl_OnDetailButtonClick(object sender, ClientOrderEditableGridEvent e)
        {
            if (e.ClientOrderItemEditable != null)
            {
                // Unlike the protocol views, the car opens as a dialog, in DetailMode, with the
                // row's Id.
                ControllerUtils.Default.OpenViewAsDialog<CarView>(BaseViewMode.DetailMode, e.ClientOrderItemEditable.Id);
            }
        }

        // OrderInvoiceView makes the invoice of the order in Data["OrderId"].
        private void invoiceBaseViewButton_Click(object sender, EventArgs e)
        {
            // The designer shows this button only in detail mode, so Id normally holds a loaded
            // order here.
            ControllerUtils.Default.OpenView<OrderInvoiceView>(true, BaseViewMode.NewMode, null, new Dictionary<string, object> { { "OrderId", Id } });
        }

        /// <summary>
        /// RefreshView and Save both use this one list, so the editors loaded and the editors saved
        /// stay the same.
        /// </summary>
        private object[] Fields()
        {
            return new object[] { idTextEdit, requirementIdTextEdit, clientTextEdit, statusComboBoxEdit, dateFromDateEdit, dateToDateEdit, noteMemoEdit };
        }

        public override bool Save()
        {
            // New mode inserts; every other mode updates.
            bool isNew = ViewMode == BaseViewMode.NewMode;
            var input = GetNamesAndValuesFromComponents(Fields());
            input["items"] = orderItemsGridControl.DataSource;
            var result = Query(isNew ? DataSourceNameQuery.OrderInsert : DataSourceNameQuery.OrderUpdate, new object[] { input });
            // Only a null result counts as failure; an empty result still returns true.
            if (result == null)
            {
                return false;
            }
            if (isNew && result.Count > 0)
            {
                // On insert, the first pair's Item2 holds the new Id. For example, a value of 42
                // sets Id = 42, so later refreshes load this order by its Id.
                Id = Convert.ToInt32(result[0].Item2);
            }
            return true;
        }
    }
}
