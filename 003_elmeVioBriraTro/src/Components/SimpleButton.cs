/*
 * Button that enables, disables or hides itself according to the form's view mode and the user's
 * access rights. Unlike the editors it also has a behaviour for CustomMode, so CustomMode leads to
 * a configured state rather than leaving the button as it was. UpdateBehaviour resolves the logged
 * user from the Unity container only when AccessRightName is set, picks the behaviour for the mode
 * and maps it onto Enabled and Visible.
 */
using DevExpress.XtraEditors;
using elmeVio.BriraTro.Models;
using elmeVio.BriraTro.Shared.Dtos;
using elmeVio.BriraTro.Shared.Enums;
using Microsoft.Practices.Unity;
using System.ComponentModel;

namespace elmeVio.BriraTro.Components
{
    [ToolboxItem(true)]
    public class SimpleButton : DevExpress.XtraEditors.SimpleButton, IISWComponentBehaviours, IISWComponent
    {
        private BaseViewModeComponentBehaviour newModeBehaviour = BaseViewModeComponentBehaviour.Visible;
        private BaseViewModeComponentBehaviour editModeBehaviour = BaseViewModeComponentBehaviour.Visible;
        private BaseViewModeComponentBehaviour detailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
        /// <summary>
        /// Used only when the mode is CustomMode; defaults to Visible, so the button stays usable
        /// in a custom mode unless configured otherwise.
        /// </summary>
        private BaseViewModeComponentBehaviour customModeBehaviour = BaseViewModeComponentBehaviour.Visible;
        private AccessRight accessRightName = AccessRight.NotDefined;

        public SimpleButton(): base()
        {

        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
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

        [Category("elmeVio"), DefaultValue(BaseViewModeComponentBehaviour.Visible)]
        public BaseViewModeComponentBehaviour CustomModeBehaviour
        {
            get { return customModeBehaviour; }
            set { customModeBehaviour = value; }
        }

        [Category("elmeVio"), DefaultValue(AccessRight.NotDefined)]
        public AccessRight AccessRightName
        {
            get { return accessRightName; }
            set { accessRightName = value; }
        }

        public void UpdateBehaviour(BaseViewMode? mode)
        {
            // The || short-circuits, so with NotDefined no container lookup happens.
            if (accessRightName == AccessRight.NotDefined || ControllerUtils.Default.UnityContainer.Resolve<LoginModel>().LoggedUser.AccessRights.Contains(accessRightName))
            {
                // Null and any mode other than the three named ones keep the Visible default and
                // leave the button enabled.
                if ((mode != BaseViewMode.CustomMode))
                {
                    BaseViewModeComponentBehaviour ModeBehaviour = BaseViewModeComponentBehaviour.Visible;
                    // Example: with defaults, DetailMode gives ReadOnly, so the button shows but
                    // cannot be clicked; EditMode and NewMode give Visible.
                    if (mode == BaseViewMode.DetailMode) ModeBehaviour = DetailModeBehaviour;
                    if (mode == BaseViewMode.EditMode) ModeBehaviour = EditModeBehaviour;
                    if (mode == BaseViewMode.NewMode) ModeBehaviour = NewModeBehaviour;

                    // Each behaviour maps to a pair: Visible gives enabled and shown, Hidden gives
                    // disabled and hidden, ReadOnly gives disabled but shown, since a button has
                    // no read-only flag.
                    if(ModeBehaviour == BaseViewModeComponentBehaviour.Visible)
                    {
                        this.Enabled = true;
                        Visible = true;
                    }
                    if (ModeBehaviour == BaseViewModeComponentBehaviour.Hidden)
                    {
                        this.Enabled = false;
                        Visible = false;
                    }
                    if(ModeBehaviour == BaseViewModeComponentBehaviour.ReadOnly)
                    {
                        this.Enabled = false;
                        Visible = true;
                    }
                }
                else
                {
                    // Reached only for CustomMode; the behaviour comes from CustomModeBehaviour
                    // and is mapped the same way as above.
                    if(mode == BaseViewMode.CustomMode)
                    {
                        BaseViewModeComponentBehaviour ModeBehaviour = BaseViewModeComponentBehaviour.Visible;
                        if (mode == BaseViewMode.CustomMode) ModeBehaviour = CustomModeBehaviour;

                        if (ModeBehaviour == BaseViewModeComponentBehaviour.Visible)
                        {
                            this.Enabled = true;
                            Visible = true;
                        }
                        if (ModeBehaviour == BaseViewModeComponentBehaviour.Hidden)
                        {
                            this.Enabled = false;
                            Visible = false;
                        }
                        if (ModeBehaviour == BaseViewModeComponentBehaviour.ReadOnly)
                        {
                            this.Enabled = false;
                            Visible = true;
                        }
                    }
                }
            }
            else 
            {
                // Without the right the button is disabled and hidden whatever the mode; a later
                // call for a user holding the right sets both again through the mode branches.
                Enabled = false;
                Visible = false;
            }
        }
    }
}
