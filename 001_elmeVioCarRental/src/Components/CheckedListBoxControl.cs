/*
 * A checked combo box whose state follows the form's view mode and the logged-in user's access
 * right, and whose items come from a DataTable that ComponentsModel returns for a named source.
 * UpdateBehaviour maps the current mode to one of three per-mode settings. It applies that setting
 * through Enabled, Visible and the host LayoutControl item. LoadValues replaces all items with one
 * checked or unchecked entry per row. The two methods touch different parts of Properties (the
 * buttons and the items), so they can be called in either order.
 */
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Skins.XtraForm;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using elmeVio.CarRental.Models;
using elmeVio.BriraTro.Shared.Enums;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using DevExpress.Accessibility;
using DevExpress.XtraLayout;

namespace elmeVio.CarRental.Components
{
    [ToolboxItem(true)]
    public class CheckedListBoxControl : DevExpress.XtraEditors.CheckedComboBoxEdit, IISWComponentBehaviours, IISWComponent
    {
        #region ELMEVIOProperties

        /// <summary>
        /// UpdateBehaviour chooses among these per-mode settings. By default new and edit modes
        /// give an enabled control, and detail mode gives a shown but disabled one.
        /// </summary>
        BaseViewModeComponentBehaviour m_newModeBehaviour = BaseViewModeComponentBehaviour.Visible;
        BaseViewModeComponentBehaviour m_editModeBehaviour = BaseViewModeComponentBehaviour.Visible;
        BaseViewModeComponentBehaviour m_detailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
        /// <summary>
        /// Default means no right is required. Any other value must appear in the logged-in user's
        /// AccessRights, or the control is disabled and hidden.
        /// </summary>
        AccessRight m_accessRightName = AccessRight.Default;

        /// <summary>
        /// Passed unchanged to ComponentsModel on every LoadValues call.
        /// </summary>
        bool m_useCache = true;

        public CheckedListBoxControl()
        {
            // Only the width is limited, to 200–250 pixels. A zero height in these sizes leaves
            // the height unconstrained.
            MinimumSize = new Size(200, 0);
            MaximumSize = new Size(250, 0);
        }

        [Category("elmeVio"), DefaultValue(true)]
        public bool UseCache
        {
            get { return m_useCache; }
            set { m_useCache = value; }
        }
        

        [Category("elmeVio"), DefaultValue(BaseViewModeComponentBehaviour.Visible)]
        public BaseViewModeComponentBehaviour NewModeBehaviour
        {
            get { return m_newModeBehaviour; }
            set { m_newModeBehaviour = value; }
        }

        [Category("elmeVio"), DefaultValue(BaseViewModeComponentBehaviour.Visible)]
        public BaseViewModeComponentBehaviour EditModeBehaviour
        {
            get { return m_editModeBehaviour; }
            set { m_editModeBehaviour = value; }
        }

        [Category("elmeVio"), DefaultValue(BaseViewModeComponentBehaviour.ReadOnly)]
        public BaseViewModeComponentBehaviour DetailModeBehaviour
        {
            get { return m_detailModeBehaviour; }
            set { m_detailModeBehaviour = value; }
        }

        [Category("elmeVio"), DefaultValue(AccessRight.Default)]
        public AccessRight AccessRightName
        {
            get { return m_accessRightName; }
            set { m_accessRightName = value; }
        }
    

        /// <summary>
        /// A null mode still passes the CustomMode check but matches none of the three named modes,
        /// so it is handled as Visible. CustomMode leaves the current enabled and visible state as
        /// it is.
        /// </summary>
        public void UpdateBehaviour(BaseViewMode? mode)
        {
            // The Default test short-circuits. For any other right, LoginModel is resolved from
            // the Unity container on each call and must already hold a logged-in user.
            if (this.m_accessRightName == AccessRight.Default || ControllerUtils.Default.UnityContainer.Resolve<LoginModel>().LoggedUser.AccessRights.Contains(m_accessRightName))
            {
                if (mode != BaseViewMode.CustomMode)
                {
                    BaseViewModeComponentBehaviour behaviour = BaseViewModeComponentBehaviour.Visible;
                    if (mode == BaseViewMode.DetailMode)
                        behaviour = DetailModeBehaviour;
                    if (mode == BaseViewMode.EditMode)
                        behaviour = EditModeBehaviour;
                    if (mode == BaseViewMode.NewMode)
                        behaviour = NewModeBehaviour;

                    if (behaviour == BaseViewModeComponentBehaviour.Visible)
                    {
                        this.Enabled = true;
                        this.Visible = true;
                        // When the control is hosted in a LayoutControl, the matching layout
                        // item's ContentVisible is kept in step with Visible in each of the three
                        // settings.
                        if (this.Parent is LayoutControl)
                        {
                            LayoutControlItem item = (this.Parent as LayoutControl).GetItemByControl(this) as LayoutControlItem;
                            item.ContentVisible = true;
                        }

                    }

                    if (behaviour == BaseViewModeComponentBehaviour.Hidden)
                    {
                        this.Enabled = false;
                        this.Visible = false;
                        if (this.Parent is LayoutControl)
                        {
                            LayoutControlItem item = (this.Parent as LayoutControl).GetItemByControl(this) as LayoutControlItem;
                            item.ContentVisible = false;
                        }
                    }

                    if (behaviour == BaseViewModeComponentBehaviour.ReadOnly)
                    {
                        // ReadOnly is done by disabling the whole control, so its drop-down cannot
                        // be opened either.
                        this.Enabled = false;
                        this.Visible = true;
                        if (this.Parent is LayoutControl)
                        {
                            LayoutControlItem item = (this.Parent as LayoutControl).GetItemByControl(this) as LayoutControlItem;
                            item.ContentVisible = true;
                        }
                    }
                }

                // This runs for every permitted mode, CustomMode included, and needs the editor to
                // have at least one button.
                this.Properties.Buttons[0].Kind = ButtonPredefines.Combo;
            }
            else
            {
                this.Enabled = false;
                this.Visible = false;
            }
        }

        public void LoadValues(DataSourceNameCis dataSourceName, List<Object> filters = null)
        {
            // Each returned row must carry value_member, display_member and a non-null boolean
            // check_box_value_member, because unboxing DBNull to bool throws.
            DataTable source = ControllerUtils.Default.UnityContainer.Resolve<ComponentsModel>().LoadCheckedListBoxControlValues(dataSourceName, UseCache, filters);

            // BeginUpdate and EndUpdate batch the clear and the adds into one refresh. Clear makes
            // each call replace the list rather than append to it.
            this.BeginUpdate();
            this.Properties.Items.Clear();

            // A null table leaves the list empty instead of throwing.
            if (source != null)
            {
                foreach (DataRow row in source.Rows)
                {
                    bool isChecked = (bool)row["check_box_value_member"];
                    this.Properties.Items.Add(new CheckedListBoxItem(row["value_member"], row["display_member"].ToString(), isChecked ? CheckState.Checked : CheckState.Unchecked));
                }
            }
            
            this.EndUpdate();
        }
        #endregion
    }
}
