/*
 * Image slider that follows the same view-mode and access-right rules as the other editors but
 * only switches visibility. UpdateBehaviour resolves the logged user from the Unity container when
 * AccessRightName is set, then maps New, Edit or Detail mode to its configured behaviour.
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
    public class ImageSlider : DevExpress.XtraEditors.Controls.ImageSlider, IISWComponentValidatable, IISWComponentBehaviours, IISWComponent
    {
        private bool mandatory = false;
        private BaseViewModeComponentBehaviour newModeBehaviour = BaseViewModeComponentBehaviour.Visible;
        private BaseViewModeComponentBehaviour editModeBehaviour = BaseViewModeComponentBehaviour.Visible;
        /// <summary>
        /// Detail mode defaults to ReadOnly, which for this control just means shown.
        /// </summary>
        private BaseViewModeComponentBehaviour detailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
        private AccessRight accessRightName = AccessRight.NotDefined;

        public ImageSlider()
        {

        }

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

        /// <summary>
        /// Example: with defaults, DetailMode picks ReadOnly and shows the slider, and NewMode
        /// picks Visible and shows it too; only a mode whose behaviour is set to Hidden hides it.
        /// </summary>
        public void UpdateBehaviour(BaseViewMode? mode)
        {
            if (accessRightName == AccessRight.NotDefined || ControllerUtils.Default.UnityContainer.Resolve<LoginModel>().LoggedUser.AccessRights.Contains(accessRightName))
            {
                // CustomMode leaves visibility as it is; a null mode falls through to the Visible
                // default.
                if ((mode != BaseViewMode.CustomMode))
                {
                    BaseViewModeComponentBehaviour ModeBehaviour = BaseViewModeComponentBehaviour.Visible;
                    if (mode == BaseViewMode.DetailMode) ModeBehaviour = DetailModeBehaviour;
                    if (mode == BaseViewMode.EditMode) ModeBehaviour = EditModeBehaviour;
                    if (mode == BaseViewMode.NewMode) ModeBehaviour = NewModeBehaviour;
                
                    // Visible and ReadOnly have the same effect here: the slider is shown and its
                    // Enabled state is left untouched.
                    if(ModeBehaviour == BaseViewModeComponentBehaviour.Visible)
                    {
                        Visible = true;
                    }
                    // Hidden only hides the control; the content visibility of an enclosing layout
                    // item is not changed.
                    if (ModeBehaviour == BaseViewModeComponentBehaviour.Hidden)
                    {
                        Visible = false;
                    }
                    if (ModeBehaviour == BaseViewModeComponentBehaviour.ReadOnly)
                    {
                        Visible = true;
                    }
                }
            }
            else 
            {
                // Only this branch changes Enabled; without the required right the slider is
                // disabled as well as hidden.
                Enabled = false;
                Visible = false;
            }
        }
    }
}
