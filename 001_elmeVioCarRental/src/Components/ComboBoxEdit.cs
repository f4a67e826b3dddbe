/*
 * A DevExpress combo box with typed text entry turned off, whose look and editor buttons follow
 * the current view mode and the logged user's access rights. Callers pass a mode to
 * UpdateBehaviour, which stores it in a field, applies visibility, read-only state and the
 * required-field highlight, then rebuilds the buttons. UpdateButtons reads that stored mode again
 * whenever the selected value changes. LoadValues fetches rows asynchronously through a components
 * model taken from the Unity container, refills the items and restores or resets the selection.
 * The Delete button clears the selection in the ButtonClick handler.
 */
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using elmeVio.CarRental.Models;
using Microsoft.Practices.Unity;
using elmeVio.BriraTro.Shared;
using elmeVio.BriraTro.Shared.Enums;
using elmeVio.BriraTro.Shared.DataContracts;
using System.Drawing;

namespace elmeVio.CarRental.Components
{
    [ToolboxItem(true)]
	public class ComboBoxEdit : DevExpress.XtraEditors.ComboBoxEdit, IISWComponentValidatable, IISWComponentBehaviours, IISWComponent
	{
        /// <summary>
        /// Handed to LoadComboBoxEditValuesAsync on each LoadValues call, so a change applies from
        /// the next load.
        /// </summary>
        private bool useCache = true;
        private bool mandatory = false;
        private bool showDetailButton = false;
        /// <summary>
        /// Read only by LoadValues, and only when the previous selection is missing from the
        /// freshly loaded items.
        /// </summary>
        private bool selectFirst = false;

        // behaviours
        private BaseViewModeComponentBehaviour newModeBehaviour = BaseViewModeComponentBehaviour.Visible;
        private BaseViewModeComponentBehaviour editModeBehaviour = BaseViewModeComponentBehaviour.Visible;
        /// <summary>
        /// Detail mode defaults to read-only, while new and edit modes default to visible.
        /// </summary>
        private BaseViewModeComponentBehaviour detailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
        /// <summary>
        /// The right the logged user must hold; AccessRight.Default means no right is required.
        /// </summary>
        private AccessRight accessRightName = AccessRight.Default;

		public ComboBoxEdit()
		{  
			// Text cannot be typed, so a value can only come from the item list.
			this.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // Both handlers are detached again in Dispose.
            this.ButtonClick += ComboBoxEdit_ButtonClick;
            this.SelectedValueChanged += ComboBoxEdit_SelectedValueChanged;

            // Width stays between 200 and 250 pixels; a height of 0 leaves the height
            // unconstrained.
            this.MinimumSize = new Size(200, 0);
            this.MaximumSize = new Size(250, 0);           
		}

        [DefaultValue(true), Category("elmeVio")] 
        public bool UseCache
        {
            get
            {
                return useCache;
            }

            set
            {
                useCache = value;
            }
        }

        // validation
        [DefaultValue(false), Category("elmeVio")]
        public bool Mandatory
        {
            get
            {
                return mandatory;
            }
            set
            {
                mandatory = value;
            }
        }

        // different options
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

        // different options
        [DefaultValue(false), Category("elmeVio")]
        public bool SelectFirst
        {
            get
            {
                return selectFirst;
            }
            set
            {
                selectFirst = value;
            }
        }

        // behaviours
        [DefaultValue(BaseViewModeComponentBehaviour.Visible), Category("elmeVio")]
        public BaseViewModeComponentBehaviour NewModeBehaviour
        {
            get
            {
                return newModeBehaviour;
            }
            set
            {
                newModeBehaviour = value;
            }
        }

        [DefaultValue(BaseViewModeComponentBehaviour.Visible), Category("elmeVio")]
        public BaseViewModeComponentBehaviour EditModeBehaviour
        {
            get
            {
                return editModeBehaviour;
            }
            set
            {
                editModeBehaviour = value;
            }
        }

        [DefaultValue(BaseViewModeComponentBehaviour.ReadOnly), Category("elmeVio")]
        public BaseViewModeComponentBehaviour DetailModeBehaviour
        {
            get
            {
                return detailModeBehaviour;
            }
            set
            {
                detailModeBehaviour = value;
            }
        }

        [DefaultValue(AccessRight.Default), Category("elmeVio")]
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

        /// <summary>
        /// Last mode given to UpdateBehaviour. It stays null until the first call, and then
        /// UpdateButtons only clears the buttons.
        /// </summary>
        private BaseViewMode? mode;

        public void UpdateBehaviour(BaseViewMode? mode)
        {
            // Stored before the access check, so the button rebuild at the end sees the new mode
            // even when the control is hidden.
            this.mode = mode;

            var loginModel = ControllerUtils.Default.UnityContainer.Resolve<LoginModel>();
            // AccessRight.Default means no right is needed. A user lacking the right gets the control
            // disabled and hidden, and the mode behaviour is skipped entirely. Buttons are still
            // rebuilt at the end.
            if (accessRightName != AccessRight.Default && !loginModel.LoggedUser.AccessRights.Contains(accessRightName))
            {
                this.Enabled = false;
                this.Visible = false;
            }
            else
            {
                // Null and CustomMode leave visibility, read-only state and colors as they were.
                if (mode != null && mode != BaseViewMode.CustomMode)
                {
                    // Fallback for any mode other than the three checked below.
                    BaseViewModeComponentBehaviour behaviour = BaseViewModeComponentBehaviour.Visible;

                    if (mode == BaseViewMode.DetailMode)
                        behaviour = this.DetailModeBehaviour;
                    if (mode == BaseViewMode.EditMode)
                        behaviour = this.EditModeBehaviour;
                    if (mode == BaseViewMode.NewMode)
                        behaviour = this.NewModeBehaviour;

                    switch (behaviour)
                    {
                        case BaseViewModeComponentBehaviour.Visible:
                            {
                                this.Properties.ReadOnly = false;                                
                                // The text editor stays disabled here; only the ReadOnly case
                                // switches it to Standard.
                                this.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                                this.Visible = true;
                                // Inside a LayoutControl the layout item's content is shown or
                                // hidden too, so the surrounding layout follows the control.
                                if (this.Parent is DevExpress.XtraLayout.LayoutControl)
                                    (this.Parent as DevExpress.XtraLayout.LayoutControl).GetItemByControl(this).ContentVisible = true;

                                // Reset first, so a control that is not mandatory, or no longer
                                // mandatory, loses an earlier highlight.
                                Properties.Appearance.Options.UseBackColor = false;
                                if (Mandatory)
                                {
                                    // With DetailModeBehaviour set to Visible and Mandatory on,
                                    // detail mode still gets no highlight.
                                    if (mode != BaseViewMode.DetailMode)
                                    {
                                        // Pale yellow marks a required field. The disabled
                                        // appearance takes the active skin's disabled-control
                                        // color instead.
                                        Properties.Appearance.BackColor = Color.FromArgb(255, 255, 230);

                                        var sk = DevExpress.Skins.CommonSkins.GetSkin(DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveLookAndFeel);
                                        Properties.AppearanceDisabled.BackColor = sk.Colors.GetColor(DevExpress.Skins.CommonColors.DisabledControl);

                                        Properties.Appearance.Options.UseBackColor = true;
                                    }
                                }

                                break;
                            }
                        case BaseViewModeComponentBehaviour.Hidden:
                            {
                                // Hidden also makes the control read-only.
                                this.Properties.ReadOnly = true;
                                this.Visible = false;
                                if (this.Parent is DevExpress.XtraLayout.LayoutControl)
                                    (this.Parent as DevExpress.XtraLayout.LayoutControl).GetItemByControl(this).ContentVisible = false;
                                Properties.Appearance.Options.UseBackColor = false;
                                break;
                            }
                        case BaseViewModeComponentBehaviour.ReadOnly:
                            {
                                this.Properties.ReadOnly = true;
                                this.Visible = true;
                                if (this.Parent is DevExpress.XtraLayout.LayoutControl)
                                    (this.Parent as DevExpress.XtraLayout.LayoutControl).GetItemByControl(this).ContentVisible = true;

                                this.Properties.TextEditStyle = TextEditStyles.Standard;
                                Properties.Appearance.Options.UseBackColor = false;
                                break;
                            }
                    }
                }
            }

            // Runs on every path, including the one where the access right is missing.
            UpdateButtons();
        }

        /// <summary>
        /// Only the drop-down (Combo) button counts as an action button; Delete and the info glyph
        /// do not.
        /// </summary>
        protected override bool IsActionButton(DevExpress.XtraEditors.Drawing.EditorButtonObjectInfoArgs buttonInfo)
        {
            if (buttonInfo.Button.Kind == ButtonPredefines.Combo)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private void UpdateButtons()
        {
            // Buttons are rebuilt from scratch each time. For null or CustomMode nothing is added
            // back.
            Properties.Buttons.Clear();

            if (mode == BaseViewMode.DetailMode)
            {
                if (showDetailButton)
                {
                    // In detail mode the combo button is added but hidden. The info glyph, added
                    // only when an item is selected, comes after it, and ActionButtonIndex stays
                    // 0.
                    this.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
                    this.Properties.Buttons[0].Visible = false;
                    if (this.SelectedItem != null)
                        this.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Glyph, elmeVio.CarRental.Properties.Resources.infoButton, null));
                }

                this.Properties.ActionButtonIndex = 0;
            }
            else if (mode == BaseViewMode.EditMode)
            {
                // index ends at the combo button's position, because each button added before it
                // moves it one place right. Example: not mandatory, an item selected, edit
                // behaviour Visible and the detail button on gives Delete at 0, info at 1 and
                // combo at 2, so index is 2.
                int index = 0;          

                // An optional field gets a Delete button only while something is selected and the
                // field is editable in this mode.
                if (!this.mandatory)
                {
                    if (this.SelectedItem != null)
                    {
                        if (this.editModeBehaviour == BaseViewModeComponentBehaviour.Visible)
                        {
                            this.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Delete));
                            index = index + 1;
                        }
                    }
                }

                if (showDetailButton && this.SelectedItem != null)
                {
                  this.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Glyph, elmeVio.CarRental.Properties.Resources.infoButton, null));
                  index = index + 1;
                }
                
                this.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));                

                this.Properties.ActionButtonIndex = index;

                // When edit mode is not Visible, the drop-down button is hidden.
                if (this.editModeBehaviour != BaseViewModeComponentBehaviour.Visible)
                    this.Properties.Buttons[index].Visible = false;
            }
            else if (mode == BaseViewMode.NewMode)
            {
                // Same layout as edit mode, driven by newModeBehaviour instead.
                int index = 0;

                if (!this.mandatory)
                {
                    if (this.SelectedItem != null)
                        if (this.newModeBehaviour == BaseViewModeComponentBehaviour.Visible)
                        {
                            this.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Delete));
                            index = index + 1;
                        }
                }

                if (showDetailButton && this.SelectedItem != null)
                {
                    this.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Glyph, elmeVio.CarRental.Properties.Resources.infoButton, null));
                    index = index + 1;
                }

                this.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));                

                this.Properties.ActionButtonIndex = index;

                if (this.newModeBehaviour != BaseViewModeComponentBehaviour.Visible)
                    this.Properties.Buttons[index].Visible = false;
            }
        }        

        /// <summary>
        /// The Delete and info buttons depend on whether an item is selected, so every change
        /// rebuilds the buttons.
        /// </summary>
        void ComboBoxEdit_SelectedValueChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // Detaches the handlers attached in the constructor, then drops the items and the
            // selection.
            this.ButtonClick -= ComboBoxEdit_ButtonClick;
            this.SelectedValueChanged -= ComboBoxEdit_SelectedValueChanged;

            this.Properties.Items.Clear();
            this.SelectedItem = null;
        }

        private void ComboBoxEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Setting the selection to null raises SelectedValueChanged, and the rebuild it
            // triggers drops the Delete and info buttons.
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                this.SelectedItem = null;
            }
        }

        /// <summary>
        /// Being async void, it returns to the caller before the data arrives; the item list
        /// changes only after the load finishes.
        /// </summary>
        public async void LoadValues(DataSourceNameCis dataSourceName, List<object> filters = null)
        {
            var valuesRepository = ControllerUtils.Default.UnityContainer.Resolve<ComponentsModel>();

            var data = await valuesRepository.LoadComboBoxEditValuesAsync(dataSourceName, UseCache, filters);
            // Captured after the await, so it reflects any selection made while the load was
            // running.
            var old = this.SelectedItem;

            // BeginUpdate and EndUpdate group the clear, the refill and the reselection into one
            // update.
            this.BeginUpdate();
            this.Properties.Items.Clear();
            if (data != null)
            {
                foreach (System.Data.DataRow row in data.Rows)
                {
                    // Rows are used only when the table has two or three columns. value_member and
                    // display_member are read from each row. A three-column table with
                    // additional_value_member fills the middle argument; a two-column table passes
                    // null.
                    if (row.Table.Columns.Count == 2 || row.Table.Columns.Count == 3)
                    {
                        this.Properties.Items.Add(new ItemWithCaption(row["value_member"], row.Table.Columns.Contains("additional_value_member") ? row["additional_value_member"] : null, row["display_member"].ToString()));
                    }
                }
            }

            // Contains compares the old item with each new one by equality. If the old item is not
            // found, the first item is chosen when SelectFirst is on and the list is not empty;
            // otherwise the selection is cleared.
            if (old == null || this.Properties.Items.Contains(old) == false)
            {                    
                    if ((this.Properties.Items.Count > 0) && (this.selectFirst))
                    {
                        this.SelectedIndex = 0;
                    }
                    else {
                        this.SelectedItem = null;
                    }
              
            }
            else
            {
                // Clearing and then reassigning makes the combo select the kept item again within
                // the refreshed list.
                SelectedItem = null;
                SelectedItem = old;
            }

            this.EndUpdate();
        }
    }
}
