/*
 * Extends the DevExpress date editor with designer-set flags that decide, for each view mode,
 * whether the field is editable, read-only or hidden, and whether it gets the mandatory back
 * colour. Callers pass the form's current mode to UpdateBehaviour. That call first checks the
 * field's access right against the logged-in user resolved from the Unity container. It then picks
 * the behaviour for that mode and applies read-only state, drop-down button visibility, control
 * and layout-item visibility and back colour. Setting the properties alone changes nothing on
 * screen; they take effect on the next UpdateBehaviour call.
 */
using System.ComponentModel;
using DevExpress.LookAndFeel;
using Microsoft.Practices.Unity;
using elmeVio.BriraTro.Models;
using elmeVio.BriraTro.Shared.Enums;

namespace elmeVio.BriraTro.Components
{
    [ToolboxItem(true)]
    internal class DateEdit : DevExpress.XtraEditors.DateEdit, IISWComponentValidatable, IISWComponentBehaviours
    {
        /// <summary>
        /// Read only by UpdateBehaviour, which adds the pale back colour when the field is shown
        /// editable in any mode except detail mode.
        /// </summary>
        private bool mandatory = false;
        /// <summary>
        /// With these defaults the field is editable in new and edit mode and read-only in detail
        /// mode.
        /// </summary>
        private BaseViewModeComponentBehaviour newModeBehaviour = BaseViewModeComponentBehaviour.Visible;
        private BaseViewModeComponentBehaviour editModeBehaviour = BaseViewModeComponentBehaviour.Visible;
        private BaseViewModeComponentBehaviour detailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
        /// <summary>
        /// Undefined skips the access-right check entirely, so the field follows its mode
        /// behaviours for every user.
        /// </summary>
        private AccessRight accessRightName = AccessRight.Undefined;

        public DateEdit()
        {
        }

        /// <summary>
        /// Se il campo data è obbligatorio (boolean)
        /// </summary>
        [DefaultValue(false), Category("elmeVio")]
        public bool Mandatory
        {
            get { return mandatory; }
            set { mandatory = value; }
        }

        /// <summary>
        /// Comportamento in modalità new (BaseViewModeComponentBehaviour)
        /// </summary>
        [DefaultValue(BaseViewModeComponentBehaviour.Visible), Category("elmeVio")]
        public BaseViewModeComponentBehaviour NewModeBehaviour
        {
            get { return newModeBehaviour; }
            set { newModeBehaviour = value; }
        }

        /// <summary>
        /// Comportamento in modalità edit (BaseViewModeComponentBehaviour)
        /// </summary>
        [DefaultValue(BaseViewModeComponentBehaviour.Visible), Category("elmeVio")]
        public BaseViewModeComponentBehaviour EditModeBehaviour
        {
            get { return editModeBehaviour; }
            set { editModeBehaviour = value; }
        }

        /// <summary>
        /// Comportamento in modalità detail (BaseViewModeComponentBehaviour)
        /// </summary>
        [DefaultValue(BaseViewModeComponentBehaviour.ReadOnly), Category("elmeVio")]
        public BaseViewModeComponentBehaviour DetailModeBehaviour
        {
            get { return detailModeBehaviour; }
            set { detailModeBehaviour = value; }
        }

        /// <summary>
        /// Il nome del componente a cui corrisponde la Access Right
        /// </summary>
        [DefaultValue(AccessRight.Undefined), Category("elmeVio")]
        public AccessRight AccessRightName
        {
            get { return accessRightName; }
            set { accessRightName = value; }
        }

        /// <summary>
        /// A null mode matches none of the three mode tests below, so the behaviour stays Visible
        /// and the field is shown editable. CustomMode leaves every property of this control
        /// untouched.
        /// </summary>
        public void UpdateBehaviour(BaseViewMode? mode)
        {
            // The right is looked up in the LoginModel registered in the Unity container; with
            // Undefined the short-circuit skips that lookup.
            if (this.accessRightName == AccessRight.Undefined || ControllerUtils.Default.UnityContainer.Resolve<LoginModel>().LoggedUser.AccessRights.Contains(this.accessRightName))
            {
                if (mode != BaseViewMode.CustomMode)
                {
                    // Example: EditMode with EditModeBehaviour set to ReadOnly ends as ReadOnly,
                    // while NewMode with the defaults ends as Visible.
                    BaseViewModeComponentBehaviour? componentBehaviour = BaseViewModeComponentBehaviour.Visible;

                    if (mode == BaseViewMode.DetailMode)
                        componentBehaviour = this.DetailModeBehaviour;

                    if (mode == BaseViewMode.EditMode)
                        componentBehaviour = this.EditModeBehaviour;

                    if (mode == BaseViewMode.NewMode)
                        componentBehaviour = this.NewModeBehaviour;

                    // The three branches are independent tests of one value, and each sets every
                    // property it manages, so a later call fully overwrites what an earlier mode
                    // applied.
                    if (componentBehaviour == BaseViewModeComponentBehaviour.Visible)
                    {
                        this.Properties.ReadOnly = false;
                        // Assumes the editor has at least one button; index 0 is shown again here
                        // because the ReadOnly branch hides it.
                        this.Properties.Buttons[0].Visible = true;
                        this.Visible = true;
                        if (this.Parent is DevExpress.XtraLayout.LayoutControl)
                        {
                            ((DevExpress.XtraLayout.LayoutControl)this.Parent).GetItemByControl(this).ContentVisible = true;
                        }
                        // The colour flag is reset first, so the mandatory colour survives only
                        // when the test below applies it again for this mode.
                        this.Properties.Appearance.Options.UseBackColor = false;

                        if (this.Mandatory == true && mode != BaseViewMode.DetailMode)
                        {
                            this.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 230);
                            DevExpress.Skins.Skin currentSkin = DevExpress.Skins.CommonSkins.GetSkin(UserLookAndFeel.Default.ActiveLookAndFeel);
                            // The disabled back colour comes from the active skin, so a disabled
                            // mandatory field shows the skin's normal disabled colour instead of
                            // the tint.
                            this.Properties.AppearanceDisabled.BackColor = currentSkin.Colors.GetColor(DevExpress.Skins.CommonColors.DisabledControl);
                            this.Properties.Appearance.Options.UseBackColor = true;
                        }
                    }
                    if (componentBehaviour == BaseViewModeComponentBehaviour.Hidden)
                    {
                        // Read-only is set as well as hidden, so the value cannot change if the
                        // control is shown again without another UpdateBehaviour call.
                        this.Properties.ReadOnly = true;
                        this.Visible = false;
                        if (this.Parent is DevExpress.XtraLayout.LayoutControl)
                        {
                            ((DevExpress.XtraLayout.LayoutControl)this.Parent).GetItemByControl(this).ContentVisible = false;
                        }
                        this.Properties.Appearance.Options.UseBackColor = false;
                    }

                    if (componentBehaviour == BaseViewModeComponentBehaviour.ReadOnly)
                    {
                        this.Properties.ReadOnly = true;
                        // Hiding the first button stops a read-only field from offering its
                        // drop-down.
                        this.Properties.Buttons[0].Visible = false;
                        this.Visible = true;
                        if (this.Parent is DevExpress.XtraLayout.LayoutControl)
                        {
                            ((DevExpress.XtraLayout.LayoutControl)this.Parent).GetItemByControl(this).ContentVisible = true;
                        }
                        this.Properties.Appearance.Options.UseBackColor = false;
                    }
                }
            }
            else
            {
                // Without the right, the control is disabled and hidden whatever the mode, and the
                // per-mode behaviours are not consulted.
                this.Enabled = false;
                this.Visible = false;
            }
        }
    }
}
