using System;
using System.Collections.Generic;
using System.Windows.Forms;
using elmeVio.CarRental.Components;
using elmeVio.CarRental.Models;
using elmeVio.BriraTro.Shared.DataContracts.ClientCarItemPrice;
using elmeVio.BriraTro.Shared.Enums;
using Microsoft.Practices.Unity;

namespace elmeVio.CarRental.Views
{
    /// <summary>
    /// Dialog that sets the client's price for one rental length of the price-list row in Data
    /// (a row of the client's car-item price grid, with Id and Name) for the client whose Id the dialog gets.
    /// </summary>
    public partial class ClientCarItemPriceView : BaseView
    {
        [Dependency]
        public LoginModel LoginModel { get; set; }

        public ClientCarItemPriceView()
        {
            InitializeComponent();
            UpdateAccessRights(AccessRight.ClientEdit, AccessRight.ClientEdit);
            daysSpinEdit.EditValueChanged += (s, e) => ShowCatalogPrice();
        }

        /// <summary>The row's catalogue price for the days entered; empty where the catalogue has none for that many days.</summary>
        private void ShowCatalogPrice() => catalogPriceSpinEdit.EditValue = (Data as CarItemPriceDetail)?.ClientCarItemPriceList.Find(p => p.Days == Convert.ToInt32(daysSpinEdit.EditValue ?? 0m))?.CatalogPrice;

        private object RowValue(string property)
        {
            object row = Data;
            return row?.GetType().GetProperty(property)?.GetValue(row);
        }

        public override void RefreshView()
        {
            base.RefreshView();
            nameTextEdit.EditValue = RowValue("Name");
            nameTextEdit.Properties.ReadOnly = true;
            catalogPriceSpinEdit.Properties.ReadOnly = true;
            ShowCatalogPrice();
        }

        public override bool Save()
        {
            var input = GetNamesAndValuesFromComponents(daysSpinEdit, catalogPriceSpinEdit, clientPriceSpinEdit);
            input["Id"] = RowValue("Id");
            input["clientId"] = Id;
            return Query(DataSourceNameQuery.ClientCarItemPricesUpdate, new object[] { input }) != null;
        }
    }
}
