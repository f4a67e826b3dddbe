/*
 * A fixed-width button whose state follows the form's view mode and the logged-in user's access
 * right. Unlike the editors, it has a fourth setting, CustomModeBehaviour, so UpdateBehaviour also
 * handles CustomMode. Every permitted mode maps to one setting, which becomes a pair of Enabled
 * and Visible values. The button's layout item is never touched.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using elmeVio.CarRental.Models;
using elmeVio.BriraTro.Shared.Enums;
using Microsoft.Practices.Unity;
using System;
using System.ComponentModel;
using System.Drawing;

namespace elmeVio.CarRental.Components
{
    [ToolboxItem(true)]
    public class SimpleButton : DevExpress.XtraEditors.SimpleButton, IISWComponentBehaviours, IISWComponent
    {
        #region ELMEVIOProperties

        BaseViewModeComponentBehaviour m_newModeBehaviour = BaseViewModeComponentBehaviour.Visible;
        BaseViewModeComponentBehaviour m_editModeBehaviour = BaseViewModeComponentBehaviour.Visible;
        BaseViewModeComponentBehaviour m_detailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
        /// <summary>
        /// Used only for CustomMode. By default it gives an enabled, visible button.
        /// </summary>
        BaseViewModeComponentBehaviour m_customModeBehaviour = BaseViewModeComponentBehaviour.Visible;
        /// <summary>
        /// Default needs no right. Any other value must be among the logged-in user's AccessRights.
        /// </summary>
        AccessRight m_accessRightName = AccessRight.Default;
      

        public SimpleButton()
            : base()
        {
            // Equal minimum and maximum widths pin the button at 150 pixels. The zero height
            // leaves the height free.
            MinimumSize = new Size(150, 0);
            MaximumSize = new Size(150, 0);
           
        }

        protected override void Dispose(Boolean disposing)
        {
            // Only forwards to the base class. The fields here are plain enum values with nothing
            // to release.
            base.Dispose(disposing);
          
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
        
        [Category("elmeVio"), DefaultValue(BaseViewModeComponentBehaviour.Visible)]
        public BaseViewModeComponentBehaviour CustomModeBehaviour
        {
            get { return m_customModeBehaviour; }
            set { m_customModeBehaviour = value; }
        }

        [Category("elmeVio"), DefaultValue(AccessRight.Default)]
        public AccessRight AccessRightName
        {
            get { return m_accessRightName; }
            set { m_accessRightName = value; }
        }


        /// <summary>
        /// Example: EditMode with EditModeBehaviour set to ReadOnly gives Enabled false and Visible
        /// true. A null mode takes the first branch, matches no mode, and yields an enabled,
        /// visible button.
        /// </summary>
        public void UpdateBehaviour(BaseViewMode? mode)
        {
            // Users without the right get a disabled, hidden button in every mode, CustomMode
            // included.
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

                    // Visible enables and shows the button, Hidden disables and hides it, and
                    // ReadOnly disables it but keeps it shown.
                    if (behaviour == BaseViewModeComponentBehaviour.Visible)
                    {
                        this.Enabled = true;
                        this.Visible = true;
                    }

                    if (behaviour == BaseViewModeComponentBehaviour.Hidden)
                    {
                        this.Enabled = false;
                        this.Visible = false;
                    }

                    if (behaviour == BaseViewModeComponentBehaviour.ReadOnly)
                    {
                        this.Enabled = false;
                        this.Visible = true;
                    }
                }
                else
                {
                    {
                        // In this branch the mode is always CustomMode, so the setting used is
                        // always CustomModeBehaviour.
                        if (mode == BaseViewMode.CustomMode)
                        {
                            BaseViewModeComponentBehaviour behaviour = BaseViewModeComponentBehaviour.Visible;

                            if (mode == BaseViewMode.CustomMode)
                                behaviour = CustomModeBehaviour;

                            // CustomModeBehaviour is applied with the same three rules as the
                            // other modes.
                            if (behaviour == BaseViewModeComponentBehaviour.Visible)
                            {
                                this.Enabled = true;
                                this.Visible = true;
                            }

                            if (behaviour == BaseViewModeComponentBehaviour.Hidden)
                            {
                                this.Enabled = false;
                                this.Visible = false;
                            }

                            if (behaviour == BaseViewModeComponentBehaviour.ReadOnly)
                            {
                                this.Enabled = false;
                                this.Visible = true;
                            }
                        }
                    }
                }
            }
            else
            {
                this.Enabled = false;
                this.Visible = false;
            }
        }
        #endregion

    }
}
