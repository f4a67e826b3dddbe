/*
 * Edits one ear-number record in a dialog. RefreshView fills the type list and, when Id is set,
 * loads the record into the editors. Save checks the user's right for the current mode, then sends
 * an insert or an edit query. After a successful insert, the returned key becomes Id and is shown
 * in the ID box.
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
    /// One ear number (tag) and the animal it is assigned to; Id = ear number id.
    /// </summary>
    public partial class EarNumberView : BaseView
    {
        [Dependency]
        public LoginModel LoginModel { get; set; }

        public EarNumberView()
        {
            InitializeComponent();
            // The ID box only ever shows a key set from query results, never typed input.
            idTextEdit.ReadOnly = true;
            UpdateAccessRights(AccessRight.EarNumberCreate, AccessRight.EarNumberEdit);
        }

        public override void RefreshView()
        {
            base.RefreshView();
            // New records pick from EarNumberType and other modes from EarNumberTypeAll. This runs
            // before the detail query below, which also sets this combo.
            QueryCis(ViewMode == BaseViewMode.NewMode ? DataSourceNameCis.EarNumberType : DataSourceNameCis.EarNumberTypeAll, new object[0], earNumberTypeComboBoxEdit);
            if (Id != null)
                // EarNumberDetail returns id, assigned animal, ear number, type, note.
                Query(DataSourceNameQuery.EarNumberDetail, new object[] { Id }, new object[] { idTextEdit, breedingIdSearchComboBoxEdit, earNumberTextEdit, earNumberTypeComboBoxEdit, noteMemoEdit });
        }

        public override bool Save()
        {
            bool create = ViewMode == BaseViewMode.NewMode;
            // Rights are checked again here for the current mode; without them nothing is sent and
            // the save fails.
            if (!LoginModel.LoggedUser.AccessRights.Contains(create ? AccessRight.EarNumberCreate : AccessRight.EarNumberEdit))
            {
                MessageBox.Show("Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie.", "Potvrdenie", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return false;
            }
            var values = GetNamesAndValuesFromComponents(earNumberTextEdit, breedingIdSearchComboBoxEdit, noteMemoEdit, earNumberTypeComboBoxEdit, new Tuple<string, object>("Id", Id));
            var result = Query(create ? DataSourceNameQuery.EarNumberInsert : DataSourceNameQuery.EarNumberEdit, new object[] { values }, new object[0]);
            if (result == null) return false;
            // Example: an insert returning Item2 = 42 sets Id to 42 and shows "42".
            if (create && result.Count > 0)
            {
                Id = Convert.ToInt32(result[0].Item2);
                idTextEdit.Text = Id.ToString();
            }
            return true;
        }
    }
}
