/*
 * Base user control for data views that switch between detail, edit, new and custom modes. It
 * keeps a fixed set of save, save-and-close, edit, refresh and back-to-detail commands, as panel
 * buttons and bar items, in step with the mode, the enable flags and the logged user's access
 * rights. Setting ViewMode drives the rest: commands are re-evaluated, child components are told
 * the mode, the subclass layout hook runs, the tab caption is rebuilt and ViewModeChanged fires.
 * Command handlers disable every command, validate mandatory editors with a fresh
 * DXValidationProvider, then call the overridable Save and RefreshView before re-enabling and
 * raising ViewSaved or ViewClosed. The remaining methods move data between editors and a
 * components service: controls are turned into plain positional values, a named operation is
 * called, and result positions are written into the matching output controls, or the controls load
 * themselves.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraTab;
using elmeVio.BriraTro.Components;
using elmeVio.BriraTro.Models;
using elmeVio.BriraTro.Services;
using elmeVio.BriraTro.Shared;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;
using elmeVio.BriraTro.Views;
using Microsoft.Practices.Unity;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Threading;
using elmeVio.BriraTro.Properties;
using System.Drawing;
using DevExpress.XtraDiagram; 

namespace elmeVio.BriraTro.Components
{
    /// <summary>
    /// Base control that subclasses extend, hidden from the designer toolbox by this attribute. It
    /// owns the command buttons, the mode state and a validation provider that is rebuilt for each
    /// check. Subclasses supply Save, RefreshView, UpdateViewLayout and CustomValidations, and call
    /// the data helpers below with arrays of their own editors.
    /// </summary>
    [ToolboxItem(false)]
    public class BaseView : XtraUserControl
    {
        /// <summary>
        /// Validation rule that carries only an error text. ValidateView leaves its ErrorText as
        /// given, because it rewrites texts only on ConditionValidationRule instances, so a
        /// subclass can attach it in CustomValidations to show its own message on a control.
        /// </summary>
        public class CustomValidationRule : ValidationRule
        {
            public CustomValidationRule(string errorText)
            {
                this.ErrorText = errorText;
            }

            /// <summary>
            /// Reports failure for any control and any value, so a control holding this rule always
            /// fails and makes the provider's next Validate call return false.
            /// </summary>
            public override bool Validate(Control control, object value)
            {
                return false;
            }
        }

        /// <summary>
        /// Component container created in the constructor before InitializeComponent; Dispose
        /// releases it only on the explicit disposing path.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Filled by Unity property injection when the view is built up through the container.
        /// Query, CreateReport, OpenReport, QueryFile and QueryGrid call AddStatus on it first, and
        /// LoadFile and the export checks reach it through them, so it must be set before any of
        /// those run.
        /// </summary>
        [Dependency]
        public StatusModel StatusModel { get; set; }

        /// <summary>
        /// Provider from the most recent ValidateView. It is protected so CustomValidations
        /// overrides can add rules to it. ValidateView disposes and replaces it on every call, and
        /// the back-to-detail and refresh handlers dispose it and set it to null.
        /// </summary>
        protected DXValidationProvider actualValidationProvider = null;

        /// <summary>
        /// Panel command buttons created in InitializeComponent. saveCloseButton is protected so
        /// subclasses can reach it; it has no bar-item twin, while backDetailButtonTab below has no
        /// panel twin.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton saveButton;
        private DevExpress.XtraEditors.SimpleButton editButton;
        private DevExpress.XtraEditors.SimpleButton refreshButton;
        protected DevExpress.XtraEditors.SimpleButton saveCloseButton;

        /// <summary>
        /// Bar items for the same commands. UpdateButtons sets their Visibility in each branch
        /// where it sets Visible on the matching panel button, so the two stay in step.
        /// </summary>
        private DevExpress.XtraBars.BarLargeButtonItem saveButtonTab;
        private DevExpress.XtraBars.BarLargeButtonItem editButtonTab;
        private DevExpress.XtraBars.BarLargeButtonItem refreshButtonTab;
        private DevExpress.XtraBars.BarLargeButtonItem backDetailButtonTab;

        /// <summary>
        /// Every panel command this view manages: the constructor adds the four built-in buttons
        /// and CreateAdditionalButtons appends one per Buttons entry. The command handlers disable
        /// and re-enable every entry around a command, and UpdateButtons asks tagged entries to
        /// follow the mode.
        /// </summary>
        public List<DevExpress.XtraEditors.SimpleButton> StandardButtons;
        /// <summary>
        /// Bar-item counterpart of StandardButtons, filled with saveButtonTab, editButtonTab,
        /// backDetailButtonTab and refreshButtonTab in the constructor and then the extra items.
        /// </summary>
        public List<DevExpress.XtraBars.BarLargeButtonItem> StandardButtonsTab;

        #region "caption, buttons properities"

        /// <summary>
        /// Extra commands declared by a subclass or in the designer, whose content the designer
        /// serializes. Entries become real controls only when CreateAdditionalButtons runs, and
        /// Dispose empties this list.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Category("elmeVio")]
        public List<BaseViewButton> Buttons
        {
            get
            {
                return buttons;
            }

            set
            {
                buttons = value;
            }
        }

        #endregion Attributes

        #region "caption, buttons properities"
        /// <summary>
        /// Caption pieces per mode: ActualModeCaption picks DetailModeCaption, EditModeCaption,
        /// NewModeCaption or CustomModeCaption by ViewMode. Setting one of them does not retitle
        /// TabPage by itself; the page text is rebuilt only when ViewMode or CaptionSuffix is set.
        /// </summary>
        [Category("elmeVio")]
        [DefaultValue("")]
        public string DetailModeCaption
        {
            get
            {
                return detailModeCaption;
            }

            set
            {
                detailModeCaption = value;
            }
        }

        /// <summary>
        /// Write-only text appended after the mode caption with one space between. For example
        /// EditModeCaption "Edit" with suffix "42" gives "Edit 42"; with an empty suffix the text
        /// still ends in a trailing space.
        /// </summary>
        public string CaptionSuffix
        {
            
            set
            {
                captionSuffix = value;

                // Without an attached tab the suffix is only stored and first appears when
                // ViewMode is next assigned.
                if (TabPage != null)
                {
                    TabPage.Text = ActualModeCaption + " " + captionSuffix;
                }
            }
        }

        private List<BaseViewButton> buttons = null;

        [Category("elmeVio")]
        [DefaultValue("")]
        public string EditModeCaption
        {
            get
            {
                return editModeCaption;
            }

            set
            {
                editModeCaption = value;
            }
        }

        /// <summary>
        /// Caption for the current mode, found by comparing the nullable ViewMode against each mode
        /// in turn. A null ViewMode matches none of the three comparisons and falls through to
        /// CustomModeCaption, the same as CustomMode itself.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string ActualModeCaption
        {
            get
            {
                if ((ViewMode == BaseViewMode.DetailMode))
                {
                    return DetailModeCaption;
                }
                else if ((ViewMode == BaseViewMode.EditMode))
                {
                    return EditModeCaption;
                }
                else if ((ViewMode == BaseViewMode.NewMode))
                {
                    return NewModeCaption;
                }
                else
                {
                    return CustomModeCaption;
                }
            }
        }

        private string detailModeCaption = "";
        private string captionSuffix = "";

        private string editModeCaption = "";

        [Category("elmeVio")]
        [DefaultValue("")]
        public string NewModeCaption
        {
            get
            {
                return newModeCaption;
            }

            set
            {
                newModeCaption = value;
            }
        }

        [Category("elmeVio")]
        [DefaultValue("")]
        public string CustomModeCaption
        {
            get
            {
                return customModeCaption;
            }

            set
            {
                customModeCaption = value;
            }
        }

        private string newModeCaption = "";
        private string customModeCaption = "";

        #endregion

        /// <summary>
        /// Allows the edit command and, together with NewModeEnabled, the save commands in
        /// UpdateButtons; editButton_Click and backDetailButton_Click also check it before changing
        /// the mode.
        /// </summary>
        [Category("elmeVio")]
        [DefaultValue(true)]
        public bool EditModeEnabled
        {
            get
            {
                return editModeEnabled;
            }

            set
            {
                editModeEnabled = value;
                // Each enable and visibility flag re-runs UpdateButtons when set. That needs the
                // button objects, which exist once the constructor has run, so assignments in a
                // subclass designer or later are applied at once.
                UpdateButtons();
            }
        }

        private bool editModeEnabled = true;

        [Category("elmeVio")]
        [DefaultValue(true)]
        public bool DetailModeEnabled
        {
            get
            {
                return detailModeEnabled;
            }

            set
            {
                detailModeEnabled = value;
                UpdateButtons();
            }
        }

        private bool detailModeEnabled = true;

        [Category("elmeVio")]
        [DefaultValue(true)]
        public bool NewModeEnabled
        {
            get
            {
                return newModeEnabled;
            }

            set
            {
                newModeEnabled = value;
                UpdateButtons();
            }
        }

        private bool newModeEnabled = true;

        /// <summary>
        /// Allows the refresh command in detail, edit and custom modes. When false,
        /// refreshButton_Click only disables and re-enables the commands without reloading.
        /// </summary>
        [Category("elmeVio")]
        [DefaultValue(true)]
        public bool RefreshEnabled
        {
            get
            {
                return refreshEnabled;
            }

            set
            {
                refreshEnabled = value;
                UpdateButtons();
            }
        }

        private bool refreshEnabled = true;

        /// <summary>
        /// Applied at the end of UpdateButtons and hides only saveButton; saveButtonTab and
        /// saveCloseButton keep whatever visibility the mode and access checks gave them.
        /// </summary>
        [Category("elmeVio")]
        [DefaultValue(true)]
        public bool SaveButtonVisible
        {
            get
            {
                return saveButtonVisible;
            }

            set
            {
                saveButtonVisible = value;
                UpdateButtons();
            }
        }

        private bool saveButtonVisible = true;

        /// <summary>
        /// Record identifier of the view; ChoosePhotoToUpload and ChooseFileToUpload copy it, null
        /// included, into their result under the key "id".
        /// </summary>
        [Browsable(false)]
        public int? Id
        {
            get
            {
                return id;
            }

            set
            {
                id = value;
            }
        }

        private int? id;

        [Browsable(false)]
        public bool CloseOnReturn
        {
            get
            {
                return closeOnReturn;
            }

            set
            {
                closeOnReturn = value;
            }
        }


        private bool closeOnReturn = true;

        [Browsable(false)]
        public object Data
        {
            get
            {
                return data;
            }

            set
            {
                data = value;
            }
        }

        private object data = null;

        /// <summary>
        /// Current mode, null until first set. The setter is where a mode change fans out:
        /// commands, child component behaviours, the layout hook, the tab caption and
        /// ViewModeChanged, in that order. Assigning the same mode again repeats every step.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Category("elmeVio")]
        public BaseViewMode? ViewMode
        {
            get
            {
                return viewMode;
            }

            set
            {
                viewMode = value;

                // Commands come first, so the layout hook and event handlers below already see the
                // command visibility for the new mode.
                UpdateButtons();
                // Components implementing IISWComponentBehaviours receive the new mode before
                // UpdateViewLayout runs, so an override already finds them switched.
                Behaviours(this.Controls);
                UpdateViewLayout();
                // The title is rebuilt from the new mode's caption plus the stored suffix;
                // DetailMode with DetailModeCaption "Detail" and suffix "7" gives "Detail 7".
                if (TabPage != null)
                {
                    TabPage.Text = ActualModeCaption + " " + captionSuffix;
                }

                // Raised after all view updates, so handlers observe the finished state.
                if (ViewModeChanged != null)
                    ViewModeChanged(this, new System.EventArgs());


                // Processes pending window messages so the changed commands and caption repaint
                // before the caller continues; queued user input is handled here too, which can
                // run other handlers before the setter returns.
                Application.DoEvents();
            }
        }

        private BaseViewMode? viewMode;


        /// <summary>
        /// Hook run by the save and save-and-close commands once validation passes. Its result
        /// becomes IsViewSaved: true lets the save command switch to detail mode and raise
        /// ViewSaved, false leaves the mode and events untouched. The base does nothing and
        /// succeeds.
        /// </summary>
        public virtual bool Save()
        {
            return true;
        }

        /// <summary>
        /// Called from the ViewMode setter after component behaviours are updated, so overrides can
        /// rearrange controls for the new mode; the base does nothing.
        /// </summary>
        public virtual void UpdateViewLayout()
        {
        }
        /// <summary>
        /// Reload hook called after a successful save, after switching to edit or back to detail,
        /// and by the refresh command; the base does nothing.
        /// </summary>
        public virtual void RefreshView()
        {
        }

        /// <summary>
        /// Result of the last Save run by the save or save-and-close command; false until one of
        /// them has run.
        /// </summary>
        [Category("elmeVio")]
        [Browsable(false)]
        public virtual bool IsViewSaved
        {
            get
            {
                return isViewSaved;
            }
        }

        /// <summary>
        /// Set to true after any successful save and never reset by this class, so it tells whether
        /// the view saved at least once during its life.
        /// </summary>
        public bool IsViewChanged
        {
            get
            {
                return isViewChanged;
            }
        }

        /// <summary>
        /// Tab hosting the view; when set, the ViewMode and CaptionSuffix setters rewrite its Text,
        /// and when null they skip that step.
        /// </summary>
        [Browsable(false)]
        public XtraTabPage TabPage { get; set; }

        private bool isViewSaved = false;
        private bool isViewChanged = false;


        /// <summary>
        /// Raised after a successful Save: by the save command after switching to detail mode and
        /// refreshing, and by save-and-close just before ViewClosed.
        /// </summary>
        public event EventHandler ViewSaved;

        /// <summary>
        /// Raised only by save-and-close after a successful Save. The view does not close or remove
        /// itself here, so a subscriber has to do that.
        /// </summary>
        public event EventHandler ViewClosed;

        /// <summary>
        /// Raised at the end of every ViewMode assignment.
        /// </summary>
        public event EventHandler ViewModeChanged;
        #region "Behavior"


        /// <summary>
        /// Walks the whole control tree depth first and tells each IISWComponentBehaviours
        /// component the current mode; nested containers are entered through their own Controls
        /// collections, so components inside panels or tabs are reached too.
        /// </summary>
        protected void Behaviours(Control.ControlCollection cc)
        {

            // While the mode is still null nothing is visited, so components keep their designer
            // state until a mode is first assigned.
            if (ViewMode.HasValue)
            {
                foreach (Control t in cc)
                {

                    if (t is IISWComponentBehaviours)
                    {
                        (t as IISWComponentBehaviours).UpdateBehaviour(ViewMode);
                    }
                    // Recursion happens for every child with children, whether or not that child
                    // took the mode itself.
                    if (t.Controls.Count > 0)
                    {
                        Behaviours(t.Controls);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Recomputes each command's visibility from the mode, the enable flags, SaveButtonVisible
        /// and the logged user's access rights. It runs from the constructor, the flag setters, the
        /// ViewMode setter and UpdateAccessRights. Extra commands follow their own per-mode
        /// behaviour settings, while the built-in ones follow the explicit rules below.
        /// </summary>
        private void UpdateButtons()
        {
            // Only entries whose Tag is a BaseViewButton, which CreateAdditionalButtons sets,
            // follow the mode through UpdateBehaviour; the built-in buttons get no Tag in this
            // class and are handled by the rules that follow.
            foreach (DevExpress.XtraEditors.SimpleButton t in StandardButtons)
            {
                if (t.Tag is BaseViewButton)
                {
                    (t as SimpleButton).UpdateBehaviour(viewMode);
                }
            }
            foreach (DevExpress.XtraBars.BarLargeButtonItem bt in StandardButtonsTab)
            {
                if (bt.Tag is BaseViewButton)
                {
                    (bt as BarLargeButtonItem).UpdateBehaviour(viewMode);
                }
            }

            // Save commands appear only in new or edit mode, and only when editing or creating is
            // allowed. For example EditMode with editModeEnabled true passes, NewMode with both
            // flags false hides them, and DetailMode or a null mode always hides them.
            if ((editModeEnabled || newModeEnabled) && ((viewMode == BaseViewMode.NewMode) || (viewMode == BaseViewMode.EditMode)))
            {
                // A right equal to the enum's zero value skips the check. Any other value must be
                // in the logged user's AccessRights, which is resolved through the Unity container
                // on every call, so a LoginModel with a logged user must be available before a
                // non-zero right is checked.
                if ((saveButtonAccessRight == 0) || (ControllerUtils.Default.UnityContainer.Resolve<LoginModel>().LoggedUser.AccessRights.Contains(saveButtonAccessRight)))
                {
                    saveButton.Visible = true;
                    saveButtonTab.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    saveCloseButton.Visible = true;
                    // Back-to-detail is shown in edit mode only and stays hidden in new mode even
                    // when the save commands show.
                    if (viewMode == BaseViewMode.EditMode)
                    {
                        backDetailButtonTab.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    }
                    else
                    {
                        backDetailButtonTab.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    }
                }
                else
                {
                    saveCloseButton.Visible = false;
                    saveButton.Visible = false;
                    saveButtonTab.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    backDetailButtonTab.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }

            }
            else
            {
                saveButton.Visible = false;
                saveButtonTab.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                backDetailButtonTab.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                saveCloseButton.Visible = false;
            }

            // The edit command appears only in detail mode, with editModeEnabled and the edit
            // right, so from edit mode the user leaves through save or back-to-detail.
            if (editModeEnabled && (viewMode == BaseViewMode.DetailMode))
            {
                if ((editButtonAccessRight == 0) || (ControllerUtils.Default.UnityContainer.Resolve<LoginModel>().LoggedUser.AccessRights.Contains(editButtonAccessRight)))
                {
                    editButton.Visible = true;
                    editButtonTab.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                }
                else
                {
                    editButton.Visible = false;
                    editButtonTab.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }
            }
            else
            {
                editButton.Visible = false;
                editButtonTab.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            }

            // Refresh is offered in detail, edit and custom modes, never in new mode or while the
            // mode is null.
            if (refreshEnabled && ((viewMode == BaseViewMode.DetailMode) || (viewMode == BaseViewMode.EditMode) || (viewMode == BaseViewMode.CustomMode)))
            {
                refreshButton.Visible = true;
                refreshButtonTab.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                refreshButton.Visible = false;
                refreshButtonTab.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            }

            // Applied last, so it overrides whatever the save branch chose for the panel save
            // button.
            if (SaveButtonVisible == false)
            {
                saveButton.Visible = false;
            }
        }



        /// <summary>
        /// Creates the command lists, builds the built-in commands, registers them, and then hides
        /// them all through UpdateButtons, because ViewMode is still null at this point.
        /// </summary>
        public BaseView()
        {
            components = new System.ComponentModel.Container();
            AutoScaleMode = AutoScaleMode.None;
            StandardButtons = new List<DevExpress.XtraEditors.SimpleButton>();
            StandardButtonsTab = new List<DevExpress.XtraBars.BarLargeButtonItem>();

            // The field starts as null, so construction always creates an empty list; designer
            // code or a subclass adds entries afterwards.
            if (buttons == null)
            {
                buttons = new List<BaseViewButton>();
            }
            // Creates the command objects; the Add calls below would store nulls if they ran
            // first.
            this.InitializeComponent();
            StandardButtons.Add(saveButton);
            StandardButtons.Add(saveCloseButton);
            StandardButtons.Add(editButton);
            StandardButtons.Add(refreshButton);

            StandardButtonsTab.Add(saveButtonTab);
            StandardButtonsTab.Add(editButtonTab);
            StandardButtonsTab.Add(backDetailButtonTab);
            StandardButtonsTab.Add(refreshButtonTab);

            UpdateButtons();
        }

        /// <summary>
        /// Turns each Buttons entry into a panel button and a bar item that share the entry as Tag,
        /// copy its caption, glyphs, per-mode behaviours and access right name, and send clicks to
        /// B_Click. The new controls are only appended to StandardButtons and StandardButtonsTab,
        /// not placed on any container here. Each call appends a fresh pair per entry, so a second
        /// call duplicates them; their mode behaviour is applied from the next UpdateButtons.
        /// </summary>
        public void CreateAdditionalButtons()
        {
            foreach (BaseViewButton viewButton in buttons)
            {
                SimpleButton newButton = new SimpleButton();
                BarLargeButtonItem newTabButton = new BarLargeButtonItem();
                // set the properities
                newButton.Click += new EventHandler(B_Click);
                newButton.Text = viewButton.Caption;
                newButton.DetailModeBehaviour = viewButton.DetailModeBehaviour;
                newButton.EditModeBehaviour = viewButton.EditModeBehaviour;
                newButton.NewModeBehaviour = viewButton.NewModeBehaviour;
                newButton.CustomModeBehaviour = viewButton.CustomModeBehaviour;
                newButton.Image = viewButton.Glyph;
                // Same 75-pixel minimum width and auto-size as the built-in panel buttons.
                newButton.MinimumSize = new System.Drawing.Size(75, 0);
                newButton.AutoSize = true;
                // The Tag is what UpdateButtons and B_Click test for to recognise an extra
                // command.
                newButton.Tag = viewButton;
                newButton.AccessRightName = viewButton.AccessRightName;

                // add to the container
                StandardButtons.Add(newButton);

                // set the properities
                newTabButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(B_Click);
                newTabButton.Caption = viewButton.Caption;
                newTabButton.LargeGlyph = viewButton.GlyphLarge;
                newTabButton.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Bottom;
                newTabButton.DetailModeBehaviour = viewButton.DetailModeBehaviour;
                newTabButton.EditModeBehaviour = viewButton.EditModeBehaviour;
                newTabButton.NewModeBehaviour = viewButton.NewModeBehaviour;
                newTabButton.CustomModeBehaviour = viewButton.CustomModeBehaviour;
                newTabButton.Tag = viewButton;
                newTabButton.AccessRightName = viewButton.AccessRightName;

                // add to the container
                StandardButtonsTab.Add(newTabButton);
            }
        }

        /// <summary>
        /// Shared click handler for extra commands. A panel button arrives as the sender, a bar
        /// item arrives through ItemClickEventArgs.Item; in both cases Clicked is called on the
        /// BaseViewButton stored in Tag. The built-in commands have their own handlers.
        /// </summary>
        private void B_Click(object sender, EventArgs e)
        {
            if (sender is SimpleButton)
            {
                if ((sender as SimpleButton).Tag != null)
                {
                    ((sender as SimpleButton).Tag as BaseViewButton).Clicked();
                }
            }

            // Bar clicks are recognised by the event-args type rather than by the sender.
            if (e is DevExpress.XtraBars.ItemClickEventArgs)
            {
                BarLargeButtonItem t = ((e as DevExpress.XtraBars.ItemClickEventArgs).Item as BarLargeButtonItem);
                if (t != null)
                {
                    if (t.Tag != null)
                    {
                        ((t.Tag as BaseViewButton)).Clicked();
                    }
                }
            }
        }


        /// <summary>
        /// Tears down in a fixed order: drop event subscribers, unhook the built-in handlers, empty
        /// the extra-command list, dispose and remove the children, dispose the component
        /// container, then the base. Everything sits in one try, so an exception is logged and
        /// every step after the failing one is skipped instead of reaching the caller.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                ViewSaved = null;
                ViewModeChanged = null;

                // Each removal builds a new delegate from the same method and target, which equals
                // the one added in InitializeComponent and so unhooks it.
                if (saveButton != null) saveButton.Click -= new EventHandler(saveButton_Click);
                if (editButton != null) editButton.Click -= new EventHandler(editButton_Click);
                if (refreshButton != null) refreshButton.Click -= new EventHandler(refreshButton_Click);
                if (saveCloseButton != null) saveCloseButton.Click -= new EventHandler(saveCloseButton_Click);


                if (saveButtonTab != null) saveButtonTab.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(saveButton_Click);
                if (backDetailButtonTab != null) backDetailButtonTab.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(backDetailButton_Click);
                if (editButtonTab != null) editButtonTab.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(editButton_Click);
                if (refreshButtonTab != null) refreshButtonTab.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(refreshButton_Click);

                // Empties the Buttons list itself, so a list handed in through the setter is
                // emptied for its owner too.
                this.buttons.Clear();

                

                // Disposes each child control while the index counts down. The Controls collection
                // is cleared afterwards in one step.
                for (int i = this.Controls.Count - 1; i >= 0; i--)
                    this.Controls[i].Dispose();

                this.Controls.Clear();
                // The container is released only on the explicit disposing path, while the steps
                // above run on every call.
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                
                base.Dispose(disposing);
            }
            catch (Exception ex)
            {
                // Logged with a fixed text and not rethrown.
                Utils.Default.Log(LogLevel.Error, "Chyba uvolnovania controls pri zatvorení programu.", ex);

            }
        }


        /// <summary>
        /// Recursively adds a not-blank rule for each visible mandatory TextEdit below the given
        /// control. An invisible control is skipped together with all its children, because the
        /// continue comes before the recursion.
        /// </summary>
        private void AddToValidation(Control form, DXValidationProvider provider)
        {
            foreach (Control control in form.Controls)
            {
                //------------------------------------------------------------------
                if (!control.Visible)
                {
                    continue;
                }

                //------------------------------------------------------------------
                if ((control is IISWComponentValidatable) && ((control as IISWComponentValidatable).Mandatory))
                {
                    // Only TextEdit instances get a rule; other IISWComponentValidatable controls
                    // marked Mandatory are not checked here and need a rule from
                    // CustomValidations.
                    if (control is TextEdit)
                    {
                        provider.SetValidationRule(control, new ConditionValidationRule { ConditionOperator = ConditionOperator.IsNotBlank });
                    }
                }

                //------------------------------------------------------------------
                if (control.Controls.Count > 0)
                {
                    // Descends into containers so editors inside panels and tab pages are found.
                    AddToValidation(control, provider);
                }
            }
        }

        /// <summary>
        /// Hook for extra rules. It runs inside ValidateView after the mandatory rules exist and
        /// before error texts are assigned, and should add its rules to actualValidationProvider.
        /// </summary>
        protected virtual void CustomValidations()
        {
        }

        /// <summary>
        /// Builds a fresh manual provider over the current controls, adds mandatory and custom
        /// rules, sets fixed error texts and icon placement, then validates once. Returns the
        /// provider's result; on false the save commands stop before disabling anything. The
        /// provider stays in actualValidationProvider until the next call or until refresh or
        /// back-to-detail releases it.
        /// </summary>
        public bool ValidateView()
        {

            bool isViewOk = true;
            // The previous provider is released before a new one is built, since each call
            // rebuilds the whole rule set from the current visibility and mandatory flags.
            if (actualValidationProvider != null)  actualValidationProvider.Dispose();
            actualValidationProvider = new DXValidationProvider();
            // Manual mode: nothing is checked until Validate at the end, so editing a field does
            // not raise errors on its own.
            actualValidationProvider.ValidationMode = ValidationMode.Manual;
            // Controls hidden at validation time are ignored, matching AddToValidation, which puts
            // no rules on invisible controls.
            actualValidationProvider.ValidateHiddenControls = false;
            AddToValidation(this, actualValidationProvider);
            // Custom rules are added before the text loop, so any ConditionValidationRule they add
            // gets its text replaced too, while a CustomValidationRule keeps its own text.
            CustomValidations();

            // The provider's rules are read from its non-public validationRules Hashtable by
            // reflection: keys are the controls and values are the rules. This ties the method to
            // that field name inside the library.
            FieldInfo f1 = typeof(DXValidationProvider).GetField("validationRules", BindingFlags.NonPublic | BindingFlags.Instance);
            var hash = (f1.GetValue(actualValidationProvider) as Hashtable);

            // Every ConditionValidationRule gets one of two fixed texts, one for IsNotBlank and
            // one for any other operator, replacing the text it was created with.
            foreach (ValidationRuleBase t in hash.Values)
            {
                if (t is ConditionValidationRule)
                {
                    if ((t as ConditionValidationRule).ConditionOperator == ConditionOperator.IsNotBlank)
                    {
                        (t as ConditionValidationRule).ErrorText = "Prosím zadajte hodnotu";
                    }
                    else
                    {
                        (t as ConditionValidationRule).ErrorText = "Nesprávna hodnota";
                    }
                }
            }



            // Places the error icon at the middle right of every control that has a rule; a key
            // that is not a BaseEdit is passed as null.
            foreach (object key in hash.Keys)
            {
                actualValidationProvider.SetIconAlignment(key as BaseEdit, ErrorIconAlignment.MiddleRight);
            }


            // Runs all rules once; any failing rule, including every CustomValidationRule, makes
            // the result false.
            isViewOk = actualValidationProvider.Validate();
            
            return isViewOk;
        }

        #region Access Rights
        /// <summary>
        /// Access rights for save button.
        /// </summary>
        [DefaultValue(AccessRight.None)]
        [Category("elmeVio")]
        public AccessRight SaveButtonAccessRight
        {
            // Stored only; call UpdateAccessRights or set a mode so that UpdateButtons applies a
            // changed right.
            get { return saveButtonAccessRight; }
            set { saveButtonAccessRight = value; }
        }

        /// <summary>
        /// Set access rigths for edit button.
        /// </summary>
        [DefaultValue(AccessRight.None)]
        [Category("elmeVio")]
        public AccessRight EditAccessRight
        {
            // Same as the save right: stored here and applied by the next UpdateButtons.
            get { return editButtonAccessRight; }
            set { editButtonAccessRight = value; }
        }

        /// <summary>
        /// Call this method in case of changing Acess Rights
        /// </summary>
        public void UpdateAccessRights(AccessRight inSaveButtonAccessRight, AccessRight inEditAccessRight)
        {
            
            // Both rights are assigned before the single UpdateButtons call, so the save and edit
            // checks see the new pair together.
            SaveButtonAccessRight = inSaveButtonAccessRight;
            EditAccessRight = inEditAccessRight;

            UpdateButtons();
        }

        #endregion
      
        /// <summary>
        /// Specification of button text- save button in List of Available Function of Form
        /// </summary>
        [Category("elmeVio")]
        public string SaveButtonText
        {
            // Reads from the panel button; the setter writes the same text to the bar item so both
            // show one label.
            get { return saveButton.Text; }
            set
            {
                saveButton.Text = value;
                saveButtonTab.Caption = value;
            }
        }

        /// <summary>
        /// Specification of button text- edit button in List of Available Function of Form
        /// </summary>
        [Category("elmeVio")]
        public string EditButtonText
        {
            // Same pattern as SaveButtonText for the edit command.
            get { return editButton.Text; }
            set
            {
                editButton.Text = value;
                editButtonTab.Caption = value;
            }
        }

        /// <summary>
        /// Specification of button text - save and close button in List of Available Function of Form
        /// </summary>
        [Category("elmeVio")]
        public string SaveCloseButtonText
        {
            // Only the panel button changes, since save-and-close has no bar item.
            get { return saveCloseButton.Text; }
            set
            {
                saveCloseButton.Text = value;
            }
        }



        /// <summary>
        /// Specification if dialog can be resizable
        /// </summary>
        [DefaultValue(true)]
        [Category("elmeVio")]
        public bool ResizeableDialog
        {
            // Stored flag for hosts that show the view in a dialog; nothing in this class reads
            // it.
            get
            {
                return resizableDialog;
            }
            set
            {
                resizableDialog = value;
            }
        }

        private bool resizableDialog = true;
        /// <summary>
        /// Both rights default to None; UpdateButtons skips the login check whenever a right equals
        /// the enum's zero value.
        /// </summary>
        private AccessRight saveButtonAccessRight = AccessRight.None;
        private AccessRight editButtonAccessRight = AccessRight.None;

        /// <summary>
        /// Sets the control's own layout values, then creates the eight command objects, wires
        /// their click handlers, and sets texts, images, sizes and caption alignment. Bar items use
        /// the same handlers as the panel buttons, which is possible because ItemClickEventArgs is
        /// an EventArgs. None of the commands is added to Controls here, so a subclass or host has
        /// to place them.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BaseView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "BaseView";
            this.Size = new System.Drawing.Size(772, 505);
            this.ResumeLayout(false);

            // 
            // SaveButton
            // 
            this.saveButton = new DevExpress.XtraEditors.SimpleButton();
            this.editButton = new DevExpress.XtraEditors.SimpleButton();
            this.refreshButton = new DevExpress.XtraEditors.SimpleButton();
            this.saveCloseButton = new DevExpress.XtraEditors.SimpleButton();

            this.saveButtonTab = new BarLargeButtonItem();
            this.backDetailButtonTab = new BarLargeButtonItem();
            this.editButtonTab = new BarLargeButtonItem();
            this.refreshButtonTab = new BarLargeButtonItem();
            

            

            // 
            // SaveButton
            // 
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            this.editButton.Click += new System.EventHandler(this.editButton_Click);
            this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);
            this.saveCloseButton.Click += new System.EventHandler(this.saveCloseButton_Click);


            this.saveButtonTab.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.saveButton_Click);
            this.backDetailButtonTab.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.backDetailButton_Click);
            this.editButtonTab.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.editButton_Click);
            this.refreshButtonTab.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.refreshButton_Click);


            

            // 
            // SaveButton
            // 
            this.saveButton.Text = "Uložiť zmeny";
            this.editButton.Text = "Zmeniť";
            this.refreshButton.Text = "Obnoviť";
            this.saveCloseButton.Text = "Uložiť a zavrieť";


            this.saveButtonTab.Caption = "Uložiť zmeny";
            this.backDetailButtonTab.Caption = "Detail";
            this.editButtonTab.Caption = "Zmeniť";
            this.refreshButtonTab.Caption = "Obnoviť";
            
            this.saveButton.Image = Resources.saveButton;
            this.editButton.Image = Resources.editButton;
            this.saveCloseButton.Image = Resources.saveCloseButton;
            this.refreshButton.Image = Resources.refreshButton;

            this.saveButton.MinimumSize = new System.Drawing.Size(75, 0);
            this.editButton.MinimumSize = new System.Drawing.Size(75, 0);
            this.refreshButton.MinimumSize = new System.Drawing.Size(75, 0);
            this.saveCloseButton.MinimumSize = new System.Drawing.Size(75, 0);

            this.saveButton.AutoSize = true;
            this.editButton.AutoSize = true;
            this.refreshButton.AutoSize = true;
            this.saveCloseButton.AutoSize = true;



            this.saveButtonTab.LargeGlyph = Resources.saveButtonLarge;
            this.backDetailButtonTab.LargeGlyph = Resources.detailButtonLarge;
            this.editButtonTab.LargeGlyph = Resources.editButtonLarge;
            this.refreshButtonTab.LargeGlyph = Resources.refreshButtonLarge;

            saveButtonTab.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Bottom;
            backDetailButtonTab.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Bottom;
            editButtonTab.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Bottom;
            refreshButtonTab.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Bottom;

        }

        #region Extracting from controls information

        /// <summary>
        /// Builds a name-to-value map from a mixed array. Editors are keyed by their Name, and
        /// Tuple&lt;string, object&gt; entries add their own key and value, so callers can mix in
        /// values that are not controls. Any other entry, including null, is converted but not
        /// stored. Dictionary.Add throws on a repeated key, so each editor in the array needs a
        /// distinct Name.
        /// </summary>
        protected Dictionary<string, object> GetNamesAndValuesFromComponents(object[] param)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();

            foreach (object ctrl in param)
            {
                object value = null;

                // Branches are tried in order and the first match wins. TextEdit, MemoEdit and
                // GridSearchEdit match on exact type only, so a subclass of them falls through to
                // the later is-checks.
                if (ctrl == null) value = null;
                else if (ctrl.GetType() == typeof(TextEdit))
                {
                    if ((ctrl as TextEdit).Properties.Mask.MaskType == DevExpress.XtraEditors.Mask.MaskType.Numeric)
                    {
                        try
                        {
                            value = Convert.ToDouble((ctrl as TextEdit).EditValue, System.Globalization.CultureInfo.InvariantCulture);
                        }
                        catch
                        {
                            value = null;
                        }
                    }
                    else
                    {
                        value = (ctrl as TextEdit).Text;
                    }
                }
                else if (ctrl.GetType() == typeof(MemoEdit))
                {
                    value = (ctrl as MemoEdit).Text;
                }
                else if (ctrl.GetType() == typeof(GridSearchEdit))
                {
                    // Grid lookups give the Value of their ItemWithCaption; a null or differently
                    // typed EditValue gives null.
                    if ((ctrl as GridSearchEdit).EditValue is elmeVio.BriraTro.Shared.DataContracts.ItemWithCaption) value = ((ctrl as GridSearchEdit).EditValue as elmeVio.BriraTro.Shared.DataContracts.ItemWithCaption).Value;
                    else value = null;
                }
                else if (ctrl is ComboBoxEdit)
                {
                    // The selected item must be an ItemWithCaption, since its Value is read after
                    // an as-cast; no selection gives null.
                    if ((ctrl as ComboBoxEdit).SelectedItem != null) value = ((ctrl as ComboBoxEdit).SelectedItem as elmeVio.BriraTro.Shared.DataContracts.ItemWithCaption).Value;
                    else value = null;
                }
                else if (ctrl is CheckedListBoxControl)
                {
                    // Checked lists give a List<object> of the Value of each item whose CheckState
                    // is Checked, in list order, which is empty when nothing is checked and
                    // GetCheckedItems is not null.
                    if ((ctrl as CheckedListBoxControl).Properties.GetCheckedItems() != null)
                    {
                        List<object> values = new List<object>();
                        foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in (ctrl as CheckedListBoxControl).Properties.Items)
                        {
                            if (item.CheckState == CheckState.Checked)
                            {
                                values.Add(item.Value);
                            }
                        }
                        value = values;
                    }
                    else value = null;
                }
                else if (ctrl is SearchCheckedListBoxControl)
                {
                    if ((ctrl as SearchCheckedListBoxControl).Properties.GetCheckedItems() != null)
                    {
                        List<object> values = new List<object>();
                        foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in (ctrl as SearchCheckedListBoxControl).Properties.Items)
                        {
                            if (item.CheckState == CheckState.Checked)
                            {
                                values.Add(item.Value);
                            }
                        }
                        value = values;
                    }
                    else value = null;
                }
                else if (ctrl is SearchComboBoxEdit)
                {
                    if ((ctrl as SearchComboBoxEdit).SelectedItem != null) value = ((ctrl as SearchComboBoxEdit).SelectedItem as elmeVio.BriraTro.Shared.DataContracts.ItemWithCaption).Value;
                    else value = null;
                }
                else if (ctrl is ButtonEdit)
                {
                    // A ButtonEdit's EditValue must be an ItemWithCaption; a null EditValue gives
                    // null.
                    if ((ctrl as ButtonEdit).EditValue != null) value = ((ctrl as ButtonEdit).EditValue as elmeVio.BriraTro.Shared.DataContracts.ItemWithCaption).Value;
                    else value = null;
                }
                else if (ctrl is DateEdit)
                {
                    // Dates and spin values pass their raw EditValue; null, or a value whose text
                    // is empty, becomes null.
                    if ((ctrl as DateEdit).EditValue != null && (ctrl as DateEdit).EditValue.ToString() != "") value = (ctrl as DateEdit).EditValue;
                    else value = null;

                }
                else if (ctrl is SpinEdit)
                {
                    if ((ctrl as SpinEdit).EditValue != null && (ctrl as SpinEdit).EditValue.ToString() != "") value = (ctrl as SpinEdit).EditValue;
                    else value = null;
                }
                else if (ctrl is CheckEdit) value = (ctrl as CheckEdit).Checked;
                else value = ctrl;

                // The key is the editor's Name, so converted values of entries that are neither
                // BaseEdit nor a tuple are dropped.
                if (ctrl is DevExpress.XtraEditors.BaseEdit) dict.Add((ctrl as DevExpress.XtraEditors.BaseEdit).Name, value);
                else if (ctrl is Tuple<string, object>)
                {
                    // Tuple entries skip conversion entirely and go in as given.
                    dict.Add((ctrl as Tuple<string, object>).Item1, (ctrl as Tuple<string, object>).Item2);
                }
            }
            return dict;
        }

        /// <summary>
        /// Resets each listed control by type: editors get a null value or text, check boxes are
        /// cleared, combos lose their selection, SearchComboBoxEdit also loses all its items, grids
        /// lose their data source, and checked lists uncheck every item. Types not matched are left
        /// as they are. Each entry must be non-null, as GetType is called on it directly.
        /// </summary>
        public void ClearComponentsValues(object[] components)
        {
            foreach (object component in components)
            {

                // TextEdit, MemoEdit, SpinEdit and GridSearchEdit match on exact type; subclasses
                // go on to the later is-checks.
                if (component.GetType() == typeof(TextEdit))
                {
                    (component as TextEdit).EditValue = null;
                }
                else if (component.GetType() == typeof(MemoEdit))
                {
                    (component as MemoEdit).Text = null;
                }
                else if (component.GetType() == typeof(SpinEdit))
                {
                    (component as SpinEdit).EditValue = null;
                }
                else if (component.GetType() == typeof(GridSearchEdit))
                {
                    (component as GridSearchEdit).EditValue = null;
                }
                else if (component is DevExpress.XtraEditors.LabelControl)
                {
                    (component as DevExpress.XtraEditors.LabelControl).Text = null;
                }
                else if (component is CheckEdit)
                {
                    (component as CheckEdit).Checked = false;
                }
                else if (component is ComboBoxEdit)
                {
                    (component as ComboBoxEdit).SelectedItem = null;
                }
                else if (component is SearchComboBoxEdit)
                {
                    (component as SearchComboBoxEdit).SelectedItem = null;
                    (component as SearchComboBoxEdit).Properties.Items.Clear();
                }
                else if (component is DateEdit)
                {
                    (component as DateEdit).EditValue = null;
                }
                else if (component is Grid)
                {
                    (component as Grid).gridControl.DataSource = null;
                }
                else if (component is CheckedListBoxControl)
                {

                    // setvalue is always false, so every item ends up Unchecked while the items
                    // themselves stay.
                    for (int rowNumber = 0; rowNumber < (component as CheckedListBoxControl).Properties.Items.Count; rowNumber++)
                    {
                        bool setvalue = false;
                        (component as CheckedListBoxControl).Properties.Items[rowNumber].CheckState = (setvalue) ? CheckState.Checked : CheckState.Unchecked;
                    }
                }
                else if (component is SearchCheckedListBoxControl)
                {

                    for (int rowNumber = 0; rowNumber < (component as SearchCheckedListBoxControl).Properties.Items.Count; rowNumber++)
                    {
                        bool setvalue = false;
                        (component as SearchCheckedListBoxControl).Properties.Items[rowNumber].CheckState = (setvalue) ? CheckState.Checked : CheckState.Unchecked;
                    }
                }

            }
        }

        /// <summary>
        /// Runs a named query through the components service. Input controls become plain values by
        /// rules close to GetNamesAndValuesFromComponents, and the response is a list of name/value
        /// pairs whose position i is written into outputParameters[i] when that slot exists. All
        /// pairs are returned whatever happens to the controls, or null when there is no response.
        /// A status text is shown while the call runs.
        /// </summary>
        public List<Tuple<string, object>> Query(DataSourceNameQuery queryName, object[] inputParameters = null, object[] outputParameters = null)
        {
            // The returned id is what removes this exact status at the end.
            string statusId = StatusModel.AddStatus("Prebieha komunikácia s DB", true);
            List<Tuple<string, object>> o = null;

            // input keeps one slot per input parameter in the same order, null included, so the
            // service receives values by position.
            List<object> input = new List<object>();
            if (inputParameters != null)
            {
                foreach (object ctrl in inputParameters)
                {
                    object hodnota = null;

                    if (ctrl == null) hodnota = null;
                    else if (ctrl.GetType() == typeof(TextEdit))
                    {
                        // Same numeric parsing as GetNamesAndValuesFromComponents: invariant
                        // culture, null for text that cannot be converted, 0 for a null EditValue.
                        if ((ctrl as TextEdit).Properties.Mask.MaskType == DevExpress.XtraEditors.Mask.MaskType.Numeric)
                        {
                            try
                            {
                                hodnota = Convert.ToDouble((ctrl as TextEdit).EditValue, System.Globalization.CultureInfo.InvariantCulture);
                            }
                            catch
                            {
                                hodnota = null;
                            }

                        }
                        else
                        {
                            hodnota = (ctrl as TextEdit).Text;
                        }
                    }
                    else if (ctrl.GetType() == typeof(MemoEdit))
                    {
                        hodnota = (ctrl as MemoEdit).Text;
                    }
                    else if (ctrl.GetType() == typeof(GridSearchEdit))
                    {
                        if ((ctrl as GridSearchEdit).EditValue is elmeVio.BriraTro.Shared.DataContracts.ItemWithCaption) hodnota = ((ctrl as GridSearchEdit).EditValue as elmeVio.BriraTro.Shared.DataContracts.ItemWithCaption).Value;
                        else hodnota = null;
                    }
                    else if (ctrl.GetType() == typeof(Grid))
                    {
                        // Grids pass their current DataSource object. CreateReport, OpenReport and
                        // QueryFile do the same, while QueryCis and the grid methods have no Grid
                        // branch and pass the Grid control itself.
                        if (ctrl is Grid) hodnota = (ctrl as Grid).gridControl.DataSource;
                        else hodnota = null;
                    }
                    else if (ctrl is ComboBoxEdit)
                    {
                        if ((ctrl as ComboBoxEdit).SelectedItem != null) hodnota = ((ctrl as ComboBoxEdit).SelectedItem as elmeVio.BriraTro.Shared.DataContracts.ItemWithCaption).Value;
                        else hodnota = null;
                    }
                    else if (ctrl is ButtonEdit)
                    {
                        // Unlike CreateReport and OpenReport, a ButtonEdit here gives the Value of
                        // its ItemWithCaption.
                        if ((ctrl as ButtonEdit).EditValue != null) hodnota = ((ctrl as ButtonEdit).EditValue as elmeVio.BriraTro.Shared.DataContracts.ItemWithCaption).Value;
                        else hodnota = null;
                    }
                    else if (ctrl is SearchComboBoxEdit)
                    {
                        if ((ctrl as SearchComboBoxEdit).SelectedItem != null) hodnota = ((ctrl as SearchComboBoxEdit).SelectedItem as elmeVio.BriraTro.Shared.DataContracts.ItemWithCaption).Value;
                        else hodnota = null;
                    }
                    else if (ctrl is DateEdit)
                    {
                        if ((ctrl as DateEdit).EditValue != null && (ctrl as DateEdit).EditValue.ToString() != "") hodnota = (ctrl as DateEdit).EditValue;
                        else hodnota = null;

                    }
                    else if (ctrl is SpinEdit)
                    {
                        if ((ctrl as SpinEdit).EditValue != null && (ctrl as SpinEdit).EditValue.ToString() != "") hodnota = (ctrl as SpinEdit).EditValue;
                        else hodnota = null;
                    }
                    else if (ctrl is CheckEdit) hodnota = (ctrl as CheckEdit).Checked;
                    else if (ctrl is CheckedListBoxControl)
                    {
                        // Checked lists go as an array of (id, Description, checked) for every
                        // item, checked or not; items 3 and 5 with only 5 checked give (3, name,
                        // false) and (5, name, true).
                        if ((ctrl as CheckedListBoxControl).Properties.GetCheckedItems() != null)
                        {
                            List<Tuple<int, string, bool>> values = new List<Tuple<int, string, bool>>();
                            for (int rowNumber = 0; rowNumber < (ctrl as CheckedListBoxControl).Properties.Items.Count; rowNumber++)
                            {
                                // Each item Value must be a boxed int for this cast; an exception
                                // from here is outside any try and leaves the method.
                                int id = (int)(ctrl as CheckedListBoxControl).Properties.Items[rowNumber].Value;
                                string name = (ctrl as CheckedListBoxControl).Properties.Items[rowNumber].Description;

                                CheckState currentCheckState = (ctrl as CheckedListBoxControl).Properties.Items[rowNumber].CheckState;
                                bool currentCheck = currentCheckState == CheckState.Checked ? true : false;

                                values.Add(new Tuple<int, string, bool>(id, name, currentCheck));
                            }
                            hodnota = values.ToArray();
                        }
                    }
                    else if (ctrl is SearchCheckedListBoxControl)
                    {
                        if ((ctrl as SearchCheckedListBoxControl).Properties.GetCheckedItems() != null)
                        {
                            List<Tuple<int, string, bool>> values = new List<Tuple<int, string, bool>>();
                            for (int rowNumber = 0; rowNumber < (ctrl as SearchCheckedListBoxControl).Properties.Items.Count; rowNumber++)
                            {
                                int id = (int)(ctrl as SearchCheckedListBoxControl).Properties.Items[rowNumber].Value;
                                string name = (ctrl as SearchCheckedListBoxControl).Properties.Items[rowNumber].Description;

                                CheckState currentCheckState = (ctrl as SearchCheckedListBoxControl).Properties.Items[rowNumber].CheckState;
                                bool currentCheck = currentCheckState == CheckState.Checked ? true : false;

                                values.Add(new Tuple<int, string, bool>(id, name, currentCheck));
                            }
                            hodnota = values.ToArray();
                        }
                    }
                    else hodnota = ctrl;
                    // Every parameter adds exactly one slot, including those no branch recognised,
                    // which go as the control object itself.
                    input.Add(hodnota);
                    hodnota = null;
                }
            }

            //REAL CALL TO DB
            ResponseContract<List<Tuple<string, object>>> response = new ServiceUtils<IComponentsService, ResponseContract<List<Tuple<string, object>>>>().Call("Query", queryName, input);

            // A null response or a null Response list skips all output work and the method returns
            // null, which Check_exportXLS and the other callers test for.
            if (response != null)
            {
                if (response.Response != null)
                {
                    o = new List<Tuple<string, object>>();

                    // Output controls are matched by index only, never by name, so
                    // outputParameters must follow the order of the query's result pairs; extra
                    // pairs beyond its length are only returned.
                    for (int i = 0; i < response.Response.Count; i++)
                    {
                        // Each pair has its own try: a failure writing one control is logged and
                        // shown in an error box, and the loop goes on with the next pair.
                        try
                        {
                            if (outputParameters != null)
                            {
                                if (i < outputParameters.Length)
                                {
                                    object value;
                                    value = outputParameters[i];

                                    // A null slot skips its position, so a caller can fill only
                                    // some outputs.
                                    if (value == null) { }
                                    else if (value.GetType() == typeof(TextEdit))
                                    {
                                        (value as TextEdit).Properties.Mask.UseMaskAsDisplayFormat = true;

                                        // A read-only TextEdit without a mask gets one chosen by
                                        // the result type: an Int32 gets "d" and a Decimal gets
                                        // "F2", so 3.14159m shows as 3.14 under the mask enabled
                                        // above. Once set, the mask is no longer None and later
                                        // results keep it.
                                        if ((value as TextEdit).Properties.Mask.MaskType == DevExpress.XtraEditors.Mask.MaskType.None)
                                        {
                                            if ((value as TextEdit).Properties.ReadOnly)
                                            {

                                                // An Int32 and a Decimal cannot both match, so at
                                                // most one of the two masks is applied.
                                                if (response.Response[i].Item2 is System.Int32)
                                                {
                                                    (value as TextEdit).Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                                                    (value as TextEdit).Properties.Mask.EditMask = "d";
                                                }

                                                if (response.Response[i].Item2 is System.Decimal)
                                                {
                                                    (value as TextEdit).Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                                                    (value as TextEdit).Properties.Mask.EditMask = "F2";
                                                }
                                            }
                                        }
                                        (value as TextEdit).EditValue = response.Response[i].Item2;
                                    }
                                    else if (value.GetType() == typeof(MemoEdit))
                                    {
                                        (value as MemoEdit).Text = Convert.ToString(response.Response[i].Item2);
                                    }
                                    else if (value.GetType() == typeof(SpinEdit))
                                    {
                                        (value as SpinEdit).EditValue = response.Response[i].Item2;
                                    }
                                    else if (value.GetType() == typeof(GridSearchEdit))
                                    {
                                        // A result that is not already an ItemWithCaption is
                                        // wrapped with a caption built from its text, so the value
                                        // 5 is shown as "{id=5}".
                                        if (response.Response[i].Item2 is elmeVio.BriraTro.Shared.DataContracts.ItemWithCaption || response.Response[i].Item2 == null)
                                        {
                                            (value as GridSearchEdit).EditValue = response.Response[i].Item2;
                                        }
                                        else
                                        {
                                            (value as GridSearchEdit).EditValue = new ItemWithCaption(response.Response[i].Item2, "{id=" + response.Response[i].Item2.ToString() + "}");
                                        }
                                    }
                                    else if (value is DevExpress.XtraEditors.LabelControl)
                                    {
                                        (value as DevExpress.XtraEditors.LabelControl).Text = Convert.ToString(response.Response[i].Item2);
                                    }
                                    else if (value is CheckEdit)
                                    {
                                        // DBNull and null both clear the check box; anything else
                                        // goes through Convert.ToBoolean, so 1 checks it and 0
                                        // clears it.
                                        if (response.Response[i].Item2 == DBNull.Value || response.Response[i].Item2 == null)
                                        {
                                            (value as CheckEdit).Checked = false;
                                        }
                                        else
                                        {
                                            (value as CheckEdit).Checked = Convert.ToBoolean(response.Response[i].Item2);

                                        }
                                    }
                                    else if (value is ComboBoxEdit)
                                    {
                                        // A result already among the items is selected.
                                        if ((value as ComboBoxEdit).Properties.Items.Contains(response.Response[i].Item2))
                                        {
                                            (value as ComboBoxEdit).SelectedItem = response.Response[i].Item2;
                                        }
                                        else
                                        {
                                            // Only in Query: an empty combo receives the result as
                                            // its only item and selects it, while a combo that has
                                            // other items just loses its selection.
                                            if ((value as ComboBoxEdit).Properties.Items.Count == 0)
                                            {
                                                (value as ComboBoxEdit).Properties.Items.Add(response.Response[i].Item2);
                                                (value as ComboBoxEdit).SelectedItem = (value as ComboBoxEdit).Properties.Items[0];

                                            }
                                            else
                                            {
                                                (value as ComboBoxEdit).SelectedItem = null;
                                            }
                                        }
                                    }
                                    else if (value is ButtonEdit)
                                    {
                                        (value as ButtonEdit).EditValue = response.Response[i].Item2;
                                    }
                                    else if (value is SearchComboBoxEdit)
                                    {
                                        (value as SearchComboBoxEdit).Properties.Items.Clear();
                                        // The list is emptied and gets at most one item. An
                                        // ItemWithCaption is added as is, and a Tuple<long?,
                                        // string> with a value becomes an ItemWithCaption of its
                                        // id and text; anything else, including a tuple with a
                                        // null id, leaves the editor empty with no selection.
                                        if (response.Response[i].Item2 is elmeVio.BriraTro.Shared.DataContracts.ItemWithCaption)
                                        {
                                            (value as SearchComboBoxEdit).Properties.Items.Add(response.Response[i].Item2);
                                            (value as SearchComboBoxEdit).SelectedIndex = 0;
                                        }
                                        else if (response.Response[i].Item2 is Tuple<long?, string> && ((Tuple<long?, string>)response.Response[i].Item2).Item1.HasValue)
                                        {
                                            (value as SearchComboBoxEdit).Properties.Items.Add(new ItemWithCaption(((Tuple<long?, string>)response.Response[i].Item2).Item1, ((Tuple<long?, string>)response.Response[i].Item2).Item2));
                                            (value as SearchComboBoxEdit).SelectedIndex = 0;
                                        }
                                        else
                                        {
                                            (value as SearchComboBoxEdit).SelectedItem = null;
                                        }
                                    }
                                    else if (value is DateEdit)
                                    {
                                        // Non-null dates go through Convert.ToDateTime, so a
                                        // DateTime or a string in the current culture's format is
                                        // accepted.
                                        if (response.Response[i].Item2 == DBNull.Value || response.Response[i].Item2 == null)
                                        {
                                            (value as DateEdit).EditValue = null;
                                        }
                                        else
                                        {
                                            (value as DateEdit).DateTime = Convert.ToDateTime(response.Response[i].Item2);
                                        }
                                    }
                                    else if (value is Grid)
                                    {
                                        // The grid accepts only a DataTable; any other non-null
                                        // type becomes a null data source through the as-cast.
                                        if (response.Response[i].Item2 == DBNull.Value || response.Response[i].Item2 == null)
                                        {
                                            (value as Grid).gridControl.DataSource = null;
                                        }
                                        else
                                        {
                                            (value as Grid).gridControl.DataSource = response.Response[i].Item2 as DataTable;
                                        }
                                    }
                                    else if (value is CheckedListBoxControl)
                                    {
                                        // A null result removes every item; an int[] result checks
                                        // exactly the items whose int Value is in it. Items 1, 2,
                                        // 3 with ids {2, 3} leave 1 unchecked and check 2 and 3.
                                        if (response.Response[i].Item2 == null)
                                        {
                                            (value as CheckedListBoxControl).Properties.Items.Clear();
                                        }
                                        else
                                        {
                                            // A result of another type leaves ids null, and the
                                            // loop then throws into this pair's catch when the
                                            // list has any items.
                                            int[] ids = response.Response[i].Item2 as int[];
                                            for (int rowNumber = 0; rowNumber < (value as CheckedListBoxControl).Properties.Items.Count; rowNumber++)
                                            {
                                                bool setTrue = false;
                                                foreach (int t in ids)
                                                {
                                                    if ((int)(value as CheckedListBoxControl).Properties.Items[rowNumber].Value == t)
                                                    {
                                                        setTrue = true;
                                                        break;
                                                    }
                                                }
                                                (value as CheckedListBoxControl).Properties.Items[rowNumber].CheckState = (setTrue) ? CheckState.Checked : CheckState.Unchecked;
                                            }
                                        }
                                    }
                                    else if (value is SearchCheckedListBoxControl)
                                    {
                                        if (response.Response[i].Item2 == null)
                                        {
                                            (value as SearchCheckedListBoxControl).Properties.Items.Clear();
                                        }
                                        else
                                        {
                                            int[] ids = response.Response[i].Item2 as int[];
                                            for (int rowNumber = 0; rowNumber < (value as SearchCheckedListBoxControl).Properties.Items.Count; rowNumber++)
                                            {
                                                bool setTrue = false;
                                                foreach (int t in ids)
                                                {
                                                    if ((int)(value as SearchCheckedListBoxControl).Properties.Items[rowNumber].Value == t)
                                                    {
                                                        setTrue = true;
                                                        break;
                                                    }
                                                }
                                                (value as SearchCheckedListBoxControl).Properties.Items[rowNumber].CheckState = (setTrue) ? CheckState.Checked : CheckState.Unchecked;
                                            }
                                        }
                                    }
                                    else if (value is DevExpress.XtraDiagram.DiagramOrgChartController)
                                    {
                                        // DBNull or null clears the org chart's data source.
                                        if (response.Response[i].Item2 == DBNull.Value || response.Response[i].Item2 == null)
                                        {
                                            (value as DiagramOrgChartController).DataSource = null;
                                        }
                                        else
                                        {
                                             
                                            // An array of 7-tuples becomes one AnimalOrgChartData
                                            // per tuple, with the fields filled in tuple order
                                            // from Id to BreedingId; a result of any other type
                                            // leaves the current data source unchanged.
                                            if (response.Response[i].Item2 is Tuple<int, int, string, string, string, byte[], int>[])
                                            {
                                                List<AnimalOrgChartData> data = new List<AnimalOrgChartData>();

                                                for (int j = 0; j < (response.Response[i].Item2 as Tuple<int, int, string, string, string, byte[], int>[]).Length; j++)
                                                {
                                                    AnimalOrgChartData temp = new AnimalOrgChartData();
                                                    temp.Id = (response.Response[i].Item2 as Tuple<int, int, string, string, string, byte[], int>[])[j].Item1;
                                                    temp.ParentId = (response.Response[i].Item2 as Tuple<int, int, string, string, string, byte[], int>[])[j].Item2;
                                                    temp.Name = (response.Response[i].Item2 as Tuple<int, int, string, string, string, byte[], int>[])[j].Item3;
                                                    temp.EarNumber = (response.Response[i].Item2 as Tuple<int, int, string, string, string, byte[], int>[])[j].Item4;
                                                    temp.Gender = (response.Response[i].Item2 as Tuple<int, int, string, string, string, byte[], int>[])[j].Item5;
                                                    temp.ImageData = (response.Response[i].Item2 as Tuple<int, int, string, string, string, byte[], int>[])[j].Item6;
                                                    temp.BreedingId = (response.Response[i].Item2 as Tuple<int, int, string, string, string, byte[], int>[])[j].Item7;
                                                    data.Add(temp);
                                                }
                                                (value as DiagramOrgChartController).DataSource = data;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Logged and shown with fixed texts; processing continues with the
                            // next pair.
                            Utils.Default.Log(LogLevel.Error, "Chyba zobrazovania udajov", ex);
                            MessageBox.Show("Chyba zobrazovania údajov.", "Aplikačná chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        // Every pair is copied into the result, including ones no control took or
                        // whose writing failed.
                        o.Add(new Tuple<string, object>(response.Response[i].Item1, response.Response[i].Item2));

                    }
                }
            }
            // Removes the status added at the start, just before the list is returned.
            StatusModel.RemoveStatus(statusId);
            return o;
        }


        /// <summary>
        /// Same flow as Query against the service operation "CreateReport" with a report name.
        /// Input conversion matches Query except that ButtonEdit has no branch of its own. Output
        /// writing differs: null slots are not skipped, both combo kinds only select a result that
        /// is already an item, and there is no org chart case.
        /// </summary>
        public List<Tuple<string, object>> CreateReport(DataSourceNameReport queryName, object[] inputParameters = null, object[] outputParameters = null)
        {
            // The status covers the input conversion, the service call and the output writing.
            string statusId = StatusModel.AddStatus("Prebieha komunikácia s DB", true);

            List<Tuple<string, object>> o = null;

            List<object> input = new List<object>();
            if (inputParameters != null)
            {
                foreach (object ctrl in inputParameters)
                {
                    object hodnota = null;

                    if (ctrl == null) hodnota = null;
                    else if (ctrl.GetType() == typeof(TextEdit))
                    {
                        if ((ctrl as TextEdit).Properties.Mask.MaskType == DevExpress.XtraEditors.Mask.MaskType.Numeric)
                        {
                            try
                            {
                                hodnota = Convert.ToDouble((ctrl as TextEdit).EditValue, System.Globalization.CultureInfo.InvariantCulture);
                            }
                            catch
                            {
                                hodnota = null;
                            }

                        }
                        else
                        {
                            hodnota = (ctrl as TextEdit).Text;
                        }
                    }
                    else if (ctrl.GetType() == typeof(MemoEdit))
                    {
                        hodnota = (ctrl as MemoEdit).Text;
                    }
                    else if (ctrl.GetType() == typeof(GridSearchEdit))
                    {
                        if ((ctrl as GridSearchEdit).EditValue is elmeVio.BriraTro.Shared.DataContracts.ItemWithCaption) hodnota = ((ctrl as GridSearchEdit).EditValue as elmeVio.BriraTro.Shared.DataContracts.ItemWithCaption).Value;
                        else hodnota = null;
                    }
                    else if (ctrl.GetType() == typeof(Grid))
                    {
                        if (ctrl is Grid) hodnota = (ctrl as Grid).gridControl.DataSource;
                        else hodnota = null;
                    }
                    else if (ctrl is ComboBoxEdit)
                    {
                        if ((ctrl as ComboBoxEdit).SelectedItem != null) hodnota = ((ctrl as ComboBoxEdit).SelectedItem as elmeVio.BriraTro.Shared.DataContracts.ItemWithCaption).Value;
                        else hodnota = null;
                    }
                    else if (ctrl is SearchComboBoxEdit)
                    {
                        if ((ctrl as SearchComboBoxEdit).SelectedItem != null) hodnota = ((ctrl as SearchComboBoxEdit).SelectedItem as elmeVio.BriraTro.Shared.DataContracts.ItemWithCaption).Value;
                        else hodnota = null;
                    }
                    else if (ctrl is DateEdit)
                    {
                        if ((ctrl as DateEdit).EditValue != null && (ctrl as DateEdit).EditValue.ToString() != "") hodnota = (ctrl as DateEdit).EditValue;
                        else hodnota = null;
                    }
                    else if (ctrl is SpinEdit)
                    {
                        if ((ctrl as SpinEdit).EditValue != null && (ctrl as SpinEdit).EditValue.ToString() != "") hodnota = (ctrl as SpinEdit).EditValue;
                        else hodnota = null;
                    }
                    else if (ctrl is CheckEdit) hodnota = (ctrl as CheckEdit).Checked;
                    else if (ctrl is CheckedListBoxControl)
                    {
                        // Checked lists are sent as (id, Description, checked) for every item, as
                        // in Query, with the same int requirement on Value.
                        if ((ctrl as CheckedListBoxControl).Properties.GetCheckedItems() != null)
                        {
                            List<Tuple<int, string, bool>> values = new List<Tuple<int, string, bool>>();
                            for (int rowNumber = 0; rowNumber < (ctrl as CheckedListBoxControl).Properties.Items.Count; rowNumber++)
                            {
                                int id = (int)(ctrl as CheckedListBoxControl).Properties.Items[rowNumber].Value;
                                string name = (ctrl as CheckedListBoxControl).Properties.Items[rowNumber].Description;

                                CheckState currentCheckState = (ctrl as CheckedListBoxControl).Properties.Items[rowNumber].CheckState;
                                bool currentCheck = currentCheckState == CheckState.Checked ? true : false;

                                values.Add(new Tuple<int, string, bool>(id, name, currentCheck));
                            }
                            hodnota = values.ToArray();
                        }
                    }
                    else if (ctrl is SearchCheckedListBoxControl)
                    {
                        if ((ctrl as SearchCheckedListBoxControl).Properties.GetCheckedItems() != null)
                        {
                            List<Tuple<int, string, bool>> values = new List<Tuple<int, string, bool>>();
                            for (int rowNumber = 0; rowNumber < (ctrl as SearchCheckedListBoxControl).Properties.Items.Count; rowNumber++)
                            {
                                int id = (int)(ctrl as SearchCheckedListBoxControl).Properties.Items[rowNumber].Value;
                                string name = (ctrl as SearchCheckedListBoxControl).Properties.Items[rowNumber].Description;

                                CheckState currentCheckState = (ctrl as SearchCheckedListBoxControl).Properties.Items[rowNumber].CheckState;
                                bool currentCheck = currentCheckState == CheckState.Checked ? true : false;

                                values.Add(new Tuple<int, string, bool>(id, name, currentCheck));
                            }
                            hodnota = values.ToArray();
                        }
                    }
                    else hodnota = ctrl;
                    input.Add(hodnota);
                    hodnota = null;
                }
            }

            //REAL CALL TO DB
            ResponseContract<List<Tuple<string, object>>> response = new ServiceUtils<IComponentsService, ResponseContract<List<Tuple<string, object>>>>().Call("CreateReport", queryName, input);

            // No response or no Response list returns null with the status removed.
            if (response != null)
            {
                if (response.Response != null)
                {
                    o = new List<Tuple<string, object>>();

                    for (int i = 0; i < response.Response.Count; i++)
                    {
                        try
                        {
                            if (outputParameters != null)
                            {
                                if (i < outputParameters.Length)
                                {
                                    object value;
                                    value = outputParameters[i];

                                    // A null slot reaches GetType here and is reported by this
                                    // pair's catch rather than skipped.
                                    if (value.GetType() == typeof(TextEdit))
                                    {
                                        (value as TextEdit).Properties.Mask.UseMaskAsDisplayFormat = true;

                                        // Same read-only mask rule as Query: Int32 gets "d",
                                        // Decimal gets "F2", and only while no mask is set.
                                        if ((value as TextEdit).Properties.Mask.MaskType == DevExpress.XtraEditors.Mask.MaskType.None)
                                        {
                                            if ((value as TextEdit).Properties.ReadOnly)
                                            {

                                                if (response.Response[i].Item2 is System.Int32)
                                                {
                                                    (value as TextEdit).Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                                                    (value as TextEdit).Properties.Mask.EditMask = "d";
                                                }

                                                if (response.Response[i].Item2 is System.Decimal)
                                                {
                                                    (value as TextEdit).Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                                                    (value as TextEdit).Properties.Mask.EditMask = "F2";
                                                }
                                            }
                                        }
                                        (value as TextEdit).EditValue = response.Response[i].Item2;
                                    }
                                    else if (value.GetType() == typeof(MemoEdit))
                                    {
                                        (value as MemoEdit).Text = Convert.ToString(response.Response[i].Item2);
                                    }
                                    else if (value.GetType() == typeof(SpinEdit))
                                    {
                                        (value as SpinEdit).EditValue = response.Response[i].Item2;
                                    }
                                    else if (value.GetType() == typeof(GridSearchEdit))
                                    {
                                        if (response.Response[i].Item2 is elmeVio.BriraTro.Shared.DataContracts.ItemWithCaption || response.Response[i].Item2 == null)
                                        {
                                            (value as GridSearchEdit).EditValue = response.Response[i].Item2;
                                        }
                                        else
                                        {
                                            (value as GridSearchEdit).EditValue = new ItemWithCaption(response.Response[i].Item2, "{id=" + response.Response[i].Item2.ToString() + "}");
                                        }
                                    }
                                    else if (value is DevExpress.XtraEditors.LabelControl)
                                    {
                                        (value as DevExpress.XtraEditors.LabelControl).Text = Convert.ToString(response.Response[i].Item2);
                                    }
                                    else if (value is CheckEdit)
                                    {
                                        if (response.Response[i].Item2 == DBNull.Value || response.Response[i].Item2 == null)
                                        {
                                            (value as CheckEdit).Checked = false;
                                        }
                                        else
                                        {
                                            (value as CheckEdit).Checked = Convert.ToBoolean(response.Response[i].Item2);

                                        }
                                    }
                                    else if (value is ComboBoxEdit)
                                    {
                                        // Both combo kinds select the result only when it is
                                        // already an item; otherwise the selection is cleared and
                                        // nothing is added.
                                        if ((value as ComboBoxEdit).Properties.Items.Contains(response.Response[i].Item2))
                                        {
                                            (value as ComboBoxEdit).SelectedItem = response.Response[i].Item2;
                                        }
                                        else
                                        {
                                            (value as ComboBoxEdit).SelectedItem = null;
                                        }
                                    }
                                    else if (value is SearchComboBoxEdit)
                                    {
                                        if ((value as SearchComboBoxEdit).Properties.Items.Contains(response.Response[i].Item2))
                                        {
                                            (value as SearchComboBoxEdit).SelectedItem = response.Response[i].Item2;
                                        }
                                        else
                                        {
                                            (value as SearchComboBoxEdit).SelectedItem = null;
                                        }
                                    }
                                    else if (value is DateEdit)
                                    {
                                        if (response.Response[i].Item2 == DBNull.Value || response.Response[i].Item2 == null)
                                        {
                                            (value as DateEdit).EditValue = null;
                                        }
                                        else
                                        {
                                            (value as DateEdit).DateTime = Convert.ToDateTime(response.Response[i].Item2);
                                        }
                                    }
                                    else if (value is Grid)
                                    {
                                        if (response.Response[i].Item2 == DBNull.Value || response.Response[i].Item2 == null)
                                        {
                                            (value as Grid).gridControl.DataSource = null;
                                        }
                                        else
                                        {
                                            (value as Grid).gridControl.DataSource = response.Response[i].Item2 as DataTable;
                                        }
                                    }
                                    else if (value is CheckedListBoxControl)
                                    {
                                        // Same checked-list rule as Query: null empties the list,
                                        // and an int[] checks exactly the matching item values.
                                        if (response.Response[i].Item2 == null)
                                        {
                                            (value as CheckedListBoxControl).Properties.Items.Clear();
                                        }
                                        else
                                        {
                                            int[] ids = response.Response[i].Item2 as int[];
                                            for (int rowNumber = 0; rowNumber < (value as CheckedListBoxControl).Properties.Items.Count; rowNumber++)
                                            {
                                                bool setTrue = false;
                                                foreach (int t in ids)
                                                {
                                                    if ((int)(value as CheckedListBoxControl).Properties.Items[rowNumber].Value == t)
                                                    {
                                                        setTrue = true;
                                                        break;
                                                    }
                                                }
                                                (value as CheckedListBoxControl).Properties.Items[rowNumber].CheckState = (setTrue) ? CheckState.Checked : CheckState.Unchecked;
                                            }
                                        }
                                    }
                                    else if (value is SearchCheckedListBoxControl)
                                    {
                                        if (response.Response[i].Item2 == null)
                                        {
                                            (value as SearchCheckedListBoxControl).Properties.Items.Clear();
                                        }
                                        else
                                        {
                                            int[] ids = response.Response[i].Item2 as int[];
                                            for (int rowNumber = 0; rowNumber < (value as SearchCheckedListBoxControl).Properties.Items.Count; rowNumber++)
                                            {
                                                bool setTrue = false;
                                                foreach (int t in ids)
                                                {
                                                    if ((int)(value as SearchCheckedListBoxControl).Properties.Items[rowNumber].Value == t)
                                                    {
                                                        setTrue = true;
                                                        break;
                                                    }
                                                }
                                                (value as SearchCheckedListBoxControl).Properties.Items[rowNumber].CheckState = (setTrue) ? CheckState.Checked : CheckState.Unchecked;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Logged and shown with fixed report-generation texts; the next pair
                            // is still processed.
                            Utils.Default.Log(LogLevel.Error, "Chyba generovania PDF suboru", ex);
                            MessageBox.Show("Chyba generovania PDF suboru.", "Aplikačná chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        // The raw pair is returned even when writing it to a control failed.
                        o.Add(new Tuple<string, object>(response.Response[i].Item1, response.Response[i].Item2));

                    }
                }
            }
            StatusModel.RemoveStatus(statusId);
            return o;
        }



        /// <summary>
        /// Lets the user pick an image and packs it for upload. The whole file is read into memory
        /// and its path split, so C:\img\cow.png gives fileName "cow", fileExtension ".png" with
        /// the dot, and filePath "C:\img", next to the bytes, the view's Id and the given table
        /// name. Returns null when the dialog is not confirmed.
        /// </summary>
        public Dictionary<string,object> ChoosePhotoToUpload(string inTableName)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            // The filter selects files by extension only; the content is not checked to be an
            // image.
            ofd.Filter = "Image files (*.jpg, *.jpeg, *.jpe, *.jfif, *.png) | *.jpg; *.jpeg; *.jpe; *.jfif; *.png";
            ofd.Title = "Upload File To";

            // Only OK continues; Cancel or closing the dialog leads to the null return.
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // The file is read completely at once, so its whole size is held in memory in the
                // returned map.
                byte[] fileContent = File.ReadAllBytes(ofd.FileName);
                string fileName = Path.GetFileNameWithoutExtension(ofd.FileName);
                string fileExtension = Path.GetExtension(ofd.FileName);
                string filePath = Path.GetDirectoryName(ofd.FileName);

                Dictionary<string, object> param = new Dictionary<string, object>();
                param.Add("fileContent", (object)fileContent);
                param.Add("fileName", (object)fileName);
                param.Add("fileExtension", (object)fileExtension);
                param.Add("filePath", (object)filePath);
                // Id is stored as an object, so a view without an id sends null under "id".
                param.Add("id", (object)Id);
                param.Add("tableName", (object)inTableName);

                return param;

            }
            // Null signals that nothing was chosen; callers must test for it before using the map.
            return null;

        }

        /// <summary>
        /// Same packing as ChoosePhotoToUpload with a wider filter that also admits text,
        /// spreadsheet, word-processing and PDF extensions.
        /// </summary>
        public Dictionary<string, object> ChooseFileToUpload(string inTableName)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            // Extension-based filter only; whatever the chosen file holds is read as bytes.
            ofd.Filter = "Supported files (*.jpg, *.jpeg, *.jpe, *.jfif, *.png, *.txt, *.xls, *.xlsx, *.doc, *.docx, *.pdf ) | *.jpg; *.jpeg; *.jpe; *.jfif; *.png; *.txt; *.xls; *.xlsx; *.doc; *.docx; *.pdf";
            ofd.Title = "Upload File To";

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                byte[] fileContent = File.ReadAllBytes(ofd.FileName);
                string fileName = Path.GetFileNameWithoutExtension(ofd.FileName);
                string fileExtension = Path.GetExtension(ofd.FileName);
                string filePath = Path.GetDirectoryName(ofd.FileName);

                Dictionary<string, object> param = new Dictionary<string, object>();
                param.Add("fileContent", (object)fileContent);
                param.Add("fileName", (object)fileName);
                param.Add("fileExtension", (object)fileExtension);
                param.Add("filePath", (object)filePath);
                param.Add("id", (object)Id);
                param.Add("tableName", (object)inTableName);

                return param;

            }
            return null;

        }
        /// <summary>
        /// Same flow as CreateReport, calling the service operation "OpenReport"; only the texts
        /// for a failed pair differ.
        /// </summary>
        public List<Tuple<string, object>> OpenReport(DataSourceNameReport queryName, object[] inputParameters = null, object[] outputParameters = null)
        {
            string statusId = StatusModel.AddStatus("Prebieha komunikácia s DB", true);

            List<Tuple<string, object>> o = null;

            List<object> input = new List<object>();
            if (inputParameters != null)
            {
                foreach (object ctrl in inputParameters)
                {
                    object hodnota = null;

                    if (ctrl == null) hodnota = null;
                    else if (ctrl.GetType() == typeof(TextEdit))
                    {
                        if ((ctrl as TextEdit).Properties.Mask.MaskType == DevExpress.XtraEditors.Mask.MaskType.Numeric)
                        {
                            try
                            {
                                hodnota = Convert.ToDouble((ctrl as TextEdit).EditValue, System.Globalization.CultureInfo.InvariantCulture);
                            }
                            catch
                            {
                                hodnota = null;
                            }

                        }
                        else
                        {
                            hodnota = (ctrl as TextEdit).Text;
                        }
                    }
                    else if (ctrl.GetType() == typeof(MemoEdit))
                    {
                        hodnota = (ctrl as MemoEdit).Text;
                    }
                    else if (ctrl.GetType() == typeof(GridSearchEdit))
                    {
                        if ((ctrl as GridSearchEdit).EditValue is elmeVio.BriraTro.Shared.DataContracts.ItemWithCaption) hodnota = ((ctrl as GridSearchEdit).EditValue as elmeVio.BriraTro.Shared.DataContracts.ItemWithCaption).Value;
                        else hodnota = null;
                    }
                    else if (ctrl.GetType() == typeof(Grid))
                    {
                        if (ctrl is Grid) hodnota = (ctrl as Grid).gridControl.DataSource;
                        else hodnota = null;
                    }
                    else if (ctrl is ComboBoxEdit)
                    {
                        if ((ctrl as ComboBoxEdit).SelectedItem != null) hodnota = ((ctrl as ComboBoxEdit).SelectedItem as elmeVio.BriraTro.Shared.DataContracts.ItemWithCaption).Value;
                        else hodnota = null;
                    }
                    else if (ctrl is SearchComboBoxEdit)
                    {
                        if ((ctrl as SearchComboBoxEdit).SelectedItem != null) hodnota = ((ctrl as SearchComboBoxEdit).SelectedItem as elmeVio.BriraTro.Shared.DataContracts.ItemWithCaption).Value;
                        else hodnota = null;
                    }
                    else if (ctrl is DateEdit)
                    {
                        if ((ctrl as DateEdit).EditValue != null && (ctrl as DateEdit).EditValue.ToString() != "") hodnota = (ctrl as DateEdit).EditValue;
                        else hodnota = null;
                    }
                    else if (ctrl is SpinEdit)
                    {
                        if ((ctrl as SpinEdit).EditValue != null && (ctrl as SpinEdit).EditValue.ToString() != "") hodnota = (ctrl as SpinEdit).EditValue;
                        else hodnota = null;
                    }
                    else if (ctrl is CheckEdit) hodnota = (ctrl as CheckEdit).Checked;
                    else if (ctrl is CheckedListBoxControl)
                    {
                        if ((ctrl as CheckedListBoxControl).Properties.GetCheckedItems() != null)
                        {
                            List<Tuple<int, string, bool>> values = new List<Tuple<int, string, bool>>();
                            for (int rowNumber = 0; rowNumber < (ctrl as CheckedListBoxControl).Properties.Items.Count; rowNumber++)
                            {
                                int id = (int)(ctrl as CheckedListBoxControl).Properties.Items[rowNumber].Value;
                                string name = (ctrl as CheckedListBoxControl).Properties.Items[rowNumber].Description;

                                CheckState currentCheckState = (ctrl as CheckedListBoxControl).Properties.Items[rowNumber].CheckState;
                                bool currentCheck = currentCheckState == CheckState.Checked ? true : false;

                                values.Add(new Tuple<int, string, bool>(id, name, currentCheck));
                            }
                            hodnota = values.ToArray();
                        }
                    }
                    else if (ctrl is SearchCheckedListBoxControl)
                    {
                        if ((ctrl as SearchCheckedListBoxControl).Properties.GetCheckedItems() != null)
                        {
                            List<Tuple<int, string, bool>> values = new List<Tuple<int, string, bool>>();
                            for (int rowNumber = 0; rowNumber < (ctrl as SearchCheckedListBoxControl).Properties.Items.Count; rowNumber++)
                            {
                                int id = (int)(ctrl as SearchCheckedListBoxControl).Properties.Items[rowNumber].Value;
                                string name = (ctrl as SearchCheckedListBoxControl).Properties.Items[rowNumber].Description;

                                CheckState currentCheckState = (ctrl as SearchCheckedListBoxControl).Properties.Items[rowNumber].CheckState;
                                bool currentCheck = currentCheckState == CheckState.Checked ? true : false;

                                values.Add(new Tuple<int, string, bool>(id, name, currentCheck));
                            }
                            hodnota = values.ToArray();
                        }
                    }
                    else hodnota = ctrl;
                    input.Add(hodnota);
                    hodnota = null;
                }
            }

            //REAL CALL TO DB
            ResponseContract<List<Tuple<string, object>>> response = new ServiceUtils<IComponentsService, ResponseContract<List<Tuple<string, object>>>>().Call("OpenReport", queryName, input);

            // A missing response gives a null return, the same as in Query and CreateReport.
            if (response != null)
            {
                if (response.Response != null)
                {
                    o = new List<Tuple<string, object>>();

                    for (int i = 0; i < response.Response.Count; i++)
                    {
                        try
                        {
                            if (outputParameters != null)
                            {
                                if (i < outputParameters.Length)
                                {
                                    object value;
                                    value = outputParameters[i];

                                    // A null slot throws here into this pair's catch, as in
                                    // CreateReport.
                                    if (value.GetType() == typeof(TextEdit))
                                    {
                                        (value as TextEdit).Properties.Mask.UseMaskAsDisplayFormat = true;

                                        if ((value as TextEdit).Properties.Mask.MaskType == DevExpress.XtraEditors.Mask.MaskType.None)
                                        {
                                            if ((value as TextEdit).Properties.ReadOnly)
                                            {

                                                if (response.Response[i].Item2 is System.Int32)
                                                {
                                                    (value as TextEdit).Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                                                    (value as TextEdit).Properties.Mask.EditMask = "d";
                                                }

                                                if (response.Response[i].Item2 is System.Decimal)
                                                {
                                                    (value as TextEdit).Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                                                    (value as TextEdit).Properties.Mask.EditMask = "F2";
                                                }
                                            }
                                        }
                                        (value as TextEdit).EditValue = response.Response[i].Item2;
                                    }
                                    else if (value.GetType() == typeof(MemoEdit))
                                    {
                                        (value as MemoEdit).Text = Convert.ToString(response.Response[i].Item2);
                                    }
                                    else if (value.GetType() == typeof(SpinEdit))
                                    {
                                        (value as SpinEdit).EditValue = response.Response[i].Item2;
                                    }
                                    else if (value.GetType() == typeof(GridSearchEdit))
                                    {
                                        if (response.Response[i].Item2 is elmeVio.BriraTro.Shared.DataContracts.ItemWithCaption || response.Response[i].Item2 == null)
                                        {
                                            (value as GridSearchEdit).EditValue = response.Response[i].Item2;
                                        }
                                        else
                                        {
                                            (value as GridSearchEdit).EditValue = new ItemWithCaption(response.Response[i].Item2, "{id=" + response.Response[i].Item2.ToString() + "}");
                                        }
                                    }
                                    else if (value is DevExpress.XtraEditors.LabelControl)
                                    {
                                        (value as DevExpress.XtraEditors.LabelControl).Text = Convert.ToString(response.Response[i].Item2);
                                    }
                                    else if (value is CheckEdit)
                                    {
                                        if (response.Response[i].Item2 == DBNull.Value || response.Response[i].Item2 == null)
                                        {
                                            (value as CheckEdit).Checked = false;
                                        }
                                        else
                                        {
                                            (value as CheckEdit).Checked = Convert.ToBoolean(response.Response[i].Item2);

                                        }
                                    }
                                    else if (value is ComboBoxEdit)
                                    {
                                        // Selects the result only when it is already an item;
                                        // otherwise the selection is cleared.
                                        if ((value as ComboBoxEdit).Properties.Items.Contains(response.Response[i].Item2))
                                        {
                                            (value as ComboBoxEdit).SelectedItem = response.Response[i].Item2;
                                        }
                                        else
                                        {
                                            (value as ComboBoxEdit).SelectedItem = null;
                                        }
                                    }
                                    else if (value is SearchComboBoxEdit)
                                    {
                                        if ((value as SearchComboBoxEdit).Properties.Items.Contains(response.Response[i].Item2))
                                        {
                                            (value as SearchComboBoxEdit).SelectedItem = response.Response[i].Item2;
                                        }
                                        else
                                        {
                                            (value as SearchComboBoxEdit).SelectedItem = null;
                                        }
                                    }
                                    else if (value is DateEdit)
                                    {
                                        if (response.Response[i].Item2 == DBNull.Value || response.Response[i].Item2 == null)
                                        {
                                            (value as DateEdit).EditValue = null;
                                        }
                                        else
                                        {
                                            (value as DateEdit).DateTime = Convert.ToDateTime(response.Response[i].Item2);
                                        }
                                    }
                                    else if (value is Grid)
                                    {
                                        if (response.Response[i].Item2 == DBNull.Value || response.Response[i].Item2 == null)
                                        {
                                            (value as Grid).gridControl.DataSource = null;
                                        }
                                        else
                                        {
                                            (value as Grid).gridControl.DataSource = response.Response[i].Item2 as DataTable;
                                        }
                                    }
                                    else if (value is CheckedListBoxControl)
                                    {
                                        if (response.Response[i].Item2 == null)
                                        {
                                            (value as CheckedListBoxControl).Properties.Items.Clear();
                                        }
                                        else
                                        {
                                            int[] ids = response.Response[i].Item2 as int[];
                                            for (int rowNumber = 0; rowNumber < (value as CheckedListBoxControl).Properties.Items.Count; rowNumber++)
                                            {
                                                bool setTrue = false;
                                                foreach (int t in ids)
                                                {
                                                    if ((int)(value as CheckedListBoxControl).Properties.Items[rowNumber].Value == t)
                                                    {
                                                        setTrue = true;
                                                        break;
                                                    }
                                                }
                                                (value as CheckedListBoxControl).Properties.Items[rowNumber].CheckState = (setTrue) ? CheckState.Checked : CheckState.Unchecked;
                                            }
                                        }
                                    }
                                    else if (value is SearchCheckedListBoxControl)
                                    {
                                        if (response.Response[i].Item2 == null)
                                        {
                                            (value as SearchCheckedListBoxControl).Properties.Items.Clear();
                                        }
                                        else
                                        {
                                            int[] ids = response.Response[i].Item2 as int[];
                                            for (int rowNumber = 0; rowNumber < (value as SearchCheckedListBoxControl).Properties.Items.Count; rowNumber++)
                                            {
                                                bool setTrue = false;
                                                foreach (int t in ids)
                                                {
                                                    if ((int)(value as SearchCheckedListBoxControl).Properties.Items[rowNumber].Value == t)
                                                    {
                                                        setTrue = true;
                                                        break;
                                                    }
                                                }
                                                (value as SearchCheckedListBoxControl).Properties.Items[rowNumber].CheckState = (setTrue) ? CheckState.Checked : CheckState.Unchecked;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Logged and shown with fixed texts; the loop goes on.
                            Utils.Default.Log(LogLevel.Error, "Chyba generovania XtraReport suboru", ex);
                            MessageBox.Show("Chyba generovania XtraReport suboru.", "Aplikačná chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        o.Add(new Tuple<string, object>(response.Response[i].Item1, response.Response[i].Item2));

                    }
                }
            }
            StatusModel.RemoveStatus(statusId);
            return o;
        }


        /// <summary>
        /// Fills list editors with choice values: inputs are converted to plain values and each
        /// output editor of a listed exact type loads its own values for dataSourceName with them.
        /// There is no direct service call, no status text and no return value.
        /// </summary>
        public void QueryCis(DataSourceNameCis dataSourceName, object[] inputParameters = null, object[] outputParameters = null)
        {
            // Without outputs there is nothing to fill, so even input conversion is skipped.
            if (outputParameters == null) return;

            List<object> input = new List<object>();
            if (inputParameters != null)
            {
                foreach (object ctrl in inputParameters)
                {
                    object hodnota = null;

                    // Same ordered branches as Query, but without Grid, ButtonEdit or checked-list
                    // cases.
                    if (ctrl == null) hodnota = null;
                    else if (ctrl.GetType() == typeof(TextEdit))
                    {
                        if ((ctrl as TextEdit).Properties.Mask.MaskType == DevExpress.XtraEditors.Mask.MaskType.Numeric)
                        {
                            try
                            {
                                hodnota = Convert.ToDouble((ctrl as TextEdit).EditValue, System.Globalization.CultureInfo.InvariantCulture);
                            }
                            catch
                            {
                                hodnota = null;
                            }

                        }
                        else
                        {
                            hodnota = (ctrl as TextEdit).Text;
                        }
                    }
                    else if (ctrl.GetType() == typeof(MemoEdit))
                    {
                        hodnota = (ctrl as MemoEdit).Text;
                    }
                    else if (ctrl.GetType() == typeof(GridSearchEdit))
                    {
                        if ((ctrl as GridSearchEdit).EditValue is elmeVio.BriraTro.Shared.DataContracts.ItemWithCaption) hodnota = ((ctrl as GridSearchEdit).EditValue as elmeVio.BriraTro.Shared.DataContracts.ItemWithCaption).Value;
                        else hodnota = null;
                    }
                    else if (ctrl is ComboBoxEdit)
                    {
                        if ((ctrl as ComboBoxEdit).SelectedItem != null) hodnota = ((ctrl as ComboBoxEdit).SelectedItem as elmeVio.BriraTro.Shared.DataContracts.ItemWithCaption).Value;
                        else hodnota = null;
                    }
                    else if (ctrl is SearchComboBoxEdit)
                    {
                        if ((ctrl as SearchComboBoxEdit).SelectedItem != null) hodnota = ((ctrl as SearchComboBoxEdit).SelectedItem as elmeVio.BriraTro.Shared.DataContracts.ItemWithCaption).Value;
                        else hodnota = null;
                    }
                    else if (ctrl is DateEdit)
                    {
                        if ((ctrl as DateEdit).EditValue != null && (ctrl as DateEdit).EditValue.ToString() != "") hodnota = (ctrl as DateEdit).EditValue;
                        else hodnota = null;

                    }
                    else if (ctrl is SpinEdit)
                    {
                        if ((ctrl as SpinEdit).EditValue != null && (ctrl as SpinEdit).EditValue.ToString() != "") hodnota = (ctrl as SpinEdit).EditValue;
                        else hodnota = null;
                    }
                    else if (ctrl is CheckEdit) hodnota = (ctrl as CheckEdit).Checked;
                    else hodnota = ctrl;
                    // Controls without a branch here, such as Grid or the checked lists, go into
                    // input as the control objects themselves.
                    input.Add(hodnota);
                    hodnota = null;
                }
            }

            // Matching is on exact runtime type, so subclasses of these editors are not filled,
            // and each entry must be non-null because GetType is called on it.
            foreach (object component in outputParameters)
            {
                if (component.GetType() == typeof(ComboBoxEdit))
                {
                    (component as ComboBoxEdit).LoadValues(dataSourceName, input);
                }
                // The exact-type tests exclude each other, so each editor loads at most once.
                if (component.GetType() == typeof(SearchComboBoxEdit))
                {
                    (component as SearchComboBoxEdit).LoadValues(dataSourceName, input);
                }
                else if (component.GetType() == typeof(CheckedListBoxControl))
                {
                    (component as CheckedListBoxControl).LoadValues(dataSourceName, input);
                }
                else if (component.GetType() == typeof(SearchCheckedListBoxControl))
                {
                    (component as SearchCheckedListBoxControl).LoadValues(dataSourceName, input);
                }
            }
        }

        /// <summary>
        /// Loads grids and grid lookups from dataSourceName. Being async void, it returns to the
        /// caller at the first awaited grid load and continues later on the captured context, so
        /// callers cannot wait for it or catch its exceptions. Grids load one after another;
        /// GridSearchEdit.LoadValues is called without await.
        /// </summary>
        public async void QueryGrid(DataSourceNameGrid dataSourceName, object[] inputParameters = null, object[] outputParameters = null)
        {
            // Returns before any status is added when there are no outputs.
            if (outputParameters == null) return;

            // The status is removed only after the last output has been handled, so it stays
            // visible through the awaited grid loads.
            string statusId = StatusModel.AddStatus("Prebieha komunikácia s DB", true);


            List<object> input = new List<object>();
            if (inputParameters != null)
            {
                foreach (object ctrl in inputParameters)
                {
                    object hodnota = null;

                    if (ctrl == null) hodnota = null;
                    else if (ctrl.GetType() == typeof(TextEdit))
                    {
                        if ((ctrl as TextEdit).Properties.Mask.MaskType == DevExpress.XtraEditors.Mask.MaskType.Numeric)
                        {
                            try
                            {
                                hodnota = Convert.ToDouble((ctrl as TextEdit).EditValue, System.Globalization.CultureInfo.InvariantCulture);
                            }
                            catch
                            {
                                hodnota = null;
                            }

                        }
                        else
                        {
                            hodnota = (ctrl as TextEdit).Text;
                        }
                    }
                    else if (ctrl.GetType() == typeof(MemoEdit))
                    {
                        hodnota = (ctrl as MemoEdit).Text;
                    }
                    else if (ctrl.GetType() == typeof(GridSearchEdit))
                    {
                        // Lookup editors give the Value of their ItemWithCaption, or null.
                        if ((ctrl as GridSearchEdit).EditValue is elmeVio.BriraTro.Shared.DataContracts.ItemWithCaption)
                        {
                            hodnota = ((ctrl as GridSearchEdit).EditValue as elmeVio.BriraTro.Shared.DataContracts.ItemWithCaption).Value;
                        }
                        else
                        {
                            hodnota = null;
                        }
                    }
                    else if (ctrl is ComboBoxEdit)
                    {
                        if ((ctrl as ComboBoxEdit).SelectedItem != null) hodnota = ((ctrl as ComboBoxEdit).SelectedItem as elmeVio.BriraTro.Shared.DataContracts.ItemWithCaption).Value;
                        else hodnota = null;
                    }
                    else if (ctrl is CheckedListBoxControl)
                    {
                        // Unlike Query, checked lists go as a List<object> of the checked items'
                        // values only, the same form GetNamesAndValuesFromComponents produces.
                        if ((ctrl as CheckedListBoxControl).Properties.GetCheckedItems() != null)
                        {
                            List<object> values = new List<object>();
                            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in (ctrl as CheckedListBoxControl).Properties.Items)
                            {
                                if (item.CheckState == CheckState.Checked)
                                {
                                    values.Add(item.Value);
                                }
                            }
                            hodnota = values;
                        }
                        else hodnota = null;
                    }
                    else if (ctrl is SearchCheckedListBoxControl)
                    {
                        if ((ctrl as SearchCheckedListBoxControl).Properties.GetCheckedItems() != null)
                        {
                            List<object> values = new List<object>();
                            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in (ctrl as SearchCheckedListBoxControl).Properties.Items)
                            {
                                if (item.CheckState == CheckState.Checked)
                                {
                                    values.Add(item.Value);
                                }
                            }
                            hodnota = values;
                        }
                        else hodnota = null;
                    }
                    else if (ctrl is SearchComboBoxEdit)
                    {
                        if ((ctrl as SearchComboBoxEdit).SelectedItem != null) hodnota = ((ctrl as SearchComboBoxEdit).SelectedItem as elmeVio.BriraTro.Shared.DataContracts.ItemWithCaption).Value;
                        else hodnota = null;
                    }
                    else if (ctrl is DateEdit)
                    {
                        if ((ctrl as DateEdit).EditValue != null && (ctrl as DateEdit).EditValue.ToString() != "") hodnota = (ctrl as DateEdit).EditValue;
                        else hodnota = null;

                    }
                    else if (ctrl is SpinEdit)
                    {
                        if ((ctrl as SpinEdit).EditValue != null && (ctrl as SpinEdit).EditValue.ToString() != "") hodnota = (ctrl as SpinEdit).EditValue;
                        else hodnota = null;
                    }
                    else if (ctrl is CheckEdit) hodnota = (ctrl as CheckEdit).Checked;
                    else hodnota = ctrl;
                    input.Add(hodnota);
                    hodnota = null;
                }
            }

            // Each output entry must be non-null, since GetType is called on it.
            foreach (object component in outputParameters)
            {
                if (component.GetType() == typeof(Grid))
                {
                    // Each grid load is awaited before the next output is handled, so grids fill
                    // in array order.
                    await (component as Grid).LoadValues(dataSourceName, input);
                }
                else if (component.GetType() == typeof(GridSearchEdit))
                {
                    (component as GridSearchEdit).LoadValues(dataSourceName, input);

                    // Nullable lookups keep a Delete button at the front of their buttons.
                    if ((component as GridSearchEdit).Nullable)
                    {
                        // With two or more buttons the first is removed before a Delete button is
                        // inserted at 0. A single dropdown becomes Delete, dropdown; a second load
                        // finds two, removes that Delete and inserts a new one, again leaving
                        // Delete, dropdown.
                        if ((component as GridSearchEdit).Properties.Buttons.Count >= 2)
                        {
                            (component as GridSearchEdit).Properties.Buttons.RemoveAt(0);
                        }
                        (component as GridSearchEdit).Properties.Buttons.Insert(0, new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete));
                    }
                }
            }

            // Runs after every awaited load has completed.
            StatusModel.RemoveStatus(statusId);
        }

        /// <summary>
        /// Same flow as CreateReport against the service operation "QueryFile" with a file data
        /// source; LoadFile uses it and reads the file bytes from the first returned value.
        /// </summary>
        public List<Tuple<string, object>> QueryFile(DataSourceNameFiles dataSourceName, object[] inputParameters = null, object[] outputParameters = null)
        {
            string statusId = StatusModel.AddStatus("Prebieha komunikácia s DB", true);
            List<Tuple<string, object>> o = null;

            List<object> input = new List<object>();
            if (inputParameters != null)
            {
                foreach (object ctrl in inputParameters)
                {
                    object hodnota = null;

                    if (ctrl == null) hodnota = null;
                    else if (ctrl.GetType() == typeof(TextEdit))
                    {
                        if ((ctrl as TextEdit).Properties.Mask.MaskType == DevExpress.XtraEditors.Mask.MaskType.Numeric)
                        {
                            try
                            {
                                hodnota = Convert.ToDouble((ctrl as TextEdit).EditValue, System.Globalization.CultureInfo.InvariantCulture);
                            }
                            catch
                            {
                                hodnota = null;
                            }

                        }
                        else
                        {
                            hodnota = (ctrl as TextEdit).Text;
                        }
                    }
                    else if (ctrl.GetType() == typeof(MemoEdit))
                    {
                        hodnota = (ctrl as MemoEdit).Text;
                    }
                    else if (ctrl.GetType() == typeof(GridSearchEdit))
                    {
                        if ((ctrl as GridSearchEdit).EditValue is elmeVio.BriraTro.Shared.DataContracts.ItemWithCaption) hodnota = ((ctrl as GridSearchEdit).EditValue as elmeVio.BriraTro.Shared.DataContracts.ItemWithCaption).Value;
                        else hodnota = null;
                    }
                    else if (ctrl.GetType() == typeof(Grid))
                    {
                        if (ctrl is Grid) hodnota = (ctrl as Grid).gridControl.DataSource;
                        else hodnota = null;
                    }
                    else if (ctrl is ComboBoxEdit)
                    {
                        if ((ctrl as ComboBoxEdit).SelectedItem != null) hodnota = ((ctrl as ComboBoxEdit).SelectedItem as elmeVio.BriraTro.Shared.DataContracts.ItemWithCaption).Value;
                        else hodnota = null;
                    }
                    else if (ctrl is SearchComboBoxEdit)
                    {
                        if ((ctrl as SearchComboBoxEdit).SelectedItem != null) hodnota = ((ctrl as SearchComboBoxEdit).SelectedItem as elmeVio.BriraTro.Shared.DataContracts.ItemWithCaption).Value;
                        else hodnota = null;
                    }
                    else if (ctrl is DateEdit)
                    {
                        if ((ctrl as DateEdit).EditValue != null && (ctrl as DateEdit).EditValue.ToString() != "") hodnota = (ctrl as DateEdit).EditValue;
                        else hodnota = null;

                    }
                    else if (ctrl is SpinEdit)
                    {
                        if ((ctrl as SpinEdit).EditValue != null && (ctrl as SpinEdit).EditValue.ToString() != "") hodnota = (ctrl as SpinEdit).EditValue;
                        else hodnota = null;
                    }
                    else if (ctrl is CheckEdit) hodnota = (ctrl as CheckEdit).Checked;
                    else if (ctrl is CheckedListBoxControl)
                    {
                        if ((ctrl as CheckedListBoxControl).Properties.GetCheckedItems() != null)
                        {
                            List<Tuple<int, string, bool>> values = new List<Tuple<int, string, bool>>();
                            for (int rowNumber = 0; rowNumber < (ctrl as CheckedListBoxControl).Properties.Items.Count; rowNumber++)
                            {
                                int id = (int)(ctrl as CheckedListBoxControl).Properties.Items[rowNumber].Value;
                                string name = (ctrl as CheckedListBoxControl).Properties.Items[rowNumber].Description;

                                CheckState currentCheckState = (ctrl as CheckedListBoxControl).Properties.Items[rowNumber].CheckState;
                                bool currentCheck = currentCheckState == CheckState.Checked ? true : false;

                                values.Add(new Tuple<int, string, bool>(id, name, currentCheck));
                            }
                            hodnota = values.ToArray();
                        }
                    }
                    else if (ctrl is SearchCheckedListBoxControl)
                    {
                        if ((ctrl as SearchCheckedListBoxControl).Properties.GetCheckedItems() != null)
                        {
                            List<Tuple<int, string, bool>> values = new List<Tuple<int, string, bool>>();
                            for (int rowNumber = 0; rowNumber < (ctrl as SearchCheckedListBoxControl).Properties.Items.Count; rowNumber++)
                            {
                                int id = (int)(ctrl as SearchCheckedListBoxControl).Properties.Items[rowNumber].Value;
                                string name = (ctrl as SearchCheckedListBoxControl).Properties.Items[rowNumber].Description;

                                CheckState currentCheckState = (ctrl as SearchCheckedListBoxControl).Properties.Items[rowNumber].CheckState;
                                bool currentCheck = currentCheckState == CheckState.Checked ? true : false;

                                values.Add(new Tuple<int, string, bool>(id, name, currentCheck));
                            }
                            hodnota = values.ToArray();
                        }
                    }
                    else hodnota = ctrl;
                    input.Add(hodnota);
                    hodnota = null;
                }
            }

            //REAL CALL TO DB
            ResponseContract<List<Tuple<string, object>>> response = new ServiceUtils<IComponentsService, ResponseContract<List<Tuple<string, object>>>>().Call("QueryFile", dataSourceName, input);

            // No response returns null, which LoadFile turns into a null file.
            if (response != null)
            {
                if (response.Response != null)
                {
                    o = new List<Tuple<string, object>>();

                    for (int i = 0; i < response.Response.Count; i++)
                    {
                        try
                        {
                            if (outputParameters != null)
                            {
                                if (i < outputParameters.Length)
                                {
                                    object value;
                                    value = outputParameters[i];

                                    // A null slot throws into this pair's catch, as in
                                    // CreateReport.
                                    if (value.GetType() == typeof(TextEdit))
                                    {
                                        (value as TextEdit).Properties.Mask.UseMaskAsDisplayFormat = true;

                                        if ((value as TextEdit).Properties.Mask.MaskType == DevExpress.XtraEditors.Mask.MaskType.None)
                                        {
                                            if ((value as TextEdit).Properties.ReadOnly)
                                            {

                                                if (response.Response[i].Item2 is System.Int32)
                                                {
                                                    (value as TextEdit).Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                                                    (value as TextEdit).Properties.Mask.EditMask = "d";
                                                }

                                                if (response.Response[i].Item2 is System.Decimal)
                                                {
                                                    (value as TextEdit).Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                                                    (value as TextEdit).Properties.Mask.EditMask = "F2";
                                                }
                                            }
                                        }
                                        (value as TextEdit).EditValue = response.Response[i].Item2;
                                    }
                                    else if (value.GetType() == typeof(MemoEdit))
                                    {
                                        (value as MemoEdit).Text = Convert.ToString(response.Response[i].Item2);
                                    }
                                    else if (value.GetType() == typeof(SpinEdit))
                                    {
                                        (value as SpinEdit).EditValue = response.Response[i].Item2;
                                    }
                                    else if (value.GetType() == typeof(GridSearchEdit))
                                    {
                                        if (response.Response[i].Item2 is elmeVio.BriraTro.Shared.DataContracts.ItemWithCaption || response.Response[i].Item2 == null)
                                        {
                                            (value as GridSearchEdit).EditValue = response.Response[i].Item2;
                                        }
                                        else
                                        {
                                            (value as GridSearchEdit).EditValue = new ItemWithCaption(response.Response[i].Item2, "{id=" + response.Response[i].Item2.ToString() + "}");
                                        }
                                    }
                                    else if (value is DevExpress.XtraEditors.LabelControl)
                                    {
                                        (value as DevExpress.XtraEditors.LabelControl).Text = Convert.ToString(response.Response[i].Item2);
                                    }
                                    else if (value is CheckEdit)
                                    {
                                        if (response.Response[i].Item2 == DBNull.Value || response.Response[i].Item2 == null)
                                        {
                                            (value as CheckEdit).Checked = false;
                                        }
                                        else
                                        {
                                            (value as CheckEdit).Checked = Convert.ToBoolean(response.Response[i].Item2);

                                        }
                                    }
                                    else if (value is ComboBoxEdit)
                                    {
                                        if ((value as ComboBoxEdit).Properties.Items.Contains(response.Response[i].Item2))
                                        {
                                            (value as ComboBoxEdit).SelectedItem = response.Response[i].Item2;
                                        }
                                        else
                                        {
                                            (value as ComboBoxEdit).SelectedItem = null;
                                        }
                                    }
                                    else if (value is SearchComboBoxEdit)
                                    {
                                        if ((value as SearchComboBoxEdit).Properties.Items.Contains(response.Response[i].Item2))
                                        {
                                            (value as SearchComboBoxEdit).SelectedItem = response.Response[i].Item2;
                                        }
                                        else
                                        {
                                            (value as SearchComboBoxEdit).SelectedItem = null;
                                        }
                                    }
                                    else if (value is DateEdit)
                                    {
                                        if (response.Response[i].Item2 == DBNull.Value || response.Response[i].Item2 == null)
                                        {
                                            (value as DateEdit).EditValue = null;
                                        }
                                        else
                                        {
                                            (value as DateEdit).DateTime = Convert.ToDateTime(response.Response[i].Item2);
                                        }
                                    }
                                    else if (value is Grid)
                                    {
                                        if (response.Response[i].Item2 == DBNull.Value || response.Response[i].Item2 == null)
                                        {
                                            (value as Grid).gridControl.DataSource = null;
                                        }
                                        else
                                        {
                                            (value as Grid).gridControl.DataSource = response.Response[i].Item2 as DataTable;
                                        }
                                    }
                                    else if (value is CheckedListBoxControl)
                                    {
                                        if (response.Response[i].Item2 == null)
                                        {
                                            (value as CheckedListBoxControl).Properties.Items.Clear();
                                        }
                                        else
                                        {
                                            int[] ids = response.Response[i].Item2 as int[];
                                            for (int rowNumber = 0; rowNumber < (value as CheckedListBoxControl).Properties.Items.Count; rowNumber++)
                                            {
                                                bool setTrue = false;
                                                foreach (int t in ids)
                                                {
                                                    if ((int)(value as CheckedListBoxControl).Properties.Items[rowNumber].Value == t)
                                                    {
                                                        setTrue = true;
                                                        break;
                                                    }
                                                }
                                                (value as CheckedListBoxControl).Properties.Items[rowNumber].CheckState = (setTrue) ? CheckState.Checked : CheckState.Unchecked;
                                            }
                                        }
                                    }
                                    else if (value is SearchCheckedListBoxControl)
                                    {
                                        if (response.Response[i].Item2 == null)
                                        {
                                            (value as SearchCheckedListBoxControl).Properties.Items.Clear();
                                        }
                                        else
                                        {
                                            int[] ids = response.Response[i].Item2 as int[];
                                            for (int rowNumber = 0; rowNumber < (value as SearchCheckedListBoxControl).Properties.Items.Count; rowNumber++)
                                            {
                                                bool setTrue = false;
                                                foreach (int t in ids)
                                                {
                                                    if ((int)(value as SearchCheckedListBoxControl).Properties.Items[rowNumber].Value == t)
                                                    {
                                                        setTrue = true;
                                                        break;
                                                    }
                                                }
                                                (value as SearchCheckedListBoxControl).Properties.Items[rowNumber].CheckState = (setTrue) ? CheckState.Checked : CheckState.Unchecked;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Logged and shown with the same fixed texts as Query.
                            Utils.Default.Log(LogLevel.Error, "Chyba zobrazovania udajov", ex);
                            MessageBox.Show("Chyba zobrazovania údajov.", "Aplikačná chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        o.Add(new Tuple<string, object>(response.Response[i].Item1, response.Response[i].Item2));

                    }
                }
            }

            StatusModel.RemoveStatus(statusId);

            return o;
        }

        /// <summary>
        /// Starts an XLS export for each exact Grid among the outputs, passing the converted
        /// inputs. Each export is awaited in turn and any exception from it is discarded, so a
        /// failed export shows nothing here. As async void it cannot be awaited by the caller, and
        /// no status text is shown.
        /// </summary>
        public async void QueryGridExportXls(DataSourceNameGridXLS dataSourceName, object[] inputParameters = null, object[] outputParameters = null)
        {
            if (outputParameters == null) return;

            List<object> input = new List<object>();
            if (inputParameters != null)
            {
                foreach (object ctrl in inputParameters)
                {
                    object hodnota = null;

                    if (ctrl == null) hodnota = null;
                    else if (ctrl.GetType() == typeof(TextEdit))
                    {
                        if ((ctrl as TextEdit).Properties.Mask.MaskType == DevExpress.XtraEditors.Mask.MaskType.Numeric)
                        {
                            try
                            {
                                hodnota = Convert.ToDouble((ctrl as TextEdit).EditValue, System.Globalization.CultureInfo.InvariantCulture);
                            }
                            catch
                            {
                                hodnota = null;
                            }

                        }
                        else
                        {
                            hodnota = (ctrl as TextEdit).Text;
                        }
                    }
                    else if (ctrl.GetType() == typeof(MemoEdit))
                    {
                        hodnota = (ctrl as MemoEdit).Text;
                    }
                    else if (ctrl.GetType() == typeof(GridSearchEdit))
                    {
                        if ((ctrl as GridSearchEdit).EditValue is elmeVio.BriraTro.Shared.DataContracts.ItemWithCaption) hodnota = ((ctrl as GridSearchEdit).EditValue as elmeVio.BriraTro.Shared.DataContracts.ItemWithCaption).Value;
                        else hodnota = null;
                    }
                    else if (ctrl is ComboBoxEdit)
                    {
                        if ((ctrl as ComboBoxEdit).SelectedItem != null) hodnota = ((ctrl as ComboBoxEdit).SelectedItem as elmeVio.BriraTro.Shared.DataContracts.ItemWithCaption).Value;
                        else hodnota = null;
                    }
                    else if (ctrl is SearchComboBoxEdit)
                    {
                        if ((ctrl as SearchComboBoxEdit).SelectedItem != null) hodnota = ((ctrl as SearchComboBoxEdit).SelectedItem as elmeVio.BriraTro.Shared.DataContracts.ItemWithCaption).Value;
                        else hodnota = null;
                    }
                    else if (ctrl is DateEdit)
                    {
                        if ((ctrl as DateEdit).EditValue != null && (ctrl as DateEdit).EditValue.ToString() != "") hodnota = (ctrl as DateEdit).EditValue;
                        else hodnota = null;
                    }
                    else if (ctrl is SpinEdit)
                    {
                        if ((ctrl as SpinEdit).EditValue != null && (ctrl as SpinEdit).EditValue.ToString() != "") hodnota = (ctrl as SpinEdit).EditValue;
                        else hodnota = null;
                    }
                    else if (ctrl is CheckEdit) hodnota = (ctrl as CheckEdit).Checked;
                    else hodnota = ctrl;
                    input.Add(hodnota);
                    hodnota = null;
                }
            }

            // Only exact Grid outputs take part; other entries are ignored.
            foreach (object component in outputParameters)
            {
                if (component.GetType() == typeof(Grid))
                {
                    // A per-grid try, so one failing export does not stop the next grid.
                    try
                    {
                        await (component as Grid).ExportValuesXLS(dataSourceName, input);
                    }
                    catch (Exception)
                    {
                    }
                }
            }

        }

        /// <summary>
        /// Asks the service to run the TXT export for dataSourceName with the converted inputs.
        /// outputParameters only has to be non-null; its contents are not used. The response is
        /// discarded.
        /// </summary>
        public async void QueryGridExportTXT(DataSourceNameGridTXT dataSourceName, object[] inputParameters = null, object[] outputParameters = null)
        {
            // A null outputParameters ends the method before any input is read.
            if (outputParameters == null) return;

            List<object> input = new List<object>();
            if (inputParameters != null)
            {
                foreach (object ctrl in inputParameters)
                {
                    object hodnota = null;

                    if (ctrl == null) hodnota = null;
                    else if (ctrl.GetType() == typeof(TextEdit))
                    {
                        if ((ctrl as TextEdit).Properties.Mask.MaskType == DevExpress.XtraEditors.Mask.MaskType.Numeric)
                        {
                            try
                            {
                                hodnota = Convert.ToDouble((ctrl as TextEdit).EditValue, System.Globalization.CultureInfo.InvariantCulture);
                            }
                            catch
                            {
                                hodnota = null;
                            }

                        }
                        else
                        {
                            hodnota = (ctrl as TextEdit).Text;
                        }
                    }
                    else if (ctrl.GetType() == typeof(MemoEdit))
                    {
                        hodnota = (ctrl as MemoEdit).Text;
                    }
                    else if (ctrl.GetType() == typeof(GridSearchEdit))
                    {
                        if ((ctrl as GridSearchEdit).EditValue is elmeVio.BriraTro.Shared.DataContracts.ItemWithCaption) hodnota = ((ctrl as GridSearchEdit).EditValue as elmeVio.BriraTro.Shared.DataContracts.ItemWithCaption).Value;
                        else hodnota = null;
                    }
                    else if (ctrl is ComboBoxEdit)
                    {
                        if ((ctrl as ComboBoxEdit).SelectedItem != null) hodnota = ((ctrl as ComboBoxEdit).SelectedItem as elmeVio.BriraTro.Shared.DataContracts.ItemWithCaption).Value;
                        else hodnota = null;
                    }
                    else if (ctrl is SearchComboBoxEdit)
                    {
                        if ((ctrl as SearchComboBoxEdit).SelectedItem != null) hodnota = ((ctrl as SearchComboBoxEdit).SelectedItem as elmeVio.BriraTro.Shared.DataContracts.ItemWithCaption).Value;
                        else hodnota = null;
                    }
                    else if (ctrl is DateEdit)
                    {
                        if ((ctrl as DateEdit).EditValue != null && (ctrl as DateEdit).EditValue.ToString() != "") hodnota = (ctrl as DateEdit).EditValue;
                        else hodnota = null;
                    }
                    else if (ctrl is SpinEdit)
                    {
                        if ((ctrl as SpinEdit).EditValue != null && (ctrl as SpinEdit).EditValue.ToString() != "") hodnota = (ctrl as SpinEdit).EditValue;
                        else hodnota = null;
                    }
                    else if (ctrl is CheckEdit) hodnota = (ctrl as CheckEdit).Checked;
                    else hodnota = ctrl;
                    input.Add(hodnota);
                    hodnota = null;
                }
            }
            // Cancellation and every other exception are caught here, so neither reaches the async
            // void caller's context.
            try
            {
                await new ServiceUtils<IComponentsService, ResponseContract<object>>().CallAsync("QueryGridExportTXTAsync", dataSourceName, input);
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception)
            {
            }


        }

        #endregion
        #region Handle Events

        /// <summary>
        /// Save command for the panel button and the bar item. Validation runs first with every
        /// command still enabled. Only a valid view disables everything and saves; on success it
        /// switches to detail mode, refreshes and raises ViewSaved, and then all commands and
        /// component behaviours are restored.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {      
            // An invalid view leaves everything enabled, with the provider's error marks on the
            // failing controls.
            if (ValidateView())
            {
                #region disable all buttons
                // Every managed command, built-in and extra, and the whole view are disabled so no
                // second command can start while Save runs.
                foreach (DevExpress.XtraEditors.SimpleButton t in this.StandardButtons)
                {
                    t.Enabled = false;
                }
                foreach (DevExpress.XtraBars.BarLargeButtonItem t in StandardButtonsTab)
                {
                    t.Enabled = false;
                }
                this.Enabled = false;
                // Lets the disabled state paint before Save runs on the UI thread.
                Application.DoEvents();
                #endregion

                // The result is kept in IsViewSaved whether it is true or false.
                isViewSaved = Save();

                if (isViewSaved)
                {
                    isViewChanged = true;
                    // Assigning the mode runs the full setter chain: commands, behaviours, layout,
                    // caption and ViewModeChanged.
                    ViewMode = BaseViewMode.DetailMode;
                    RefreshView();

                    if (ViewSaved != null)
                        ViewSaved(this, new System.EventArgs());
                }

                #region eneble all buttons
                // Re-enabling is batched under suspended layout. Enabled is set true on every
                // command, hidden ones included; the Visible and Visibility values from
                // UpdateButtons are not touched.
                SuspendLayout();
                foreach (DevExpress.XtraEditors.SimpleButton t in StandardButtons)
                {
                    t.Enabled = true;
                }
                foreach (DevExpress.XtraBars.BarLargeButtonItem t in StandardButtonsTab)
                {
                    t.Enabled = true;
                }
                this.Enabled = true;

                // Reapplies mode behaviour to components after the view is enabled again, so each
                // component ends in the state its mode requires.
                Behaviours(this.Controls);
                ResumeLayout();
                #endregion
            }
        }

        /// <summary>
        /// Entry for subclasses to run the same save-and-close path as the button, for example from
        /// a key handler.
        /// </summary>
        protected void SaveAndCloseOnEnter()
        {

            SaveAndCloseView();
        }

        /// <summary>
        /// Switches to edit mode between the same disable and re-enable steps as saving. When
        /// editing is not allowed the commands are only disabled and enabled again.
        /// </summary>
        private void editButton_Click(object sender, EventArgs e)
        {
            #region disable all buttons
            foreach (DevExpress.XtraEditors.SimpleButton t in StandardButtons)
            {
                t.Enabled = false;
            }

            foreach (DevExpress.XtraBars.BarLargeButtonItem t in StandardButtonsTab)
            {
                t.Enabled = false;
            }

            this.Enabled = false;
            Application.DoEvents();
            #endregion

            // The mode is switched before RefreshView, so the reload happens with edit behaviour
            // already applied.
            if (editModeEnabled)
            {
                ViewMode = BaseViewMode.EditMode;
                RefreshView();
            }

            #region eneble all buttons
            SuspendLayout();
            foreach (DevExpress.XtraEditors.SimpleButton t in StandardButtons)
            {
                t.Enabled = true;
            }

            foreach (DevExpress.XtraBars.BarLargeButtonItem t in StandardButtonsTab)
            {
                t.Enabled = true;
            }

            this.Enabled = true;
           
            Behaviours(this.Controls);
            ResumeLayout();
            #endregion

        }

        /// <summary>
        /// Bar command that returns from edit to detail mode without saving: the mode is switched,
        /// the provider from the last check is released, and the view reloads. Unlike the save and
        /// edit commands, re-enabling here runs without SuspendLayout and without a Behaviours
        /// pass.
        /// </summary>
        private void backDetailButton_Click(object sender, EventArgs e)
        {
            #region disable all buttons
            foreach (DevExpress.XtraEditors.SimpleButton t in StandardButtons)
            {
                t.Enabled = false;
            }

            foreach (DevExpress.XtraBars.BarLargeButtonItem t in StandardButtonsTab)
            {
                t.Enabled = false;
            }

            this.Enabled = false;
            Application.DoEvents();
            #endregion

            if (editModeEnabled)
            {
                ViewMode = BaseViewMode.DetailMode;
                // Releasing the provider drops the rules of the last ValidateView; the next
                // ValidateView builds a new one.
                if (actualValidationProvider != null)
                {
                    actualValidationProvider.Dispose();
                    actualValidationProvider = null;
                }
                RefreshView();
            }

            #region enable all buttons
            foreach (DevExpress.XtraEditors.SimpleButton t in StandardButtons)
            {
                t.Enabled = true;
            }
            foreach (DevExpress.XtraBars.BarLargeButtonItem t in StandardButtonsTab)
            {
                t.Enabled = true;
            }

            this.Enabled = true;
            #endregion

        }

        /// <summary>
        /// Reloads the view in its current mode after releasing the last validation provider; the
        /// mode itself does not change.
        /// </summary>
        private void refreshButton_Click(object sender, EventArgs e)
        {
            #region disable all buttons
            foreach (DevExpress.XtraEditors.SimpleButton t in StandardButtons)
            {
                t.Enabled = false;
            }
            foreach (DevExpress.XtraBars.BarLargeButtonItem t in StandardButtonsTab)
            {
                t.Enabled = false;
            }

            this.Enabled = false;
            Application.DoEvents();
            #endregion

            // When RefreshEnabled is false the commands are only disabled and enabled again.
            if (refreshEnabled)
            {
                if (actualValidationProvider != null)
                {
                    actualValidationProvider.Dispose();
                    actualValidationProvider = null;
                }
                 RefreshView();
            }

            #region eneble all buttons
            SuspendLayout();
            foreach (DevExpress.XtraEditors.SimpleButton t in StandardButtons)
            {
                t.Enabled = true;
            }
            foreach (DevExpress.XtraBars.BarLargeButtonItem t in StandardButtonsTab)
            {
                t.Enabled = true;
            }

            this.Enabled = true;
            
            Behaviours(this.Controls);
            ResumeLayout();
            #endregion
        }


        /// <summary>
        /// Panel-only save-and-close; there is no bar item for it.
        /// </summary>
        private void saveCloseButton_Click(object sender, EventArgs e)
        {   
            SaveAndCloseView();
        }

        /// <summary>
        /// Validates, saves, and on success raises ViewSaved and then ViewClosed. Unlike the save
        /// command it keeps the current mode and does not call RefreshView, and its restore step
        /// sets Enabled without a Behaviours pass.
        /// </summary>
        private void SaveAndCloseView()
        {
            if (ValidateView())
            {
                #region disable all buttons
                foreach (DevExpress.XtraEditors.SimpleButton t in StandardButtons)
                {
                    t.Enabled = false;
                }

                foreach (DevExpress.XtraBars.BarLargeButtonItem t in StandardButtonsTab)
                {
                    t.Enabled = false;
                }
                this.Enabled = false;
                Application.DoEvents();
                #endregion

                isViewSaved = Save();

                if (isViewSaved)
                {
                    isViewChanged = true;


                    // ViewSaved comes first, so subscribers see the saved state before the close
                    // notification.
                    if (ViewSaved != null)
                        ViewSaved(this, new System.EventArgs());

                    // Raised only after a successful Save; a failed Save keeps the view open with
                    // the same data.
                    if (ViewClosed != null)
                        ViewClosed(this, new System.EventArgs());
                }

                #region enable all buttons
                // Also reached when Save returned false, so the user can correct the data and try
                // again.
                foreach (DevExpress.XtraEditors.SimpleButton t in StandardButtons)
                {
                    t.Enabled = true;
                }
                foreach (DevExpress.XtraBars.BarLargeButtonItem t in StandardButtonsTab)
                {
                    t.Enabled = true;
                }
                this.Enabled = true;
                #endregion
            }
        }
        #endregion


        #region Export Help Methods
        /// <summary>
        /// Polling step for an export identified by export_Id. It asks the
        /// ExportXLS_Check_HasContent query whether content exists; if so it shows a save dialog on
        /// the given control's thread, writes the bytes from the ExportXLS query to the chosen file
        /// and returns true. If not, it starts the optional timer again so another check follows,
        /// and returns false.
        /// </summary>
        public Boolean Check_exportXLS(int? export_Id, Control control, System.Timers.Timer timer = null)
        {


            // The first returned value is read as a boolean; a null result or an empty list counts
            // as not ready.
            List<Tuple<string, object>> hasContent = Query(DataSourceNameQuery.ExportXLS_Check_HasContent, new object[] { export_Id }, null);
            if (hasContent != null && hasContent.Count > 0)
            {
                // Convert.ToBoolean accepts a bool or a number, so 1 means ready and 0 means not
                // ready.
                if (Convert.ToBoolean(hasContent.ElementAt(0).Item2))
                {
                    SaveFileDialog saveFileDialog1 = new SaveFileDialog();

                    saveFileDialog1.Filter = "Execl files (*.xlsx)|*.xlsx";
                    saveFileDialog1.FilterIndex = 0;
                    saveFileDialog1.RestoreDirectory = true;
                    // CreatePrompt asks before creating a file that does not exist;
                    // RestoreDirectory puts the working directory back after the dialog.
                    saveFileDialog1.CreatePrompt = true;
                    saveFileDialog1.Title = "Export Excel File To";
                    try
                    {
                        // Invoke runs the dialog on the control's thread and blocks until it
                        // closes, so this method can be called from a System.Timers.Timer handler
                        // on a worker thread.
                        control.Invoke(new Action(() =>
                        {
                            saveFileDialog1.ShowDialog();
                        }));


                        // An unconfirmed dialog leaves FileName empty, so nothing is written and
                        // the method still returns true.
                        if (!saveFileDialog1.FileName.Equals(""))
                        {
                            // The wait form is closed on both the success path and the failure
                            // path below.
                            DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(WaitForm1));
                            try
                            {
                                List<Tuple<string, object>> export = Query(DataSourceNameQuery.ExportXLS, new object[] { export_Id }, null);

                                if (export != null)
                                {
                                    // The first result value must be the file bytes; any other
                                    // type becomes null through the as-cast, and WriteAllBytes
                                    // then throws into the catch below.
                                    File.WriteAllBytes(saveFileDialog1.FileName, export.ElementAt(0).Item2 as byte[]);
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("Požadované dáta sa nepodarilo uložiť na lokálny disk Vášho počítača.\r\n Detail chyby: " + ex.Message);
                                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();

                                // A failed query or write shows a message with the exception text
                                // and returns false without starting the timer.
                                return false;
                            }
                            DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();

                        }
                    }
                    catch (Exception)
                    {
                    }
                    // Also reached when the outer catch discarded an error from the dialog step,
                    // so true means content existed, not that a file was written.
                    return true;
                }
                else
                {
                    // Content not ready yet: the timer is started again so the caller's polling
                    // repeats.
                    if (timer != null)
                    {
                        timer.Start();
                    }
                    return false;
                }
            }

            // No answer at all is treated like content not ready: the timer is started and false
            // is returned.
            if (timer != null)
            {
                timer.Start();
            }
            return false;
        }
        /// <summary>
        /// Same steps as Check_exportXLS with a TXT filter and title.
        /// </summary>
        public Boolean Check_exportTXT(int? export_Id, Control control, System.Timers.Timer timer = null)
        {
            // Queries the same ExportXLS_Check_HasContent source as Check_exportXLS, with
            // export_Id as the only input.
            List<Tuple<string, object>> hasContent = Query(DataSourceNameQuery.ExportXLS_Check_HasContent, new object[] { export_Id }, null);
            if (hasContent != null && hasContent.Count > 0)
            {
                if (Convert.ToBoolean(hasContent.ElementAt(0).Item2))
                {
                    SaveFileDialog saveFileDialog1 = new SaveFileDialog();

                    saveFileDialog1.Filter = "Text files (*.txt)|*.txt";
                    saveFileDialog1.FilterIndex = 0;
                    saveFileDialog1.RestoreDirectory = true;
                    saveFileDialog1.CreatePrompt = true;
                    saveFileDialog1.Title = "Export Text File To";
                    try
                    {
                        control.Invoke(new Action(() =>
                        {
                            saveFileDialog1.ShowDialog();
                        }));

                        // An empty FileName after the dialog means nothing is written and true is
                        // still returned.
                        if (!saveFileDialog1.FileName.Equals(""))
                        {
                            DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(WaitForm1));
                            try
                            {
                                // Fetches from the same ExportXLS source as Check_exportXLS, so
                                // the bytes written are whatever that source returns for
                                // export_Id.
                                List<Tuple<string, object>> export = Query(DataSourceNameQuery.ExportXLS, new object[] { export_Id }, null);
                                if (export != null)
                                {
                                    File.WriteAllBytes(saveFileDialog1.FileName, export.ElementAt(0).Item2 as byte[]);
                                }

                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("Požadované dáta sa nepodarilo uložiť na lokálny disk Vášho počítača.\r\n Detail chyby: " + ex.Message);
                                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();

                                return false;
                            }
                            DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();

                        }
                    }
                    catch (Exception)
                    {
                    }

                    return true;
                }
                else
                {
                    // Not ready: the timer is started again and false is returned.
                    if (timer != null)
                    {
                        timer.Start();
                    }
                    return false;
                }
            }
            if (timer != null)
            {
                timer.Start();
            }
            return false;
        }
        /// <summary>
        /// Same steps as Check_exportXLS with a PDF filter and title, using the
        /// ExportXLS_Check_HasContent and ExportXLS sources for export_Id.
        /// </summary>
        public Boolean Check_exportPDF(int? export_Id, Control control, System.Timers.Timer timer = null)
        {
            List<Tuple<string, object>> hasContent = Query(DataSourceNameQuery.ExportXLS_Check_HasContent, new object[] { export_Id }, null);
            if (hasContent != null && hasContent.Count > 0)
            {
                if (Convert.ToBoolean(hasContent.ElementAt(0).Item2))
                {
                    SaveFileDialog saveFileDialog1 = new SaveFileDialog();

                    saveFileDialog1.Filter = "PDF files (*.pdf)|*.pdf";
                    saveFileDialog1.FilterIndex = 0;
                    saveFileDialog1.RestoreDirectory = true;
                    saveFileDialog1.CreatePrompt = true;
                    saveFileDialog1.Title = "Export PDF file To";
                    try
                    {
                        control.Invoke(new Action(() =>
                        {
                            saveFileDialog1.ShowDialog();
                        }));

                        if (!saveFileDialog1.FileName.Equals(""))
                        {
                            DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(WaitForm1));
                            try
                            {
                                // The first returned value must be a byte[]; otherwise
                                // WriteAllBytes receives null and the catch below reports it.
                                List<Tuple<string, object>> export = Query(DataSourceNameQuery.ExportXLS, new object[] { export_Id }, null);
                                if (export != null)
                                {
                                    File.WriteAllBytes(saveFileDialog1.FileName, export.ElementAt(0).Item2 as byte[]);
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("Požadované dáta sa nepodarilo uložiť na lokálny disk Vášho počítača.\r\n Detail chyby: " + ex.Message);
                                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                                return false;
                            }
                            DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();

                        }
                    }
                    catch (Exception)
                    {
                    }
                    return true;
                }
                else
                {
                    // Not ready: the optional timer is started again so the check repeats.
                    if (timer != null) timer.Start();
                    return false;
                }
            }
            if (timer != null)
                timer.Start();

            return false;
        }

        #endregion

        #region Splach screen betwee search grids row

        /// <summary>
        /// Shows the wait form and discards any exception, so a failure to show it does not
        /// interrupt the caller.
        /// </summary>
        protected void ShowWait()
        {
            try
            {
                DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(WaitForm1));
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Closes the wait form and discards any exception, so a failure here does not reach the
        /// caller.
        /// </summary>
        protected void CloseWait()
        {
            try
            {
                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
            }
            catch (Exception) { }
        }
        #endregion

        /// <summary>
        /// Fetches file bytes by id through QueryFile with the LoadSignature source, passing small
        /// as the second input. Returns null for a null id or an empty result.
        /// </summary>
        protected byte[] LoadFile(int? fileId, bool small)
        {
            if (fileId.HasValue)
            {
                // No output controls are passed, so the service result is only read from the
                // returned list.
                List<Tuple<string, object>> loadedFile = QueryFile(DataSourceNameFiles.LoadSignature, new object[] { fileId, small }, null);
                if (loadedFile != null && loadedFile.Count > 0)
                {
                    // The first returned value must be a byte[] or null, since it is cast
                    // directly; any other type throws InvalidCastException to the caller.
                    return (byte[])loadedFile[0].Item2;
                }
            }
            return null;
        }

    }

}
