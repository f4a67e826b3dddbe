/*
 * Loads one car-owner record for a client into five editors and writes it back through the base
 * view's queries. RefreshView fills the list of cars by owner for this client, then loads the
 * record by Id, or the values for a new record when Id is null. Save sends the editor values plus
 * the client id to insert or update. After an insert it stores the returned Id, so the next
 * refresh reads the saved row.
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
    /// Dialog of one car the client in Data["clientId"] is the owner of: new, or detail and
    /// edit of the record with this Id.
    /// </summary>
    public partial class CarOwnerView : BaseView
    {
        [Dependency]
        public LoginModel LoginModel { get; set; }

        public CarOwnerView()
        {
            InitializeComponent();
            UpdateAccessRights(AccessRight.ClientEdit, AccessRight.ClientEdit);
        }

        /// <summary>
        /// Yields null if Data is not a string-to-int? dictionary; if the key is missing, the
        /// indexer throws KeyNotFoundException.
        /// </summary>
        private object ClientId => (Data as IDictionary<string, int?>)?["clientId"];

        private object[] Fields()
        {
            return new object[] { idTextEdit, carComboBoxEdit, dateFromDateEdit, dateToDateEdit, noteMemoEdit };
        }

        public override void RefreshView()
        {
            base.RefreshView();
            // Fills the list before the record is loaded, so the record's car value has an item to
            // match.
            QueryCis(DataSourceNameCis.CarByOwnerId, new object[] { ClientId }, carComboBoxEdit);
            if (Id.HasValue)
            {
                Query(DataSourceNameQuery.CarOwnerDetail, new object[] { Id }, Fields());
            }
            else
            {
                Query(DataSourceNameQuery.CarOwnerFillNew, new object[] { ClientId }, Fields());
            }
        }

        public override bool Save()
        {
            bool isNew = ViewMode == BaseViewMode.NewMode;
            var input = GetNamesAndValuesFromComponents(Fields());
            // Set last, so the client id replaces any editor value under the same key.
            input["clientId"] = ClientId;
            var result = Query(isNew ? DataSourceNameQuery.CarOwnerInsert : DataSourceNameQuery.CarOwnerUpdate, new object[] { input });
            if (result == null)
            {
                return false;
            }
            // Update returns no key, and an insert with an empty result still succeeds without a
            // new Id.
            if (isNew && result.Count > 0)
            {
                // Takes the second item of the first pair as the new key; a null value becomes 0
                // through Convert.ToInt32.
                Id = Convert.ToInt32(result[0].Item2);
            }
            return true;
        }
    }
}
