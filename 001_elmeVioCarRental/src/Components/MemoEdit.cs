/*
 * A multi-line text editor for forms that switch between new, edit, detail and custom view modes.
 * UpdateBehaviour checks the editor's access right against the logged-in user and maps the mode to
 * one of three per-mode settings. It applies that setting through Properties.ReadOnly, Visible and
 * the host LayoutControl item. Mandatory fields that are editable outside detail mode also get a
 * light-yellow background.
 */
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using elmeVio.CarRental.Models;
using elmeVio.BriraTro.Shared.Enums;
using Microsoft.Practices.Unity;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace elmeVio.CarRental.Components
{
    [ToolboxItem(true)]
    class MemoEdit : DevExpress.XtraEditors.MemoEdit, IISWComponentValidatable, IISWComponentBehaviours, IISWComponent
    {
        #region ELMEVIOProperties

        /// <summary>
        /// UpdateBehaviour reads this to decide whether to paint the required-field background.
        /// </summary>
        private bool m_Mandatory = false;
        BaseViewModeComponentBehaviour m_newModeBehaviour = BaseViewModeComponentBehaviour.Visible;
        BaseViewModeComponentBehaviour m_editModeBehaviour = BaseViewModeComponentBehaviour.Visible;
        /// <summary>
        /// By default detail mode gives a shown but read-only editor, and new and edit modes give
        /// an editable one.
        /// </summary>
        BaseViewModeComponentBehaviour m_detailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
        /// <summary>
        /// Default needs no right. Any other value must be in the logged-in user's AccessRights.
        /// </summary>
        AccessRight m_accessRightName = AccessRight.Default;

        [Category("elmeVio"), DefaultValue(false)]
        public bool Mandatory
        {
            get { return m_Mandatory; }
            set { m_Mandatory = value; }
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
        /// A null mode is not CustomMode and matches no named mode, so it is handled as Visible
        /// and, if Mandatory is set, highlighted. CustomMode changes nothing.
        /// </summary>
        public void UpdateBehaviour(BaseViewMode? mode)
        {
            // LoginModel is resolved on each call unless the right is Default, which
            // short-circuits the check.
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
                        this.Properties.ReadOnly = false;
                        this.Visible = true;
                        // In a LayoutControl, the item's ContentVisible is kept in step with
                        // Visible for each of the three settings.
                        if (this.Parent is LayoutControl)
                        {
                            LayoutControlItem item = (this.Parent as LayoutControl).GetItemByControl(this) as LayoutControlItem;
                            item.ContentVisible = true;
                        }

                        // Cleared before the Mandatory check, so a switch to a hidden or read-only
                        // mode, or to detail mode, drops an earlier highlight.
                        this.Properties.Appearance.Options.UseBackColor = false;
                        if (this.Mandatory)
                        {
                            // Example: with DetailModeBehaviour set to Visible, DetailMode reaches
                            // this point as editable but keeps the default background.
                            if ((mode) != BaseViewMode.DetailMode)
                            {
                                // The disabled background takes the active skin's DisabledControl
                                // colour rather than a fixed value.
                                this.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 230);
                                var skin = CommonSkins.GetSkin(UserLookAndFeel.Default.ActiveLookAndFeel);
                                this.Properties.AppearanceDisabled.BackColor = skin.Colors.GetColor(CommonColors.DisabledControl);
                                this.Properties.Appearance.Options.UseBackColor = true;
                            }
                        }
                    }

                    if (behaviour == BaseViewModeComponentBehaviour.Hidden)
                    {
                        // Hidden also makes the text read-only, so it cannot be changed while not
                        // shown.
                        this.Properties.ReadOnly = true;
                        this.Visible = false;
                        if (this.Parent is LayoutControl)
                        {
                            LayoutControlItem item = (this.Parent as LayoutControl).GetItemByControl(this) as LayoutControlItem;
                            item.ContentVisible = false;
                        }

                        this.Properties.Appearance.Options.UseBackColor = false;
                    }

                    if (behaviour == BaseViewModeComponentBehaviour.ReadOnly)
                    {
                        // Read-only keeps the editor enabled and visible. Enabled is only turned
                        // off in the denied branch.
                        this.Properties.ReadOnly = true;
                        this.Visible = true;
                        if (this.Parent is LayoutControl)
                        {
                            LayoutControlItem item = (this.Parent as LayoutControl).GetItemByControl(this) as LayoutControlItem;
                            item.ContentVisible = true;
                        }

                        this.Properties.Appearance.Options.UseBackColor = false;
                    }
                }
            }
            else
            {
                // Without the right, the editor is disabled and hidden whatever the mode, and its
                // layout item's ContentVisible is left as it was.
                this.Enabled = false;
                this.Visible = false;
            }
        }
        #endregion
    }
}
