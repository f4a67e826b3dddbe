/*
 * A DevExpress checked drop-down whose items and their starting check states come from a named
 * data source, and whose state follows the view mode and the user's rights. LoadValues fills the
 * list from the ComponentsModel. UpdateBehaviour switches Enabled and Visible for the mode and
 * then rebuilds the button row as drop-down, optional picker and delete. Clicking the delete
 * button empties the item list.
 */
using System.ComponentModel;
using System.Data;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using elmeVio.CarRental.Models;
using elmeVio.BriraTro.Shared.Enums;
using Microsoft.Practices.Unity;

namespace elmeVio.CarRental.Components
{

    [ToolboxItem(true)]
    public class SearchCheckedListBoxControl : DevExpress.XtraEditors.CheckedComboBoxEdit, IISWComponentBehaviours, IISWComponent
    {
        private BaseViewModeComponentBehaviour newModeBehaviour;
        private BaseViewModeComponentBehaviour editModeBehaviour;
        private BaseViewModeComponentBehaviour detailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
        private AccessRight accessRightName;

        [Category("elmeVio")]
        public bool UseCache { get; set; }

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

        /// <summary>Picker button the view's ButtonClick handles (Plus), added between the drop-down and the delete button; null adds none.</summary>
        [DefaultValue(null), Category("elmeVio")] public ButtonPredefines? PickerButton { get; set; }

        public SearchCheckedListBoxControl()
        {
            // With the text editor hidden, the list changes only through the drop-down and the
            // buttons.
            Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            ButtonClick += ComboBoxEdit_ButtonClick;
        }

        private void ComboBoxEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Delete removes every item from the list, not only the checks; LoadValues has to run
            // again to get them back.
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                Properties.Items.Clear();
            }
        }

        public void LoadValues(DataSourceNameCis dataSourceName, System.Collections.Generic.List<object> filters = null)
        {
            // UseCache and filters are passed through unchanged; the returned table may be null.
            DataTable dataTable = ControllerUtils.Default.UnityContainer.Resolve<ComponentsModel>().LoadCheckedListBoxControlValues(dataSourceName, UseCache, filters);

            BeginUpdate();
            // Clearing before the null check leaves an empty list when no table comes back.
            Properties.Items.Clear();

            if (dataTable != null)
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    // check_box_value_member has to hold a bool; the unboxing cast throws for
                    // DBNull or any other type.
                    bool checkBoxValue = (bool)row["check_box_value_member"];

                    // Each row becomes one item; for example a row whose check_box_value_member is
                    // true starts Checked, and false starts Unchecked.
                    Properties.Items.Add(new CheckedListBoxItem(row["value_member"], row["display_member"].ToString(), checkBoxValue ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked));
                }
            }

            EndUpdate();
        }


        public void UpdateBehaviour(BaseViewMode? mode)
        {
            // AccessRight.Default short-circuits the check, so the container lookup and the
            // logged-in user are not touched for such controls.
            if (accessRightName == AccessRight.Default || ControllerUtils.Default.UnityContainer.Resolve<LoginModel>().LoggedUser.AccessRights.Contains(accessRightName))
            {
                // CustomMode skips the state changes but not the button rebuild below; a null or
                // other mode keeps Visible.
                if (mode != BaseViewMode.CustomMode)
                {
                    var beh = BaseViewModeComponentBehaviour.Visible;

                    if (mode == BaseViewMode.DetailMode)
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

                    // Unlike the other editors, this one uses Enabled instead of ReadOnly, so the
                    // ReadOnly behaviour below disables the control along with its buttons.
                    if (beh == BaseViewModeComponentBehaviour.Visible) // viditelny, muze byt prazdny, v priprade zadani mandatory se hlida zvlast
                    {
                        Enabled = true;
                        Visible = true;

                        if (Parent is LayoutControl)
                        {
                            (Parent as LayoutControl).GetItemByControl(this).ContentVisible = true;
                        }
                    }
                    if (beh == BaseViewModeComponentBehaviour.Hidden) // skryty
                    {
                        Enabled = false;
                        Visible = false;

                        if (Parent is LayoutControl)
                        {
                            (Parent as LayoutControl).GetItemByControl(this).ContentVisible = false;
                        }
                    }
                    if (beh == BaseViewModeComponentBehaviour.ReadOnly) // viditelny, nelze editovat, muze byt prazdny, v priprade zadani mandatory se hlida zvlast
                    {
                        Enabled = false;
                        Visible = true;

                        if (Parent is LayoutControl)
                        {
                            (Parent as LayoutControl).GetItemByControl(this).ContentVisible = true;
                        }
                    }
                }

                // Index 0 is assumed to exist and is forced to the drop-down arrow kind on every
                // call. For example, with PickerButton set to Plus any call leaves the row as
                // Combo, Plus, Delete; with null it is Combo, Delete.
                Properties.Buttons[0].Kind = ButtonPredefines.Combo;
                // Removing the buttons after the first before adding the picker and delete buttons
                // means repeated calls do not pile them up.
                while (Properties.Buttons.Count > 1)
                {
                    Properties.Buttons.RemoveAt(1);
                }
                if (PickerButton != null) Properties.Buttons.Add(new EditorButton(PickerButton.Value));
                // The delete button added here is the one ComboBoxEdit_ButtonClick reacts to by
                // clearing the items.
                Properties.Buttons.Add(new EditorButton(ButtonPredefines.Delete));
            }
            else
            {
                // For a user without the right no button rebuild happens; the control is only
                // disabled and hidden.
                Enabled = false;
                Visible = false;
            }
        }
    }
}
