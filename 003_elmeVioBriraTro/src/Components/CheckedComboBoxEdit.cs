/*
 * Extends the DevExpress checked combo box with per-mode display rules and a data-driven item
 * list. LoadValues asks the ComponentsModel resolved from the Unity container for a DataTable,
 * passing the UseCache flag and optional filters, and rebuilds the items from its rows according
 * to the column count. UpdateBehaviour applies the same access check and new/edit/detail mapping
 * as the other editors here. It also adds a back-color highlight for mandatory fields in editable
 * modes. The constructor turns off free text entry, so the value comes from the checked list.
 */
using DevExpress.XtraEditors.Controls;
using System.Collections.Generic;
using System.ComponentModel;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Models;
using elmeVio.BriraTro.Shared.Enums;
using DevExpress.XtraLayout;
using System.Data;
using Microsoft.Practices.Unity;
using elmeVio.BriraTro.Shared.Contracts;

namespace elmeVio.BriraTro.Components
{
    [ToolboxItem(true)]
    public class CheckedComboBoxEdit : DevExpress.XtraEditors.CheckedComboBoxEdit, IISWComponentValidatable, IISWComponentBehaviours
    {
        /// <summary>
        /// Read by UpdateBehaviour to decide whether the mandatory highlight is applied.
        /// </summary>
        private bool mandatory = false;
        private bool nullable = false;
        private bool selectFirst = true;

        private BaseViewModeComponentBehaviour newModeBehaviour = BaseViewModeComponentBehaviour.Visible;
        private BaseViewModeComponentBehaviour editModeBehaviour = BaseViewModeComponentBehaviour.Visible;
        private BaseViewModeComponentBehaviour detailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
        /// <summary>
        /// None disables the access check; any other right must be held by the logged-in user.
        /// </summary>
        private AccessRight accessRightName = AccessRight.None;

        /// <summary>
        /// Gets a value indicating whether [use cache].
        /// </summary>
        /// <value>
        /// <c>true</c> if [use cache]; otherwise, <c>false</c>.
        /// </value>
        [Category("elmeVio")]
        public bool UseCache
        {
            // Passed unchanged to the model's load call in LoadValues. As an auto-property without
            // an initializer, it starts as false.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="CheckedComboBoxEdit" /> is mandatory.
        /// </summary>
        /// <value>
        /// <c>true</c> if mandatory; otherwise, <c>false</c>.
        /// </value>
        [DefaultValue(false), Category("elmeVio")]
        public bool Mandatory
        {
            get
            {
                return this.mandatory;
            }

            set
            {
                this.mandatory = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="CheckedComboBoxEdit" /> is nullable.
        /// </summary>
        /// <value>
        /// <c>true</c> if nullable; otherwise, <c>false</c>.
        /// </value>
        [DefaultValue(false), Category("elmeVio")]
        public bool Nullable
        {
            get
            {
                return this.nullable;
            }

            set
            {
                this.nullable = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [select first].
        /// </summary>
        /// <value>
        /// <c>true</c> if [select first]; otherwise, <c>false</c>.
        /// </value>
        [DefaultValue(true), Category("elmeVio")]
        public bool SelectFirst
        {
            get
            {
                return this.selectFirst;
            }

            set
            {
                this.selectFirst = value;
            }
        }

        /// <summary>
        /// Gets or sets the new mode behaviour.
        /// </summary>
        /// <value>
        /// The new mode behaviour.
        /// </value>
        [DefaultValue(BaseViewModeComponentBehaviour.Visible), Category("elmeVio")]
        public BaseViewModeComponentBehaviour NewModeBehaviour
        {
            get
            {
                return this.newModeBehaviour;
            }

            set
            {
                this.newModeBehaviour = value;
            }
        }

        /// <summary>
        /// Gets or sets the edit mode behaviour.
        /// </summary>
        /// <value>
        /// The edit mode behaviour.
        /// </value>
        [DefaultValue(BaseViewModeComponentBehaviour.Visible), Category("elmeVio")]
        public BaseViewModeComponentBehaviour EditModeBehaviour
        {
            get
            {
                return this.editModeBehaviour;
            }

            set
            {
                this.editModeBehaviour = value;
            }
        }

        /// <summary>
        /// Gets or sets the detail mode behaviour.
        /// </summary>
        /// <value>
        /// The detail mode behaviour.
        /// </value>
        [DefaultValue(BaseViewModeComponentBehaviour.ReadOnly), Category("elmeVio")]
        public BaseViewModeComponentBehaviour DetailModeBehaviour
        {
            get
            {
                return this.detailModeBehaviour;
            }

            set
            {
                this.detailModeBehaviour = value;
            }
        }

        [DefaultValue(AccessRight.None), Category("elmeVio")]
        public AccessRight AccessRightName
        {
            get
            {
                return accessRightName;
            }

            set
            {
                accessRightName = value;
            }
        }

        public void UpdateBehaviour(BaseViewMode? mode)
        {
            // If no right is configured, or the user resolved from the Unity container holds it,
            // the mode rules apply. Otherwise the control is hidden and disabled.
            if (accessRightName == AccessRight.None || ControllerUtils.Default.UnityContainer.Resolve<LoginModel>().LoggedUser.AccessRights.Contains(accessRightName))
            {
                // CustomMode leaves the control as it is. A null mode passes this test because
                // null != CustomMode is true, and it falls back to Visible.
                if (mode != BaseViewMode.CustomMode)
                {
                    // Example: NewMode with the default NewModeBehaviour stays Visible, so the
                    // editor is editable and, if Mandatory, highlighted.
                    var behaviour = BaseViewModeComponentBehaviour.Visible;

                    if (mode == BaseViewMode.DetailMode)
                    {
                        behaviour = this.DetailModeBehaviour;
                    }

                    if (mode == BaseViewMode.EditMode)
                    {
                        behaviour = this.EditModeBehaviour;
                    }

                    if (mode == BaseViewMode.NewMode)
                    {
                        behaviour = this.NewModeBehaviour;
                    }

                    if (behaviour == BaseViewModeComponentBehaviour.Visible)
                    {
                        this.Properties.ReadOnly = false;
                        this.Visible = true;
                        // Only a LayoutControl that is the direct parent has its item's
                        // ContentVisible synced with Visible.
                        if (this.Parent is LayoutControl)
                        {
                            (this.Parent as LayoutControl).GetItemByControl(this).ContentVisible = true;
                        }

                        // Cleared before the mandatory check, so a highlight from a previous call
                        // does not persist into a non-mandatory state.
                        this.Properties.Appearance.Options.UseBackColor = false;
                        // The highlight is skipped in DetailMode even when DetailModeBehaviour is
                        // Visible.
                        if (this.Mandatory && mode != BaseViewMode.DetailMode)
                        {
                            this.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 230);
                            var skin = DevExpress.Skins.CommonSkins.GetSkin(DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveLookAndFeel);
                            // The disabled appearance uses the disabled-control color of the skin
                            // that is active when this runs.
                            this.Properties.AppearanceDisabled.BackColor = skin.Colors.GetColor(DevExpress.Skins.CommonColors.DisabledControl);
                            this.Properties.Appearance.Options.UseBackColor = true;
                        }
                    }

                    if (behaviour == BaseViewModeComponentBehaviour.Hidden)
                    {
                        this.Properties.ReadOnly = true;
                        this.Visible = false;
                        if (this.Parent is LayoutControl)
                        {
                            (this.Parent as LayoutControl).GetItemByControl(this).ContentVisible = false;
                        }

                        this.Properties.Appearance.Options.UseBackColor = false;
                    }

                    if (behaviour == BaseViewModeComponentBehaviour.ReadOnly)
                    {
                        this.Properties.ReadOnly = true;
                        this.Visible = true;
                        if (this.Parent is LayoutControl)
                        {
                            (this.Parent as LayoutControl).GetItemByControl(this).ContentVisible = true;
                        }

                        this.Properties.Appearance.Options.UseBackColor = false;
                    }
                }
            }
            else
            {
                // The layout item is not touched on this path; only the control's own flags
                // change.
                this.Enabled = false;
                this.Visible = false;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CheckedComboBoxEdit" /> class.
        /// </summary>
        public CheckedComboBoxEdit()
        { 
            // Typing into the text part is disabled, so the value is set by checking items in the
            // popup or from code.
            Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            ButtonClick += ComboBoxEdit_ButtonClick;
        }

        private void ComboBoxEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
            }
        }

        /// <summary>
        /// Loads the values.
        /// </summary>
        /// <param name="dataSourceName">Name of the data source.</param>
        /// <param name="filters">The filters.</param>
        public void LoadValues(DataSourceNameCis dataSourceName, List<object> filters = null)
        {
            // The model is resolved from the container on each call rather than kept in a field.
            var model = ControllerUtils.Default.UnityContainer.Resolve<ComponentsModel>();
            // The load is keyed by dataSourceName. UseCache and the optional filters list, which
            // is null by default, are passed through as given.
            DataTable values = model.LoadComboBoxEditValues(dataSourceName, UseCache, filters);

            // BeginUpdate and EndUpdate batch the clear and all the adds, so the control refreshes
            // once instead of once per item.
            BeginUpdate();

            // Items are cleared even when the load returns null, so a null table leaves an empty
            // list rather than the previous items.
            Properties.Items.Clear();
            if (values != null)
            {
                foreach (DataRow row in values.Rows)
                {
                    // The shape comes from the table's column count, which is the same for every
                    // row. Two columns use value_member and display_member, and three add
                    // additional_value_member. Any other count skips every row and leaves the list
                    // empty.
                    if (row.Table.Columns.Count == 2)
                    {
                        // Example: a row with value_member 5 and some display_member text becomes
                        // an ItemWithCaption with value 5 and that text as its caption.
                        Properties.Items.Add(new ItemWithCaption(row["value_member"], row["display_member"].ToString()));
                    }
                    else if (row.Table.Columns.Count == 3)
                    {
                        Properties.Items.Add(new ItemWithCaption(row["value_member"], row["additional_value_member"], row["display_member"].ToString()));
                    }
                }
            }

            EndUpdate();
        }
    }
}
