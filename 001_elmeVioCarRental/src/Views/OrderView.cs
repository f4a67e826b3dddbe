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
    /// An order: new, or detail and edit of the order with this Id; its cars are edited in the
    /// order grid.
    /// </summary>
    public partial class OrderView : BaseView
    {
        [Dependency]
        public LoginModel LoginModel { get; set; }

        public OrderView()
        {
            InitializeComponent();
            UpdateAccessRights(AccessRight.OrderView, AccessRight.OrderView);
        }

        public override void RefreshView()
        {
            base.RefreshView();
            QueryCis(ViewMode == BaseViewMode.DetailMode ? DataSourceNameCis.OrderStatusAll : DataSourceNameCis.OrderStatus, new object[] { }, statusComboBoxEdit);
            if (Id.HasValue)
            {
                Query(DataSourceNameQuery.OrderDetail, new object[] { Id }, Fields());
                CaptionSuffix = idTextEdit.Text;
            }
            else
            {
                Query(DataSourceNameQuery.FillOrderNew, new object[] { Data }, Fields());
            }
            var items = Query(DataSourceNameQuery.FillOrderItemsEditable, new object[] { Id });
            orderItemsGridControl.DataSource = items != null && items.Count > 0 ? items[0].Item2 : null;
        }

        private object[] Fields()
        {
            return new object[] { idTextEdit, requirementIdTextEdit, clientTextEdit, statusComboBoxEdit, dateFromDateEdit, dateToDateEdit, noteMemoEdit };
        }

        public override bool Save()
        {
            bool isNew = ViewMode == BaseViewMode.NewMode;
            var input = GetNamesAndValuesFromComponents(Fields());
            input["items"] = orderItemsGridControl.DataSource;
            var result = Query(isNew ? DataSourceNameQuery.OrderInsert : DataSourceNameQuery.OrderUpdate, new object[] { input });
            if (result == null)
            {
                return false;
            }
            if (isNew && result.Count > 0)
            {
                Id = Convert.ToInt32(result[0].Item2);
            }
            return true;
        }
    }
}
