/*
 * Extends the DevExpress combo box with a designer-configured behaviour for each view mode,
 * access-right gating, a mandatory back colour, and buttons rebuilt from the current mode and
 * selection. UpdateBehaviour stores the mode in a field and applies visibility, read-only state
 * and colour to the control and its layout item. It then calls UpdateButtons, which also runs
 * after every selection change through the handler wired in the constructor. That button set is a
 * Delete button, an info glyph and the Combo button, and it decides which index is the action
 * button. LoadValues fills the items asynchronously from a data table supplied by ComponentsModel,
 * then restores the old selection or picks one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Repository;
using Microsoft.Practices.Unity;
using elmeVio.BriraTro.Models;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;

namespace elmeVio.BriraTro.Components
{
    [ToolboxItem(true)]
    public class SearchComboBoxEdit : ComboBoxEdit, IISWComponentValidatable, IISWComponentBehaviours
    {
        /// <summary>
        /// Stays null until UpdateBehaviour is first called; while it is null, UpdateButtons clears
        /// the buttons and adds none.
        /// </summary>
        private BaseViewMode? mode;
        /// <summary>
        /// Passed straight to LoadComboBoxEditValuesAsync in LoadValues.
        /// </summary>
        private bool useCache = true;
        private bool mandatory = false;
        private bool showDetailButton = false;
        /// <summary>
        /// Used only in LoadValues, where the first item is picked when the previous selection is
        /// missing from the new list.
        /// </summary>
        private bool selectFirst = false;

        private BaseViewModeComponentBehaviour newModeBehaviour = BaseViewModeComponentBehaviour.Visible;
        private BaseViewModeComponentBehaviour editModeBehaviour = BaseViewModeComponentBehaviour.Visible;
        private BaseViewModeComponentBehaviour detailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
        private AccessRight accessRightName = AccessRight.Undefined;

        /// <summary>
        /// Si deve utilizare la cache (boolean)
        /// </summary>
        [DefaultValue(true), Category("elmeVio")]
        public bool UseCache
        {
            get { return useCache; }
            set { useCache = value; }
        }

        /// <summary>
        /// Se la comboBox è obbligatoria (boolean)
        /// </summary>
        [DefaultValue(false), Category("elmeVio")]
        public bool Mandatory
        {
            get { return mandatory; }
            set { mandatory = value; }
        }

        /// <summary>
        /// Se la comboBox deve avere anche il pulsante di dettaglio (boolean)
        /// </summary>
        [DefaultValue(false), Category("elmeVio")]
        public bool ShowDetailButton
        {
            get { return showDetailButton; }
            set { showDetailButton = value; }
        }

        /// <summary>
        /// Se la comboBox mostra di default il primo elemento presente in lista (boolean)
        /// </summary>
        [DefaultValue(false), Category("elmeVio")]
        public bool SelectFirst
        {
            get { return selectFirst; }
            set { selectFirst = value; }
        }

        /// <summary>
        /// Comportamento in modalità new (BaseViewModeComponentBehaviour)
        /// </summary>
        [DefaultValue(BaseViewModeComponentBehaviour.Visible), Category("elmeVio")]
        public BaseViewModeComponentBehaviour NewModeBehaviour
        {
            get { return newModeBehaviour; }
            set { newModeBehaviour = value; }
        }

        /// <summary>
        /// Comportamento in modalità edit (BaseViewModeComponentBehaviour)
        /// </summary>
        [DefaultValue(BaseViewModeComponentBehaviour.Visible), Category("elmeVio")]
        public BaseViewModeComponentBehaviour EditModeBehaviour
        {
            get { return editModeBehaviour; }
            set { editModeBehaviour = value; }
        }

        /// <summary>
        /// Comportamento in modalità detail (BaseViewModeComponentBehaviour)
        /// </summary>
        [DefaultValue(BaseViewModeComponentBehaviour.ReadOnly), Category("elmeVio")]
        public BaseViewModeComponentBehaviour DetailModeBehaviour
        {
            get { return detailModeBehaviour; }
            set { detailModeBehaviour = value; }
        }

        /// <summary>
        /// Il nome del componente a cui corrisponde la Access Right
        /// </summary>
        [DefaultValue(AccessRight.Undefined), Category("elmeVio")]
        public AccessRight AccessRightName
        {
            get { return accessRightName; }
            set { accessRightName = value; }
        }
        
        /// <summary>
        /// Method that sets the control properties according to the base view mode passed as argument
        /// </summary>
        /// <param name="mode">The current form base view mode</param>
        public void UpdateBehaviour(BaseViewMode? mode)
        {
            // The mode is stored before the access check, so UpdateButtons at the end sees it even
            // when the user lacks the right.
            this.mode = mode;

            // Undefined bypasses the check; otherwise the logged user's AccessRights, taken from
            // the LoginModel in the Unity container, must contain this right.
            if (this.accessRightName == AccessRight.Undefined || ControllerUtils.Default.UnityContainer.Resolve<LoginModel>().LoggedUser.AccessRights.Contains(this.accessRightName))
            {
                if (mode != BaseViewMode.CustomMode)
                {
                    // A null mode matches no test below and so is treated as Visible.
                    BaseViewModeComponentBehaviour? componentBehaviour = BaseViewModeComponentBehaviour.Visible;

                    if (mode == BaseViewMode.DetailMode)
                        componentBehaviour = this.DetailModeBehaviour;

                    if (mode == BaseViewMode.EditMode)
                        componentBehaviour = this.EditModeBehaviour;

                    if (mode == BaseViewMode.NewMode)
                        componentBehaviour = this.NewModeBehaviour;

                    if (componentBehaviour == BaseViewModeComponentBehaviour.Visible)
                    {
                        this.Properties.ReadOnly = false;
                        // HideTextEditor lets the user pick from the list but not type free text
                        // into the box.
                        this.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
                        this.Visible = true;
                        // Both ContentVisible and Visibility are set, so the layout item is shown
                        // or removed along with the control.
                        if (this.Parent is DevExpress.XtraLayout.LayoutControl)
                        {
                            ((DevExpress.XtraLayout.LayoutControl)this.Parent).GetItemByControl(this).ContentVisible = true;
                            ((DevExpress.XtraLayout.LayoutControl)this.Parent).GetItemByControl(this).Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                        }
                        // The colour flag is cleared first, so the mandatory colour is kept only
                        // when the test below applies it again.
                        this.Properties.Appearance.Options.UseBackColor = false;

                        if (this.Mandatory == true && mode != BaseViewMode.DetailMode)
                        {
                            this.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 230);
                            DevExpress.Skins.Skin currentSkin = DevExpress.Skins.CommonSkins.GetSkin(UserLookAndFeel.Default.ActiveLookAndFeel);
                            // The disabled back colour is taken from the active skin, so a
                            // disabled mandatory box does not show the tint.
                            this.Properties.AppearanceDisabled.BackColor = currentSkin.Colors.GetColor(DevExpress.Skins.CommonColors.DisabledControl);
                            this.Properties.Appearance.Options.UseBackColor = true;
                        }
                    }
                    if (componentBehaviour == BaseViewModeComponentBehaviour.Hidden)
                    {
                        this.Properties.ReadOnly = true;
                        this.Visible = false;
                        if (this.Parent is DevExpress.XtraLayout.LayoutControl)
                        {
                            ((DevExpress.XtraLayout.LayoutControl)this.Parent).GetItemByControl(this).ContentVisible = false;
                            ((DevExpress.XtraLayout.LayoutControl)this.Parent).GetItemByControl(this).Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                        }
                        this.Properties.Appearance.Options.UseBackColor = false;
                    }

                    if (componentBehaviour == BaseViewModeComponentBehaviour.ReadOnly)
                    {
                        this.Properties.ReadOnly = true;
                        this.Visible = true;
                        if (this.Parent is DevExpress.XtraLayout.LayoutControl)
                        {
                            ((DevExpress.XtraLayout.LayoutControl)this.Parent).GetItemByControl(this).ContentVisible = true;
                            ((DevExpress.XtraLayout.LayoutControl)this.Parent).GetItemByControl(this).Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                        }
                        // In read-only mode the standard text editor is used, so the selected text
                        // shows in an ordinary box instead of a button-like face.
                        this.Properties.TextEditStyle = TextEditStyles.Standard;
                        this.Properties.Appearance.Options.UseBackColor = false;
                    }
                }
                else
                {
                    // Matches the Visible branch and ignores the three behaviour properties.
                    // Because mode is CustomMode here, the colour test below holds whenever
                    // Mandatory is set.
                    this.Properties.ReadOnly = false;
                    this.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
                    this.Visible = true;
                    if (this.Parent is DevExpress.XtraLayout.LayoutControl)
                    {
                        ((DevExpress.XtraLayout.LayoutControl)this.Parent).GetItemByControl(this).ContentVisible = true;
                        ((DevExpress.XtraLayout.LayoutControl)this.Parent).GetItemByControl(this).Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    }
                    this.Properties.Appearance.Options.UseBackColor = false;

                    if (this.Mandatory == true && mode != BaseViewMode.DetailMode)
                    {
                        this.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 230);
                        DevExpress.Skins.Skin currentSkin = DevExpress.Skins.CommonSkins.GetSkin(UserLookAndFeel.Default.ActiveLookAndFeel);
                        this.Properties.AppearanceDisabled.BackColor = currentSkin.Colors.GetColor(DevExpress.Skins.CommonColors.DisabledControl);
                        this.Properties.Appearance.Options.UseBackColor = true;
                    }
                }
            }
            else
            {
                // Without the right, the box is disabled and hidden in every mode.
                this.Enabled = false;
                this.Visible = false;
            }
            // Runs on every path, including the no-right path, so the buttons always match the
            // stored mode and the current selection.
            this.UpdateButtons();
        }

        /// <summary>
        /// Nasconde i click sui pulsanti che vengono gestiti separatamente
        /// </summary>
        /// <param name="buttonInfo"></param>
        /// <returns></returns>
        protected override bool IsActionButton(EditorButtonObjectInfoArgs buttonInfo)
        {
            // Only a button whose Kind, cast to int, equals -5 is reported as an action button;
            // every other kind returns false.
            if ((int)buttonInfo.Button.Kind == -5)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        
        /// <summary>
        /// Rebuilds the buttons on every selection change, because the Delete and info buttons
        /// depend on whether an item is selected.
        /// </summary>
        private void ComboBoxEdit_SelectedValueChanged(object sender, System.EventArgs e)
        {
            this.UpdateButtons();
        }

        #region CUSTOM BUTTONS
        /// <summary>
        /// Aggiorna i bottoti del controllo in base al suo valore
        /// </summary>
        private void UpdateButtons()
        {
            // Every call starts from an empty list, so button indexes are set by the order of the
            // Add calls below.
            this.Properties.Buttons.Clear();

            if(mode == BaseViewMode.DetailMode)
            {
                if (this.showDetailButton == true)
                {
                    this.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
                    // The Combo button is added but hidden, so index 0 exists for
                    // ActionButtonIndex while detail mode offers no drop-down. Without a
                    // selection, only this hidden button is present.
                    this.Properties.Buttons[0].Visible = false;

                    if (this.SelectedItem != null)
                    {
                        this.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Glyph, elmeVio.BriraTro.Properties.Resources.infoButton, (DevExpress.Utils.SuperToolTip)null));
                    }
                }
                // Also set when ShowDetailButton is false and no button exists at all.
                this.Properties.ActionButtonIndex = 0;
            }
            else if (mode == BaseViewMode.EditMode)
            {
                // i counts the buttons added before Combo. Example: not mandatory, an item
                // selected, ShowDetailButton on and behaviour Visible gives Delete, Glyph, Combo
                // with ActionButtonIndex 2. If Mandatory is set, the result is Glyph, Combo with
                // index 1.
                int i = 0;
                // Delete is offered only when clearing is allowed (not mandatory), there is
                // something to clear, and the field is editable in this mode.
                if (this.mandatory == false && this.SelectedItem != null && this.editModeBehaviour == BaseViewModeComponentBehaviour.Visible)
                {
                    this.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Delete));
                    i++;
                }
                if (this.showDetailButton == true && this.SelectedItem != null)
                {
                    this.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Glyph, elmeVio.BriraTro.Properties.Resources.infoButton, (DevExpress.Utils.SuperToolTip)null));
                    i++;
                }
                // Combo is always added last, at index i, so ActionButtonIndex always points at
                // it.
                this.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
                this.Properties.ActionButtonIndex = i;
                // When the edit behaviour is ReadOnly or Hidden, the drop-down button is kept but
                // hidden, so the list cannot be opened.
                if (this.editModeBehaviour != BaseViewModeComponentBehaviour.Visible)
                {
                    this.Properties.Buttons[i].Visible = false;
                }
            }
            else if (mode == BaseViewMode.NewMode)
            {
                int i = 0;
                if (this.mandatory == false && this.SelectedItem != null && this.newModeBehaviour == BaseViewModeComponentBehaviour.Visible)
                {
                    this.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Delete));
                    i++;
                }
                if (this.showDetailButton == true && this.SelectedItem != null)
                {
                    this.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Glyph, elmeVio.BriraTro.Properties.Resources.infoButton, (DevExpress.Utils.SuperToolTip)null));
                    i++;
                }
                this.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
                this.Properties.ActionButtonIndex = i;
                if (this.newModeBehaviour != BaseViewModeComponentBehaviour.Visible)
                {
                    this.Properties.Buttons[i].Visible = false;
                }
            }
            else if (mode == BaseViewMode.CustomMode)
            {
                // Same order as edit and new mode, but no behaviour property is checked, so Delete
                // and Combo stay available.
                int i = 0;
                // CustomMode is always shown editable by UpdateBehaviour, whatever the edit-mode
                // behaviour says.
                if (this.mandatory == false && this.SelectedItem != null)
                {
                    this.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Delete));
                    i++;
                }
                if (this.showDetailButton == true && this.SelectedItem != null)
                {
                    this.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Glyph, elmeVio.BriraTro.Properties.Resources.infoButton, (DevExpress.Utils.SuperToolTip)null));
                    i++;
                }
                this.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
                this.Properties.ActionButtonIndex = i;
            }
        }
        
        /// <summary>
        /// Evento click del pulsante per cancellare la selezione
        /// </summary>
        private void ComboBoxEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Other buttons, such as the info glyph, are not handled here.
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                // Clearing the selection raises SelectedValueChanged, which rebuilds the buttons
                // and so removes this Delete button.
                this.SelectedItem = null;
            }
        }
        #endregion

        /// <summary>
        /// The text editor is hidden from the start, so the box is pick-only even before
        /// UpdateBehaviour is called.
        /// </summary>
        public SearchComboBoxEdit()
        {
            this.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            this.ButtonClick += ComboBoxEdit_ButtonClick;
            this.SelectedValueChanged += ComboBoxEdit_SelectedValueChanged;
        }

        protected override void Dispose(bool disposing)
        {
            // The handlers are removed and the items cleared before base disposal. The selection is
            // set to null once the handler is gone, so UpdateButtons does not run on a disposed
            // control.
            if (disposing)
            {
                this.ButtonClick -= ComboBoxEdit_ButtonClick;
                this.SelectedValueChanged -= ComboBoxEdit_SelectedValueChanged;
                this.Properties.Items.Clear();
                this.SelectedItem = null;
            }
            base.Dispose(disposing);
        }
        
        #region LOAD VALUES
        /// <summary>
        /// Carica e associa i valori alla SearchComboBoxEdit
        /// </summary>
        /// <param name="dataSourceName">Elemento enum che indica la sorgente dati</param>
        /// <param name="filters">Lista di filtri da applicare alla sorgente dati</param>
        public async void LoadValues(DataSourceNameCis dataSourceName, List<object> filters = null)
        {
            // The method returns to its caller at the await, and the items are replaced only when
            // loading completes.
            var componentsModel = ControllerUtils.Default.UnityContainer.Resolve<ComponentsModel>();
            var loadedValues = await componentsModel.LoadComboBoxEditValuesAsync(dataSourceName, this.UseCache, filters);

            // The selection is captured after the await, so it reflects any change the user made
            // while the data was loading.
            object oldSelectedItem = this.SelectedItem;

            // BeginUpdate and EndUpdate bracket the clear-and-refill, so the list is rebuilt as
            // one batch.
            this.BeginUpdate();
            this.Properties.Items.Clear();
            if (loadedValues != null)
            {
                foreach (var row in loadedValues.Rows.OfType<DataRow>())
                {
                    // Rows are used only when the table has 2 or 3 columns; any other shape leaves
                    // the list empty.
                    if (row.Table.Columns.Count == 2 || row.Table.Columns.Count == 3)
                    {
                        // value_member and display_member are read from every row;
                        // additional_value_member is read only when that column exists, otherwise
                        // null is passed.
                        Properties.Items.Add(new ItemWithCaption(row["value_member"], row.Table.Columns.Contains("additional_value_member") ? row["additional_value_member"] : null, row["display_member"].ToString()));
                    }
                }
            }
            // Example: old selection A, and the new list lacks A. With SelectFirst on and three
            // items loaded, index 0 is selected; with SelectFirst off, or with no rows, the
            // selection is cleared.
            if (oldSelectedItem == null || !this.Properties.Items.Contains(oldSelectedItem))
            {
                if(this.Properties.Items.Count > 0 && this.selectFirst)
                    this.SelectedIndex = 0;
                else
                    this.SelectedItem = null;
            }
            else
            {
                // The selection passes through null before the old item is assigned again, so the
                // item comes from the new list and the selection-change handler can run against
                // the rebuilt list.
                this.SelectedItem = null;
                this.SelectedItem = oldSelectedItem;
            }

            this.EndUpdate();
        }
        #endregion
    }
}
