/*
 * Shows offers in a paged grid filtered by six editors. RefreshView queries the status list into
 * the combo box on its first run only, then builds a filter from the editor values, forces
 * "active" to true and queries the grid. The filter buttons and a double-click on the grid both
 * lead back to RefreshView or to the detail handler, which opens OfferView in detail mode for the
 * first selected row.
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
    /// Overview of the offers: filter, grid and the detail of the selected offer.
    /// </summary>
    public partial class OfferSummaryView : BaseView
    {
        [Dependency]
        public LoginModel LoginModel { get; set; }

        /// <summary>
        /// Stays true until the first RefreshView, so the status list is queried once per view
        /// instance and later refreshes keep the loaded items.
        /// </summary>
        private bool reloadCis = true;

        public OfferSummaryView()
        {
            InitializeComponent();
            // Double-click goes through the Detail button handler, so both paths share its
            // selection check.
            offerSummaryGrid.gridControl.DoubleClick += (s, e) => detailSimpleButton_Click(s, e);
        }

        public override void RefreshView()
        {
            base.RefreshView();
            if (reloadCis)
            {
                QueryCis(DataSourceNameCis.OfferStatusAll, new object[] { }, statusComboBoxEdit);
                reloadCis = false;
            }
            var filter = GetNamesAndValuesFromComponents(idTextEdit, requirementIdTextEdit, clientTextEdit, statusComboBoxEdit, dateFromDateEdit, dateToDateEdit);
            // Set after the editor values are read, so it is sent as true on every refresh,
            // including after the filter is cleared.
            filter["active"] = true;
            QueryGrid(DataSourceNameGrid.OfferSummary, new object[] { filter }, new object[] { offerSummaryGrid });
        }

        private void useFilterSimpleButton_Click(object sender, EventArgs e)
        {
            RefreshView();
        }

        private void eraseFilterSimpleButton_Click(object sender, EventArgs e)
        {
            // Clearing comes before the refresh, so the grid is queried with empty editors plus
            // "active".
            ClearComponentsValues(idTextEdit, requirementIdTextEdit, clientTextEdit, statusComboBoxEdit, dateFromDateEdit, dateToDateEdit);
            RefreshView();
        }

        private void detailSimpleButton_Click(object sender, EventArgs e)
        {
            // With nothing selected, the click does nothing.
            if (offerSummaryGrid.gridView.SelectedRowsCount > 0)
            {
                // With several rows selected, only the first one is opened.
                int row = offerSummaryGrid.gridView.GetSelectedRows()[0];
                ControllerUtils.Default.OpenView<OfferView>(true, BaseViewMode.DetailMode, Convert.ToInt32(offerSummaryGrid.gridView.GetRowCellValue(row, "offer_id")));
            }
        }
    }
}
