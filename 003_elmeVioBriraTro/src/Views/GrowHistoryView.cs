/*
 * Edits one growth record of an animal: ear number, birth date and weight, weighings at 120, 210,
 * 360 and 500 days with their dates, and a cross height with its measure date. RefreshView loads
 * either the given animal's base info (Data without Id) or the stored record (Id), and then
 * setDates fills any empty weighing dates from the birth date. Picking an animal queries its ear
 * number and birth date and refills the dates. CustomValidations checks that the filled dates rise
 * in order. Save inserts or edits the record according to ViewMode and the user's rights, then
 * logs an activity; it reports success only when both queries return data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using elmeVio.CarRental.Components;
using elmeVio.CarRental;
using elmeVio.CarRental.Models;
using elmeVio.BriraTro.Shared.Enums;
using elmeVio.BriraTro.Shared.DataContracts;
using Microsoft.Practices.Unity;

namespace elmeVio.BriraTro.Views
{
    /// <summary>
    /// A BaseView form. Values move between its editors and the named queries through the base
    /// Query and GetNamesAndValuesFromComponents calls.
    /// </summary>
    public class GrowHistoryView : BaseView
    {
        private elmeVio.CarRental.Components.GroupControl groupControl1;
        private elmeVio.CarRental.Components.TextEdit idTextEdit;
        private LabelControl labelControl3;
        private LabelControl labelControl2;
        private LabelControl labelControl1;
        private elmeVio.CarRental.Components.DateEdit birthDateDateEdit;
        private LabelControl labelControl14;
        private elmeVio.CarRental.Components.TextEdit earNumberTextEdit;
        private elmeVio.CarRental.Components.GroupControl groupControl2;
        private elmeVio.CarRental.Components.SearchComboBoxEdit breedingIdSearchComboBoxEdit;
        private LabelControl labelControl6;
        private LabelControl labelControl7;
        private LabelControl labelControl8;
        private LabelControl labelControl9;
        private elmeVio.CarRental.Components.SpinEdit birthWeightSpinEdit;
        private elmeVio.CarRental.Components.SpinEdit d120WeightSpinEdit;
        private elmeVio.CarRental.Components.SpinEdit d360WeightSpinEdit;
        private elmeVio.CarRental.Components.SpinEdit d210WeightspinEdit;
        private elmeVio.CarRental.Components.SpinEdit d500WeightSpinEdit;
        private LabelControl labelControl4;
        private elmeVio.CarRental.Components.DateEdit d210DateEdit;
        private elmeVio.CarRental.Components.DateEdit d120DateEdit;
        private LabelControl labelControl10;
        private LabelControl labelControl5;
        private elmeVio.CarRental.Components.DateEdit d500DateEdit;
        private elmeVio.CarRental.Components.DateEdit d360DateEdit;
        private LabelControl labelControl15;
        private LabelControl labelControl11;
        private LabelControl labelControl12;
        private LabelControl labelControl13;
        private elmeVio.CarRental.Components.GroupControl groupControl3;
        private LabelControl labelControl16;
        private elmeVio.CarRental.Components.DateEdit measureDateEdit;
        private LabelControl labelControl17;
        private elmeVio.CarRental.Components.SpinEdit heightInCrosesSpinEdit;

        /// <summary>
        /// Injected by Unity through the Dependency attribute. Save reads LoggedUser.AccessRights
        /// from it, so it must be set before Save runs.
        /// </summary>
        [Dependency]
        public LoginModel LoginModel { get; set; }

        private int? profilePhotoId = null;

        /// <summary>
        /// Holds designer components so that Dispose can release them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The controls must exist before UpdateAccessRights runs. It receives the same create and
        /// edit rights that Save checks.
        /// </summary>
        public GrowHistoryView()
        {
            InitializeComponent();

            UpdateAccessRights(
                AccessRight.GrowHistoryCreate,
                AccessRight.GrowHistoryEdit);
        }

        #region BaseView Implementation

        public override void UpdateViewLayout()
        {
            base.UpdateViewLayout();
        }

        /// <summary>
        /// Walks the four weighing dates in the order 120, 210, 360, 500 and compares each filled
        /// date with the last filled one. Example: 120 set to day 100, 210 empty, 360 set to day
        /// 90. The empty 210 is skipped, and day 90 is not later than day 100, so all four editors
        /// get the ordering rule.
        /// </summary>
        protected override void CustomValidations()
        {
            List<DateTime?> dates = new List<DateTime?>();
            dates.Add(d120DateEdit.EditValue != null ? Convert.ToDateTime(d120DateEdit.EditValue) : (DateTime?)null);
            dates.Add(d210DateEdit.EditValue != null ? Convert.ToDateTime(d210DateEdit.EditValue) : (DateTime?)null);
            dates.Add(d360DateEdit.EditValue != null ? Convert.ToDateTime(d360DateEdit.EditValue) : (DateTime?)null);
            dates.Add(d500DateEdit.EditValue != null ? Convert.ToDateTime(d500DateEdit.EditValue) : (DateTime?)null);

            DateTime? previousItem = null;
            for (int i = 0; i < dates.Count; i++)
            {
                // Empty dates are skipped, so a gap does not break the chain and the next filled
                // date is compared with the one before the gap.
                if (dates.ElementAt(i) != null)
                {
                    if (previousItem == null)
                    {
                        previousItem = dates.ElementAt(i);
                    }
                    else
                    {
                        // The comparison is strict, so two equal dates also fail.
                        if (previousItem < dates.ElementAt(i))
                        {
                            previousItem = dates.ElementAt(i);
                        }
                        else
                        {
                            // The rule goes on all four editors because the loop cannot tell which
                            // date in the pair is the wrong one.
                            actualValidationProvider.SetValidationRule(d120DateEdit, new CustomValidationRule("Dátumy musia byť po poradí"));
                            actualValidationProvider.SetValidationRule(d210DateEdit, new CustomValidationRule("Dátumy musia byť po poradí"));
                            actualValidationProvider.SetValidationRule(d360DateEdit, new CustomValidationRule("Dátumy musia byť po poradí"));
                            actualValidationProvider.SetValidationRule(d500DateEdit, new CustomValidationRule("Dátumy musia byť po poradí"));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns false when the mode is neither new nor edit, when the user lacks the matching
        /// right (a message is shown first), or when a query yields nothing.
        /// </summary>
        public override bool Save()
        {
            bool saved = false;

            // New mode inserts the record and then logs activity type 6. Edit mode updates by Id
            // and then logs activity type 10.
            if (ViewMode == BaseViewMode.NewMode)
            {
                if (LoginModel.LoggedUser.AccessRights.Contains(AccessRight.GrowHistoryCreate))
                {
                    // The insert takes its names and values from these editors. The new id comes
                    // back in the first row's second item.
                    var result = Query(DataSourceNameQuery.GrowHistoryInsert,
                new object[] { GetNamesAndValuesFromComponents(
                    earNumberTextEdit,
                    birthDateDateEdit,
                    breedingIdSearchComboBoxEdit,
                    birthWeightSpinEdit,
                    d120WeightSpinEdit,
                    d120DateEdit,
                    d210WeightspinEdit,
                    d210DateEdit,
                    d360WeightSpinEdit,
                    d360DateEdit,
                    d500WeightSpinEdit,
                    d500DateEdit,
                    heightInCrosesSpinEdit,
                    measureDateEdit
                    ) });
                    if (result != null)
                    {
                        if (result.Count > 0)
                        {
                            // Data is read as the animal id, so it must be convertible to an int
                            // here; without it the picked animal is used.
                            var activityInfoNew = Query(DataSourceNameQuery.ActivityInsert, new object[] { GetNamesAndValuesFromComponents(
                    new Tuple<string, object>("animalId", Convert.ToInt32(Data ?? (breedingIdSearchComboBoxEdit.EditValue as ItemWithCaption)?.Value)),
                    new Tuple<string, object>("activityTypeComboBoxEdit", 6),
                    new Tuple<string, object>("activityDateDateEdit", DateTime.Now),
                    new Tuple<string, object>("noteMemoEdit", "Automaticky vytvorená aktivita systémom.")
                ) });

                            if (activityInfoNew != null)
                            {
                                if (activityInfoNew.Count > 0)
                                {
                                    // Id and the id box are set only after the activity insert
                                    // also returns rows. The cast expects Item2 to hold a boxed
                                    // int.
                                    idTextEdit.Text = result[0].Item2.ToString();
                                    Id = (int)result[0].Item2;
                                    saved = true;
                                }
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show(
                            "Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie.",
                    "Potvrdenie",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Question);
                }

            }
            else
            {
                // Any other mode, such as detail, skips both branches and leaves saved false.
                if (ViewMode == elmeVio.CarRental.Components.BaseViewMode.EditMode)
                {
                    if (LoginModel.LoggedUser.AccessRights.Contains(AccessRight.GrowHistoryEdit))
                {
                            // The record Id is passed as an explicit pair ahead of the editor
                            // values, so the update targets the loaded record.
                            var queryResult = Query(DataSourceNameQuery.GrowHistoryEdit,
                            new object[] { GetNamesAndValuesFromComponents(
                            new Tuple<string, object>("Id", Id),
                            birthWeightSpinEdit,
                            birthDateDateEdit,
                            breedingIdSearchComboBoxEdit,
                            earNumberTextEdit,
                            d120WeightSpinEdit,
                            d120DateEdit,
                            d210WeightspinEdit,
                            d210DateEdit,
                            d360WeightSpinEdit,
                            d360DateEdit,
                            d500WeightSpinEdit,
                            d500DateEdit,
                            heightInCrosesSpinEdit,
                            measureDateEdit
                            ) });

                            // Only a null result is checked here. The insert branch also requires
                            // at least one row.
                            if (queryResult != null)
                            {
                                // The animal id comes from Data alone, with no fallback to the
                                // picked animal.
                                var activityInfoNew = Query(DataSourceNameQuery.ActivityInsert, new object[] { GetNamesAndValuesFromComponents(
                                    new Tuple<string, object>("animalId", Convert.ToInt32(Data)),
                                    new Tuple<string, object>("activityTypeComboBoxEdit", 10),
                                    new Tuple<string, object>("activityDateDateEdit", DateTime.Now),
                                    new Tuple<string, object>("noteMemoEdit", "Automaticky vytvorená aktivita systémom.")
                                ) });

                                if (activityInfoNew != null)
                                {
                                    if (activityInfoNew.Count > 0)
                                    {
                                        saved = true;
                                    }
                                }
                            }
                    }
                    else
                    {
                        MessageBox.Show(
                                "Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie.",
                        "Potvrdenie",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Question);
                    }
                }
            }
            return saved;
        }

        /// <summary>
        /// Each empty weighing date becomes the birth date plus its day count. Example: birth on
        /// day 0 gives 120, 210, 360 and 500, which already rise in order and pass
        /// CustomValidations. Dates that are already filled are never overwritten. Nothing happens
        /// in detail mode or without a birth date.
        /// </summary>
        private void setDates()
        {
            if (birthDateDateEdit.EditValue != null && ViewMode != BaseViewMode.DetailMode)
            {
                if (d120DateEdit.EditValue == null)
                {
                    d120DateEdit.EditValue = Convert.ToDateTime(birthDateDateEdit.EditValue).AddDays(120);
                }

                if (d210DateEdit.EditValue == null)
                {
                    d210DateEdit.EditValue = Convert.ToDateTime(birthDateDateEdit.EditValue).AddDays(210);
                }

                if (d360DateEdit.EditValue == null)
                {
                    d360DateEdit.EditValue = Convert.ToDateTime(birthDateDateEdit.EditValue).AddDays(360);
                }

                if (d500DateEdit.EditValue == null)
                {
                    d500DateEdit.EditValue = Convert.ToDateTime(birthDateDateEdit.EditValue).AddDays(500);
                }
            }
        }

        /// <summary>
        /// Data without Id means a new record for a known animal: the combo is filled with that
        /// animal's base info and locked. With an Id, the stored record is loaded into every
        /// editor.
        /// </summary>
        public override void RefreshView()
        {
            base.RefreshView();

            if (Data != null && Id == null)
            {
                var queryOpened = Query(DataSourceNameQuery.BreedingBaseInfo,
                    new object[] { Convert.ToInt32(Data) },
                breedingIdSearchComboBoxEdit
                );

                // Locks the animal so the new record stays tied to the animal passed in Data.
                breedingIdSearchComboBoxEdit.ReadOnly = true;
            }

            if (Id != null)
            {
                var queryOpened = Query(DataSourceNameQuery.GrowHistoryDetail,
                    new object[] { Id, },
                idTextEdit,
                earNumberTextEdit,
                birthDateDateEdit,
                breedingIdSearchComboBoxEdit,
                birthWeightSpinEdit,
                d120WeightSpinEdit,
                d210WeightspinEdit,
                d360WeightSpinEdit,
                d500WeightSpinEdit,
                heightInCrosesSpinEdit,
                measureDateEdit,
                d120DateEdit,
                d210DateEdit,
                d360DateEdit,
                d500DateEdit
                    );
            }

            // Runs after loading, so stored dates are kept and only gaps are filled.
            setDates();
        }



        #endregion

        private void SearchComboBoxEdit_EditValueChanged(object sender, EventArgs e)
        {

            if (Data != null && breedingIdSearchComboBoxEdit.EditValue != null)
            {

                breedingIdSearchComboBoxEdit.ReadOnly = true;

                var queryOpened = Query(DataSourceNameQuery.BreedingBaseInfo,
           new object[] { breedingIdSearchComboBoxEdit },
           breedingIdSearchComboBoxEdit
           );
            }
            else
            {
                breedingIdSearchComboBoxEdit.ReadOnly = false;
            }
        }

        /// <summary>
        /// When an animal is picked, its birth date is loaded, and in new mode its ear number too.
        /// In other modes a null target is passed so the record's own ear number is kept. setDates
        /// then fills only empty dates, so dates computed for an earlier pick stay.
        /// </summary>
        private void animalIdSearchComboBoxEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (breedingIdSearchComboBoxEdit.EditValue != null)
            {
                var queryOpened = Query(DataSourceNameQuery.SimpleInseminatorDetail, new object[] { breedingIdSearchComboBoxEdit }, ViewMode == BaseViewMode.NewMode ? earNumberTextEdit : null, birthDateDateEdit);
                setDates();
            }
        }

        /// <summary>
        /// The Plus button opens BreedingSummaryView as a new-mode dialog and reads back the
        /// "Breedings" entry. The Ellipsis button opens the selected breeding in detail mode.
        /// </summary>
        private void animalIdSearchComboBoxEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Plus)
            {
                var retValDictionary = new Dictionary<string, Object>();
                ControllerUtils.Default.OpenViewAsDialog<BreedingSummaryView>(BaseViewMode.NewMode,
                    null,
                    retValDictionary);

                if (retValDictionary.ContainsKey("Breedings"))
                {
                    breedingIdSearchComboBoxEdit.Properties.Items.Clear();

                    // Each (id, caption) tuple becomes an ItemWithCaption. The cast throws if the
                    // dialog stored any other type under that key.
                    foreach (var item in (List<Tuple<int, string>>)retValDictionary["Breedings"])
                    {
                        breedingIdSearchComboBoxEdit.Properties.Items.Add(new ItemWithCaption(item.Item1,
                            item.Item2));
                    }

                    // Selects the first returned item, which replaces any earlier choice in the
                    // combo.
                    breedingIdSearchComboBoxEdit.SelectedIndex = 0;
                }
            }
            else if (e.Button.Kind == ButtonPredefines.Ellipsis)
            {
                // This expects an ItemWithCaption to be selected. With no selection nothing is
                // opened.
                if (breedingIdSearchComboBoxEdit.EditValue is ItemWithCaption selectedBreeding)
                    ControllerUtils.Default.OpenViewAsDialog<BreedingView>(BaseViewMode.DetailMode, Convert.ToInt32(selectedBreeding.Value));
            }
        }

        /// <summary>
        /// Releases the designer components before the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds three groups: identity and birth data, the four weighings with their dates, and
        /// the cross height. The spin editors allow null input and use an f2 mask. The animal combo
        /// is mandatory and wired to the ButtonClick and EditValueChanged handlers. The id box is
        /// read-only in new and edit modes, since its value comes only from the insert result or
        /// the loaded record.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupControl1 = new elmeVio.CarRental.Components.GroupControl();
            this.birthWeightSpinEdit = new elmeVio.CarRental.Components.SpinEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.breedingIdSearchComboBoxEdit = new elmeVio.CarRental.Components.SearchComboBoxEdit();
            this.birthDateDateEdit = new elmeVio.CarRental.Components.DateEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.earNumberTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.idTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl2 = new elmeVio.CarRental.Components.GroupControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.d500DateEdit = new elmeVio.CarRental.Components.DateEdit();
            this.d360DateEdit = new elmeVio.CarRental.Components.DateEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.d210DateEdit = new elmeVio.CarRental.Components.DateEdit();
            this.d120DateEdit = new elmeVio.CarRental.Components.DateEdit();
            this.d500WeightSpinEdit = new elmeVio.CarRental.Components.SpinEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.d360WeightSpinEdit = new elmeVio.CarRental.Components.SpinEdit();
            this.d210WeightspinEdit = new elmeVio.CarRental.Components.SpinEdit();
            this.d120WeightSpinEdit = new elmeVio.CarRental.Components.SpinEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl3 = new elmeVio.CarRental.Components.GroupControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.measureDateEdit = new elmeVio.CarRental.Components.DateEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.heightInCrosesSpinEdit = new elmeVio.CarRental.Components.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.birthWeightSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.breedingIdSearchComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.birthDateDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.birthDateDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.earNumberTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.idTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.d500DateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.d500DateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.d360DateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.d360DateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.d210DateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.d210DateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.d120DateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.d120DateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.d500WeightSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.d360WeightSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.d210WeightspinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.d120WeightSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.measureDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.measureDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.heightInCrosesSpinEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // saveCloseButton
            // 
            this.saveCloseButton.Size = new System.Drawing.Size(100, 22);
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.Controls.Add(this.birthWeightSpinEdit);
            this.groupControl1.Controls.Add(this.labelControl9);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.labelControl14);
            this.groupControl1.Controls.Add(this.breedingIdSearchComboBoxEdit);
            this.groupControl1.Controls.Add(this.birthDateDateEdit);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.earNumberTextEdit);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.idTextEdit);
            this.groupControl1.Location = new System.Drawing.Point(3, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Padding = new System.Windows.Forms.Padding(3);
            this.groupControl1.Size = new System.Drawing.Size(670, 109);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Inseminácia";
            // 
            // birthWeightSpinEdit
            // 
            this.birthWeightSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.birthWeightSpinEdit.Location = new System.Drawing.Point(463, 26);
            this.birthWeightSpinEdit.Name = "birthWeightSpinEdit";
            this.birthWeightSpinEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.birthWeightSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.birthWeightSpinEdit.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.birthWeightSpinEdit.Properties.Mask.EditMask = "f2";
            this.birthWeightSpinEdit.Properties.MaxValue = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.birthWeightSpinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.birthWeightSpinEdit.Size = new System.Drawing.Size(153, 20);
            this.birthWeightSpinEdit.TabIndex = 1;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(326, 29);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(110, 13);
            this.labelControl9.TabIndex = 11;
            this.labelControl9.Text = "Váha pri narodení (kg):";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(8, 81);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(34, 13);
            this.labelControl6.TabIndex = 8;
            this.labelControl6.Text = "Zviera:";
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(326, 81);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(51, 13);
            this.labelControl14.TabIndex = 32;
            this.labelControl14.Text = "Ušné číslo:";
            // 
            // breedingIdSearchComboBoxEdit
            // 
            this.breedingIdSearchComboBoxEdit.Location = new System.Drawing.Point(121, 78);
            this.breedingIdSearchComboBoxEdit.Mandatory = true;
            this.breedingIdSearchComboBoxEdit.Name = "breedingIdSearchComboBoxEdit";
            this.breedingIdSearchComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.breedingIdSearchComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.breedingIdSearchComboBoxEdit.ShowDetailButton = true;
            this.breedingIdSearchComboBoxEdit.PickerButton = DevExpress.XtraEditors.Controls.ButtonPredefines.Plus; this.breedingIdSearchComboBoxEdit.DetailButton = DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis;
            this.breedingIdSearchComboBoxEdit.Size = new System.Drawing.Size(153, 20);
            this.breedingIdSearchComboBoxEdit.TabIndex = 4;
            this.breedingIdSearchComboBoxEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.animalIdSearchComboBoxEdit_ButtonClick);
            this.breedingIdSearchComboBoxEdit.EditValueChanged += new System.EventHandler(this.animalIdSearchComboBoxEdit_EditValueChanged);
            // 
            // birthDateDateEdit
            // 
            this.birthDateDateEdit.EditValue = null;
            this.birthDateDateEdit.Location = new System.Drawing.Point(121, 52);
            this.birthDateDateEdit.Name = "birthDateDateEdit";
            this.birthDateDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.birthDateDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.birthDateDateEdit.Size = new System.Drawing.Size(153, 20);
            this.birthDateDateEdit.TabIndex = 3;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(8, 55);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(86, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Dátum narodenia:";
            // 
            // earNumberTextEdit
            // 
            this.earNumberTextEdit.Location = new System.Drawing.Point(463, 78);
            this.earNumberTextEdit.Name = "earNumberTextEdit";
            this.earNumberTextEdit.Size = new System.Drawing.Size(153, 20);
            this.earNumberTextEdit.TabIndex = 5;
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
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(8, 97);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(39, 13);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "365 dní:";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.labelControl15);
            this.groupControl2.Controls.Add(this.labelControl11);
            this.groupControl2.Controls.Add(this.labelControl12);
            this.groupControl2.Controls.Add(this.labelControl13);
            this.groupControl2.Controls.Add(this.d500DateEdit);
            this.groupControl2.Controls.Add(this.d360DateEdit);
            this.groupControl2.Controls.Add(this.labelControl10);
            this.groupControl2.Controls.Add(this.labelControl5);
            this.groupControl2.Controls.Add(this.d210DateEdit);
            this.groupControl2.Controls.Add(this.d120DateEdit);
            this.groupControl2.Controls.Add(this.d500WeightSpinEdit);
            this.groupControl2.Controls.Add(this.labelControl4);
            this.groupControl2.Controls.Add(this.d360WeightSpinEdit);
            this.groupControl2.Controls.Add(this.d210WeightspinEdit);
            this.groupControl2.Controls.Add(this.d120WeightSpinEdit);
            this.groupControl2.Controls.Add(this.labelControl8);
            this.groupControl2.Controls.Add(this.labelControl7);
            this.groupControl2.Controls.Add(this.labelControl3);
            this.groupControl2.Location = new System.Drawing.Point(3, 118);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Padding = new System.Windows.Forms.Padding(12);
            this.groupControl2.Size = new System.Drawing.Size(670, 149);
            this.groupControl2.TabIndex = 33;
            this.groupControl2.Text = "Priebeh prírastkov váhy";
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(326, 123);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(39, 13);
            this.labelControl15.TabIndex = 51;
            this.labelControl15.Text = "500 dní:";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(326, 71);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(39, 13);
            this.labelControl11.TabIndex = 50;
            this.labelControl11.Text = "210 dní:";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(326, 45);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(39, 13);
            this.labelControl12.TabIndex = 49;
            this.labelControl12.Text = "120 dní:";
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(326, 97);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(39, 13);
            this.labelControl13.TabIndex = 48;
            this.labelControl13.Text = "360 dní:";
            // 
            // d500DateEdit
            // 
            this.d500DateEdit.EditValue = null;
            this.d500DateEdit.Location = new System.Drawing.Point(463, 120);
            this.d500DateEdit.Name = "d500DateEdit";
            this.d500DateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.d500DateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.d500DateEdit.Size = new System.Drawing.Size(153, 20);
            this.d500DateEdit.TabIndex = 13;
            // 
            // d360DateEdit
            // 
            this.d360DateEdit.EditValue = null;
            this.d360DateEdit.Location = new System.Drawing.Point(463, 94);
            this.d360DateEdit.Name = "d360DateEdit";
            this.d360DateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.d360DateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.d360DateEdit.Size = new System.Drawing.Size(152, 20);
            this.d360DateEdit.TabIndex = 11;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(463, 23);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(75, 13);
            this.labelControl10.TabIndex = 45;
            this.labelControl10.Text = "Dátum váženia:";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(119, 23);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(50, 13);
            this.labelControl5.TabIndex = 44;
            this.labelControl5.Text = "Váha (kg):";
            // 
            // d210DateEdit
            // 
            this.d210DateEdit.EditValue = null;
            this.d210DateEdit.Location = new System.Drawing.Point(463, 68);
            this.d210DateEdit.Name = "d210DateEdit";
            this.d210DateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.d210DateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.d210DateEdit.Size = new System.Drawing.Size(152, 20);
            this.d210DateEdit.TabIndex = 9;
            // 
            // d120DateEdit
            // 
            this.d120DateEdit.EditValue = null;
            this.d120DateEdit.Location = new System.Drawing.Point(463, 42);
            this.d120DateEdit.Name = "d120DateEdit";
            this.d120DateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.d120DateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.d120DateEdit.Size = new System.Drawing.Size(154, 20);
            this.d120DateEdit.TabIndex = 7;
            // 
            // d500WeightSpinEdit
            // 
            this.d500WeightSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.d500WeightSpinEdit.Location = new System.Drawing.Point(121, 120);
            this.d500WeightSpinEdit.Name = "d500WeightSpinEdit";
            this.d500WeightSpinEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.d500WeightSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.d500WeightSpinEdit.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.d500WeightSpinEdit.Properties.Mask.EditMask = "f2";
            this.d500WeightSpinEdit.Properties.MaxValue = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.d500WeightSpinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.d500WeightSpinEdit.Size = new System.Drawing.Size(153, 20);
            this.d500WeightSpinEdit.TabIndex = 12;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(8, 123);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(39, 13);
            this.labelControl4.TabIndex = 40;
            this.labelControl4.Text = "500 dní:";
            // 
            // d360WeightSpinEdit
            // 
            this.d360WeightSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.d360WeightSpinEdit.Location = new System.Drawing.Point(121, 94);
            this.d360WeightSpinEdit.Name = "d360WeightSpinEdit";
            this.d360WeightSpinEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.d360WeightSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.d360WeightSpinEdit.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.d360WeightSpinEdit.Properties.Mask.EditMask = "f2";
            this.d360WeightSpinEdit.Properties.MaxValue = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.d360WeightSpinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.d360WeightSpinEdit.Size = new System.Drawing.Size(153, 20);
            this.d360WeightSpinEdit.TabIndex = 10;
            // 
            // d210WeightspinEdit
            // 
            this.d210WeightspinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.d210WeightspinEdit.Location = new System.Drawing.Point(121, 68);
            this.d210WeightspinEdit.Name = "d210WeightspinEdit";
            this.d210WeightspinEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.d210WeightspinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.d210WeightspinEdit.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.d210WeightspinEdit.Properties.Mask.EditMask = "f2";
            this.d210WeightspinEdit.Properties.MaxValue = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.d210WeightspinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.d210WeightspinEdit.Size = new System.Drawing.Size(153, 20);
            this.d210WeightspinEdit.TabIndex = 8;
            // 
            // d120WeightSpinEdit
            // 
            this.d120WeightSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.d120WeightSpinEdit.Location = new System.Drawing.Point(121, 42);
            this.d120WeightSpinEdit.Name = "d120WeightSpinEdit";
            this.d120WeightSpinEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.d120WeightSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.d120WeightSpinEdit.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.d120WeightSpinEdit.Properties.Mask.EditMask = "f2";
            this.d120WeightSpinEdit.Properties.MaxValue = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.d120WeightSpinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.d120WeightSpinEdit.Size = new System.Drawing.Size(153, 20);
            this.d120WeightSpinEdit.TabIndex = 6;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(8, 71);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(39, 13);
            this.labelControl8.TabIndex = 35;
            this.labelControl8.Text = "210 dní:";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(8, 45);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(39, 13);
            this.labelControl7.TabIndex = 33;
            this.labelControl7.Text = "120 dní:";
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.labelControl16);
            this.groupControl3.Controls.Add(this.measureDateEdit);
            this.groupControl3.Controls.Add(this.labelControl17);
            this.groupControl3.Controls.Add(this.heightInCrosesSpinEdit);
            this.groupControl3.Location = new System.Drawing.Point(3, 273);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Padding = new System.Windows.Forms.Padding(12);
            this.groupControl3.Size = new System.Drawing.Size(670, 91);
            this.groupControl3.TabIndex = 34;
            this.groupControl3.Text = "Bonitácia";
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(326, 38);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(76, 13);
            this.labelControl16.TabIndex = 55;
            this.labelControl16.Text = "Dátum merania:";
            // 
            // measureDateEdit
            // 
            this.measureDateEdit.EditValue = null;
            this.measureDateEdit.Location = new System.Drawing.Point(463, 35);
            this.measureDateEdit.Name = "measureDateEdit";
            this.measureDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.measureDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.measureDateEdit.Size = new System.Drawing.Size(152, 20);
            this.measureDateEdit.TabIndex = 15;
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(9, 38);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(101, 13);
            this.labelControl17.TabIndex = 52;
            this.labelControl17.Text = "Výška v krížoch (cm):";
            // 
            // heightInCrosesSpinEdit
            // 
            this.heightInCrosesSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.heightInCrosesSpinEdit.Location = new System.Drawing.Point(140, 35);
            this.heightInCrosesSpinEdit.Name = "heightInCrosesSpinEdit";
            this.heightInCrosesSpinEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.heightInCrosesSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.heightInCrosesSpinEdit.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.heightInCrosesSpinEdit.Properties.Mask.EditMask = "f2";
            this.heightInCrosesSpinEdit.Properties.MaxValue = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.heightInCrosesSpinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.heightInCrosesSpinEdit.Size = new System.Drawing.Size(153, 20);
            this.heightInCrosesSpinEdit.TabIndex = 14;
            // 
            // GrowHistoryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.DetailModeCaption = "Detail záznamu";
            this.EditModeCaption = "Zmena záznamu";
            this.Name = "GrowHistoryView";
            this.NewModeCaption = "Nový záznam";
            this.ResizeableDialog = false;
            this.SaveButtonText = "Uložiť";
            this.Size = new System.Drawing.Size(676, 367);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.birthWeightSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.breedingIdSearchComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.birthDateDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.birthDateDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.earNumberTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.idTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.d500DateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.d500DateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.d360DateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.d360DateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.d210DateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.d210DateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.d120DateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.d120DateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.d500WeightSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.d360WeightSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.d210WeightspinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.d120WeightSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.measureDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.measureDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.heightInCrosesSpinEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
