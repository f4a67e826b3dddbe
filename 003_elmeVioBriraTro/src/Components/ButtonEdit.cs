/*
 * Extends the DevExpress button editor with per-mode display rules and an optional info button.
 * UpdateBehaviour takes the current view mode and first checks the configured access right against
 * the logged-in user. It then picks the NewModeBehaviour, EditModeBehaviour or DetailModeBehaviour
 * setting and applies it as editable, read-only or hidden, mirroring visibility onto the item of
 * an enclosing LayoutControl. Both UpdateBehaviour and every EditValueChanged end in
 * UpdateButtons, which rebuilds the button collection from ShowDetailButton and the current value.
 * As a result, the buttons always follow the last value set.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using elmeVio.BriraTro.Models;
using elmeVio.BriraTro.Shared.Contracts;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;
using Microsoft.Practices.Unity;
using System.ComponentModel;

namespace elmeVio.BriraTro.Components
{
    [ToolboxItem(true)]
    public class ButtonEdit : DevExpress.XtraEditors.ButtonEdit, IISWComponentValidatable, IISWComponentBehaviours
    {
        private BaseViewMode? mode = null;

        private bool mandatory = false;

        /// <summary>
        /// Default per-mode settings: new and edit modes are editable and detail mode is read-only.
        /// UpdateBehaviour maps the mode passed to it onto one of these three.
        /// </summary>
        private BaseViewModeComponentBehaviour newModeBehaviour = BaseViewModeComponentBehaviour.Visible;
        private BaseViewModeComponentBehaviour editModeBehaviour = BaseViewModeComponentBehaviour.Visible;
        private BaseViewModeComponentBehaviour detailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
        /// <summary>
        /// AccessRight.None means no right is required. Any other value makes UpdateBehaviour hide
        /// and disable the control for a user whose AccessRights lack it.
        /// </summary>
        private AccessRight accessRightName = AccessRight.None;
        /// <summary>
        /// Read by UpdateButtons; when false, the button collection stays empty after every
        /// rebuild.
        /// </summary>
        private bool showDetailButton = false;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ButtonEdit" /> class.
        /// </summary>
        public ButtonEdit()
        {
            // Width is held between 200 and 250 pixels, and a height of 0 leaves the height
            // unconstrained.
            MinimumSize = new System.Drawing.Size(200, 0);
            MaximumSize = new System.Drawing.Size(250, 0);
            // Hooked so the info button appears or disappears as soon as the value changes;
            // Dispose unhooks it again.
            EditValueChanged += ButtonEdit_EditValueChanged;
        }

        private void ButtonEdit_EditValueChanged(object sender, System.EventArgs e)
        {
            UpdateButtons();
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="ButtonEdit" /> is mandatory.
        /// </summary>
        /// <value>
        /// <c>true</c> if mandatory; otherwise, <c>false</c>.
        /// </value>
        [DefaultValue(false), Category("elmeVio")]
        public bool Mandatory
        {
            get
            {
                return this.mandatory;
            }

            set
            {
                this.mandatory = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // The handler is removed before EditValue is cleared, so that clearing the value does
            // not run UpdateButtons during disposal.
            this.EditValueChanged -= ButtonEdit_EditValueChanged;
            EditValue = null;
        }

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

        [DefaultValue(false), Category("elmeVio")]
        public bool ShowDetailButton
        {
            get
            {
                return showDetailButton;
            }

            set
            {
                showDetailButton = value;
            }
        }

        /// <summary>
        /// Updates the current behaviour.
        /// </summary>
        /// <param name="mode">The mode.</param>
        public void UpdateBehaviour(BaseViewMode? mode)
        {
            this.mode = mode;

            // The access check comes first. If no right is configured, or the user resolved from
            // the Unity container holds it, the mode rules apply. Otherwise the else branch hides
            // and disables the control whatever the mode.
            if (accessRightName == AccessRight.None || ControllerUtils.Default.UnityContainer.Resolve<LoginModel>().LoggedUser.AccessRights.Contains(accessRightName))
            {
                // CustomMode leaves editability and visibility untouched, though UpdateButtons
                // still runs below. A null mode also passes this test, because the lifted
                // comparison null != CustomMode is true, and it then keeps the Visible default.
                if (mode != BaseViewMode.CustomMode)
                {
                    // Fallback for a null mode or any mode other than the three matched below. For
                    // example, EditMode with EditModeBehaviour set to Hidden gives Hidden.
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
                        // In the editable state text cannot be typed, so the value is set through
                        // the buttons or from code. The read-only branch below switches back to
                        // Standard.
                        this.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                        this.Visible = true;
                        // Only a LayoutControl that is the direct parent is updated.
                        // ContentVisible on its layout item is kept in step with the control's own
                        // Visible flag.
                        if (this.Parent is LayoutControl)
                        {
                            (this.Parent as LayoutControl).GetItemByControl(this).ContentVisible = true;
                        }

                        // Reset first so that a highlight from an earlier call is dropped when the
                        // field is no longer mandatory or the mode has changed.
                        this.Properties.Appearance.Options.UseBackColor = false;
                        // The mandatory highlight applies only in the editable state and never in
                        // DetailMode, even when DetailModeBehaviour is Visible.
                        if (this.Mandatory && mode != BaseViewMode.DetailMode)
                        {
                            this.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 230);
                            var skin = DevExpress.Skins.CommonSkins.GetSkin(DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveLookAndFeel);
                            // The disabled appearance takes the disabled-control color of the skin
                            // that is active at the time of this call.
                            this.Properties.AppearanceDisabled.BackColor = skin.Colors.GetColor(DevExpress.Skins.CommonColors.DisabledControl);
                            this.Properties.Appearance.Options.UseBackColor = true;
                        }
                    }

                    // Hidden makes the control read-only as well as invisible and collapses the
                    // layout item's content. TextEditStyle keeps whatever an earlier call set.
                    if (behaviour == BaseViewModeComponentBehaviour.Hidden)
                    {
                        this.Properties.ReadOnly = true;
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

                        this.Properties.TextEditStyle = TextEditStyles.Standard;
                        this.Properties.Appearance.Options.UseBackColor = false;
                    }
                }
            }
            else
            {
                // Only the control itself is hidden here; the ContentVisible flag of an enclosing
                // layout item is not changed.
                this.Enabled = false;
                this.Visible = false;
            }

            // Runs on every path, including CustomMode and the denied branch, so the button set
            // matches the current value after each call.
            UpdateButtons();
        }

        private void UpdateButtons()
        {
            // Clear removes every button, including the editor's default one. Without the detail
            // button, the editor ends up with no buttons at all.
            Properties.Buttons.Clear();

            if (showDetailButton)
            {
                // The info glyph is added only for an ItemWithCaption value. For example, a plain
                // string value or null leaves the collection empty.
                if (EditValue != null && EditValue is ItemWithCaption)
                {
                    Properties.Buttons.Add(new EditorButton(ButtonPredefines.Glyph, elmeVio.BriraTro.Properties.Resources.infoButton, null));
                }
            }
        }
    }
}
