/*
 * Bar button that shows, hides or disables itself for the current form mode and the logged-in
 * user's access rights. Each mode has its own stored behaviour, set in the designer under the
 * elmeVio category, and UpdateBehaviour reads the one for the given mode and turns it into Enabled
 * and Visibility values. A set access right is checked first and overrides every mode behaviour,
 * so a user lacking it never sees the item. The item keeps no state beyond these settings, so
 * UpdateBehaviour has to be called again whenever the mode or the logged-in user changes.
 */
using System.ComponentModel;
using DevExpress.XtraBars;
using Microsoft.Practices.Unity;
using elmeVio.CarRental.Models;
using elmeVio.BriraTro.Shared.Enums;

namespace elmeVio.CarRental.Components
{
    internal class BarLargeButtonItem : DevExpress.XtraBars.BarLargeButtonItem, IISWComponentBehaviours, IISWComponent
    {
        private BaseViewModeComponentBehaviour newModeBehaviour;
        private BaseViewModeComponentBehaviour editModeBehaviour;
        /// <summary>
        /// Only this field is initialised, matching its DefaultValue of ReadOnly; the designer
        /// writes no value equal to DefaultValue, so this initialiser is what makes a new item show
        /// disabled in detail mode at run time.
        /// </summary>
        private BaseViewModeComponentBehaviour detailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
        private BaseViewModeComponentBehaviour customModeBehaviour;
        private AccessRight accessRightName;

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        [DefaultValue(BaseViewModeComponentBehaviour.Visible)]
        [Category("elmeVio")]
        public BaseViewModeComponentBehaviour NewModeBehaviour
        {
            get { return newModeBehaviour; }
            set { newModeBehaviour = value; }
        }

        [DefaultValue(BaseViewModeComponentBehaviour.Visible)]
        [Category("elmeVio")]
        public BaseViewModeComponentBehaviour EditModeBehaviour
        {
            get { return editModeBehaviour; }
            set { editModeBehaviour = value; }
        }

        [DefaultValue(BaseViewModeComponentBehaviour.ReadOnly)]
        [Category("elmeVio")]
        public BaseViewModeComponentBehaviour DetailModeBehaviour
        {
            get { return detailModeBehaviour; }
            set { detailModeBehaviour = value; }
        }

        [DefaultValue(BaseViewModeComponentBehaviour.Visible)]
        [Category("elmeVio")]
        public BaseViewModeComponentBehaviour CustomModeBehaviour
        {
            get { return customModeBehaviour; }
            set { customModeBehaviour = value; }
        }

        /// <summary>
        /// AccessRight.Default means no right is required; any other value must appear in
        /// LoggedUser.AccessRights for the item to be shown.
        /// </summary>
        [DefaultValue(AccessRight.Default)]
        [Category("elmeVio")]
        public AccessRight AccessRightName {
            get
            {
                return accessRightName;
            }
            set
            {
                accessRightName = value;
            }
        }

        /// <summary>
        /// A null mode matches none of the comparisons below, so it takes the first branch with
        /// behaviour left at Visible and ends up enabled and shown.
        /// </summary>
        public void UpdateBehaviour(BaseViewMode? mode)
        {
            // Resolves the logged-in user only when a right is set; LoggedUser being null, for
            // example after logout, counts as the right missing.
            if (accessRightName == AccessRight.Default || ControllerUtils.Default.UnityContainer.Resolve<LoginModel>().LoggedUser?.AccessRights.Contains(accessRightName) == true)
            {
                if (mode != BaseViewMode.CustomMode)
                {
                    // Starts as Visible so any mode other than Detail, Edit and New shows the
                    // item; for example DetailMode with the default ReadOnly gives Enabled false
                    // and Visibility Always, a greyed-out button.
                    BaseViewModeComponentBehaviour behaviour = BaseViewModeComponentBehaviour.Visible;
                    if (mode == BaseViewMode.DetailMode)
                        behaviour = DetailModeBehaviour;
                    if (mode == BaseViewMode.EditMode)
                        behaviour = EditModeBehaviour;
                    if (mode == BaseViewMode.NewMode)
                        behaviour = NewModeBehaviour;
                    // The three checks are independent; a behaviour matching none of them leaves
                    // Enabled and Visibility as the previous call set them.
                    if (behaviour == BaseViewModeComponentBehaviour.Visible)
                    {
                        Enabled = true;
                        Visibility = BarItemVisibility.Always;
                    }
                    if (behaviour == BaseViewModeComponentBehaviour.Hidden)
                    {
                        Enabled = false;
                        Visibility = BarItemVisibility.Never;
                    }
                    if (behaviour == BaseViewModeComponentBehaviour.ReadOnly)
                    {
                        Enabled = false;
                        Visibility = BarItemVisibility.Always;
                    }
                }
                else
                {
                    // Only CustomMode reaches this branch, so it reads CustomModeBehaviour and
                    // applies the same three-way mapping as above.
                    if (mode == BaseViewMode.CustomMode)
                    {
                        BaseViewModeComponentBehaviour behaviour = BaseViewModeComponentBehaviour.Visible;
                        if (mode == BaseViewMode.CustomMode)
                            behaviour = CustomModeBehaviour;
                        if (behaviour == BaseViewModeComponentBehaviour.Visible)
                        {
                            Enabled = true;
                            Visibility = BarItemVisibility.Always;
                        }
                        if (behaviour == BaseViewModeComponentBehaviour.Hidden)
                        {
                            Enabled = false;
                            Visibility = BarItemVisibility.Never;
                        }
                        if (behaviour == BaseViewModeComponentBehaviour.ReadOnly)
                        {
                            Enabled = false;
                            Visibility = BarItemVisibility.Always;
                        }
                    }
                }
            } else
            {
                // Missing access right: the item is hidden and disabled whatever the mode, so no
                // mode behaviour can make it visible.
                Enabled = false;
                Visibility = BarItemVisibility.Never;
            }
        }
    }
}
