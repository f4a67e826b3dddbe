/*
 * Lists orders in a paged grid filtered by six editors and opens the selected order's detail.
 * RefreshView turns the editors into a name-value filter, adds active, and passes the filter with
 * the grid to QueryGrid. The two filter buttons call RefreshView, and the Detail button and a grid
 * double-click share one handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using elmeVio.CarRental.Components;
using elmeVio.CarRental.Models;
using elmeVio.BriraTro.Shared.Enums;
using Microsoft.Practices.Unity;

namespace elmeVio.CarRental.Views
{
    /// <summary>
    /// Overview of the orders: filter, grid and the detail of the selected order.
    /// </summary>
    public partial class OrderSummaryView : BaseView
    {
        [Dependency]
        public LoginModel LoginModel { get; set; }

        /// <summary>
        /// True until the first RefreshView, so the status list for statusComboBoxEdit is queried
        /// only once per view instance; later refreshes from the filter buttons skip that query.
        /// </summary>
        private bool reloadCis = true;

        public OrderSummaryView()
        {
            InitializeComponent();
            // A double-click reuses the Detail handler, so both follow the same selected-row rule.
            orderSummaryGrid.gridControl.DoubleClick += (s, e) => detailSimpleButton_Click(s, e);
        }

        public override void RefreshView()
        {
            base.RefreshView();
            if (reloadCis)
            {
                QueryCis(DataSourceNameCis.OrderStatusAll, new object[] { }, statusComboBoxEdit);
                reloadCis = false;
            }
            var filter = GetNamesAndValuesFromComponents(idTextEdit, requirementIdTextEdit, clientTextEdit, statusComboBoxEdit, dateFromDateEdit, dateToDateEdit);
            // Set after the editors are read, so the grid query always gets active = true whatever
            // the filter fields hold.
            filter["active"] = true;
            QueryGrid(DataSourceNameGrid.OrderSummary, new object[] { filter }, new object[] { orderSummaryGrid });
        }

        private void useFilterSimpleButton_Click(object sender, EventArgs e)
        {
            RefreshView();
        }

        private void eraseFilterSimpleButton_Click(object sender, EventArgs e)
        {
            ClearComponentsValues(idTextEdit, requirementIdTextEdit, clientTextEdit, statusComboBoxEdit, dateFromDateEdit, dateToDateEdit);
            // The editors are cleared before the refresh, otherwise the old filter values would be
            // read again.
            RefreshView();
        }

        private void detailSimpleButton_Click(object sender, EventArgs e)
        {
            // With no selected row nothing opens; with several, only the first handle from
            // GetSelectedRows is used.
            if (orderSummaryGrid.gridView.SelectedRowsCount > 0)
            {
                int row = orderSummaryGrid.gridView.GetSelectedRows()[0];
                // The row's order_id cell is converted to int and becomes the Id of the OrderView
                // opened in DetailMode.
                ControllerUtils.Default.OpenView<OrderView>(true, BaseViewMode.DetailMode, Convert.ToInt32(orderSummaryGrid.gridView.GetRowCellValue(row, "order_id")));
            }
        }
    }
}
