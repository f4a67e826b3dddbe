/*
 * A DevExpress drop-down editor that only allows picking from a list and adapts to the screen's
 * view mode. UpdateBehaviour stores the mode, applies visibility, read-only state and the
 * mandatory highlight, then rebuilds the editor buttons through UpdateButtons. Every selection
 * change rebuilds the buttons again, because the Delete and info buttons appear only while an item
 * is selected. LoadValues fills the list asynchronously from the components model and tries to
 * keep the current selection. The mode stays null until UpdateBehaviour is first called, and until
 * then UpdateButtons leaves the editor with no buttons.
 */
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using elmeVio.BriraTro.Models;
using elmeVio.BriraTro.Properties;
using elmeVio.BriraTro.Shared;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace elmeVio.BriraTro.Components
{
    [ToolboxItem(true)]
    public class ComboBoxEdit : DevExpress.XtraEditors.ComboBoxEdit, IISWComponentValidatable, IISWComponentBehaviours, IISWComponent
    {
        /// <summary>
        /// Passed to the components model on every LoadValues call to choose cached or fresh
        /// values.
        /// </summary>
        private bool useCache = true;
        private bool mandatory = false;
        private bool showDetailButton = false;
        /// <summary>
        /// When set, LoadValues selects the first loaded item if the previous selection is gone.
        /// </summary>
        private bool selectFirst = false;

        private BaseViewModeComponentBehaviour newModeBehaviour = BaseViewModeComponentBehaviour.Visible;
        private BaseViewModeComponentBehaviour editModeBehaviour = BaseViewModeComponentBehaviour.Visible;
        private BaseViewModeComponentBehaviour detailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
        
        /// <summary>
        /// None means the control is shown without checking the logged-in user's rights.
        /// </summary>
        private AccessRight accessRightName = AccessRight.None;

        public ComboBoxEdit() : base()
        {
            // Typing is blocked, so the value can only come from the list; the read-only behaviour
            // switches this back to Standard.
            this.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;

            // The Delete button has no built-in action, so this handler clears the selection for
            // it.
            this.ButtonClick += ComboBoxEdit_ButtonClick;
            // Buttons depend on whether an item is selected, so they are rebuilt on every change.
            this.SelectedValueChanged += ComboBoxEdit_SelectedValueChanged;
        }

        /// <summary>
        /// Only Combo-kind buttons count as action buttons, so the Delete and info glyph buttons
        /// are not treated that way even though ActionButtonIndex points at one button.
        /// </summary>
        protected override bool IsActionButton(EditorButtonObjectInfoArgs buttonInfo)
        {
            if (buttonInfo.Button.Kind == ButtonPredefines.Combo)
                return true;
            return false;
        }

        [DefaultValue(true)]
        [Category("elmeVio")]
        public bool UseCache
        {
            get { return useCache; }
            set { useCache = value; }
        }

        [DefaultValue(false)]
        [Category("elmeVio")]
        public bool Mandatory
        {
            get { return mandatory; }
            set { mandatory = value; }
        }

        [DefaultValue(false)]
        [Category("elmeVio")]
        public bool ShowDetailButton
        {
            get { return showDetailButton; }
            set { showDetailButton = value; }
        }

        [DefaultValue(false)]
        [Category("elmeVio")]
        public bool SelectFirst
        {
            get { return selectFirst; }
            set { selectFirst = value; }
        }

        [DefaultValue(BaseViewModeComponentBehaviour.Visible)]
        [Category("elmeVio")]
        public BaseViewModeComponentBehaviour NewModeBehaviour
        {
            get { return newModeBehaviour; }
            set { newModeBehaviour = value; }
        }

        [DefaultValue(BaseViewModeComponentBehaviour.Visible)]
        [Category("elmeVio")]
        public BaseViewModeComponentBehaviour EditModeBehaviour
        {
            get { return editModeBehaviour; }
            set { editModeBehaviour = value; }
        }

        [DefaultValue(BaseViewModeComponentBehaviour.ReadOnly)]
        [Category("elmeVio")]
        public BaseViewModeComponentBehaviour DetailModeBehaviour
        {
            get { return detailModeBehaviour; }
            set { detailModeBehaviour = value; }
        }


        [DefaultValue(AccessRight.None)]
        [Category("elmeVio")]
        public AccessRight AccessRightName
        {
            get { return accessRightName; }
            set { accessRightName = value; }
        }

        /// <summary>
        /// Last mode given to UpdateBehaviour; null or CustomMode matches no branch below, so
        /// UpdateButtons then leaves the editor with no buttons.
        /// </summary>
        private BaseViewMode? mode;
        /// <summary>
        /// Rebuilds the button row from scratch and records which index holds the Combo button. For
        /// example, in EditMode with Mandatory off, an item selected, Visible behaviour and
        /// ShowDetailButton on, the row becomes Delete(0), info(1), Combo(2) and ActionButtonIndex
        /// is 2.
        /// </summary>
        private void UpdateButtons()
        {
            Properties.Buttons.Clear();

            if (mode == BaseViewMode.DetailMode)
            {
                // In DetailMode the Combo button is added but hidden at index 0, and the info
                // button follows only while an item is selected.
                if (ShowDetailButton)
                {
                    Properties.Buttons.Add(new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo));
                    Properties.Buttons[0].Visible = false;
                    if (this.SelectedItem != null)
                        Properties.Buttons.Add(new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, Resources.infoButton, null));
                }
                // Set even when ShowDetailButton is off and no button was added.
                this.Properties.ActionButtonIndex = 0;
            }
            else if (mode == BaseViewMode.EditMode)
            {
                int index = 0;
                // Mandatory fields never get a Delete button, so the selection cannot be cleared
                // here.
                if (!Mandatory)
                {
                    if (this.SelectedItem != null && editModeBehaviour == BaseViewModeComponentBehaviour.Visible)
                    {
                        Properties.Buttons.Add(new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete));
                        index++;
                    }
                }
                if (ShowDetailButton)
                {
                    if (this.SelectedItem != null)
                    {
                        Properties.Buttons.Add(new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, Resources.infoButton, null));
                        index++;
                    }
                }
                // The Combo button always comes last, so its index equals the number of buttons
                // added before it.
                Properties.Buttons.Add(new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo));
                this.Properties.ActionButtonIndex = index;
                // A non-Visible behaviour hides the Combo button, leaving the list closed to the
                // user.
                if (editModeBehaviour != BaseViewModeComponentBehaviour.Visible)
                    Properties.Buttons[index].Visible = false;
            }
            else if (mode == BaseViewMode.NewMode)
            {
                int index = 0;
                if (!Mandatory)
                {
                    if (this.SelectedItem != null && newModeBehaviour == BaseViewModeComponentBehaviour.Visible)
                    {
                        Properties.Buttons.Add(new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete));
                        index++;
                    }
                }
                if (ShowDetailButton)
                {
                    if (this.SelectedItem != null)
                    {
                        Properties.Buttons.Add(new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, Resources.infoButton, null));
                        index++;
                    }
                }
                Properties.Buttons.Add(new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo));
                this.Properties.ActionButtonIndex = index;
                if (newModeBehaviour != BaseViewModeComponentBehaviour.Visible)
                    Properties.Buttons[index].Visible = false;
            }
        }

        /// <summary>
        /// The mode is stored before the access check, so the later button rebuild uses it even
        /// when access is denied.
        /// </summary>
        public void UpdateBehaviour(BaseViewMode? mode)
        {
            this.mode = mode;

            // The user's rights are looked up through the Unity container on every call; when the
            // right is missing, the else branch disables and hides the control.
            if (this.accessRightName == elmeVio.BriraTro.Shared.Enums.AccessRight.None || ControllerUtils.Default.UnityContainer.Resolve<LoginModel>().LoggedUser.AccessRights.Contains(this.accessRightName))
            {
                // CustomMode leaves the visibility and read-only state untouched.
                if (mode != BaseViewMode.CustomMode)
                {
                    // A null mode matches none of the checks below and keeps this Visible default.
                    BaseViewModeComponentBehaviour behaviour = BaseViewModeComponentBehaviour.Visible;
                    if (mode == BaseViewMode.DetailMode)
                        behaviour = this.DetailModeBehaviour;
                    if (mode == BaseViewMode.EditMode)
                        behaviour = this.EditModeBehaviour;
                    if (mode == BaseViewMode.NewMode)
                        behaviour = this.NewModeBehaviour;

                    if (behaviour == BaseViewModeComponentBehaviour.Visible)
                    {
                        this.Properties.ReadOnly = false;
                        this.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                        base.Visible = true;
                        // The hosting layout item must also be shown or hidden, otherwise its cell
                        // stays empty or keeps showing the control.
                        if (this.Parent is DevExpress.XtraLayout.LayoutControl)
                            (this.Parent as DevExpress.XtraLayout.LayoutControl).GetItemByControl(this).ContentVisible = true;
                        // The custom background is switched off first, so a mandatory highlight
                        // from an earlier call does not stay once it no longer applies.
                        this.Properties.Appearance.Options.UseBackColor = false;

                        // Mandatory fields get a light yellow background in edit and new modes,
                        // and the disabled appearance takes the current skin's disabled colour.
                        if (Mandatory && mode != BaseViewMode.DetailMode)
                        {
                            this.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 230);
                            Skin commonSkin = CommonSkins.GetSkin(UserLookAndFeel.Default.ActiveLookAndFeel);
                            this.Properties.AppearanceDisabled.BackColor = commonSkin.Colors.GetColor(CommonColors.DisabledControl);

                            this.Properties.Appearance.Options.UseBackColor = true;

                        }
                    }
                    if (behaviour == BaseViewModeComponentBehaviour.Hidden)
                    {
                        this.Properties.ReadOnly = true;
                        base.Visible = false;
                        if (this.Parent is DevExpress.XtraLayout.LayoutControl)
                            (this.Parent as DevExpress.XtraLayout.LayoutControl).GetItemByControl(this).ContentVisible = false;
                        this.Properties.Appearance.Options.UseBackColor = false;
                    }
                    if (behaviour == BaseViewModeComponentBehaviour.ReadOnly)
                    {
                        this.Properties.ReadOnly = true;
                        base.Visible = true;
                        if (this.Parent is DevExpress.XtraLayout.LayoutControl)
                            (this.Parent as DevExpress.XtraLayout.LayoutControl).GetItemByControl(this).ContentVisible = true;
                        // Read-only mode allows the standard text editor, so the text can be
                        // selected but not changed.
                        this.Properties.TextEditStyle = TextEditStyles.Standard;
                        this.Properties.Appearance.Options.UseBackColor = false;
                    }
                }
            }
            else
            {
                // Later calls with the access right granted change visibility and read-only state
                // but do not set Enabled back.
                base.Enabled = false;
                base.Visible = false;
            }

            // Runs after every branch, including CustomMode and denied access.
            UpdateButtons();
        }

        void ComboBoxEdit_SelectedValueChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        protected override void Dispose(bool disposing)
        {
            // After the base disposal the handlers are detached and the items and selection are
            // emptied.
            base.Dispose(disposing);

            this.ButtonClick -= ComboBoxEdit_ButtonClick;
            this.SelectedValueChanged -= ComboBoxEdit_SelectedValueChanged;

            this.Properties.Items.Clear();
            this.SelectedItem = null;

        }

        void ComboBoxEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Only the Delete button is handled here; clearing the selection raises
            // SelectedValueChanged, which rebuilds the buttons without Delete.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                this.SelectedItem = null;
            }
        }

        /// <summary>
        /// Because the method is async void, callers cannot await it; the list is replaced only
        /// once the data table arrives.
        /// </summary>
        public async void LoadValues(DataSourceNameCis dataSourceName, List<object> filters = null)
        {
            ComponentsModel componentsModel = ControllerUtils.Default.UnityContainer.Resolve<ComponentsModel>();

            
            System.Data.DataTable loadedValues = await componentsModel.LoadComboBoxEditValuesAsync(dataSourceName, UseCache, filters);

            var oldSelectedItem = this.SelectedItem;

            this.BeginUpdate();
            this.Properties.Items.Clear();
            if (loadedValues != null)
            {
                foreach (System.Data.DataRow row in loadedValues.Rows)
                {
                    // Rows from tables with other than two or three columns are skipped, and
                    // display_member is shown as text.
                    if (row.Table.Columns.Count == 2 || row.Table.Columns.Count == 3)
                    {
                        this.Properties.Items.Add(new ItemWithCaption(row["value_member"], row.Table.Columns.Contains("additional_value_member") ? row["additional_value_member"] : null, row["display_member"].ToString()));
                    }
                }
            }

            // Contains uses the item type's equality, so the old selection survives only if a
            // rebuilt item compares equal to it.
            if (oldSelectedItem == null || !this.Properties.Items.Contains(oldSelectedItem))
            {
                if (this.Properties.Items.Count > 0 && this.selectFirst == true)
                    this.SelectedIndex = 0;
                else
                    this.SelectedItem = null;
            }
            else
            {
                // Setting null first makes the next assignment a real change of value instead of
                // assigning the same item again.
                this.SelectedItem = null;
                this.SelectedItem = oldSelectedItem;
            }
            this.EndUpdate();
        }
    }
}
