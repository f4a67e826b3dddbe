/*
 * A drop-down editor whose popup is a GridSearchEditForm grid, loaded from a named data source the
 * first time the popup opens. LoadValues only records the source and filters.
 * GridSearch_QueryPopUp cancels the popup while no source is recorded; otherwise it builds the
 * form once, gives it TableCaption and awaits the grid's own LoadValues. When the popup closes,
 * GridSearch_QueryResultValue copies the form's SelectedItem into the edit value, and a
 * Delete-kind button clears it. UpdateBehaviour sets visibility, read-only state and a
 * required-field background from the view mode and the user's access right.
 */
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Skins.XtraForm;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using elmeVio.CarRental.Models;
using elmeVio.BriraTro.Shared.Enums;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using DevExpress.Accessibility;
using DevExpress.XtraLayout;

namespace elmeVio.CarRental.Components
{
    [ToolboxItem(true)]
    class GridSearchEdit : PopupContainerEdit, IISWComponentValidatable, IISWComponentBehaviours, IISWComponent
    {
        #region ELMEVIOProperties

        bool m_Nullable = false;
        BaseViewModeComponentBehaviour m_newModeBehaviour = BaseViewModeComponentBehaviour.Visible;
        BaseViewModeComponentBehaviour m_editModeBehaviour = BaseViewModeComponentBehaviour.Visible;
        BaseViewModeComponentBehaviour m_detailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
        AccessRight m_accessRightName = AccessRight.Default;
        string m_tableCaption = "Zoznam";

        /// <summary>
        /// This stays null until LoadValues is called, and while it is null the popup refuses to
        /// open. Both fields are read only when the popup form is first built.
        /// </summary>
        DataSourceNameGrid? dataSourceName;
        List<Object> filters;

        public GridSearchEdit()
        {
            this.QueryPopUp += GridSearch_QueryPopUp;
            this.QueryResultValue += GridSearch_QueryResultValue;

            ButtonClick += GridSearchEdit_ButtonClick;
        }

        private void GridSearchEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Clearing depends on the button's kind, not its index, so a Delete button anywhere in
            // Properties.Buttons empties the field.
            if (e.Button.Kind == ButtonPredefines.Delete)
                EditValue = null;
        }

        private void GridSearch_QueryResultValue(object sender, QueryResultValueEventArgs e)
        {
            // Runs as the popup closes. If no popup form has been built yet, the result is null.
            if (Properties.PopupControl != null)
                e.Value = (Properties.PopupControl as GridSearchEditForm).SelectedItem;
            else
                e.Value = null;
        }

        [Category("elmeVio")]
        public bool Mandatory { get; set; }

        [Category("elmeVio"), DefaultValue(false)]
        public bool Nullable
        {
            get { return m_Nullable; }
            set { m_Nullable = value; }
        }


        [Category("elmeVio"), DefaultValue(BaseViewModeComponentBehaviour.Visible)]
        public BaseViewModeComponentBehaviour NewModeBehaviour
        {
            get { return m_newModeBehaviour; }
            set { m_newModeBehaviour = value; }
        }

        [Category("elmeVio"), DefaultValue(BaseViewModeComponentBehaviour.Visible)]
        public BaseViewModeComponentBehaviour EditModeBehaviour
        {
            get { return m_editModeBehaviour; }
            set { m_editModeBehaviour = value; }
        }

        [Category("elmeVio"), DefaultValue(BaseViewModeComponentBehaviour.ReadOnly)]
        public BaseViewModeComponentBehaviour DetailModeBehaviour
        {
            get { return m_detailModeBehaviour; }
            set { m_detailModeBehaviour = value; }
        }

        [Category("elmeVio"), DefaultValue(AccessRight.Default)]
        public AccessRight AccessRightName
        {
            get { return m_accessRightName; }
            set { m_accessRightName = value; }
        }

        public void UpdateBehaviour(BaseViewMode? mode)
        {
            // Unless the right is Default, it must be among the logged-in user's AccessRights.
            // Otherwise the editor is disabled and hidden, and no mode setting is applied.
            if (this.m_accessRightName == AccessRight.Default || ControllerUtils.Default.UnityContainer.Resolve<LoginModel>().LoggedUser.AccessRights.Contains(m_accessRightName))
            {
                if (mode != BaseViewMode.CustomMode)
                {
                    // Starting at Visible means a null mode, which matches none of the checks
                    // below, ends up editable. CustomMode skips this block and keeps the current
                    // state.
                    BaseViewModeComponentBehaviour behaviour = BaseViewModeComponentBehaviour.Visible;
                    if (mode == BaseViewMode.DetailMode)
                        behaviour = DetailModeBehaviour;
                    if (mode == BaseViewMode.EditMode)
                        behaviour = EditModeBehaviour;
                    if (mode == BaseViewMode.NewMode)
                        behaviour = NewModeBehaviour;

                    if (behaviour == BaseViewModeComponentBehaviour.Visible)
                    {
                        // Editable versus read-only is set through Properties.ReadOnly. Enabled is
                        // only changed in the denied branch below.
                        this.Properties.ReadOnly = false;
                        this.Visible = true;
                        if (this.Parent is LayoutControl)
                        {
                            LayoutControlItem item = (this.Parent as LayoutControl).GetItemByControl(this) as LayoutControlItem;
                            item.ContentVisible = true;
                        }

                        // Reset first, so a highlight left from an earlier call is dropped unless
                        // it is set again just below.
                        this.Properties.Appearance.Options.UseBackColor = false;
                        if (this.Mandatory)
                        {
                            // Example: with DetailModeBehaviour set to Visible, DetailMode arrives
                            // here as editable but keeps the normal background, while a null mode
                            // does get the highlight.
                            if ((mode) != BaseViewMode.DetailMode)
                            {
                                // Light yellow (255, 255, 230) marks a required field. The
                                // disabled appearance gets the active skin's DisabledControl
                                // colour.
                                this.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 230);
                                var skin = CommonSkins.GetSkin(UserLookAndFeel.Default.ActiveLookAndFeel);
                                this.Properties.AppearanceDisabled.BackColor = skin.Colors.GetColor(CommonColors.DisabledControl);
                                this.Properties.Appearance.Options.UseBackColor = true;
                            }
                        }
                    }

                    if (behaviour == BaseViewModeComponentBehaviour.Hidden)
                    {
                        this.Properties.ReadOnly = true;
                        this.Visible = false;
                        if (this.Parent is LayoutControl)
                        {
                            LayoutControlItem item = (this.Parent as LayoutControl).GetItemByControl(this) as LayoutControlItem;
                            item.ContentVisible = false;
                        }

                        // Hidden and read-only states never show the required-field highlight.
                        this.Properties.Appearance.Options.UseBackColor = false;
                    }

                    if (behaviour == BaseViewModeComponentBehaviour.ReadOnly)
                    {
                        this.Properties.ReadOnly = true;
                        this.Visible = true;
                        if (this.Parent is LayoutControl)
                        {
                            LayoutControlItem item = (this.Parent as LayoutControl).GetItemByControl(this) as LayoutControlItem;
                            item.ContentVisible = true;
                        }

                        this.Properties.Appearance.Options.UseBackColor = false;
                    }
                }
            }
            else
            {
                this.Enabled = false;
                this.Visible = false;
            }
        }
        

        [Category("elmeVio"), DefaultValue("Zoznam")]
        public string TableCaption
        {
            get { return m_tableCaption; }
            set { m_tableCaption = value; }
        }
        #endregion

        public void LoadValues(DataSourceNameGrid dataSource, List<Object> filters)
        {
            // Nothing is loaded here. Once the popup form exists, later calls no longer change
            // what it shows, because the form is only built while PopupControl is null.
            this.dataSourceName = dataSource;
            this.filters = filters;
        }
        
        /// <summary>
        /// The handler is async void so it can await the grid load inside the event. PopupControl
        /// is assigned before the load starts, so later opens reuse the same form without
        /// reloading.
        /// </summary>
        private async void GridSearch_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!dataSourceName.HasValue)
                e.Cancel = true;
            else
            { 
                if (Properties.PopupControl == null)
                {
                    GridSearchEditForm popupForm = new GridSearchEditForm();
                    popupForm.grid.TableCaption = TableCaption;
                    Properties.PopupControl = popupForm;
                    await popupForm.grid.LoadValues(dataSourceName.Value, filters);
                }
                e.Cancel = false;
            }
        }
    }
}
