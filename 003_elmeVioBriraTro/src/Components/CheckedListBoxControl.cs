/*
 * Drop-down checked list editor that shows, disables or hides itself according to the view mode
 * and access right, and fills its items from a data table. UpdateBehaviour first checks
 * AccessRightName against the logged user resolved from the Unity container, then maps New, Edit
 * or Detail mode to its configured behaviour. LoadValues asks ComponentsModel for the rows of the
 * named source, passing UseCache and the filters through, and rebuilds the item list with each
 * row's initial check state.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using elmeVio.BriraTro.Models;
using elmeVio.BriraTro.Shared.Dtos;
using elmeVio.BriraTro.Shared.Enums;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace elmeVio.BriraTro.Components
{
    [ToolboxItem(true)]
    public class CheckedListBoxControl : DevExpress.XtraEditors.CheckedComboBoxEdit, IISWComponentBehaviours, IISWComponent
    {
        /// <summary>
        /// Passed unchanged to ComponentsModel in LoadValues; the control keeps no cache of its
        /// own.
        /// </summary>
        private bool useCache = true;
        private BaseViewModeComponentBehaviour newModeBehaviour = BaseViewModeComponentBehaviour.Visible;
        private BaseViewModeComponentBehaviour editModeBehaviour = BaseViewModeComponentBehaviour.Visible;
        /// <summary>
        /// Detail mode defaults to ReadOnly while new and edit modes default to Visible, so a
        /// viewed record shows its checks but blocks changes.
        /// </summary>
        private BaseViewModeComponentBehaviour detailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
        /// <summary>
        /// NotDefined means no right is required; any other value must be in the logged user's
        /// AccessRights, or the control is disabled and hidden.
        /// </summary>
        private AccessRight accessRightName = AccessRight.NotDefined;

        public CheckedListBoxControl() { }

        [Category("elmeVio"), DefaultValue(true)]
        public bool UseCache
        {
            get { return useCache; }
            set { useCache = value; }
        }


        [Category("elmeVio"), DefaultValue(BaseViewModeComponentBehaviour.Visible)]
        public BaseViewModeComponentBehaviour NewModeBehaviour
        {
            get { return newModeBehaviour; }
            set { newModeBehaviour = value; }
        }

        [Category("elmeVio"), DefaultValue(BaseViewModeComponentBehaviour.Visible)]
        public BaseViewModeComponentBehaviour EditModeBehaviour
        {
            get { return editModeBehaviour; }
            set { editModeBehaviour = value; }
        }

        [Category("elmeVio"), DefaultValue(BaseViewModeComponentBehaviour.ReadOnly)]
        public BaseViewModeComponentBehaviour DetailModeBehaviour
        {
            get { return detailModeBehaviour; }
            set { detailModeBehaviour = value; }
        }


        [Category("elmeVio"), DefaultValue(AccessRight.NotDefined)]
        public AccessRight AccessRightName
        {
            get { return accessRightName; }
            set { accessRightName = value; }
        }

        public void UpdateBehaviour(BaseViewMode? mode)
        {
            if (accessRightName == AccessRight.NotDefined || ControllerUtils.Default.UnityContainer.Resolve<LoginModel>().LoggedUser.AccessRights.Contains(accessRightName))
            {
                // A null mode also passes this test and, matching none of the checks below, keeps
                // the Visible default; CustomMode skips the block and leaves Enabled and Visible
                // as they were.
                if ((mode != BaseViewMode.CustomMode))
                {
                    BaseViewModeComponentBehaviour ModeBehaviour = BaseViewModeComponentBehaviour.Visible;
                    if (mode == BaseViewMode.DetailMode) ModeBehaviour = DetailModeBehaviour;
                    if (mode == BaseViewMode.EditMode) ModeBehaviour = EditModeBehaviour;
                    if (mode == BaseViewMode.NewMode) ModeBehaviour = NewModeBehaviour;

                    if(ModeBehaviour == BaseViewModeComponentBehaviour.Visible)
                    {
                        this.Enabled = true;
                        Visible = true;
                        // Inside a LayoutControl the layout item's content visibility is set as
                        // well, so the layout cell follows the editor.
                        if (this.Parent is DevExpress.XtraLayout.LayoutControl)
                        {
                            (this.Parent as DevExpress.XtraLayout.LayoutControl).GetItemByControl(this).ContentVisible = true;
                        }
                    }
                    if (ModeBehaviour == BaseViewModeComponentBehaviour.Hidden)
                    {
                        this.Enabled = false;
                        Visible = false;
                        if (this.Parent is DevExpress.XtraLayout.LayoutControl)
                        {
                            (this.Parent as DevExpress.XtraLayout.LayoutControl).GetItemByControl(this).ContentVisible = false;
                        }
                    }
                    // ReadOnly is done by disabling the editor, so the drop-down cannot be opened
                    // to change checks.
                    if (ModeBehaviour == BaseViewModeComponentBehaviour.ReadOnly)
                    {
                        this.Enabled = false;
                        Visible = true;
                        if (this.Parent is DevExpress.XtraLayout.LayoutControl)
                        {
                            (this.Parent as DevExpress.XtraLayout.LayoutControl).GetItemByControl(this).ContentVisible = true;
                        }
                    }
                }
                // Runs for every permitted call, CustomMode included, setting the first button to
                // the combo kind.
                Properties.Buttons[0].Kind = ButtonPredefines.Combo;
            }
            else {
                Enabled = false;
                Visible = false;
            }
        }

        public void LoadValues(DataSourceNameCis dataSourceName, List<object> filters = null)
        {
            var componentsModel = ControllerUtils.Default.UnityContainer.Resolve<ComponentsModel>(); 
            var dt = componentsModel.LoadCheckedListBoxControlValues(dataSourceName, UseCache,  filters);

            // BeginUpdate and EndUpdate batch the clear and all adds into one refresh; the list is
            // cleared even when dt is null, which leaves it empty.
            BeginUpdate();
            Properties.Items.Clear();
            if (dt != null)
            {
                foreach (System.Data.DataRow dr in dt.Rows)
                {
                    // The column is cast straight to bool, so each row must hold a non-null
                    // boolean there; true gives Checked, false gives Unchecked.
                    bool check_box_value_member = (bool)dr["check_box_value_member"];
                    // value_member is stored as the raw object and display_member in its string
                    // form.
                    Properties.Items.Add(new CheckedListBoxItem(dr["value_member"], dr["display_member"].ToString(), check_box_value_member == false ? System.Windows.Forms.CheckState.Unchecked : System.Windows.Forms.CheckState.Checked));
                }
            }
            EndUpdate();
        }
    }
}
