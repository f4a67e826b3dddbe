/*
 * Popup editor that opens a grid on demand and takes the row the user picks as its value.
 * LoadValues only records the grid data source and filters; nothing is fetched until the popup is
 * first opened, when GridSearch_QueryPopUp builds a GridSearchEditForm, gives it TableCaption and
 * loads the grid. When the popup closes, GridSearch_QueryResultValue takes the form's SelectedItem
 * as the result, and a Delete button clears the value. UpdateBehaviour sets the read-only flag,
 * visibility and a mandatory-field background per view mode and access right.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using elmeVio.BriraTro.Models;
using elmeVio.BriraTro.Shared.Enums;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace elmeVio.BriraTro.Components
{
    [ToolboxItem(true)]
    internal class GridSearchEdit : DevExpress.XtraEditors.PopupContainerEdit, IISWComponentValidatable, IISWComponentBehaviours, IISWComponent
    {
        private bool nullable = false;
        private BaseViewModeComponentBehaviour newModeBehaviour = BaseViewModeComponentBehaviour.Visible;
        private BaseViewModeComponentBehaviour editModeBehaviour = BaseViewModeComponentBehaviour.Visible;
        private BaseViewModeComponentBehaviour detailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
        private AccessRight accessRightName = AccessRight.NotDefined;
        private string tableCaption = "Zoznam";

        /// <summary>
        /// Null until LoadValues is called; while null the popup refuses to open.
        /// </summary>
        private DataSourceNameGrid? dataSourceName = null;
        private List<object> filters = null;

        public GridSearchEdit()
        {
            // The handlers are wired once here, so LoadValues has to come before the first opening
            // for the grid to appear.
            QueryPopUp += GridSearch_QueryPopUp;
            this.QueryResultValue += GridSearch_QueryResultValue;
            this.ButtonClick += GridSearchEdit_ButtonClick;
        }

        private void GridSearchEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Only a button of the Delete kind clears the value; other buttons are ignored by this
            // handler.
            if (e.Button.Kind == ButtonPredefines.Delete)
                this.EditValue = null;
        }

        private void GridSearch_QueryResultValue(object sender, QueryResultValueEventArgs e)
        {
            // Without a popup form there is no selection, so the result is null.
            if (Properties.PopupControl != null)
                e.Value = (Properties.PopupControl as GridSearchEditForm).SelectedItem;
            else
                e.Value = null;
        }

        /// <summary>
        /// Read by UpdateBehaviour, which tints the editor when it is shown as Visible and the mode
        /// is not detail mode.
        /// </summary>
        [Category("elmeVio")]
        public bool Mandatory { get; set; } = false;

        [Category("elmeVio"), DefaultValue(false)]
        public bool Nullable
        {
            get { return nullable; }
            set { nullable = value; }
        }

        [Category("elmeVio"), DefaultValue(BaseViewModeComponentBehaviour.Visible)]
        public BaseViewModeComponentBehaviour NewModeBehaviour
        {
            get { return newModeBehaviour; }
            set { newModeBehaviour = value; }
        }

        [Category("elmeVio"), DefaultValue(BaseViewModeComponentBehaviour.Visible)]
        public BaseViewModeComponentBehaviour EditModeBehaviour
        {
            get { return editModeBehaviour; }
            set { editModeBehaviour = value; }
        }

        [Category("elmeVio"), DefaultValue(BaseViewModeComponentBehaviour.ReadOnly)]
        public BaseViewModeComponentBehaviour DetailModeBehaviour
        {
            get { return detailModeBehaviour; }
            set { detailModeBehaviour = value; }
        }

        [Category("elmeVio"), DefaultValue(AccessRight.NotDefined)]
        public AccessRight AccessRightName
        {
            get { return accessRightName; }
            set { accessRightName = value; }
        }

        public void UpdateBehaviour(BaseViewMode? mode)
        {
            if (accessRightName == AccessRight.NotDefined || ControllerUtils.Default.UnityContainer.Resolve<LoginModel>().LoggedUser.AccessRights.Contains(accessRightName))
            {
                if ((mode != BaseViewMode.CustomMode))
                {
                    BaseViewModeComponentBehaviour ModeBehaviour = BaseViewModeComponentBehaviour.Visible;
                    if (mode == BaseViewMode.DetailMode) ModeBehaviour = DetailModeBehaviour;
                    if (mode == BaseViewMode.EditMode) ModeBehaviour = EditModeBehaviour;
                    if (mode == BaseViewMode.NewMode) ModeBehaviour = NewModeBehaviour;
                
                    if(ModeBehaviour == BaseViewModeComponentBehaviour.Visible)
                    {
                        // This editor switches Properties.ReadOnly instead of Enabled, and the
                        // permitted branch never changes Enabled.
                        Properties.ReadOnly = false;
                        Visible = true;
                        if (this.Parent is DevExpress.XtraLayout.LayoutControl)
                        {
                            (this.Parent as DevExpress.XtraLayout.LayoutControl).GetItemByControl(this).ContentVisible = true;
                        }
                        // The custom background is switched off first, so a tint left by an
                        // earlier mandatory pass does not stay once the field is no longer
                        // mandatory or the mode has changed.
                        Properties.Appearance.Options.UseBackColor = false;

                        // A detail mode made Visible through DetailModeBehaviour still gets no
                        // highlight.
                        if (Mandatory && mode != BaseViewMode.DetailMode)
                        {
                            Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 230);
                            DevExpress.Skins.Skin skin = DevExpress.Skins.CommonSkins.GetSkin(DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveLookAndFeel);
                            // The disabled background comes from the active skin's
                            // disabled-control colour, so a disabled editor uses the skin's look
                            // instead of the tint.
                            Properties.AppearanceDisabled.BackColor = skin.Colors.GetColor(DevExpress.Skins.CommonColors.DisabledControl);
                            Properties.Appearance.Options.UseBackColor = true;
                        }
                    }
                    if (ModeBehaviour == BaseViewModeComponentBehaviour.Hidden)
                    {
                        Properties.ReadOnly = true;
                        Visible = false;
                        if (this.Parent is DevExpress.XtraLayout.LayoutControl)
                        {
                            (this.Parent as DevExpress.XtraLayout.LayoutControl).GetItemByControl(this).ContentVisible = false;
                        }
                       
                        Properties.Appearance.Options.UseBackColor = false;
                    }
                    if (ModeBehaviour == BaseViewModeComponentBehaviour.ReadOnly)
                    {
                        Properties.ReadOnly = true;
                        Visible = true;
                        if (this.Parent is DevExpress.XtraLayout.LayoutControl)
                        {
                            (this.Parent as DevExpress.XtraLayout.LayoutControl).GetItemByControl(this).ContentVisible = true;
                        }
                        Properties.Appearance.Options.UseBackColor = false;
                    }
                }
            }
            else 
            {
                Enabled = false;
                Visible = false;
            }
        }

        /// <summary>
        /// Handed to the grid only when the popup form is first built; later changes do not reach
        /// an existing popup.
        /// </summary>
        [Category("elmeVio"), DefaultValue("Zoznam")]
        public string TableCaption
        {
            get { return tableCaption; }
            set { tableCaption = value; }
        }

        public void LoadValues(DataSourceNameGrid dataSource, List<object> filters)
        {
            // Only stores the arguments; the grid is loaded when the popup form is created, so
            // these values take effect at the first opening.
            dataSourceName = dataSource;
            this.filters = filters;
        }

        private async void GridSearch_QueryPopUp(object sender, CancelEventArgs e)
        {
            // No data source yet, so the opening is cancelled and no empty popup shows.
            if (!dataSourceName.HasValue)
            {
                e.Cancel = true;
                return;
            }
            else if (Properties.PopupControl == null)
            {
                // The form is built once and kept in PopupControl, so later openings reuse it and
                // its loaded rows without another query.
                GridSearchEditForm g = new GridSearchEditForm();
                g.grid.TableCaption = TableCaption;
                Properties.PopupControl = g;
                await g.grid.LoadValues(dataSourceName.Value, filters);
            }

            e.Cancel = false;
        }
    }
}
