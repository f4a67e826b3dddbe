/*
 * Extends the DevExpress checked combo box with mode-driven enabling and a clear button, and loads
 * checked items from a data source. LoadValues fetches a DataTable from the ComponentsModel in the
 * Unity container and turns each row into a checked or unchecked item. UpdateBehaviour applies the
 * shared access check and new/edit/detail mapping, switching Enabled rather than ReadOnly. It then
 * rebuilds the button row so that a Delete button follows the first one. Clicking that button
 * empties the item list through the ButtonClick handler hooked in the constructor.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using elmeVio.BriraTro.Models;
using elmeVio.BriraTro.Shared.Contracts;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;
using Microsoft.Practices.Unity;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace elmeVio.BriraTro.Components
{
    [ToolboxItem(true)]
    public class SearchCheckedListBoxControl : DevExpress.XtraEditors.CheckedComboBoxEdit, IISWComponentBehaviours
    {
        private BaseViewModeComponentBehaviour newModeBehaviour = BaseViewModeComponentBehaviour.Visible;
        private BaseViewModeComponentBehaviour editModeBehaviour = BaseViewModeComponentBehaviour.Visible;
        private BaseViewModeComponentBehaviour detailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
        /// <summary>
        /// None skips the access check; any other right must be in the logged-in user's
        /// AccessRights.
        /// </summary>
        private AccessRight accessRightName = AccessRight.None;

        /// <summary>
        /// Gets a value indicating whether [use cache].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [use cache]; otherwise, <c>false</c>.
        /// </value>
        [Category("elmeVio")]
        public bool UseCache
        {
            // Passed to the model's load call in LoadValues; it starts as false.
            get;
            set;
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
            if (accessRightName == AccessRight.None || ControllerUtils.Default.UnityContainer.Resolve<LoginModel>().LoggedUser.AccessRights.Contains(accessRightName))
            {
                // CustomMode skips the state changes below but still goes through the button
                // rebuild after this block.
                if (mode != BaseViewMode.CustomMode)
                {
                    // Used when the mode is null or not one of the three matched below. For
                    // example, DetailMode with its default gives ReadOnly, which here means
                    // disabled but visible.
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
                        // This control switches Enabled instead of ReadOnly, so the read-only
                        // state disables the whole editor, including its buttons.
                        this.Enabled = true;
                        this.Visible = true;
                        if (this.Parent is LayoutControl)
                        {
                            (this.Parent as LayoutControl).GetItemByControl(this).ContentVisible = true;
                        }
                    }

                    if (behaviour == BaseViewModeComponentBehaviour.Hidden)
                    {
                        this.Enabled = false;
                        this.Visible = false;
                        if (this.Parent is LayoutControl)
                        {
                            (this.Parent as LayoutControl).GetItemByControl(this).ContentVisible = false;
                        }
                    }

                    if (behaviour == BaseViewModeComponentBehaviour.ReadOnly)
                    {
                        this.Enabled = false;
                        this.Visible = true;
                        if (this.Parent is LayoutControl)
                        {
                            (this.Parent as LayoutControl).GetItemByControl(this).ContentVisible = true;
                        }
                    }
                }
                // Requires at least one button already in the collection; the first one becomes an
                // Up-arrow button.
                this.Properties.Buttons[0].Kind = DevExpress.XtraEditors.Controls.ButtonPredefines.Up;
                // Keeps the collection at two buttons across repeated calls. On the first call the
                // count is 1, so nothing is removed and adding Delete gives 2. Later calls remove
                // the previous Delete at index 1 and add a new one, staying at 2.
                if (this.Properties.Buttons.Count == 2)
                {
                    this.Properties.Buttons.RemoveAt(1);
                }

                this.Properties.Buttons.Add(new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete));
            }
            else
            {
                // On the denied path the button row is not rebuilt and the layout item's
                // ContentVisible is not changed.
                this.Enabled = false;
                this.Visible = false;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchCheckedListBoxControl" /> class.
        /// </summary>
        public SearchCheckedListBoxControl()
        { 
            // Text cannot be typed; items are chosen only from the popup list.
            Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            ButtonClick += ComboBoxEdit_ButtonClick;
        }

        private void ComboBoxEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The Delete button removes all items from the list, not just their check marks.
            // LoadValues must run again to refill it.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                Properties.Items.Clear();
            }
        }

        /// <summary>
        /// Loads the values.
        /// </summary>
        /// <param name="dataSourceName">Name of the data source.</param>
        /// <param name="filters">The filters.</param>
        public void LoadValues(DataSourceNameCis dataSourceName, List<object> filters = null)
        {
            var model = ControllerUtils.Default.UnityContainer.Resolve<ComponentsModel>();
            // Uses the model's checked-list load call, keyed by dataSourceName and passed UseCache
            // and the optional filters.
            DataTable values = model.LoadCheckedListBoxControlValues(dataSourceName, UseCache, filters);

            // BeginUpdate and EndUpdate batch the clear and all the adds into one refresh.
            BeginUpdate();

            // Cleared even when the load returns null, so a null table leaves an empty list.
            Properties.Items.Clear();
            if (values != null)
            {
                foreach (DataRow row in values.Rows)
                {
                    // Each row needs a check_box_value_member column holding a bool; a DBNull
                    // there makes the cast throw an InvalidCastException. True gives an item that
                    // starts Checked, and false gives one that starts Unchecked.
                    bool checked_box_value_member = (bool)row["check_box_value_member"];
                    Properties.Items.Add(new CheckedListBoxItem(row["value_member"], row["display_member"].ToString(), checked_box_value_member ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked));
                }
            }

            EndUpdate();
        }
    }
}
