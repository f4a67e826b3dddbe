/*
 * Manages a document attached to the record whose id is carried in Data. UpdateViewLayout fills
 * the document-type combo from a source chosen by view mode, and RefreshView loads an existing
 * document by Id. Save works only in new mode: it uploads the file picked through
 * openFileSimpleButton_Click, inserts the document row pointing at the returned file id, inserts
 * an activity, and only then sets Id. The two methods share uploadFileDictionary, so a file must
 * be chosen before Save can succeed.
 */
using DevExpress.XtraGrid.Columns;
using elmeVio.CarRental.Components;
using elmeVio.CarRental;
using elmeVio.CarRental.Models;
using elmeVio.BriraTro.Shared.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace elmeVio.BriraTro.Views
{
    public partial class DocumentView : BaseView
    {
        /// <summary>
        /// Injected; Save checks the logged user's rights on it, so it must be set before Save
        /// runs.
        /// </summary>
        [Dependency]
        public LoginModel LoginModel { get; set; }

        /// <summary>
        /// Holds the file picked by the button, or null until a pick succeeds. The keys filePath,
        /// fileName and fileExtension are read here, and Save adds "id".
        /// </summary>
        private Dictionary<string, object> uploadFileDictionary = null;

        public DocumentView()
        {
            InitializeComponent();

            // Both access rights passed are DocumentCreate.
            UpdateAccessRights(AccessRight.DocumentCreate, AccessRight.DocumentCreate);
        }
        
        public override void UpdateViewLayout()
        {
            base.UpdateViewLayout();

            // New mode loads the DocumentType source into the combo, and every other mode loads
            // DocumentTypeAll into the same combo.
            if (ViewMode == BaseViewMode.NewMode)
                QueryCis(DataSourceNameCis.DocumentType, new object[] { }, documentTypeComboBoxEdit);
            else
                QueryCis(DataSourceNameCis.DocumentTypeAll, new object[] { }, documentTypeComboBoxEdit);
        }

        /// <summary>
        /// Empty override, so only the base class's validations apply.
        /// </summary>
        protected override void CustomValidations()
        {

        }
        
        public override bool Save()
        {
            // Stays false unless the upload, the document insert and the activity insert all
            // return rows.
            bool result = false;
            
            // In any mode other than new, Save skips all work and returns false.
            if (ViewMode == BaseViewMode.NewMode)
            {
                if (LoginModel.LoggedUser.AccessRights.Contains(AccessRight.DocumentCreate))
                {
            		if (uploadFileDictionary == null) return result;
            		uploadFileDictionary["id"] = Convert.ToInt32(this.Data); // the animal id travels in Data; Id is null in new mode

                    DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(WaitForm1));

                    // The upload answers with name/value tuples. The second tuple's value is taken
                    // as the stored file id, and it stays null when that value is missing or not
                    // an int.
                    List<Tuple<string, object>> resultFile = base.QueryFile(DataSourceNameFiles.FileAdd, new object[] { uploadFileDictionary }, null);
                    int? _fileId = null;
                    if (resultFile != null && resultFile.Count > 0)
                    {
                        if (resultFile != null && resultFile.ElementAt(1).Item2 != null) _fileId = resultFile.ElementAt(1).Item2 as int?;
            			
                        // resultFile is reused for the document insert. That insert gets the type,
                        // the note and the name from the controls, plus breeding_id from Data and
                        // the uploaded fileId.
                        resultFile = base.Query(DataSourceNameQuery.DocumentInsert, new object[] { base.GetNamesAndValuesFromComponents(documentTypeComboBoxEdit, 
                                                                                                                            noteMemoEdit, 
                                                                                                                            new Tuple<string, object>("breeding_id", Convert.ToInt32(this.Data)),
                                                                                                                            new Tuple<string, object>("fileId", _fileId),
                                                                                                                            nameTextEdit) });
                        if (resultFile != null && resultFile.Count > 0)
                        {
                            // Automaticke vytvorenie aktivity
                            List<Tuple<string, object>> resultActivity = base.Query(DataSourceNameQuery.ActivityInsert, new object[] { base.GetNamesAndValuesFromComponents(new Tuple<string, object>("animalId", Convert.ToInt32(this.Data)),
                                                                                                                                                                       new Tuple<string, object>("activityTypeComboBoxEdit", 9),
                                                                                                                                                                       new Tuple<string, object>("activityDateDateEdit", DateTime.Now),
                                                                                                                                                                       new Tuple<string, object>("noteMemoEdit", "Automaticky vytvorená aktivita systémom.")) });
                            // Id and idTextEdit are taken from the document insert's first value,
                            // and only after the activity insert also returns rows.
                            if (resultActivity != null && resultActivity.Count > 0)
                            {
                                idTextEdit.Text = resultFile[0].Item2.ToString();
                                this.Id = (int)resultFile[0].Item2;

                                result = true;
                            }
                        }
                    }
                    else
                    {
                        // This path returns before the CloseForm call below, so the wait form is
                        // closed here before the message is shown.
                        DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                        MessageBox.Show("Nepodarilo sa nahrať súbor na server.", "Upozornenie", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return result;
                    }

                    // Reached after any upload that returned rows, whether or not the inserts that
                    // followed returned rows.
                    DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                }
                else
                {
                    MessageBox.Show("Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie.", "Potvrdenie", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }

            return result;
        }

        public override void RefreshView()
        {
            base.RefreshView();

            // Id is null in new mode, so nothing is loaded until a document has been saved or
            // opened.
            if (this.Id != null)
            {
                // Fills only the id, type and note controls. The name and path fields are not part
                // of this query.
                List<Tuple<string, object>> result = base.Query(DataSourceNameQuery.DocumentDetail, new object[] { this.Id }, idTextEdit, documentTypeComboBoxEdit, noteMemoEdit);

                CaptionSuffix = idTextEdit.Text;
            }
        }

        private void openFileSimpleButton_Click(object sender, System.EventArgs e)
        {
            // A new pick replaces any earlier one. For example, filePath "C:\docs", fileName "a"
            // and fileExtension ".pdf" show as C:\docs\a.pdf, because the extension is appended to
            // the name directly.
            uploadFileDictionary = ChooseFileToUpload("breed_document");

            // The displayed path joins the directory and the file's name with extension.
            if (uploadFileDictionary != null)
                filePathTextEdit.Text = System.IO.Path.Combine(uploadFileDictionary["filePath"].ToString(), uploadFileDictionary["fileName"].ToString() + uploadFileDictionary["fileExtension"].ToString());
        }
    }
}
