/*
 * Loads and saves one activity record. RefreshView fills the type list and, when an Id exists,
 * loads the record into the editors. Save checks the logged user's right, then sends the editor
 * values plus animalId and Id to an insert or edit query; after an insert it keeps the returned
 * key.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;
using elmeVio.CarRental;
using elmeVio.CarRental.Components;
using elmeVio.CarRental.Models;
using Microsoft.Practices.Unity;

namespace elmeVio.BriraTro.Views
{
    /// <summary>
    /// One activity of an animal (dialog; Data = animal id, Id = activity id in edit and detail mode).
    /// </summary>
    public partial class ActivityView : BaseView
    {
        [Dependency]
        public LoginModel LoginModel { get; set; }

        public ActivityView()
        {
            InitializeComponent();
            // The id comes only from the detail query or an insert result, never from typing.
            idTextEdit.ReadOnly = true;
            UpdateAccessRights(AccessRight.ActivityCreate, AccessRight.ActivityEdit);
        }

        public override void RefreshView()
        {
            base.RefreshView();
            // New mode lists ActivityType; edit and detail modes list ActivityTypeAll. The list is
            // filled before the detail query, which also writes to this combo box.
            QueryCis(ViewMode == BaseViewMode.NewMode ? DataSourceNameCis.ActivityType : DataSourceNameCis.ActivityTypeAll, new object[0], activityTypeComboBoxEdit);
            // With no Id, the date defaults to now only if it is empty, so a date already chosen
            // survives a refresh.
            if (Id != null)
                // ActivityDetail returns id, type, date, note.
                Query(DataSourceNameQuery.ActivityDetail, new object[] { Id }, new object[] { idTextEdit, activityTypeComboBoxEdit, activityDateDateEdit, noteMemoEdit });
            else if (activityDateDateEdit.EditValue == null)
                activityDateDateEdit.EditValue = DateTime.Now;
        }

        public override bool Save()
        {
            bool create = ViewMode == BaseViewMode.NewMode;
            // Creating needs ActivityCreate; editing needs ActivityEdit.
            if (!LoginModel.LoggedUser.AccessRights.Contains(create ? AccessRight.ActivityCreate : AccessRight.ActivityEdit))
            {
                MessageBox.Show("Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie.", "Potvrdenie", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return false;
            }
            // A null Data becomes animalId 0 through Convert.ToInt32. Id stays null for a new
            // record.
            var values = GetNamesAndValuesFromComponents(activityDateDateEdit, activityTypeComboBoxEdit, noteMemoEdit,
                new Tuple<string, object>("animalId", Convert.ToInt32(Data)), new Tuple<string, object>("Id", Id));
            var result = Query(create ? DataSourceNameQuery.ActivityInsert : DataSourceNameQuery.ActivityEdit, new object[] { values }, new object[0]);
            if (result == null) return false;
            // The first returned pair's Item2 becomes the new Id. For example, an Item2 of "17"
            // sets Id to 17 and shows 17.
            if (create && result.Count > 0)
            {
                Id = Convert.ToInt32(result[0].Item2);
                idTextEdit.Text = Id.ToString();
            }
            return true;
        }
    }
}
