/*
 * Lets a user create, edit or view a veterinary check for one animal, as a BaseView that loads and
 * saves its controls through named queries. UpdateViewLayout fills the drove, check type and
 * application type lists, using different sources for new and other modes. RefreshView can lock
 * the animal picker to a breeding passed in Data, and fills every check field when Id is set.
 * Changing the picker loads the animal's details and profile photo into the lower groups. Save
 * sends the same eleven controls to an insert or edit query, each gated by an access right, and a
 * successful insert can also record a follow-up activity.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using elmeVio.CarRental.Components;
using elmeVio.CarRental;
using elmeVio.CarRental.Properties;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;
using Microsoft.Practices.Unity;
using elmeVio.CarRental.Models;
using elmeVio.BriraTro.Shared;
using elmeVio.BriraTro.Shared.Utils;

namespace elmeVio.BriraTro.Views
{
    /// <summary>
    /// Window captions, dialog sizing and the save button text per mode come from the designer
    /// block below, while mode handling, Query, QueryCis and LoadFile come from BaseView.
    /// </summary>
    public class VeterinaryChecksView : BaseView
    {
        /// <summary>
        /// Despite its name, this group holds every editable check field, from the id down to the
        /// check type.
        /// </summary>
        private elmeVio.CarRental.Components.GroupControl aplicationTypeGroupControl;
        private elmeVio.CarRental.Components.TextEdit idTextEdit;
        private elmeVio.CarRental.Components.TextEdit zliVliTextEdit;
        private LabelControl labelControl3;
        private LabelControl labelControl2;
        private LabelControl labelControl1;
        private elmeVio.CarRental.Components.DateEdit birthDateDateEdit;
        private LabelControl labelControl4;
        private LabelControl labelControl14;
        private elmeVio.CarRental.Components.TextEdit earNumberTextEdit;
        private elmeVio.CarRental.Components.GroupControl groupControl3;
        private DevExpress.XtraEditors.PictureEdit profilPictureEdit;
        private elmeVio.CarRental.Components.GroupControl groupControl2;
        private SearchComboBoxEdit breedingIdSearchComboBoxEdit;
        private elmeVio.CarRental.Components.DateEdit checkActionDateEdit;
        private elmeVio.CarRental.Components.TextEdit animalIdTextEdit;
        private LabelControl labelControl7;
        private elmeVio.CarRental.Components.TextEdit nameTextEdit;
        private LabelControl labelControl8;
        private elmeVio.CarRental.Components.ComboBoxEdit droveComboBoxEdit;
        private LabelControl labelControl9;
        private LabelControl labelControl6;
        private LabelControl labelControl5;
        private elmeVio.CarRental.Components.MemoEdit diagnosisMemoEdit;
        private LabelControl labelControl10;
        private elmeVio.CarRental.Components.MemoEdit veterinaryActionMemoEdit;
        private LabelControl labelControl11;
        private elmeVio.CarRental.Components.MemoEdit medicamentMemoEdit;
        private LabelControl labelControl13;
        private elmeVio.CarRental.Components.TextEdit checkDurationTextEdit;
        private LabelControl labelControl12;
        private elmeVio.CarRental.Components.TextEdit quantityTextEdit;
        private LabelControl labelControl15;
        /// <summary>
        /// Mandatory, and filled from the same CheckAplicationType source in every view mode.
        /// </summary>
        private elmeVio.CarRental.Components.ComboBoxEdit aplicationTypeComboBoxEdit;
        private LabelControl labelControl16;
        private elmeVio.CarRental.Components.ComboBoxEdit checkTypeComboBoxEdit;

        #region Injections
        /// <summary>
        /// Injected by Unity and read in Save for LoggedUser.AccessRights, so it must be set before
        /// Save runs.
        /// </summary>
        [Dependency]
        public LoginModel LoginModel { get; set; }
        #endregion
        /// <summary>
        /// Identifikator pre misto do ktoreho sa ulozi profilova fotka z Query metody.
        /// </summary>
        private int? profilePhotoId = null;

        /// <summary>
        /// Controls are created before the access rights are applied, so UpdateAccessRights works
        /// on existing editors.
        /// </summary>
        public VeterinaryChecksView() : base()
        {
            InitializeComponent();
            // These are the same two rights that Save checks before it inserts or edits.
            UpdateAccessRights(AccessRight.VeterinaryChecksCreate, AccessRight.VeterinaryChecksEdit);
        }

        /// <summary>
        /// Updates dependent data sources in the view.
        /// </summary>
        /// <remarks>
        /// Overriders of the base class should always call the base method implementation once their own implementation is done (all data sources are refreshed).
        /// </remarks>
        public override void UpdateViewLayout()
        {
            base.UpdateViewLayout();
            // Drove and check type come from different sources in new mode (Drove, CheckType) and
            // in other modes (DroveAll, CheckTypeAll), while application type uses one source in
            // both branches.
            if (ViewMode == BaseViewMode.NewMode)
            {
                QueryCis(DataSourceNameCis.Drove, params_: new object[0], components: new elmeVio.CarRental.Components.ComboBoxEdit[] { droveComboBoxEdit });
                QueryCis(DataSourceNameCis.CheckType, params_: new object[0], components: new elmeVio.CarRental.Components.ComboBoxEdit[] { checkTypeComboBoxEdit });
                QueryCis(DataSourceNameCis.CheckAplicationType, params_: new object[0], components: new elmeVio.CarRental.Components.ComboBoxEdit[] { aplicationTypeComboBoxEdit });
            }
            else
            {
                QueryCis(DataSourceNameCis.DroveAll, params_: new object[0], components: new elmeVio.CarRental.Components.ComboBoxEdit[] { droveComboBoxEdit });
                QueryCis(DataSourceNameCis.CheckTypeAll, params_: new object[0], components: new elmeVio.CarRental.Components.ComboBoxEdit[] { checkTypeComboBoxEdit });
                QueryCis(DataSourceNameCis.CheckAplicationType, params_: new object[0], components: new elmeVio.CarRental.Components.ComboBoxEdit[] { aplicationTypeComboBoxEdit });
            }
        }

        /// <summary>
        /// Custom data source validation
        /// </summary>
        protected override void CustomValidations()
        {
        }

        /// <summary>
        /// Save record via appropriate ControllerUtils method invoking in the derived classes.
        /// </summary>
        /// <returns>True in case of successful save OR false if save did not pass.</returns>
        public override bool Save()
        {
            // Stays false when the user lacks the right, when the mode is neither New nor Edit, or
            // when the query gives no usable response.
            bool saveSuccessfull = false;

            if (ViewMode == BaseViewMode.NewMode)
            {
                // User has to obtain user right 'elmeVio.BriraTro.Shared.Enums.AccessRight.VeterinaryChecksCreate' in order to submit new check action.
                if (LoginModel.LoggedUser.AccessRights.Contains(AccessRight.VeterinaryChecksCreate))
                {
                    // The same eleven controls, in the same order, are used by the insert, the
                    // edit and the detail query in RefreshView, so a new field has to be added to
                    // all three lists.
                    List<Tuple<string, object>> queryResponse = Query(DataSourceNameQuery.VeterinaryChecksInsert, new object[] { GetNamesAndValuesFromComponents(new Object[] { idTextEdit, breedingIdSearchComboBoxEdit, checkActionDateEdit, droveComboBoxEdit, diagnosisMemoEdit, veterinaryActionMemoEdit, medicamentMemoEdit, quantityTextEdit, checkDurationTextEdit, aplicationTypeComboBoxEdit, checkTypeComboBoxEdit }) });
                    // The insert counts as successful only with a non-empty response, whose first
                    // tuple carries the new record id.
                    if (queryResponse != null && queryResponse.Count > 0)
                    {
                        // The activity is written only when the user also holds ActivityCreate.
                        // Its result never changes saveSuccessfull. The animal id is taken from
                        // Data when it is set, otherwise from animalIdTextEdit, and
                        // Convert.ToInt32 turns a null there into 0. The activity type is
                        // ActivityType.VetCheck, which is 7.
                        if (LoginModel.LoggedUser.AccessRights.Contains(AccessRight.ActivityCreate))
                        {
                            //aktivita pre plan generovanie
                            List<Tuple<string, object>> queryResponse2 = Query(DataSourceNameQuery.ActivityInsert, new object[] { GetNamesAndValuesFromComponents(new object[]{new Tuple<string, object>("animalId", Convert.ToInt32(Data ?? animalIdTextEdit.EditValue)),
                                                                                                                                               new Tuple<string, object>("activityTypeComboBoxEdit", (int)ActivityType.VetCheck),
                                                                                                                                               new Tuple<string, object>("activityDateDateEdit", Convert.ToDateTime(checkActionDateEdit.EditValue)),
                                                                                                                                               new Tuple<string, object>("noteMemoEdit", "Automaticky vytvorená aktivita systémom.")}) });
                        }
                        // The cast to int requires Item2 to be a boxed int. A different type
                        // throws InvalidCastException after the activity has already been
                        // inserted.
                        idTextEdit.Text = queryResponse[0].Item2.ToString();
                        // Set ID of newly added record to the Id property
                        Id = (int)queryResponse[0].Item2;
                        saveSuccessfull = true;
                    }

                }
                else
                {
                    // Without the create right nothing is sent and Save returns false.
                    MessageBox.Show("Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie.", "Potvrdenie", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            else if (ViewMode == BaseViewMode.EditMode)
            {
                // User has to obtain user right 'elmeVio.BriraTro.Shared.Enums.AccessRight.VeterinaryChecksEdit' in order to submit changes of existing check action.
                if (LoginModel.LoggedUser.AccessRights.Contains(AccessRight.VeterinaryChecksEdit))
                {
                    List<Tuple<string, object>> queryResponse = Query(DataSourceNameQuery.VeterinaryChecksEdit, new object[] { GetNamesAndValuesFromComponents(new Object[] { idTextEdit, breedingIdSearchComboBoxEdit, checkActionDateEdit, droveComboBoxEdit, diagnosisMemoEdit, veterinaryActionMemoEdit, medicamentMemoEdit, quantityTextEdit, checkDurationTextEdit, aplicationTypeComboBoxEdit, checkTypeComboBoxEdit }) });
                    // Unlike the insert, an empty but non-null response still counts as success
                    // here.
                    if (queryResponse != null)
                    {
                        saveSuccessfull = true;
                    }
                }
                else
                {
                    MessageBox.Show("Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie.", "Potvrdenie", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }

            return saveSuccessfull;
        }

        /// <summary>
        /// Refresh variable view controls (with variable data sources).
        /// </summary>
        /// <remarks>
        /// Don't forget to call the base implementation once your implementation is done!
        /// </remarks>
        public override void RefreshView()
        {
            // The base refresh runs before this view's own queries.
            base.RefreshView();
            // When Data carries a breeding id, BreedingBaseInfo fills the picker with it. The
            // picker is then made read-only so the check stays bound to that animal.
            if (Data != null)
            {
                List<Tuple<string, object>> queryResponse = Query(DataSourceNameQuery.BreedingBaseInfo, params_: new object[] { Convert.ToInt32(Data) }, components: breedingIdSearchComboBoxEdit);
                breedingIdSearchComboBoxEdit.ReadOnly = true;
            }
            // With an existing record id, the detail query fills the same eleven controls that
            // Save sends. The id text it returns then becomes the caption suffix.
            if (Id != null)
            {
                List<Tuple<string, object>> queryResponse = Query(DataSourceNameQuery.VeterinaryChecksDetail, params_: new object[] { Id }, components: new Object[] { idTextEdit, breedingIdSearchComboBoxEdit, checkActionDateEdit, droveComboBoxEdit, diagnosisMemoEdit, veterinaryActionMemoEdit, medicamentMemoEdit, quantityTextEdit, checkDurationTextEdit, aplicationTypeComboBoxEdit, checkTypeComboBoxEdit });
                CaptionSuffix = idTextEdit.Text;
            }
        }
        
        /// <summary>
        /// Wired to the breeding picker's EditValueChanged. It fills the five read-only animal
        /// controls from InseminatorDetail and reads the photo id from the sixth response tuple, at
        /// index 5.
        /// </summary>
        private void animalIdSearchComboBoxEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (breedingIdSearchComboBoxEdit.EditValue != null)
            {

                List<Tuple<string, object>> queryResponseData = Query(DataSourceNameQuery.InseminatorDetail, params_: new object[] { breedingIdSearchComboBoxEdit }, components: new object[] { animalIdTextEdit, nameTextEdit, zliVliTextEdit, earNumberTextEdit, birthDateDateEdit });

                // The sixth tuple is read only after the response is known to be non-null, and
                // nothing more happens when its value is null.
                if (queryResponseData != null && queryResponseData.ElementAt(5).Item2 != null)
                {
                    // Only an int value moves on, so any other type leaves the previous photo and
                    // profilePhotoId in place.
                    if (queryResponseData.ElementAt(5).Item2 as int? != null)
                    {
                        // Ulozenie profilovej fotky ziska Id fotky
                        profilePhotoId = (int?)queryResponseData.ElementAt(5).Item2;

                        // Nahraje image do prisluchajuceho controlu
                        byte[] buffer = base.LoadFile(profilePhotoId, true);
                        // The buffer is assigned even when it is null, which clears the picture.
                        // The null case is then logged as a warning.
                        profilPictureEdit.EditValue = buffer;

                        if (buffer == null)
                        {
                            Utils.Default.Log(LogLevel.Warning, "Image not loaded for animal.");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles the two extra buttons that the designer puts on the breeding picker:
        /// PickerButton is Redo and ShowDetailButton adds the detail button.
        /// </summary>
        private void animalIdSearchComboBoxEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Opens BreedingSummaryView as a dialog with an empty dictionary. If the dialog adds a
            // "Breedings" list of (id, caption) tuples, the picker items are replaced and the
            // first one is selected. That changes the edit value and so runs the EditValueChanged
            // handler, which loads the animal details.
            if (e.Button.Kind == ButtonPredefines.Redo)
            {
                var queryParams = new Dictionary<string, object>();
                var success = ControllerUtils.Default.OpenViewAsDialog<BreedingSummaryView>(BaseViewMode.NewMode, data: queryParams);
                if (queryParams.ContainsKey("Breedings"))
                {
                    breedingIdSearchComboBoxEdit.Properties.Items.Clear();
                    foreach (var animal in (List<Tuple<int, string>>)queryParams["Breedings"])
                    {
                        breedingIdSearchComboBoxEdit.Properties.Items.Add(new ItemWithCaption(animal.Item1, animal.Item2));
                    }
                    breedingIdSearchComboBoxEdit.SelectedIndex = 0;
                }
            }
            else if (e.Button.Kind == ButtonPredefines.Glyph && breedingIdSearchComboBoxEdit.EditValue is ItemWithCaption)
            {
                ControllerUtils.Default.OpenViewAsDialog<BreedingView>(BaseViewMode.DetailMode, id: Convert.ToInt32((breedingIdSearchComboBoxEdit.EditValue as ItemWithCaption).Value));
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on explicit disposal and only if it was
            // created. The base class then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// /* DO NOT CHANGE MANUALLY/
        /// </summary>
        private void InitializeComponent()
        {
            this.aplicationTypeGroupControl = new elmeVio.CarRental.Components.GroupControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.checkTypeComboBoxEdit = new elmeVio.CarRental.Components.ComboBoxEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.aplicationTypeComboBoxEdit = new elmeVio.CarRental.Components.ComboBoxEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.checkDurationTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.quantityTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.medicamentMemoEdit = new elmeVio.CarRental.Components.MemoEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.veterinaryActionMemoEdit = new elmeVio.CarRental.Components.MemoEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.diagnosisMemoEdit = new elmeVio.CarRental.Components.MemoEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.droveComboBoxEdit = new elmeVio.CarRental.Components.ComboBoxEdit();
            this.checkActionDateEdit = new elmeVio.CarRental.Components.DateEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.breedingIdSearchComboBoxEdit = new elmeVio.CarRental.Components.SearchComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.idTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.earNumberTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.birthDateDateEdit = new elmeVio.CarRental.Components.DateEdit();
            this.zliVliTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl3 = new elmeVio.CarRental.Components.GroupControl();
            this.profilPictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.groupControl2 = new elmeVio.CarRental.Components.GroupControl();
            this.nameTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.animalIdTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.aplicationTypeGroupControl)).BeginInit();
            this.aplicationTypeGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkTypeComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aplicationTypeComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDurationTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.quantityTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.medicamentMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.veterinaryActionMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diagnosisMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.droveComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkActionDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkActionDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.breedingIdSearchComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.idTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.earNumberTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.birthDateDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.birthDateDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zliVliTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.profilPictureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.animalIdTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // saveCloseButton
            // 
            this.saveCloseButton.Size = new System.Drawing.Size(100, 22);
            // 
            // aplicationTypeGroupControl
            // 
            this.aplicationTypeGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.aplicationTypeGroupControl.Controls.Add(this.labelControl16);
            this.aplicationTypeGroupControl.Controls.Add(this.checkTypeComboBoxEdit);
            this.aplicationTypeGroupControl.Controls.Add(this.labelControl15);
            this.aplicationTypeGroupControl.Controls.Add(this.aplicationTypeComboBoxEdit);
            this.aplicationTypeGroupControl.Controls.Add(this.labelControl13);
            this.aplicationTypeGroupControl.Controls.Add(this.checkDurationTextEdit);
            this.aplicationTypeGroupControl.Controls.Add(this.labelControl12);
            this.aplicationTypeGroupControl.Controls.Add(this.quantityTextEdit);
            this.aplicationTypeGroupControl.Controls.Add(this.labelControl11);
            this.aplicationTypeGroupControl.Controls.Add(this.medicamentMemoEdit);
            this.aplicationTypeGroupControl.Controls.Add(this.labelControl10);
            this.aplicationTypeGroupControl.Controls.Add(this.veterinaryActionMemoEdit);
            this.aplicationTypeGroupControl.Controls.Add(this.labelControl5);
            this.aplicationTypeGroupControl.Controls.Add(this.diagnosisMemoEdit);
            this.aplicationTypeGroupControl.Controls.Add(this.labelControl9);
            this.aplicationTypeGroupControl.Controls.Add(this.droveComboBoxEdit);
            this.aplicationTypeGroupControl.Controls.Add(this.checkActionDateEdit);
            this.aplicationTypeGroupControl.Controls.Add(this.labelControl6);
            this.aplicationTypeGroupControl.Controls.Add(this.breedingIdSearchComboBoxEdit);
            this.aplicationTypeGroupControl.Controls.Add(this.labelControl2);
            this.aplicationTypeGroupControl.Controls.Add(this.labelControl1);
            this.aplicationTypeGroupControl.Controls.Add(this.idTextEdit);
            this.aplicationTypeGroupControl.Location = new System.Drawing.Point(3, 3);
            this.aplicationTypeGroupControl.Name = "aplicationTypeGroupControl";
            this.aplicationTypeGroupControl.Padding = new System.Windows.Forms.Padding(3);
            this.aplicationTypeGroupControl.Size = new System.Drawing.Size(650, 289);
            this.aplicationTypeGroupControl.TabIndex = 0;
            this.aplicationTypeGroupControl.Text = "Veterinárna prehliadka";
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(330, 266);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(74, 13);
            this.labelControl16.TabIndex = 25;
            this.labelControl16.Text = "Typ prehliadky:";
            // 
            // checkTypeComboBoxEdit
            // 
            this.checkTypeComboBoxEdit.Location = new System.Drawing.Point(443, 263);
            this.checkTypeComboBoxEdit.Mandatory = true;
            this.checkTypeComboBoxEdit.Name = "checkTypeComboBoxEdit";
            this.checkTypeComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.checkTypeComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.checkTypeComboBoxEdit.Size = new System.Drawing.Size(153, 20);
            this.checkTypeComboBoxEdit.TabIndex = 24;
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(8, 266);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(65, 13);
            this.labelControl15.TabIndex = 23;
            this.labelControl15.Text = "Typ aplikácie:";
            // 
            // aplicationTypeComboBoxEdit
            // 
            this.aplicationTypeComboBoxEdit.Location = new System.Drawing.Point(121, 263);
            this.aplicationTypeComboBoxEdit.Mandatory = true;
            this.aplicationTypeComboBoxEdit.Name = "aplicationTypeComboBoxEdit";
            this.aplicationTypeComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.aplicationTypeComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.aplicationTypeComboBoxEdit.Size = new System.Drawing.Size(153, 20);
            this.aplicationTypeComboBoxEdit.TabIndex = 9;
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(330, 240);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(83, 13);
            this.labelControl13.TabIndex = 21;
            this.labelControl13.Text = "Dĺžka vyšetrenia:";
            // 
            // checkDurationTextEdit
            // 
            this.checkDurationTextEdit.Location = new System.Drawing.Point(443, 237);
            this.checkDurationTextEdit.Name = "checkDurationTextEdit";
            this.checkDurationTextEdit.Size = new System.Drawing.Size(153, 20);
            this.checkDurationTextEdit.TabIndex = 8;
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(8, 240);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(50, 13);
            this.labelControl12.TabIndex = 19;
            this.labelControl12.Text = "Množstvo:";
            // 
            // quantityTextEdit
            // 
            this.quantityTextEdit.Location = new System.Drawing.Point(121, 237);
            this.quantityTextEdit.Name = "quantityTextEdit";
            this.quantityTextEdit.Size = new System.Drawing.Size(153, 20);
            this.quantityTextEdit.TabIndex = 7;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(8, 194);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(36, 13);
            this.labelControl11.TabIndex = 17;
            this.labelControl11.Text = "Liečivo:";
            // 
            // medicamentMemoEdit
            // 
            this.medicamentMemoEdit.Location = new System.Drawing.Point(121, 192);
            this.medicamentMemoEdit.Name = "medicamentMemoEdit";
            this.medicamentMemoEdit.Size = new System.Drawing.Size(522, 39);
            this.medicamentMemoEdit.TabIndex = 6;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(5, 149);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(91, 13);
            this.labelControl10.TabIndex = 15;
            this.labelControl10.Text = "Veterinárny zásah:";
            // 
            // veterinaryActionMemoEdit
            // 
            this.veterinaryActionMemoEdit.Location = new System.Drawing.Point(121, 147);
            this.veterinaryActionMemoEdit.Name = "veterinaryActionMemoEdit";
            this.veterinaryActionMemoEdit.Size = new System.Drawing.Size(522, 39);
            this.veterinaryActionMemoEdit.TabIndex = 5;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(8, 80);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(48, 13);
            this.labelControl5.TabIndex = 13;
            this.labelControl5.Text = "Diagnóza:";
            // 
            // diagnosisMemoEdit
            // 
            this.diagnosisMemoEdit.Location = new System.Drawing.Point(121, 78);
            this.diagnosisMemoEdit.Name = "diagnosisMemoEdit";
            this.diagnosisMemoEdit.Size = new System.Drawing.Size(522, 63);
            this.diagnosisMemoEdit.TabIndex = 4;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(330, 55);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(32, 13);
            this.labelControl9.TabIndex = 11;
            this.labelControl9.Text = "Stádo:";
            // 
            // droveComboBoxEdit
            // 
            this.droveComboBoxEdit.Location = new System.Drawing.Point(443, 52);
            this.droveComboBoxEdit.Mandatory = true;
            this.droveComboBoxEdit.Name = "droveComboBoxEdit";
            this.droveComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.droveComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.droveComboBoxEdit.Size = new System.Drawing.Size(153, 20);
            this.droveComboBoxEdit.TabIndex = 3;
            // 
            // checkActionDateEdit
            // 
            this.checkActionDateEdit.EditValue = null;
            this.checkActionDateEdit.Location = new System.Drawing.Point(121, 52);
            this.checkActionDateEdit.Mandatory = true;
            this.checkActionDateEdit.Name = "checkActionDateEdit";
            this.checkActionDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.checkActionDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.checkActionDateEdit.Size = new System.Drawing.Size(153, 20);
            this.checkActionDateEdit.TabIndex = 2;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(330, 29);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(48, 13);
            this.labelControl6.TabIndex = 8;
            this.labelControl6.Text = "Zviera ID:";
            // 
            // breedingIdSearchComboBoxEdit
            // 
            this.breedingIdSearchComboBoxEdit.Location = new System.Drawing.Point(443, 26);
            this.breedingIdSearchComboBoxEdit.Mandatory = true;
            this.breedingIdSearchComboBoxEdit.Name = "breedingIdSearchComboBoxEdit";
            this.breedingIdSearchComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.breedingIdSearchComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.breedingIdSearchComboBoxEdit.ShowDetailButton = true;
            this.breedingIdSearchComboBoxEdit.PickerButton = DevExpress.XtraEditors.Controls.ButtonPredefines.Redo;
            this.breedingIdSearchComboBoxEdit.Size = new System.Drawing.Size(153, 20);
            this.breedingIdSearchComboBoxEdit.TabIndex = 1;
            this.breedingIdSearchComboBoxEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.animalIdSearchComboBoxEdit_ButtonClick);
            this.breedingIdSearchComboBoxEdit.EditValueChanged += new System.EventHandler(this.animalIdSearchComboBoxEdit_EditValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(8, 55);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(87, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Dátum prehliadky:";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(8, 29);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(15, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "ID:";
            // 
            // idTextEdit
            // 
            this.idTextEdit.EditModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.idTextEdit.Location = new System.Drawing.Point(121, 26);
            this.idTextEdit.Name = "idTextEdit";
            this.idTextEdit.NewModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.idTextEdit.Size = new System.Drawing.Size(153, 20);
            this.idTextEdit.TabIndex = 0;
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(8, 108);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(51, 13);
            this.labelControl14.TabIndex = 32;
            this.labelControl14.Text = "Ušné číslo:";
            // 
            // earNumberTextEdit
            // 
            this.earNumberTextEdit.EditModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.earNumberTextEdit.Location = new System.Drawing.Point(121, 105);
            this.earNumberTextEdit.Name = "earNumberTextEdit";
            this.earNumberTextEdit.NewModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.earNumberTextEdit.Size = new System.Drawing.Size(153, 20);
            this.earNumberTextEdit.TabIndex = 10;
            this.earNumberTextEdit.TabStop = false;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(8, 134);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(86, 13);
            this.labelControl4.TabIndex = 7;
            this.labelControl4.Text = "Dátum narodenia:";
            // 
            // birthDateDateEdit
            // 
            this.birthDateDateEdit.EditModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.birthDateDateEdit.EditValue = null;
            this.birthDateDateEdit.Location = new System.Drawing.Point(121, 131);
            this.birthDateDateEdit.Name = "birthDateDateEdit";
            this.birthDateDateEdit.NewModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.birthDateDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.birthDateDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.birthDateDateEdit.Size = new System.Drawing.Size(153, 20);
            this.birthDateDateEdit.TabIndex = 15;
            this.birthDateDateEdit.TabStop = false;
            // 
            // zliVliTextEdit
            // 
            this.zliVliTextEdit.EditModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.zliVliTextEdit.Location = new System.Drawing.Point(121, 79);
            this.zliVliTextEdit.Name = "zliVliTextEdit";
            this.zliVliTextEdit.NewModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.zliVliTextEdit.Size = new System.Drawing.Size(153, 20);
            this.zliVliTextEdit.TabIndex = 7;
            this.zliVliTextEdit.TabStop = false;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(8, 82);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(44, 13);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "ZLI / VLI:";
            // 
            // groupControl3
            // 
            this.groupControl3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl3.Controls.Add(this.profilPictureEdit);
            this.groupControl3.CustomHeaderButtons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton("", "", DevExpress.XtraEditors.ButtonPanel.ImageLocation.MiddleCenter, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", false, -1, true, null, true, false, true, null, "AddPhoto", -1),
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton("", "", DevExpress.XtraEditors.ButtonPanel.ImageLocation.MiddleCenter, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", false, -1, true, null, true, false, true, null, "DeletePhoto", -1)});
            this.groupControl3.CustomHeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.groupControl3.Location = new System.Drawing.Point(345, 298);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Padding = new System.Windows.Forms.Padding(3);
            this.groupControl3.Size = new System.Drawing.Size(212, 177);
            this.groupControl3.TabIndex = 2;
            this.groupControl3.Text = "Profilová fotka";
            // 
            // profilPictureEdit
            // 
            this.profilPictureEdit.Cursor = System.Windows.Forms.Cursors.Default;
            this.profilPictureEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.profilPictureEdit.Location = new System.Drawing.Point(5, 24);
            this.profilPictureEdit.Name = "profilPictureEdit";
            this.profilPictureEdit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.profilPictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.profilPictureEdit.Properties.ZoomAccelerationFactor = 1D;
            this.profilPictureEdit.Size = new System.Drawing.Size(202, 148);
            this.profilPictureEdit.TabIndex = 0;
            // 
            // groupControl2
            // 
            this.groupControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupControl2.Controls.Add(this.nameTextEdit);
            this.groupControl2.Controls.Add(this.labelControl8);
            this.groupControl2.Controls.Add(this.animalIdTextEdit);
            this.groupControl2.Controls.Add(this.labelControl7);
            this.groupControl2.Controls.Add(this.labelControl14);
            this.groupControl2.Controls.Add(this.zliVliTextEdit);
            this.groupControl2.Controls.Add(this.earNumberTextEdit);
            this.groupControl2.Controls.Add(this.labelControl3);
            this.groupControl2.Controls.Add(this.birthDateDateEdit);
            this.groupControl2.Controls.Add(this.labelControl4);
            this.groupControl2.Location = new System.Drawing.Point(3, 298);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Padding = new System.Windows.Forms.Padding(12);
            this.groupControl2.Size = new System.Drawing.Size(336, 177);
            this.groupControl2.TabIndex = 33;
            this.groupControl2.Text = "Zviera";
            // 
            // nameTextEdit
            // 
            this.nameTextEdit.EditModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.nameTextEdit.Location = new System.Drawing.Point(121, 53);
            this.nameTextEdit.Name = "nameTextEdit";
            this.nameTextEdit.NewModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.nameTextEdit.Size = new System.Drawing.Size(153, 20);
            this.nameTextEdit.TabIndex = 36;
            this.nameTextEdit.TabStop = false;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(8, 56);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(30, 13);
            this.labelControl8.TabIndex = 35;
            this.labelControl8.Text = "Meno:";
            // 
            // animalIdTextEdit
            // 
            this.animalIdTextEdit.EditModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.animalIdTextEdit.Location = new System.Drawing.Point(121, 27);
            this.animalIdTextEdit.Name = "animalIdTextEdit";
            this.animalIdTextEdit.NewModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.animalIdTextEdit.Size = new System.Drawing.Size(153, 20);
            this.animalIdTextEdit.TabIndex = 34;
            this.animalIdTextEdit.TabStop = false;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(8, 30);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(15, 13);
            this.labelControl7.TabIndex = 33;
            this.labelControl7.Text = "ID:";
            // 
            // VeterinaryChecksView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.aplicationTypeGroupControl);
            this.DetailModeCaption = "Detail záznamu";
            this.EditModeCaption = "Zmena záznamu";
            this.Name = "VeterinaryChecksView";
            this.NewModeCaption = "Nový záznam";
            this.ResizeableDialog = false;
            this.SaveButtonText = "Uložiť";
            this.Size = new System.Drawing.Size(656, 480);
            ((System.ComponentModel.ISupportInitialize)(this.aplicationTypeGroupControl)).EndInit();
            this.aplicationTypeGroupControl.ResumeLayout(false);
            this.aplicationTypeGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkTypeComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aplicationTypeComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDurationTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.quantityTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.medicamentMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.veterinaryActionMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diagnosisMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.droveComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkActionDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkActionDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.breedingIdSearchComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.idTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.earNumberTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.birthDateDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.birthDateDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zliVliTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.profilPictureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.animalIdTextEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }

    /// <summary>Activity type ids written with a veterinary check (the other views pass theirs as literals: 6, 8, 9, 10).</summary>
    public enum ActivityType { VetCheck = 7 }
}
