/*
 * A DevExpress checked drop-down whose items come from a named data source, and whose state
 * follows the view mode and the user's rights. LoadValues asks the ComponentsModel resolved from
 * the Unity container for a table, optionally cached and filtered, and rebuilds the item list from
 * it. UpdateBehaviour then sets read-only state, visibility, layout item visibility and the
 * mandatory highlight for the given mode. The text box is hidden from construction, so values
 * change only through the drop-down.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using elmeVio.CarRental.Models;
using elmeVio.BriraTro.Shared;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;
using Microsoft.Practices.Unity;

namespace elmeVio.CarRental.Components
{
    [ToolboxItem(true)]
    public class CheckedComboBoxEdit : DevExpress.XtraEditors.CheckedComboBoxEdit, IISWComponentValidatable, IISWComponentBehaviours, IISWComponent
    {
        private bool mandatory;
        private bool nullable;
        private bool selectFirst = true;
        private BaseViewModeComponentBehaviour newModeBehaviour;
        private BaseViewModeComponentBehaviour editModeBehaviour;
        private BaseViewModeComponentBehaviour detailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
        private AccessRight accessRightName;

        [Category("elmeVio")]
        public bool UseCache { get; set; }

        [DefaultValue(false), Category("elmeVio")]
        public bool Mandatory
        {
            get { return mandatory; }
            set { mandatory = value; }
        }

        [DefaultValue(false), Category("elmeVio")]
        public bool Nullable
        {
            get { return nullable; }
            set { nullable = value; }
        }

        [DefaultValue(true), Category("elmeVio")]
        public bool SelectFirst
        {
            get { return selectFirst; }
            set { selectFirst = value; }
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


        public CheckedComboBoxEdit()
        {
            // HideTextEditor is set once here and UpdateBehaviour never changes it, so typing
            // stays disabled in every mode.
            Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            ButtonClick += ComboBoxEdit_ButtonClick;

            // Zero heights leave the height free; only the width is bounded, between 200 and 250.
            MinimumSize = new Size(200, 0);
            MaximumSize = new Size(250, 0);
        }

        private void ComboBoxEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
        }
        
        public void LoadValues(DataSourceNameCis dataSourceName, List<object> filters = null)
        {
            // UseCache and filters are passed through unchanged; the table comes back from the
            // model and may be null.
            var dataTable = ControllerUtils.Default.UnityContainer.Resolve<ComponentsModel>().LoadComboBoxEditValues(dataSourceName, UseCache, filters);

            // BeginUpdate and EndUpdate bracket the rebuild so the editor refreshes once rather
            // than once per added item.
            BeginUpdate();
            // Items are cleared before the null check, so a null table leaves an empty list rather
            // than the previous items.
            Properties.Items.Clear();

            if (dataTable != null)
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    // The column count picks the item shape: two columns give a value and a
                    // caption, and three add additional_value_member; a table with any other
                    // column count adds no items. For example, a three-column row with
                    // value_member 5, additional_value_member 7 and display_member "Car" becomes
                    // ItemWithCaption(5, 7, "Car").
                    if (row.Table.Columns.Count == 2)
                        Properties.Items.Add(new ItemWithCaption(row["value_member"], row["display_member"].ToString()));
                    else if (row.Table.Columns.Count == 3)
                        Properties.Items.Add(new ItemWithCaption(row["value_member"], row["additional_value_member"], row["display_member"].ToString()));
                }
            }

            EndUpdate();
        }


        public void UpdateBehaviour(BaseViewMode? mode)
        {
            // AccessRight.Default means no right is needed; otherwise a missing right disables and
            // hides the control.
            if (accessRightName == AccessRight.Default || ControllerUtils.Default.UnityContainer.Resolve<LoginModel>().LoggedUser.AccessRights.Contains(accessRightName))
            {
                // CustomMode skips all the changes below; a null mode, or any mode outside Detail,
                // Edit and New, is treated as Visible.
                if (mode != BaseViewMode.CustomMode)
                {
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
                        Visible = true;

                        if (Parent is LayoutControl)
                        {
                            (Parent as LayoutControl).GetItemByControl(this).ContentVisible = true;
                        }

                        // The flag is cleared first so a field that is no longer mandatory loses
                        // an earlier highlight.
                        Properties.Appearance.Options.UseBackColor = false;
                        // The highlight is applied only in the Visible branch and never in
                        // DetailMode, so a mandatory field set to ReadOnly or Hidden keeps the
                        // default background.
                        if (Mandatory && mode != BaseViewMode.DetailMode)
                        {
                            Properties.Appearance.BackColor = Color.FromArgb(255, 255, 230);

                            Skin skin = CommonSkins.GetSkin(UserLookAndFeel.Default.ActiveLookAndFeel);
                            // The disabled appearance uses the active skin's disabled-control
                            // colour rather than the pale yellow.
                            Properties.AppearanceDisabled.BackColor = skin.Colors.GetColor(CommonColors.DisabledControl);

                            Properties.Appearance.Options.UseBackColor = true;
                        }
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
                    // ReadOnly shows the editor but blocks changes; like Visible, it also shows
                    // the LayoutControl item's content.
                    if (beh == BaseViewModeComponentBehaviour.ReadOnly) // viditelny, nelze editovat, muze byt prazdny, v priprade zadani mandatory se hlida zvlast
                    {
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
                // Without the right the control is disabled and hidden, whatever the mode.
                Enabled = false;
                Visible = false;
            }
        }
    }
}
