/*
 * Shows car occupancy in a grid for a date range and car class picked in three filter editors. The
 * first RefreshView loads the class list and sets the range from today to one month ahead. Every
 * refresh, including both button handlers, reruns the occupancy query with the current editor
 * values and binds the value of the first result item to the grid.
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
    /// Occupancy of the cars in a period: one row per car with its requirements, offers and
    /// orders by day (CarClientGrid).
    /// </summary>
    public partial class CarOccupancyView : BaseView
    {
        [Dependency]
        public LoginModel LoginModel { get; set; }

        /// <summary>
        /// True only until the first refresh, so later refreshes keep the class list and the user's
        /// filter.
        /// </summary>
        private bool reloadCis = true;

        public CarOccupancyView()
        {
            InitializeComponent();
        }

        public override void RefreshView()
        {
            base.RefreshView();
            if (reloadCis)
            {
                QueryCis(DataSourceNameCis.CarClassAll, new object[] { }, carClassComboBoxEdit);
                dateFromDateEdit.EditValue = DateTime.Today;
                dateToDateEdit.EditValue = DateTime.Today.AddMonths(1);
                reloadCis = false;
            }
            var items = Query(DataSourceNameQuery.FillOccupancyItems, new object[] { GetNamesAndValuesFromComponents(dateFromDateEdit, dateToDateEdit, carClassComboBoxEdit) });
            // With a null or empty result the grid gets null and shows no rows.
            carClientGridControl.DataSource = items != null && items.Count > 0 ? items[0].Item2 : null;
        }

        private void useFilterSimpleButton_Click(object sender, EventArgs e)
        {
            RefreshView();
        }

        private void eraseFilterSimpleButton_Click(object sender, EventArgs e)
        {
            // The default dates are not set again because reloadCis is already false, so the query
            // runs with the cleared values.
            ClearComponentsValues(dateFromDateEdit, dateToDateEdit, carClassComboBoxEdit);
            RefreshView();
        }
    }
}
