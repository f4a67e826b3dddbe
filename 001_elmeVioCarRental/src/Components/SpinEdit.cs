using System.ComponentModel;
using System.Drawing;
using elmeVio.CarRental.Models;
using elmeVio.BriraTro.Shared.Enums;

namespace elmeVio.CarRental.Components
{
    /// <summary>
    /// Number box whose state follows the form's view mode and the logged user's access rights, with
    /// mandatory fields highlighted when editable (as TextEdit).
    /// </summary>
    [ToolboxItem(true)]
    public class SpinEdit : DevExpress.XtraEditors.SpinEdit, IISWComponentValidatable, IISWComponentBehaviours, IISWComponent
    {
        [DefaultValue(false), Category("elmeVio")]
        public bool Mandatory { get; set; }

        [DefaultValue(BaseViewModeComponentBehaviour.Visible), Category("elmeVio")]
        public BaseViewModeComponentBehaviour NewModeBehaviour { get; set; } = BaseViewModeComponentBehaviour.Visible;

        [DefaultValue(BaseViewModeComponentBehaviour.Visible), Category("elmeVio")]
        public BaseViewModeComponentBehaviour EditModeBehaviour { get; set; } = BaseViewModeComponentBehaviour.Visible;

        [DefaultValue(BaseViewModeComponentBehaviour.ReadOnly), Category("elmeVio")]
        public BaseViewModeComponentBehaviour DetailModeBehaviour { get; set; } = BaseViewModeComponentBehaviour.ReadOnly;

        [DefaultValue(AccessRight.Default), Category("elmeVio")]
        public AccessRight AccessRightName { get; set; } = AccessRight.Default;

        /// <summary>
        /// Without the right the control is disabled and hidden. Otherwise the mode's behaviour applies;
        /// a null mode or CustomMode leaves the control as it is.
        /// </summary>
        public void UpdateBehaviour(BaseViewMode? mode)
        {
            var loginModel = ControllerUtils.Default.UnityContainer.Resolve<LoginModel>();
            if (AccessRightName != AccessRight.Default && !loginModel.LoggedUser.AccessRights.Contains(AccessRightName))
            {
                Enabled = false;
                Visible = false;
                return;
            }
            if (mode == null || mode == BaseViewMode.CustomMode) return;

            var behaviour = mode == BaseViewMode.DetailMode ? DetailModeBehaviour : mode == BaseViewMode.EditMode ? EditModeBehaviour : NewModeBehaviour;
            Properties.ReadOnly = behaviour != BaseViewModeComponentBehaviour.Visible;
            Visible = behaviour != BaseViewModeComponentBehaviour.Hidden;
            // Inside a layout control the layout item's content follows the behaviour, or the space stays empty.
            if (Parent is DevExpress.XtraLayout.LayoutControl)
                (Parent as DevExpress.XtraLayout.LayoutControl).GetItemByControl(this).ContentVisible = behaviour != BaseViewModeComponentBehaviour.Hidden;

            // A mandatory editable box is highlighted, except in detail mode.
            Properties.Appearance.Options.UseBackColor = false;
            if (behaviour == BaseViewModeComponentBehaviour.Visible && Mandatory && mode != BaseViewMode.DetailMode)
            {
                Properties.Appearance.BackColor = Color.FromArgb(255, 255, 230);
                var skin = DevExpress.Skins.CommonSkins.GetSkin(DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveLookAndFeel);
                Properties.AppearanceDisabled.BackColor = skin.Colors.GetColor(DevExpress.Skins.CommonColors.DisabledControl);
                Properties.Appearance.Options.UseBackColor = true;
            }
        }
    }
}
