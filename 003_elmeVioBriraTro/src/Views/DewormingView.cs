/*
 * Lets a user record or edit a deworming for an animal chosen from a breeding combo, and shows
 * that animal's details and profile photo. RefreshView fills the form from Data (the animal, which
 * then locks the combo) and from Id (an existing record). Picking a breeding, from the list or
 * through the Plus dialog, fires a handler that queries the animal fields and loads its photo.
 * Save checks the create or edit right for the current mode and writes through named queries. A
 * new record also gets an automatic activity entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using elmeVio.BriraTro.Shared;
using elmeVio.BriraTro.Shared.Enums;
using elmeVio.CarRental.Components;
using elmeVio.CarRental;
using Microsoft.Practices.Unity;
using elmeVio.CarRental.Models;
using elmeVio.BriraTro.Shared.DataContracts;
using DevExpress.XtraEditors.Controls;
using elmeVio.BriraTro.Shared.Utils;
namespace elmeVio.BriraTro.Views
{
    public partial class DewormingView : BaseView
    {
        [Dependency]
        public LoginModel LoginModel { get; set; }

        /// <summary>
        /// Holds the id of the last photo loaded by the combo handler. It is set nowhere else in
        /// this class.
        /// </summary>
        private int? profilePhotoId=null;
        public DewormingView()
        {
            InitializeComponent();
            // Passes the same two rights that Save checks again against the logged user.
            UpdateAccessRights(AccessRight.DewormingCreate, AccessRight.DewormingEdit);
        }

        #region Override of BaseView

        public override void UpdateViewLayout()
        {
            base.UpdateViewLayout();
            // set view layout in regards to component behaviours / view mode
        }

        protected override void CustomValidations()
        {
            // set additional validations (if any)
        }

        public override bool Save()
        {
            bool saved = false;

            // Only NewMode and EditMode write anything; any other mode returns false.
            if (ViewMode == BaseViewMode.NewMode)
            {
                if (LoginModel.LoggedUser.AccessRights.Contains(AccessRight.DewormingCreate))
                {
                    // The listed components supply the named values for the insert. The returned
                    // rows carry the new record id in the first row's Item2.
                    var result = Query(DataSourceNameQuery.DewormingInsert, new object[] { GetNamesAndValuesFromComponents(
                        breedingIdSearchComboBoxEdit,
                        dewormingDateEdit,
                        medicamentAmountTextEdit,
                        medicamentMemoEdit,
                        noteMemoEdit
                    ) }, new object[0]);
                    if (result != null && result.Count > 0)   // upsert to proceed
                    {
                        // Data must hold the animal id here, as in RefreshView. Convert.ToInt32
                        // throws if it is not numeric. Without Data the picked animal's id is used.
                        var result2 = Query(DataSourceNameQuery.ActivityInsert, new object[] { GetNamesAndValuesFromComponents(
                        new Tuple<string, object>("animalId", Convert.ToInt32(Data ?? animalIdTextEdit.EditValue)),
                        new Tuple<string, object>("activityTypeComboBoxEdit", 8),
                        new Tuple<string, object>("activityDateDateEdit", Convert.ToDateTime(dewormingDateEdit.EditValue)),
                        new Tuple<string, object>("noteMemoEdit", "Automaticky vytvorená aktivita systémom.")
                    ) }, new object[0]);
                        // A record counts as saved only when both inserts return rows. If the
                        // activity insert returns nothing, saved stays false even though the
                        // deworming insert already ran.
                        if(result2!=null && result2.Count>0)
                        {
                            idTextEdit.Text = result[0].Item2.ToString();
                            // The direct cast needs Item2 to be a boxed int. For example, a value
                            // of 42 shows "42" in the field and sets Id to 42.
                            Id = (int)result[0].Item2;
                            saved = true;
                        }
                    }
                }
                else
                    MessageBox.Show("Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie.", "Potvrdenie", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
            else if (ViewMode == BaseViewMode.EditMode)
            {
                if (LoginModel.LoggedUser.AccessRights.Contains(AccessRight.DewormingEdit))
                {
                    var result = Query(DataSourceNameQuery.DewormingEdit, new object[] { GetNamesAndValuesFromComponents(
                        idTextEdit,
                        breedingIdSearchComboBoxEdit,
                        dewormingDateEdit,
                        medicamentAmountTextEdit,
                        medicamentMemoEdit,
                        noteMemoEdit
                    ) }, new object[0]);
                    // Edit mode accepts any non-null result, even an empty one, while the insert
                    // path also needs at least one row.
                    if (result != null)   // upsert to proceed
                    {
                        saved = true;
                    }
                }
                else
                    MessageBox.Show("Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie.", "Potvrdenie", MessageBoxButtons.OK, MessageBoxIcon.Question);

            }

            return saved;
        }

        public override void RefreshView()
        {
            base.RefreshView();

            if (Data != null)  // data for combo animal
            {
                // Data is taken as the animal id. The combo is filled from that query and made
                // read-only so no other animal can be picked.
                var animalFeedRow = Query(DataSourceNameQuery.BreedingBaseInfo, new object[] { Convert.ToInt32(Data) }, new Control[] { breedingIdSearchComboBoxEdit });
                breedingIdSearchComboBoxEdit.ReadOnly = true;
            }

            if (Id != null)
            {
                // With an Id, the stored record fills the six bound controls, including the id
                // field that then becomes the caption suffix.
                var treatmentFeedRow = Query(DataSourceNameQuery.DewormingDetail, new object[] { Id }, new Control[] { idTextEdit,
                breedingIdSearchComboBoxEdit,
                dewormingDateEdit,
                medicamentAmountTextEdit,
                medicamentMemoEdit,
                noteMemoEdit });

                CaptionSuffix = idTextEdit.Text;
            }
        }

        #endregion

        private void animalIdSearchComboBoxEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (breedingIdSearchComboBoxEdit.EditValue != null)
            {
                var result = Query(DataSourceNameQuery.InseminatorDetail, new[] { breedingIdSearchComboBoxEdit }, new Control[] { animalIdTextEdit, nameTextEdit, zliVliTextEdit, earNumberTextEdit, birthDateDateEdit });
                // The sixth returned pair is read as the photo id. If that value is null, the
                // picture and the field keep what they held before.
                if (result != null && result.ElementAt(5).Item2 != null)
                {
                    // Only an int value loads a photo. Any other type is skipped silently.
                    if ((result.ElementAt(5).Item2 as int?) is int imgId)
                    {
                        profilePhotoId = imgId;
                        byte[] imgFile = LoadFile(imgId, true);
                        // The loaded bytes, even null, replace the picture, so a failed load
                        // clears it and logs a warning.
                        profilPictureEdit.EditValue = imgFile;
                        if (imgFile == null)
                        {
                            Utils.Default.Log(LogLevel.Warning, "Image not loaded for animal.");
                        }
                    }
                }
            }
        }

        private void animalIdSearchComboBoxEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Plus)
            {
                var x = new Dictionary<string, object>();
                // The dialog reports back through this dictionary. The "Breedings" key is present
                // only if the dialog stored it.
                ControllerUtils.Default.OpenViewAsDialog<BreedingSummaryView>(BaseViewMode.NewMode, null, x);
                if (x.ContainsKey("Breedings"))
                {
                    breedingIdSearchComboBoxEdit.Properties.Items.Clear();

                    // The stored value must be a List of Tuple<int, string>, or the cast throws.
                    foreach (var item in (List<Tuple<int, string>>)x["Breedings"])
                        breedingIdSearchComboBoxEdit.Properties.Items.Add(new ItemWithCaption(item.Item1, item.Item2));

                    // Selecting the first item changes EditValue, which runs the handler that
                    // fills the animal fields.
                    breedingIdSearchComboBoxEdit.SelectedIndex = 0;
                }
            }

            else if (e.Button.Kind == (ButtonPredefines.OK) && breedingIdSearchComboBoxEdit.EditValue is ItemWithCaption selectedBreeding)
                ControllerUtils.Default.OpenViewAsDialog<BreedingView>(BaseViewMode.DetailMode, Convert.ToInt32(selectedBreeding.Value));
        }
    }
}
