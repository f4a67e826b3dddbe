/*
 * Extends the DevExpress large bar button so that each screen mode can show, disable or hide it,
 * and so that a required access right can hide it entirely. Four per-mode behaviour properties and
 * an access right sit in plain fields and appear in the designer under one category.
 * UpdateBehaviour reads them with the logged user's rights, resolved from the Unity container, and
 * sets Enabled and Visibility. Nothing here reacts on its own, so it must be called again whenever
 * the mode or the logged user changes.
 */
using DevExpress.XtraBars;
using elmeVio.BriraTro.Models;
using elmeVio.BriraTro.Shared.Enums;
using Microsoft.Practices.Unity;
using System.ComponentModel;

namespace elmeVio.BriraTro.Components
{
    class BarLargeButtonItem : DevExpress.XtraBars.BarLargeButtonItem, IISWComponentBehaviours, IISWComponent
    {
        #region Dispose

        /// <summary>
        /// Only forwards to the base item, because the fields here hold enum values and need no
        /// release.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Each DefaultValue matches the field initializer below, so the designer writes a value
        /// into generated code only when it differs from that default.
        /// </summary>
        [DefaultValue(BaseViewModeComponentBehaviour.Visible)]
        [Category("elmeVio")]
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

        [DefaultValue(BaseViewModeComponentBehaviour.Visible)]
        [Category("elmeVio")]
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

        [DefaultValue(BaseViewModeComponentBehaviour.ReadOnly)]
        [Category("elmeVio")]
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

        [DefaultValue(BaseViewModeComponentBehaviour.Visible)]
        [Category("elmeVio")]
        public BaseViewModeComponentBehaviour CustomModeBehaviour
        {
            get
            {
                return this.customModeBehaviour;
            }
            set
            {
                this.customModeBehaviour = value;
            }
        }
        /// <summary>
        /// None means no right is needed; any other value is looked up in the logged user's
        /// AccessRights by UpdateBehaviour.
        /// </summary>
        [DefaultValue(AccessRight.None)]
        [Category("elmeVio")]
        public AccessRight AccessRightName
        {
            get
            {
                return this.accessRightName;
            }
            set
            {
                this.accessRightName = value;
            }
        }

        #endregion

        #region Variables

        /// <summary>
        /// These initial values must stay equal to the DefaultValue attributes above, or values
        /// written by the designer stop matching the real defaults.
        /// </summary>
        BaseViewModeComponentBehaviour newModeBehaviour = BaseViewModeComponentBehaviour.Visible;
        BaseViewModeComponentBehaviour editModeBehaviour = BaseViewModeComponentBehaviour.Visible;
        BaseViewModeComponentBehaviour detailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
        BaseViewModeComponentBehaviour customModeBehaviour = BaseViewModeComponentBehaviour.Visible;
        AccessRight accessRightName = AccessRight.None;

        #endregion        

        #region Methods        
        /// <summary>
        /// Sets Enabled and Visibility from the mode. A null mode, or any mode other than Detail,
        /// Edit, New and Custom, takes the first branch and keeps the Visible default, so the
        /// button is enabled and shown. Example: DetailMode with default settings picks ReadOnly,
        /// which gives Enabled false and Visibility Always.
        /// </summary>
        public void UpdateBehaviour(BaseViewMode? mode)
        {

            // LoggedUser is read only when a right is required. In that case a call before login,
            // or after logout, finds LoggedUser null and the right missing.
            if (this.accessRightName == AccessRight.None || ControllerUtils.Default.UnityContainer.Resolve<LoginModel>().LoggedUser?.AccessRights.Contains(accessRightName) == true)
            {
                if (mode != BaseViewMode.CustomMode)
                {
                    BaseViewModeComponentBehaviour behaviour = BaseViewModeComponentBehaviour.Visible;

                    // The modes are distinct values, so at most one of these three assignments
                    // runs.
                    if (mode == BaseViewMode.DetailMode)
                        behaviour = this.DetailModeBehaviour;
                    if (mode == BaseViewMode.EditMode)
                        behaviour = this.EditModeBehaviour;
                    if (mode == BaseViewMode.NewMode)
                        behaviour = this.NewModeBehaviour;

                    // These are separate ifs, so a behaviour value that matches none of the three
                    // leaves Enabled and Visibility as they were.
                    if (behaviour == BaseViewModeComponentBehaviour.Visible)
                    {
                        this.Enabled = true;
                        this.Visibility = BarItemVisibility.Always;
                    }
                    if (behaviour == BaseViewModeComponentBehaviour.Hidden)
                    {
                        this.Enabled = false;
                        this.Visibility = BarItemVisibility.Never;
                    }
                    if (behaviour == BaseViewModeComponentBehaviour.ReadOnly)
                    {
                        this.Enabled = false;
                        this.Visibility = BarItemVisibility.Always;
                    }
                }
                else if (mode == BaseViewMode.CustomMode)
                {
                    BaseViewModeComponentBehaviour behaviour = BaseViewModeComponentBehaviour.Visible;

                    // Always true inside this branch, where CustomModeBehaviour is the only
                    // setting used.
                    if (mode == BaseViewMode.CustomMode)
                        behaviour = this.CustomModeBehaviour;

                    if (behaviour == BaseViewModeComponentBehaviour.Visible)
                    {
                        this.Enabled = true;
                        this.Visibility = BarItemVisibility.Always;
                    }
                    if (behaviour == BaseViewModeComponentBehaviour.Hidden)
                    {
                        this.Enabled = false;
                        this.Visibility = BarItemVisibility.Never;
                    }
                    if (behaviour == BaseViewModeComponentBehaviour.ReadOnly)
                    {
                        this.Enabled = false;
                        this.Visibility = BarItemVisibility.Always;
                    }
                }
            }
            else {
                // A missing right hides and disables the button in every mode, whatever the
                // per-mode settings say.
                this.Enabled = false;
                this.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }
        #endregion

    }
}
