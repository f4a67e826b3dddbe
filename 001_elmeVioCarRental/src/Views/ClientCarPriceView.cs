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
    /// Dialog that sets the client's price for one rental length of the price-list row in Data
    /// (a row of the client's car price grid, with Id and Name) for the client whose Id the dialog gets.
    /// </summary>
    public partial class ClientCarPriceView : BaseView
    {
        [Dependency]
        public LoginModel LoginModel { get; set; }

        public ClientCarPriceView()
        {
            InitializeComponent();
            UpdateAccessRights(AccessRight.ClientEdit, AccessRight.ClientEdit);
        }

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
        }

        public override bool Save()
        {
            var input = GetNamesAndValuesFromComponents(daysSpinEdit, catalogPriceSpinEdit, clientPriceSpinEdit);
            input["Id"] = RowValue("Id");
            input["clientId"] = Id;
            return Query(DataSourceNameQuery.ClientCarPricesUpdate, new object[] { input }) != null;
        }
    }
}
