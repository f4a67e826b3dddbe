/*
 * Extends the DevExpress check editor so that a single UpdateBehaviour call, given the current
 * view mode, makes it editable, read-only or hidden. When an access right is set, it is checked
 * first against the logged-in user resolved from the Unity container. A missing right hides and
 * disables the control whatever the mode. The chosen state is mirrored onto the layout item when
 * the direct parent is a LayoutControl.
 */
using DevExpress.XtraLayout;
using elmeVio.BriraTro.Models;
using elmeVio.BriraTro.Shared.Contracts;
using elmeVio.BriraTro.Shared.Enums;
using System.ComponentModel;
using Microsoft.Practices.Unity;

namespace elmeVio.BriraTro.Components
{
    [ToolboxItem(true)]
    public class CheckEdit : DevExpress.XtraEditors.CheckEdit, IISWComponentBehaviours
    {
        /// <summary>
        /// New and edit modes default to editable and detail mode defaults to read-only.
        /// </summary>
        private BaseViewModeComponentBehaviour newModeBehaviour = BaseViewModeComponentBehaviour.Visible;
        private BaseViewModeComponentBehaviour editModeBehaviour = BaseViewModeComponentBehaviour.Visible;
        private BaseViewModeComponentBehaviour detailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
        /// <summary>
        /// None skips the access check entirely.
        /// </summary>
        private AccessRight accessRightName = AccessRight.None;

        /// <summary>
        /// Gets or sets the new mode behaviour.
        /// </summary>
        /// <value>
        /// The new mode behaviour.
        /// </value>
        [DefaultValue(BaseViewModeComponentBehaviour.Visible), Category("elmeVio")]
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

        /// <summary>
        /// Gets or sets the edit mode behaviour.
        /// </summary>
        /// <value>
        /// The edit mode behaviour.
        /// </value>
        [DefaultValue(BaseViewModeComponentBehaviour.Visible), Category("elmeVio")]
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

        /// <summary>
        /// Gets or sets the detail mode behaviour.
        /// </summary>
        /// <value>
        /// The detail mode behaviour.
        /// </value>
        [DefaultValue(BaseViewModeComponentBehaviour.ReadOnly), Category("elmeVio")]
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

        [DefaultValue(AccessRight.None), Category("elmeVio")]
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
            // Any other right must appear in the user's AccessRights, or the else branch runs
            // instead.
            if (accessRightName == AccessRight.None || ControllerUtils.Default.UnityContainer.Resolve<LoginModel>().LoggedUser.AccessRights.Contains(accessRightName))
            {
                // CustomMode changes nothing. A null mode passes this test and is treated as
                // Visible through the default below.
                if (mode != BaseViewMode.CustomMode)
                {
                    // Example: DetailMode with the default DetailModeBehaviour gives ReadOnly, so
                    // the box stays visible but the user cannot toggle it.
                    var behaviour = BaseViewModeComponentBehaviour.Visible;

                    if (mode == BaseViewMode.DetailMode)
                    {
                        behaviour = this.DetailModeBehaviour;
                    }

                    if (mode == BaseViewMode.EditMode)
                    {
                        behaviour = this.EditModeBehaviour;
                    }

                    if (mode == BaseViewMode.NewMode)
                    {
                        behaviour = this.NewModeBehaviour;
                    }

                    if (behaviour == BaseViewModeComponentBehaviour.Visible)
                    {
                        this.Properties.ReadOnly = false;
                        this.Visible = true;
                        // ContentVisible on the LayoutControl item tracks Visible; other parent
                        // types are left alone.
                        if (this.Parent is LayoutControl)
                        {
                            (this.Parent as LayoutControl).GetItemByControl(this).ContentVisible = true;
                        }

                        // There is no mandatory highlight in this editor, so the custom back color
                        // is switched off in each of the three states.
                        this.Properties.Appearance.Options.UseBackColor = false;
                    }

                    if (behaviour == BaseViewModeComponentBehaviour.Hidden)
                    {
                        this.Properties.ReadOnly = true;
                        // Hidden also sets ReadOnly, so the box remains non-editable if it is
                        // later shown again by other code.
                        this.Visible = false;
                        if (this.Parent is LayoutControl)
                        {
                            (this.Parent as LayoutControl).GetItemByControl(this).ContentVisible = false;
                        }

                        this.Properties.Appearance.Options.UseBackColor = false;
                    }

                    if (behaviour == BaseViewModeComponentBehaviour.ReadOnly)
                    {
                        this.Properties.ReadOnly = true;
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
                // Only the control itself changes on this path; the ContentVisible flag of the
                // layout item is left as it was.
                this.Enabled = false;
                this.Visible = false;
            }
        }
    }
}
