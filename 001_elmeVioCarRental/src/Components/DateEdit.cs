/*
 * Extends the DevExpress date editor with designer-set flags that UpdateBehaviour applies when a
 * view changes mode. The flags are an access right that can disable and hide the control, a
 * per-mode choice of editable, read-only or hidden, and a tint for mandatory fields. The caller
 * passes the current mode, and the method checks the logged-in user from the Unity container and
 * picks the behaviour for that mode. It then sets the read-only state, the first button, the
 * visibility of the control and of its layout item, and the back color.
 */
using DevExpress.Skins;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using elmeVio.CarRental.Models;
using elmeVio.BriraTro.Shared.Enums;
using Microsoft.Practices.Unity;
using System;
using System.ComponentModel;
using System.Drawing;

namespace elmeVio.CarRental.Components
{
    [ToolboxItem(true)]
    class DateEdit : DevExpress.XtraEditors.DateEdit, IISWComponentValidatable, IISWComponentBehaviours, IISWComponent
    {
        /// <summary>
        /// Read by UpdateBehaviour, which tints the editor when this is set and the mode isn't
        /// DetailMode.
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
        /// Behaviour applied when UpdateBehaviour receives NewMode; the edit and detail
        /// counterparts below work the same way.
        /// </summary>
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
        /// Initialized to ReadOnly to match its DefaultValue attribute, so a new control is
        /// read-only in detail mode unless the designer sets otherwise.
        /// </summary>
        private BaseViewModeComponentBehaviour detailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;

        /// <summary>
        /// Right the logged-in user must hold for the control to be shown; Default skips the check.
        /// </summary>
        [DefaultValue(AccessRight.Default)]
        [Category("elmeVio")]
        public AccessRight AccessRightName
        {
            get { return accessRightName; }
            set { accessRightName = value; }
        }

        private AccessRight accessRightName;

        /// <summary>
        /// Width is held between 200 and 250 pixels; a height of 0 leaves the height unconstrained.
        /// </summary>
        public DateEdit()
        {
            this.MinimumSize = new Size(200, 0);
            this.MaximumSize = new Size(250, 0);
        }


        public void UpdateBehaviour(BaseViewMode? mode)
        {
            

            // LoginModel is resolved from the container on every call rather than kept in the
            // control.
            if (accessRightName == AccessRight.Default ||
                ControllerUtils.Default.UnityContainer.Resolve<LoginModel>().LoggedUser.AccessRights.Contains(accessRightName))
            {
                // CustomMode leaves the control's current state untouched.
                if (mode != BaseViewMode.CustomMode)
                {

                    //Control behaviour
                    var currentBehaviour = BaseViewModeComponentBehaviour.Visible;
                    // A null mode keeps the Visible default, so UpdateBehaviour(null) makes the
                    // field editable.
                    if (mode == BaseViewMode.DetailMode)
                        currentBehaviour = this.DetailModeBehaviour;
                    if (mode == BaseViewMode.EditMode)
                        currentBehaviour = this.EditModeBehaviour;
                    if (mode == BaseViewMode.NewMode)
                        currentBehaviour = this.NewModeBehaviour;

                    if (currentBehaviour == BaseViewModeComponentBehaviour.Visible)
                    {
                        this.Properties.ReadOnly = false;
                        // The ReadOnly branch hides the first button, so it has to be shown again
                        // here when the field becomes editable.
                        this.Properties.Buttons[0].Visible = true;

                        this.Visible = true;
                        if (this.Parent is LayoutControl)
                        {
                            (this.Parent as LayoutControl).GetItemByControl(this).ContentVisible = true;
                        }

                        // The tint is reset first, so a field tinted earlier loses it when the
                        // conditions below fail, e.g. a Visible field switched into DetailMode.
                        this.Properties.Appearance.Options.UseBackColor = false;
                        if (this.Mandatory)
                        {
                            if (mode != BaseViewMode.DetailMode)
                            {
                                // Light yellow back color marks a required field, and the disabled
                                // back color is set to the active skin's disabled-control color.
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
                        }

                        this.Properties.Appearance.Options.UseBackColor = false;
                    }

                    if (currentBehaviour == BaseViewModeComponentBehaviour.ReadOnly)
                    {
                        this.Properties.ReadOnly = true;
                        // Read-only also hides the first button, so it can't be pressed.
                        this.Properties.Buttons[0].Visible = false;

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
                // Without the right the control is disabled and hidden whatever the mode.
                this.Enabled = false;
                this.Visible = false;
            }
        }
    }
}
