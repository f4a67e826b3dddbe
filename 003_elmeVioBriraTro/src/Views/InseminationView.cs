/*
 * Edits one insemination record in a dialog tied to an animal. RefreshView loads the type list,
 * locks the animal field to the animal passed in Data, then loads the record when Id is set. Save
 * checks the mode's right and sends the editors' values with either the animal id (insert) or Id
 * (edit). On an insert it takes the new key from the result.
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
    /// One insemination record of an animal (dialog; Data = animal id, Id = record id in edit and detail mode).
    /// </summary>
    public partial class InseminationView : BaseView
    {
        [Dependency]
        public LoginModel LoginModel { get; set; }

        public InseminationView()
        {
            InitializeComponent();
            idTextEdit.ReadOnly = true;
            UpdateAccessRights(AccessRight.InseminationCreate, AccessRight.InseminationEdit);
        }

        public override void RefreshView()
        {
            base.RefreshView();
            // As for ear numbers, new records use InseminationType and other modes use
            // InseminationTypeAll.
            QueryCis(ViewMode == BaseViewMode.NewMode ? DataSourceNameCis.InseminationType : DataSourceNameCis.InseminationTypeAll, new object[0], typeComboBoxEdit);
            if (Data != null)
            {
                // The record belongs to the animal the view was opened for.
                Query(DataSourceNameQuery.BreedingBaseInfo, new object[] { Convert.ToInt32(Data) }, new Control[] { animalIdSearchComboBoxEdit });
                // The animal can't be changed once Data gives it; the detail query below still
                // refills this combo from the stored record.
                animalIdSearchComboBoxEdit.ReadOnly = true;
            }
            if (Id != null)
                Query(DataSourceNameQuery.InseminatioDetail, new object[] { Id }, new object[] { idTextEdit, inseminationDateEdit, typeComboBoxEdit, inseminationDoseIdSearchComboBoxEdit, animalIdSearchComboBoxEdit, successCheckEdit });
        }

        public override bool Save()
        {
            bool create = ViewMode == BaseViewMode.NewMode;
            if (!LoginModel.LoggedUser.AccessRights.Contains(create ? AccessRight.InseminationCreate : AccessRight.InseminationEdit))
            {
                MessageBox.Show("Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie.", "Potvrdenie", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return false;
            }
            // Convert.ToInt32 turns a null Data into 0, so inserts rely on Data holding the animal
            // id.
            var values = GetNamesAndValuesFromComponents(inseminationDateEdit, animalIdSearchComboBoxEdit, inseminationDoseIdSearchComboBoxEdit, typeComboBoxEdit, successCheckEdit,
                create ? new Tuple<string, object>("animalId", Convert.ToInt32(Data)) : new Tuple<string, object>("Id", Id));
            var result = Query(create ? DataSourceNameQuery.InseminationInsert : DataSourceNameQuery.InseminationEdit, new object[] { values }, new object[0]);
            if (result == null) return false;
            // As in the ear-number view, the first result's Item2 becomes the new Id.
            if (create && result.Count > 0)
            {
                Id = Convert.ToInt32(result[0].Item2);
                idTextEdit.Text = Id.ToString();
            }
            return true;
        }
    }
}
