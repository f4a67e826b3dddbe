/*
 * An image slider whose visibility follows the form's view mode and the logged-in user's access
 * right. UpdateBehaviour picks NewModeBehaviour, EditModeBehaviour or DetailModeBehaviour from the
 * mode and turns the chosen setting into a Visible value. That choice is the only effect of the
 * mode settings.
 */
using DevExpress.Accessibility;
using DevExpress.Utils;
using DevExpress.Utils.Gesture;
using DevExpress.Utils.Paint;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using elmeVio.CarRental.Models;
using elmeVio.BriraTro.Shared.Enums;
using Microsoft.Practices.Unity;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace elmeVio.CarRental.Components
{
    [ToolboxItem(true)]
    public class ImageSlider : DevExpress.XtraEditors.Controls.ImageSlider, IISWComponentValidatable, IISWComponentBehaviours, IISWComponent
    {
          #region ELMEVIOProperties

        private bool m_Mandatory = false;
        /// <summary>
        /// UpdateBehaviour reads these per-mode settings. With the defaults the slider is shown in
        /// every mode, since ReadOnly also shows it here.
        /// </summary>
        BaseViewModeComponentBehaviour m_newModeBehaviour = BaseViewModeComponentBehaviour.Visible;
        BaseViewModeComponentBehaviour m_editModeBehaviour = BaseViewModeComponentBehaviour.Visible;
        BaseViewModeComponentBehaviour m_detailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
        /// <summary>
        /// Default requires no right. Any other value must be held by the logged-in user.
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
        /// A null mode matches none of the three named modes and falls back to Visible. CustomMode
        /// leaves the slider as it is. Example: with NewModeBehaviour set to Hidden, NewMode hides
        /// the slider, and every other setting shows it.
        /// </summary>
        public void UpdateBehaviour(BaseViewMode? mode)
        {
            // Enabled is changed only in the denied branch below. The mode branches leave it as it
            // is.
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
                        this.Visible = true;
                    }

                    if (behaviour == BaseViewModeComponentBehaviour.Hidden)
                    {
                        this.Visible = false;
                    }

                    // ReadOnly shows the slider exactly as Visible does. No editing state is
                    // touched.
                    if (behaviour == BaseViewModeComponentBehaviour.ReadOnly)
                    {
                        this.Visible = true;
                    }
                }
            }
            else
            {
                // Without the right, the slider is disabled and hidden whatever the mode.
                this.Enabled = false;
                this.Visible = false;
            }
        }
        #endregion
    }
}
