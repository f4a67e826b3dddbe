/*
 * Multi-line text editor that adapts to the form's view mode and the user's access rights.
 * UpdateBehaviour checks AccessRightName against the logged user from the Unity container, maps
 * New, Edit or Detail mode to its configured behaviour, then sets the read-only flag, visibility,
 * the enclosing LayoutControl item and, for mandatory fields, a highlight background. Its state
 * changes only when UpdateBehaviour is called.
 */
using DevExpress.XtraEditors;
using elmeVio.BriraTro.Models;
using elmeVio.BriraTro.Shared.Dtos;
using elmeVio.BriraTro.Shared.Enums;
using Microsoft.Practices.Unity;
using System;
using System.ComponentModel;

namespace elmeVio.BriraTro.Components
{
    [ToolboxItem(true)]
    internal class MemoEdit : DevExpress.XtraEditors.MemoEdit, IISWComponentValidatable, IISWComponentBehaviours, IISWComponent
    {
        private bool mandatory = false;
        private BaseViewModeComponentBehaviour newModeBehaviour = BaseViewModeComponentBehaviour.Visible;
        private BaseViewModeComponentBehaviour editModeBehaviour = BaseViewModeComponentBehaviour.Visible;
        /// <summary>
        /// The ReadOnly default for detail mode keeps the text visible but uneditable when a record
        /// is only viewed.
        /// </summary>
        private BaseViewModeComponentBehaviour detailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
        private AccessRight accessRightName = AccessRight.NotDefined;

        [Category("elmeVio"), DefaultValue(false)]
        public bool Mandatory
        {
            get { return mandatory; }
            set { mandatory = value; }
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
            // The container is resolved only when a right is set, since || stops at NotDefined.
            if (accessRightName == AccessRight.NotDefined || ControllerUtils.Default.UnityContainer.Resolve<LoginModel>().LoggedUser.AccessRights.Contains(accessRightName))
            {
                // For a null mode this comparison is true and none of the checks below match, so
                // the Visible default applies; CustomMode changes nothing.
                if ((mode != BaseViewMode.CustomMode))
                {
                    BaseViewModeComponentBehaviour ModeBehaviour = BaseViewModeComponentBehaviour.Visible;
                    if (mode == BaseViewMode.DetailMode) ModeBehaviour = DetailModeBehaviour;
                    if (mode == BaseViewMode.EditMode) ModeBehaviour = EditModeBehaviour;
                    if (mode == BaseViewMode.NewMode) ModeBehaviour = NewModeBehaviour;
                
                    if(ModeBehaviour == BaseViewModeComponentBehaviour.Visible)
                    {
                        // Editing is blocked by the read-only flag rather than by Enabled, and the
                        // permitted branch never sets Enabled.
                        Properties.ReadOnly = false;
                        Visible = true;
                        // The parent test uses is, so an editor outside a LayoutControl only
                        // changes its own Visible.
                        if (this.Parent is DevExpress.XtraLayout.LayoutControl)
                        {
                            (this.Parent as DevExpress.XtraLayout.LayoutControl).GetItemByControl(this).ContentVisible = true;
                        }
                        // Reset first so the tint from an earlier call is dropped when the field
                        // is no longer mandatory or the mode is detail.
                        Properties.Appearance.Options.UseBackColor = false;

                        // Example: Mandatory true in EditMode with the default Visible behaviour
                        // gets the tint; the same field in DetailMode made Visible gets none.
                        if (Mandatory && mode != BaseViewMode.DetailMode)
                        {
                            Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 230);
                            DevExpress.Skins.Skin skin = DevExpress.Skins.CommonSkins.GetSkin(DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveLookAndFeel);
                            // The disabled appearance takes the active skin's disabled colour, so
                            // a disabled memo uses the skin's look instead of the tint.
                            Properties.AppearanceDisabled.BackColor = skin.Colors.GetColor(DevExpress.Skins.CommonColors.DisabledControl);
                            Properties.Appearance.Options.UseBackColor = true;
                        }
                    }
                    if (ModeBehaviour == BaseViewModeComponentBehaviour.Hidden)
                    {
                        Properties.ReadOnly = true;
                        Visible = false;
                        if (this.Parent is DevExpress.XtraLayout.LayoutControl)
                        {
                            (this.Parent as DevExpress.XtraLayout.LayoutControl).GetItemByControl(this).ContentVisible = false;
                        }
                       
                        // Hidden and ReadOnly also clear the tint, so only a visible, editable
                        // field is highlighted.
                        Properties.Appearance.Options.UseBackColor = false;
                    }
                    if (ModeBehaviour == BaseViewModeComponentBehaviour.ReadOnly)
                    {
                        Properties.ReadOnly = true;
                        Visible = true;
                        if (this.Parent is DevExpress.XtraLayout.LayoutControl)
                        {
                            (this.Parent as DevExpress.XtraLayout.LayoutControl).GetItemByControl(this).ContentVisible = true;
                        }
                        Properties.Appearance.Options.UseBackColor = false;
                    }
                }
            }
            else 
            {
                Enabled = false;
                Visible = false;
            }
        }
    }
}
