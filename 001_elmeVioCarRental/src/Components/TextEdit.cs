/*
 * A DevExpress text box whose width stays between 200 and 250 pixels and whose visibility,
 * read-only state and required-field highlight follow the view mode and the logged user's access
 * rights. Callers pass the mode to UpdateBehaviour. It checks the access right against the login
 * model resolved from the Unity container, then picks the behaviour for that mode and applies it
 * to the control and, inside a LayoutControl, to its layout item. Unlike the combo box, it stores
 * no mode and has no buttons to rebuild.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using elmeVio.CarRental.Models;
using Microsoft.Practices.Unity;
using elmeVio.BriraTro.Shared;
using elmeVio.BriraTro.Shared.Enums;
using DevExpress.XtraLayout;
using System.Drawing;
using DevExpress.LookAndFeel;
using DevExpress.Skins;

namespace elmeVio.CarRental.Components
{
    [ToolboxItem(true)]
    public class TextEdit : DevExpress.XtraEditors.TextEdit, IISWComponentValidatable, IISWComponentBehaviours, IISWComponent
	{
        /// <summary>
        /// Used only by the Visible behaviour, to add the pale-yellow highlight outside detail
        /// mode.
        /// </summary>
        private bool mandatory = false;

        // behaviours
        private BaseViewModeComponentBehaviour newModeBehaviour = BaseViewModeComponentBehaviour.Visible;
        private BaseViewModeComponentBehaviour editModeBehaviour = BaseViewModeComponentBehaviour.Visible;
        /// <summary>
        /// Detail mode defaults to read-only, while new and edit modes default to visible.
        /// </summary>
        private BaseViewModeComponentBehaviour detailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
        /// <summary>
        /// The right the logged user must hold; AccessRight.Default means no right is required.
        /// </summary>
        private AccessRight accessRightName = AccessRight.Default;

		public TextEdit()
		{
            this.MinimumSize = new Size(200, 0);
            this.MaximumSize = new Size(250, 0);
		}

        [DefaultValue(false), Category("elmeVio")]
        public bool Mandatory
        {
            get
            {
                return mandatory;
            }
            set
            {
                mandatory = value;
            }
        }

        /// <summary>
        /// Only calls the base, because this class attaches no handlers of its own.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        [DefaultValue(BaseViewModeComponentBehaviour.Visible), Category("elmeVio")]
        public BaseViewModeComponentBehaviour NewModeBehaviour
        {
            get
            {
                return newModeBehaviour;
            }
            set
            {
                newModeBehaviour = value;
            }
        }

        [DefaultValue(BaseViewModeComponentBehaviour.Visible), Category("elmeVio")]
        public BaseViewModeComponentBehaviour EditModeBehaviour
        {
            get
            {
                return editModeBehaviour;
            }
            set
            {
                editModeBehaviour = value;
            }
        }

        [DefaultValue(BaseViewModeComponentBehaviour.ReadOnly), Category("elmeVio")]
        public BaseViewModeComponentBehaviour DetailModeBehaviour
        {
            get
            {
                return detailModeBehaviour;
            }
            set
            {
                detailModeBehaviour = value;
            }
        }

        [DefaultValue(AccessRight.Default), Category("elmeVio")]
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
            var loginModel = ControllerUtils.Default.UnityContainer.Resolve<LoginModel>();
            // AccessRight.Default means no right is needed. Without the right, the control is
            // disabled and hidden and mode behaviour is not applied.
            if (accessRightName != AccessRight.Default && !loginModel.LoggedUser.AccessRights.Contains(accessRightName))
            {
                this.Enabled = false;
                this.Visible = false;
            }
            else
            {
                // Null and CustomMode leave the control's state as it was.
                if (mode != null && mode != BaseViewMode.CustomMode)
                {
                    // Fallback for any mode other than the three checked below.
                    BaseViewModeComponentBehaviour behaviour = BaseViewModeComponentBehaviour.Visible;

                    if (mode == BaseViewMode.DetailMode)
                        behaviour = this.DetailModeBehaviour;
                    if (mode == BaseViewMode.EditMode)
                        behaviour = this.EditModeBehaviour;
                    if (mode == BaseViewMode.NewMode)
                        behaviour = this.NewModeBehaviour;

                    switch (behaviour)
                    {
                        case BaseViewModeComponentBehaviour.Visible:
                            {
                                this.Properties.ReadOnly = false;                             
                                this.Visible = true;
                                // Inside a LayoutControl, the layout item's content is shown as
                                // well, so the surrounding layout follows the control.
                                if (this.Parent is DevExpress.XtraLayout.LayoutControl)
                                    (this.Parent as DevExpress.XtraLayout.LayoutControl).GetItemByControl(this).ContentVisible = true;

                                // Reset first, so a field that is not mandatory, or no longer
                                // mandatory, loses an earlier highlight.
                                Properties.Appearance.Options.UseBackColor = false;
                                if (Mandatory)
                                {
                                    // Example: with DetailModeBehaviour set to Visible and
                                    // Mandatory on, detail mode shows the field editable but
                                    // without the highlight.
                                    if (mode != BaseViewMode.DetailMode)
                                    {
                                        // Pale yellow marks a required field. The disabled
                                        // appearance takes the active skin's disabled-control
                                        // color instead.
                                        Properties.Appearance.BackColor = Color.FromArgb(255, 255, 230);

                                        var sk = DevExpress.Skins.CommonSkins.GetSkin(DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveLookAndFeel);
                                        Properties.AppearanceDisabled.BackColor = sk.Colors.GetColor(DevExpress.Skins.CommonColors.DisabledControl);

                                        Properties.Appearance.Options.UseBackColor = true;
                                    }
                                }
                                break;

                            }
                        case BaseViewModeComponentBehaviour.Hidden:
                            {
                                // Hidden also makes the field read-only and hides its layout item
                                // content.
                                this.Properties.ReadOnly = true;
                                this.Visible = false;
                                if (this.Parent is DevExpress.XtraLayout.LayoutControl)
                                    (this.Parent as DevExpress.XtraLayout.LayoutControl).GetItemByControl(this).ContentVisible = false;
                                Properties.Appearance.Options.UseBackColor = false;
                                break;
                            }
                        case BaseViewModeComponentBehaviour.ReadOnly:
                            {
                                // Unlike the combo box, the read-only case changes no text editor
                                // style.
                                this.Properties.ReadOnly = true;
                                this.Visible = true;
                                if (this.Parent is DevExpress.XtraLayout.LayoutControl)
                                    (this.Parent as DevExpress.XtraLayout.LayoutControl).GetItemByControl(this).ContentVisible = true;
                                Properties.Appearance.Options.UseBackColor = false;
                                break;
                            }
                    }
                }
            }
        }
	}
}
