/*
 * A DevExpress text editor that applies the screen's view mode to itself when UpdateBehaviour is
 * called. It chooses the configured behaviour for DetailMode, EditMode or NewMode, then sets
 * visibility, read-only state, the matching layout item's content visibility and a highlight for
 * mandatory fields. When the logged-in user lacks the configured access right, the control is
 * disabled and hidden.
 */
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using elmeVio.BriraTro.Shared.Enums;
using Microsoft.Practices.Unity;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using elmeVio.BriraTro.Models;
using elmeVio.BriraTro.Shared.DataContracts;
using DevExpress.Data;
using DevExpress.Utils.Controls;

namespace elmeVio.BriraTro.Components
{
    [ToolboxItem(true)]
    public class TextEdit : DevExpress.XtraEditors.TextEdit, IISWComponentValidatable, IISWComponentBehaviours, IISWComponent
    {
        private bool mandatory = false;
        private BaseViewModeComponentBehaviour newModeBehaviour = BaseViewModeComponentBehaviour.Visible;
        private BaseViewModeComponentBehaviour editModeBehaviour = BaseViewModeComponentBehaviour.Visible;
        private BaseViewModeComponentBehaviour detailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
        
        /// <summary>
        /// None means no rights check is made before applying the mode.
        /// </summary>
        private AccessRight accessRightName = AccessRight.None;

        public TextEdit() : base ()
        {
        }

        [DefaultValue(false)]
        [Category("elmeVio")]
        public bool Mandatory
        {
            get { return mandatory; }
            set { mandatory = value; }
        }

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

        [DefaultValue(AccessRight.None)]
        [Category("elmeVio")]
        public AccessRight AccessRightName
        {
            get { return accessRightName; }
            set { accessRightName = value; }
        }

        /// <summary>
        /// The rights are read through the Unity container on each call. A null mode matches none
        /// of the three modes and falls back to Visible, while CustomMode changes nothing.
        /// </summary>
        public void UpdateBehaviour(BaseViewMode? mode)
        {
            if (accessRightName == elmeVio.BriraTro.Shared.Enums.AccessRight.None || ControllerUtils.Default.UnityContainer.Resolve<LoginModel>().LoggedUser.AccessRights.Contains(accessRightName))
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
                        this.Properties.ReadOnly = false;
                        base.Visible = true;
                        // When the editor sits in a LayoutControl, its layout item's content is
                        // shown or hidden to match, so the cell does not stay empty or keep
                        // showing the editor.
                        if (this.Parent is LayoutControl)
                            (this.Parent as LayoutControl).GetItemByControl(this).ContentVisible = true;
                        // The custom background is reset first, so a mandatory highlight from an
                        // earlier call does not stay once it no longer applies.
                        this.Properties.Appearance.Options.UseBackColor = false;

                        // Mandatory fields get a light yellow background outside DetailMode, and
                        // the disabled appearance takes the active skin's disabled colour.
                        if (Mandatory && mode != BaseViewMode.DetailMode)
                        {
                            this.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 230);
                            Skin commonSkin = CommonSkins.GetSkin(UserLookAndFeel.Default.ActiveLookAndFeel);
                            this.Properties.AppearanceDisabled.BackColor = commonSkin.Colors.GetColor(CommonColors.DisabledControl);

                            this.Properties.Appearance.Options.UseBackColor = true;
                        }
                        
                    }
                    // Hidden behaviour also makes the editor read-only and removes any highlight.
                    if (behaviour == BaseViewModeComponentBehaviour.Hidden)
                    {
                        this.Properties.ReadOnly = true;
                        base.Visible = false;
                        if (this.Parent is LayoutControl)
                            (this.Parent as LayoutControl).GetItemByControl(this).ContentVisible = false;
                        this.Properties.Appearance.Options.UseBackColor = false;
                    }
                    if (behaviour == BaseViewModeComponentBehaviour.ReadOnly)
                    {
                        this.Properties.ReadOnly = true;
                        base.Visible = true;
                        if (this.Parent is LayoutControl)
                            (this.Parent as LayoutControl).GetItemByControl(this).ContentVisible = true;
                        this.Properties.Appearance.Options.UseBackColor = false;
                    }
                }
            }
            else
            {
                // Later calls with the access right granted change visibility and read-only state
                // but do not set Enabled back.
                base.Enabled = false;
                base.Visible = false;
            }
        }
    }
}
