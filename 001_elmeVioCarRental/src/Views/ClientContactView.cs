/*
 * Loads one client contact into its edit fields and writes them back through insert or update
 * queries. RefreshView fills the fields from the detail query only when Id is set. Save collects
 * the same fields, adds the owning client id from Data and an active flag, and on insert stores
 * the returned id in Id.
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
    /// Dialog of one contact person of the client whose id is in Data: new, or detail and edit of
    /// the contact with this Id.
    /// </summary>
    public partial class ClientContactView : BaseView
    {
        [Dependency]
        public LoginModel LoginModel { get; set; }

        public ClientContactView()
        {
            InitializeComponent();
            UpdateAccessRights(AccessRight.ClientContactCreate, AccessRight.ClientContactEdit);
        }

        /// <summary>
        /// Loading and saving share this array, so a field added here changes both.
        /// </summary>
        private object[] Fields()
        {
            return new object[] { idTextEdit, nameTextEdit, surnameTextEdit, functionTextEdit, phoneTextEdit, emailTextEdit, noteMemoEdit };
        }

        public override void RefreshView()
        {
            base.RefreshView();
            if (Id.HasValue)
            {
                Query(DataSourceNameQuery.ClientContactDetail, new object[] { Id }, Fields());
            }
        }

        public override bool Save()
        {
            bool isNew = ViewMode == BaseViewMode.NewMode;
            var input = GetNamesAndValuesFromComponents(Fields());
            input["clientId"] = Data;
            // Sent as true on update as well as insert.
            input["active"] = true;
            var result = Query(isNew ? DataSourceNameQuery.ClientContactInsert : DataSourceNameQuery.ClientContactUpdate, new object[] { input });
            // A null result makes Save return false and leaves Id unchanged.
            if (result == null)
            {
                return false;
            }
            // Id comes from Item2 of the first result row. An empty result on insert leaves Id
            // unset, yet Save still returns true.
            if (isNew && result.Count > 0)
            {
                Id = Convert.ToInt32(result[0].Item2);
            }
            return true;
        }
    }
}
