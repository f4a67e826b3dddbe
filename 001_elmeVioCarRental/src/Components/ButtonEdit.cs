/*
 * A DevExpress button editor that adapts to the view mode and the logged-in user's rights, and
 * shows an info button only for captioned values. A form calls UpdateBehaviour with the current
 * mode. That method picks the behaviour configured for the mode, sets read-only state, text entry,
 * visibility and the mandatory highlight, and then rebuilds the buttons. UpdateButtons also runs
 * on every EditValueChanged, so the info button follows the value. The width is held between 200
 * and 250 pixels.
 */
using System.ComponentModel;
using System.Drawing;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using elmeVio.CarRental.Models;
using elmeVio.BriraTro.Shared;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;
using Microsoft.Practices.Unity;
using System;

namespace elmeVio.CarRental.Components
{
    [ToolboxItem(true)]
    public class ButtonEdit : DevExpress.XtraEditors.ButtonEdit, IISWComponentValidatable, IISWComponentBehaviours, IISWComponent
    {
        private bool mandatory;
        private BaseViewModeComponentBehaviour newModeBehaviour;
        private BaseViewModeComponentBehaviour editModeBehaviour;
        private BaseViewModeComponentBehaviour detailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
        private AccessRight accessRightName;
        private bool showDetailButton;
        private BaseViewMode? mode;

        public ButtonEdit()
        {
            // A height of 0 in both sizes leaves the height unconstrained, so only the width is
            // bounded.
            MinimumSize = new Size(200, 0);
            MaximumSize = new Size(250, 0);
            EditValueChanged += ButtonEdit_EditValueChanged;
        }

        private void ButtonEdit_EditValueChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        [DefaultValue(false), Category("elmeVio")]
        public bool Mandatory
        {
            get { return mandatory; }
            set { mandatory = value; }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // The handler is removed before EditValue is cleared, so the reset does not run
            // UpdateButtons.
            EditValueChanged -= ButtonEdit_EditValueChanged;
            EditValue = null;
        }

        [DefaultValue(BaseViewModeComponentBehaviour.Visible), Category("elmeVio")]
        public BaseViewModeComponentBehaviour NewModeBehaviour
        {
            get { return newModeBehaviour; }
            set { newModeBehaviour = value; }
        }

        [DefaultValue(BaseViewModeComponentBehaviour.Visible), Category("elmeVio")]
        public BaseViewModeComponentBehaviour EditModeBehaviour
        {
            get { return editModeBehaviour; }
            set { editModeBehaviour = value; }
        }

        [DefaultValue(BaseViewModeComponentBehaviour.ReadOnly), Category("elmeVio")]
        public BaseViewModeComponentBehaviour DetailModeBehaviour
        {
            get { return detailModeBehaviour; }
            set { detailModeBehaviour = value; }
        }

        [DefaultValue(AccessRight.Default), Category("elmeVio")]
        public AccessRight AccessRightName
        {
            get { return accessRightName; }
            set { accessRightName = value; }
        }

        [DefaultValue(false), Category("elmeVio")]
        public bool ShowDetailButton
        {
            get { return showDetailButton; }
            set { showDetailButton = value; }
        }

        public void UpdateBehaviour(BaseViewMode? mode)
        {
            this.mode = mode;

            // AccessRight.Default means no right is needed; any other value must be in the logged-in
            // user's rights or the control is disabled and hidden.
            if(accessRightName == AccessRight.Default || ControllerUtils.Default.UnityContainer.Resolve<LoginModel>().LoggedUser.AccessRights.Contains(accessRightName))
            {
                // CustomMode skips every change below, but UpdateButtons at the end still runs.
                if (mode != BaseViewMode.CustomMode)
                {
                    // A null mode, or one other than Detail, Edit or New, keeps this default; for
                    // example UpdateBehaviour(null) leaves the control editable and shown.
                    var beh = BaseViewModeComponentBehaviour.Visible;

                    if(mode == BaseViewMode.DetailMode)
                    {
                        beh = DetailModeBehaviour;
                    }
                    if (mode == BaseViewMode.EditMode)
                    {
                        beh = EditModeBehaviour;
                    }
                    if (mode == BaseViewMode.NewMode)
                    {
                        beh = NewModeBehaviour;
                    }
                    
                    if (beh == BaseViewModeComponentBehaviour.Visible) // viditelny, muze byt prazdny, v priprade zadani mandatory se hlida zvlast
                    {
                        Properties.ReadOnly = false;
                        // In the editable state text cannot be typed, so the value changes only
                        // through the buttons or from code; the read-only branch below switches
                        // back to the standard text box.
                        Properties.TextEditStyle = TextEditStyles.HideTextEditor;
                        Visible = true;

                        // When the control sits in a LayoutControl, the layout item's content is
                        // shown too, so the item and the control agree; the other branches follow
                        // the same pattern.
                        if (Parent is LayoutControl)
                        {
                            (Parent as LayoutControl).GetItemByControl(this).ContentVisible = true;
                        }

                        // The flag is reset first so a field that is not mandatory drops any
                        // earlier highlight; a mandatory one then gets a pale yellow background
                        // outside DetailMode.
                        Properties.Appearance.Options.UseBackColor = false;
                        if (Mandatory && mode != BaseViewMode.DetailMode)
                        {
                            Properties.Appearance.BackColor = Color.FromArgb(255, 255, 230);

                            Skin skin = CommonSkins.GetSkin(UserLookAndFeel.Default.ActiveLookAndFeel);
                            // The disabled appearance takes the active skin's disabled-control
                            // colour, so the yellow is not used when the editor is disabled.
                            Properties.AppearanceDisabled.BackColor = skin.Colors.GetColor(CommonColors.DisabledControl);

                            Properties.Appearance.Options.UseBackColor = true;
                        }
                    }
                    // Hidden keeps whatever text edit style an earlier call set; only read-only
                    // state, visibility and the background flag change.
                    if (beh == BaseViewModeComponentBehaviour.Hidden) // skryty
                    {
                        Properties.ReadOnly = true;
                        Visible = false;

                        if (Parent is LayoutControl)
                        {
                            (Parent as LayoutControl).GetItemByControl(this).ContentVisible = false;
                        }

                        Properties.Appearance.Options.UseBackColor = false;
                    }
                    if (beh == BaseViewModeComponentBehaviour.ReadOnly) // viditelny, nelze editovat, muze byt prazdny, v priprade zadani mandatory se hlida zvlast
                    {
                        Properties.ReadOnly = true;
                        Visible = true;

                        if (Parent is LayoutControl)
                        {
                            (Parent as LayoutControl).GetItemByControl(this).ContentVisible = true;
                        }

                        Properties.TextEditStyle = TextEditStyles.Standard;

                        Properties.Appearance.Options.UseBackColor = false;
                    }
                }
            }
            else
            {
                // All mode-specific settings are skipped here; only UpdateButtons runs afterwards.
                Enabled = false;
                Visible = false;
            }

            UpdateButtons();
        }

        private void UpdateButtons()
        {
            // All buttons are removed, including the editor's default one, so the control shows a
            // button only when the condition below adds the info glyph.
            Properties.Buttons.Clear();

            // The info glyph needs ShowDetailButton and a value that is an ItemWithCaption; a null
            // or any other value leaves no buttons at all.
            if (showDetailButton && EditValue != null && EditValue is ItemWithCaption)
            {
                Properties.Buttons.Add(new EditorButton(ButtonPredefines.Glyph, global::elmeVio.CarRental.Properties.Resources.infoButton, null));
            }
        }
    }
}
