/*
 * A DevExpress check box that follows the view mode and the logged-in user's rights.
 * UpdateBehaviour picks the behaviour configured for the given mode and applies read-only state,
 * visibility and the matching layout item visibility. A user lacking the required right gets a
 * disabled, hidden box instead. Unlike the other editors here it has no mandatory highlight.
 */
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using elmeVio.CarRental.Models;
using elmeVio.BriraTro.Shared;
using elmeVio.BriraTro.Shared.Enums;
using Microsoft.Practices.Unity;

namespace elmeVio.CarRental.Components
{
    [ToolboxItem(true)]
    public class CheckEdit : DevExpress.XtraEditors.CheckEdit, IISWComponentBehaviours, IISWComponent
    {
        private BaseViewModeComponentBehaviour newModeBehaviour;
        private BaseViewModeComponentBehaviour editModeBehaviour;
        private BaseViewModeComponentBehaviour detailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
        private AccessRight accessRightName;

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

        /// <summary>
        /// Nothing tracks the mode between calls, so the box follows a mode change only when this
        /// is called again.
        /// </summary>
        public void UpdateBehaviour(BaseViewMode? mode)
        {
            // AccessRight.Default means no right is needed; otherwise the logged-in user must hold
            // the right, or the control is disabled and hidden.
            if (accessRightName == AccessRight.Default || ControllerUtils.Default.UnityContainer.Resolve<LoginModel>().LoggedUser.AccessRights.Contains(accessRightName))
            {
                // CustomMode leaves the control exactly as it is; nothing else in the method runs
                // for it.
                if (mode != BaseViewMode.CustomMode)
                {
                    // Null, or any mode other than Detail, Edit and New, keeps Visible; for
                    // example a null mode makes the box editable and shown.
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
                    
                    // Since beh holds one value, at most one of the three branches runs; a value
                    // matching none of them leaves the control unchanged.
                    if (beh == BaseViewModeComponentBehaviour.Visible) // viditelny, muze byt prazdny, v priprade zadani mandatory se hlida zvlast
                    {
                        Properties.ReadOnly = false;
                        Visible = true;

                        // Showing the layout item's content keeps the LayoutControl item in step
                        // with the control; the Hidden branch hides it the same way.
                        if (Parent is LayoutControl)
                        {
                            (Parent as LayoutControl).GetItemByControl(this).ContentVisible = true;
                        }

                        // The background flag is cleared in each of the three branches, so no
                        // earlier custom back colour survives a mode change.
                        Properties.Appearance.Options.UseBackColor = false;
                    }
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
                        // ReadOnly keeps the box shown but blocks toggling, unlike Hidden, which
                        // also sets ReadOnly but removes the box from view.
                        Properties.ReadOnly = true;
                        Visible = true;

                        if (Parent is LayoutControl)
                        {
                            (Parent as LayoutControl).GetItemByControl(this).ContentVisible = true;
                        }
                        
                        Properties.Appearance.Options.UseBackColor = false;
                    }
                }
            }
            else
            {
                // Both Enabled and Visible are turned off, so the box neither shows nor takes
                // input whatever the mode.
                Enabled = false;
                Visible = false;
            }
        }
    }
}
