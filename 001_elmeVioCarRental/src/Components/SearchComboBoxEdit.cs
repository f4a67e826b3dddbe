/*
 * Provides a DevExpress combo box whose items come from a named data source loaded through
 * ComponentsModel, and whose buttons depend on the view mode and the current selection.
 * UpdateBehaviour stores the mode, applies the access-right check and the per-mode editable,
 * read-only or hidden choice, then calls UpdateButtons. SelectedValueChanged calls UpdateButtons
 * again, so the clear and detail buttons come and go as the selection changes. LoadValues replaces
 * the item list asynchronously and tries to keep the previous selection. Only the Combo button
 * opens the list; the other buttons are left to ButtonClick handlers, the Close one here clearing
 * the selection.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using elmeVio.CarRental.Models;
using elmeVio.BriraTro.Shared;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;

namespace elmeVio.CarRental.Components
{
    [ToolboxItem(true)]
    public class SearchComboBoxEdit : ComboBoxEdit, IISWComponentValidatable, IISWComponentBehaviours, IISWComponent
    {
        /// <summary>
        /// Passed to LoadComboBoxEditValuesAsync on every LoadValues call; initialized to true to
        /// match the DefaultValue attribute.
        /// </summary>
        [DefaultValue(true)]
        [Category("elmeVio")]
        public bool UseCache
        {
            get { return useCache; }
            set { useCache = value; }
        }
        private bool useCache = true;

        /// <summary>
        /// When set, UpdateButtons offers no clear button, and UpdateBehaviour tints the field
        /// outside DetailMode.
        /// </summary>
        [DefaultValue(false)]
        [Category("elmeVio")]
        public bool Mandatory
        {
            get { return mandatory; }
            set { mandatory = value; }
        }
        private bool mandatory;

        /// <summary>
        /// Adds the detail button, but only while an item is selected; in DetailMode it is the only
        /// reason any button is built.
        /// </summary>
        [DefaultValue(false)]
        [Category("elmeVio")]
        public bool ShowDetailButton
        {
            get { return showDetailButton; }
            set { showDetailButton = value; }
        }
        private bool showDetailButton;

        /// <summary>
        /// Used by LoadValues when the earlier selection is gone after a reload: the first item is
        /// selected instead of none, provided the list isn't empty.
        /// </summary>
        [DefaultValue(false)]
        [Category("elmeVio")]
        public bool SelectFirst
        {
            get { return selectFirst; }
            set { selectFirst = value; }
        }
        private bool selectFirst;

        [DefaultValue(BaseViewModeComponentBehaviour.Visible)]
        [Category("elmeVio")]
        public BaseViewModeComponentBehaviour NewModeBehaviour
        {
            get { return newModeBehaviour; }
            set { newModeBehaviour = value; }
        }
        private BaseViewModeComponentBehaviour newModeBehaviour;

        [DefaultValue(BaseViewModeComponentBehaviour.Visible)]
        [Category("elmeVio")]
        public BaseViewModeComponentBehaviour EditModeBehaviour
        {
            get { return editModeBehaviour; }
            set { editModeBehaviour = value; }
        }
        private BaseViewModeComponentBehaviour editModeBehaviour;

        [DefaultValue(BaseViewModeComponentBehaviour.ReadOnly)]
        [Category("elmeVio")]
        public BaseViewModeComponentBehaviour DetailModeBehaviour
        {
            get { return detailModeBehaviour; }
            set { detailModeBehaviour = value; }
        }
        /// <summary>
        /// Initialized to ReadOnly to match its DefaultValue attribute; the new and edit mode
        /// fields keep the enum's default value.
        /// </summary>
        private BaseViewModeComponentBehaviour detailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;

        [DefaultValue(AccessRight.Default)]
        [Category("elmeVio")]
        public AccessRight AccessRightName
        {
            get { return accessRightName; }
            set { accessRightName = value; }
        }

        private AccessRight accessRightName;
        #region Behaviour
        /// <summary>
        /// Mode last passed to UpdateBehaviour; it is null until the first call, so UpdateButtons
        /// builds only the dropdown button until then.
        /// </summary>
        private BaseViewMode? mode;

        public void UpdateBehaviour(BaseViewMode? mode)
        {
            // Stored first because UpdateButtons, called at the end, reads this field rather than
            // the parameter.
            this.mode = mode;
            if (accessRightName == AccessRight.Default ||
                ControllerUtils.Default.UnityContainer.Resolve<LoginModel>().LoggedUser.AccessRights.Contains(accessRightName))
            {
                if (mode != BaseViewMode.CustomMode)
                {

                    //Control behaviour
                    var currentBehaviour = BaseViewModeComponentBehaviour.Visible;
                    if (mode == BaseViewMode.DetailMode)
                        currentBehaviour = this.DetailModeBehaviour;
                    if (mode == BaseViewMode.EditMode)
                        currentBehaviour = this.EditModeBehaviour;
                    if (mode == BaseViewMode.NewMode)
                        currentBehaviour = this.NewModeBehaviour;

                    if (currentBehaviour == BaseViewModeComponentBehaviour.Visible)
                    {
                        this.Properties.ReadOnly = false;
                        // The text box can't be typed in, so a value can only come from the list.
                        this.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;

                        this.Visible = true;
                        // Besides the content, the whole layout item is hidden with Visibility
                        // Never in the Hidden branch and restored to Always here.
                        if (this.Parent is LayoutControl)
                        {
                            (this.Parent as LayoutControl).GetItemByControl(this).ContentVisible = true;
                            (this.Parent as LayoutControl).GetItemByControl(this).Visibility = LayoutVisibility.Always;
                        }

                        this.Properties.Appearance.Options.UseBackColor = false;
                        if (this.Mandatory)
                        {
                            if (mode != BaseViewMode.DetailMode)
                            {
                                this.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 230);
                                var currentSkin = DevExpress.Skins.CommonSkins.GetSkin(DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveLookAndFeel);
                                this.Properties.AppearanceDisabled.BackColor = currentSkin.Colors.GetColor(DevExpress.Skins.CommonColors.DisabledControl);
                                this.Properties.Appearance.Options.UseBackColor = true;
                            }
                        }
                    }

                    if (currentBehaviour == BaseViewModeComponentBehaviour.Hidden)
                    {
                        this.Properties.ReadOnly = true;

                        this.Visible = false;
                        if (this.Parent is LayoutControl)
                        {
                            (this.Parent as LayoutControl).GetItemByControl(this).ContentVisible = false;
                            (this.Parent as LayoutControl).GetItemByControl(this).Visibility = LayoutVisibility.Never;
                        }

                        this.Properties.Appearance.Options.UseBackColor = false;
                    }

                    if (currentBehaviour == BaseViewModeComponentBehaviour.ReadOnly)
                    {
                        this.Properties.ReadOnly = true;

                        this.Visible = true;
                        if (this.Parent is LayoutControl)
                        {
                            (this.Parent as LayoutControl).GetItemByControl(this).ContentVisible = true;
                            (this.Parent as LayoutControl).GetItemByControl(this).Visibility = LayoutVisibility.Always;
                        }

                        // Read-only switches to the standard text editor style, unlike the Visible
                        // branch, which keeps typing disabled.
                        this.Properties.TextEditStyle = TextEditStyles.Standard;

                        this.Properties.Appearance.Options.UseBackColor = false;
                    }
                }
            }
            else
            {
                this.Enabled = false;
                this.Visible = false;
            }
            // Buttons are rebuilt on every call, including CustomMode and the no-access branch,
            // because they depend on the stored mode.
            UpdateButtons();
        }
        #endregion

        public SearchComboBoxEdit()
        {
            // Typing is disabled from the start; UpdateBehaviour changes the style per mode later.
            this.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.ButtonClick += ComboBoxEdit_ButtonClick;
            this.SelectedValueChanged += ComboBoxEdit_SelectedValueChanged;

            this.MinimumSize = new Size(200, 0);
            this.MaximumSize = new Size(250, 0);
        }

        /// <summary>
        /// The handlers are detached and the items and selection cleared before the base dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.ButtonClick -= ComboBoxEdit_ButtonClick;
                this.SelectedValueChanged -= ComboBoxEdit_SelectedValueChanged;
                this.Properties.Items.Clear();
                this.SelectedItem = null;
            }
            base.Dispose(disposing);
        }

        private void ComboBoxEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Close is the clear button UpdateButtons adds for an optional field; clearing the
            // item raises SelectedValueChanged, whose handler rebuilds the buttons without it.
            if (e.Button.Kind == ButtonPredefines.Close)
            {
                this.SelectedItem = null;
            }
        }

        /// <summary>
        /// Only the Combo button opens the popup; Close, the detail button and the picker just
        /// raise ButtonClick.
        /// </summary>
        protected override bool IsActionButton(EditorButtonObjectInfoArgs buttonInfo)
        {
            if (buttonInfo.Button.Kind == ButtonPredefines.Combo)
                return true;

            return false;
        }

        /// <summary>Picker button the view's ButtonClick handles (Plus, Minus, Redo), added before the dropdown in new and edit mode unless the field is hidden there (a read-only field is still picked this way); null adds none.</summary>
        [DefaultValue(null), Category("elmeVio")] public ButtonPredefines? PickerButton { get; set; }
        /// <summary>Kind of the detail button ShowDetailButton adds (Glyph with the info image, or OK, Ellipsis, Redo as the view's ButtonClick tests).</summary>
        [DefaultValue(ButtonPredefines.Glyph), Category("elmeVio")] public ButtonPredefines DetailButton { get; set; } = ButtonPredefines.Glyph;
        /// <summary>
        /// Glyph kind gets the info image from the project resources; any other kind is drawn with
        /// its predefined look, so no image is passed.
        /// </summary>
        private EditorButton DetailEditorButton() => new EditorButton(DetailButton, DetailButton == ButtonPredefines.Glyph ? elmeVio.CarRental.Properties.Resources.infoButton : null, null);
        /// <summary>
        /// The buttons are rebuilt from scratch on every mode or selection change. The order is
        /// clear, then info, then picker, then dropdown, so the dropdown's index is the number of optional
        /// buttons added before it. For example, with clear and info present the dropdown sits at
        /// index 2.
        /// </summary>
        private void UpdateButtons()
        {
            this.Properties.Buttons.Clear();
            if (mode == BaseViewMode.DetailMode)
            {
                if (showDetailButton)
                {
                    // In DetailMode the Combo button is added but hidden at index 0, so
                    // ActionButtonIndex 0 still refers to it while nothing visible opens the list;
                    // the detail button follows when an item is selected.
                    this.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
                    this.Properties.Buttons[0].Visible = false;
                    if (this.SelectedItem != null)
                    {
                        this.Properties.Buttons.Add(DetailEditorButton());
                    }
                }
                // Set to 0 even when ShowDetailButton is off, in which case the button list is
                // empty.
                this.Properties.ActionButtonIndex = 0;
            }
            else if (mode == BaseViewMode.EditMode)
            {
                // Counts the optional buttons placed before the dropdown, which ends up at this
                // index. Example: an optional field with an item, ShowDetailButton, PickerButton
                // Plus and EditModeBehaviour Visible gives Close 0, detail 1, Plus 2, Combo 3, so
                // ActionButtonIndex is 3.
                int comboButtonIndex = 0;
                // The clear button appears only when there is something to clear, the field may be
                // left empty, and the field is editable in this mode.
                if (!this.Mandatory && this.SelectedItem != null && editModeBehaviour == BaseViewModeComponentBehaviour.Visible)
                {
                    this.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Close));
                    comboButtonIndex += 1;
                }
                if (showDetailButton && this.SelectedItem != null)
                {
                    this.Properties.Buttons.Add(DetailEditorButton());
                    comboButtonIndex += 1;
                }
                if (PickerButton != null && editModeBehaviour != BaseViewModeComponentBehaviour.Hidden) { this.Properties.Buttons.Add(new EditorButton(PickerButton.Value)); comboButtonIndex += 1; }
                this.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
                this.Properties.ActionButtonIndex = comboButtonIndex;

                // For ReadOnly or Hidden the dropdown is kept but hidden, so the index above stays
                // valid while the list can't be opened from it.
                if (editModeBehaviour != BaseViewModeComponentBehaviour.Visible)
                {
                    this.Properties.Buttons[comboButtonIndex].Visible = false;
                }
            }
            else if (mode == BaseViewMode.NewMode)
            {
                // Same layout as EditMode, driven by NewModeBehaviour.
                int comboButtonIndex = 0;
                if (!this.Mandatory && this.SelectedItem != null && newModeBehaviour == BaseViewModeComponentBehaviour.Visible)
                {
                    this.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Close));
                    comboButtonIndex += 1;
                }
                if (showDetailButton && this.SelectedItem != null)
                {
                    this.Properties.Buttons.Add(DetailEditorButton());
                    comboButtonIndex += 1;
                }
                if (PickerButton != null && newModeBehaviour != BaseViewModeComponentBehaviour.Hidden) { this.Properties.Buttons.Add(new EditorButton(PickerButton.Value)); comboButtonIndex += 1; }
                this.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
                this.Properties.ActionButtonIndex = comboButtonIndex;

                if (newModeBehaviour != BaseViewModeComponentBehaviour.Visible)
                {
                    this.Properties.Buttons[comboButtonIndex].Visible = false;
                }
            }
            else
            {
                // A null mode or CustomMode gets only the dropdown button.
                this.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
                this.Properties.ActionButtonIndex = 0;
            }
        }

        /// <summary>
        /// Declared async void, so callers can't await it; the items and selection change only
        /// after the awaited load finishes.
        /// </summary>
        public async void LoadValues(DataSourceNameCis dataSourceName, List<Object> filters = null)
        {
            // dataSourceName, UseCache and the optional filters are passed as given; filters
            // defaults to null.
            var dt = await ControllerUtils.Default.UnityContainer.Resolve<ComponentsModel>().LoadComboBoxEditValuesAsync(dataSourceName, useCache, filters);
            
            var dataTable = dt;
            // The current item is captured before the list is cleared so it can be restored
            // afterwards.
            var selectedValue = this.SelectedItem;

            // BeginUpdate and EndUpdate batch the clear and refill into one update.
            this.BeginUpdate();
            this.Properties.Items.Clear();
            if (dataTable != null)
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    // Only tables with 2 or 3 columns yield items; a row needs value_member and
                    // display_member, and additional_value_member is read when present, otherwise
                    // null. A table of any other width leaves the list empty.
                    if (row.Table.Columns.Count == 2 || row.Table.Columns.Count == 3)
                    {
                        this.Properties.Items.Add(new ItemWithCaption(row["value_member"],
                                        row.Table.Columns.Contains("additional_value_member") ? row["additional_value_member"] : null,
                                        row["display_member"].ToString()));
                    }
                }
            }

            // Whether the old item is found depends on how the item collection compares
            // ItemWithCaption instances.
            if (selectedValue == null || !this.Properties.Items.Contains(selectedValue))
            {
                // Example: a reload that drops the selected item picks index 0 when SelectFirst is
                // on and rows came back; otherwise the selection is cleared.
                if (this.Properties.Items.Count > 0 && this.selectFirst == true)
                {
                    this.SelectedIndex = 0;
                }
                else
                {
                    this.SelectedItem = null;
                }
            }
            else
            {
                // Clearing and then re-setting the same item makes the editor register a change,
                // so SelectedValueChanged runs and the buttons are rebuilt against the reloaded
                // list.
                SelectedItem = null;
                SelectedItem = selectedValue;
            }

            this.EndUpdate();

        }

        private void ComboBoxEdit_SelectedValueChanged(object sender, EventArgs e)
        {

            // Keeps the clear and detail buttons in step with whether an item is selected.
            UpdateButtons();
        }
    }
}
