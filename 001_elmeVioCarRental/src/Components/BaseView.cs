namespace elmeVio.CarRental.Components
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Timers;
    using System.Windows.Forms;
    using DevExpress.XtraBars;
    using DevExpress.XtraDiagram;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraEditors.Mask;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraSplashScreen;
    using DevExpress.XtraTab;
    using Microsoft.Practices.Unity;
    using Models;
    using Properties;
    using Services;
    using elmeVio.BriraTro.Shared.DataContracts;
    using elmeVio.BriraTro.Shared.Enums;
    using elmeVio.BriraTro.Shared.Utils;
    using Views;

    /// <summary>
    /// Screens derive from this control and override Save, RefreshView, UpdateViewLayout and
    /// CustomValidations; ToolboxItem(false) keeps the base itself out of the designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class BaseView : XtraUserControl
    {
        /// <summary>
        /// Vlastnost na setovanie StatusModelu ktory inicializuje Unity
        /// </summary>
        [Dependency]
        public StatusModel StatusModel { get; set; }

        /// <summary>
        /// The four mode captions start empty and are only stored; ActualModeCaption picks one of
        /// them by the current mode whenever the tab page text is rebuilt, so a changed caption
        /// shows up at the next mode change or suffix assignment, not at once.
        /// </summary>
        private string detailModeCaption = "";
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
        /// Write-only: the suffix is stored for later mode changes, which rebuild the tab text from
        /// it, and is applied at once when a TabPage is attached. Example: mode EditMode with
        /// EditModeCaption "Edit" and suffix "12" gives tab text "Edit 12"; an empty suffix leaves
        /// a trailing space after the caption.
        /// </summary>
        private string captionSuffix = "";
        public string CaptionSuffix
        {
            set
            {
                captionSuffix = value;
                if (TabPage != null)
                {
                    TabPage.Text = ActualModeCaption + " " + captionSuffix;
                }
            }
        }

        private string editModeCaption = "";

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
        /// A chain of nullable comparisons: a null mode, the state before ViewMode is first
        /// assigned, matches none of the three named modes and falls through to CustomModeCaption
        /// together with CustomMode itself.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string ActualModeCaption
        {
            get
            {
                if (viewMode == BaseViewMode.DetailMode)
                {
                    return DetailModeCaption;
                }
                else if (viewMode == BaseViewMode.EditMode)
                {
                    return EditModeCaption;
                }
                else if (viewMode == BaseViewMode.NewMode)
                {
                    return NewModeCaption;
                }
                else // CustomMode
                {
                    return CustomModeCaption;
                }
            }
        }

        private string newModeCaption = "";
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

        private string customModeCaption = "";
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

        /// <summary>
        /// Set from outside; while it is null, the ViewMode and CaptionSuffix setters skip the
        /// caption update and nothing else changes.
        /// </summary>
        [Browsable(false)]
        public XtraTabPage TabPage { get; set; }

        /// <summary>
        /// Uchováva informáciu o tom či sa form stal EditMode alebo ViewMode
        /// </summary>
        public event EventHandler ViewModeChanged;

        /// <summary>
        /// Read by UpdateButtons for the edit buttons and, together with newModeEnabled, for the
        /// save buttons, and by the edit and back-to-detail handlers, which leave the mode alone
        /// when it is false.
        /// </summary>
        private bool editModeEnabled = true;
        /// <summary>
        /// Nastavuje či existuje možnosť editovania obrazovky. Ak nie, tak form možno iba zatvorit. Zatvorenie vrati pri danej konstelácií hodnotu false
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
                // Each flag setter refreshes button visibility at once; UpdateButtons touches the
                // standard buttons directly, and those exist from the constructor onwards, so a
                // subclass or the designer may set these flags at any time after construction.
                UpdateButtons();
            }
        }

        private bool detailModeEnabled = true;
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

        /// <summary>
        /// Save buttons show in both new and edit mode when either this or editModeEnabled is true:
        /// with editModeEnabled false and this true, EditMode still offers save, and with both
        /// false neither mode does.
        /// </summary>
        private bool newModeEnabled = true;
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

        /// <summary>
        /// When false, the refresh buttons stay hidden in every mode and the refresh handler only
        /// disables and re-enables the buttons, without discarding validation or calling
        /// RefreshView.
        /// </summary>
        private bool refreshEnabled = true;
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

        /// <summary>
        /// Applied last in UpdateButtons and only to the plain save button, so it overrides the
        /// mode rules for that button alone; the save bar item and the save-and-close button still
        /// follow the mode and the access right.
        /// </summary>
        private bool saveButtonVisible = true;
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

        /// <summary>
        /// Descriptions of extra buttons; nothing is shown for them until CreateAdditionalButtons
        /// turns each into a button and a bar item. Content serialization makes the designer write
        /// the list's items into the existing list instead of assigning a new one.
        /// </summary>
        private List<BaseViewButton> buttons;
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

        /// <summary>
        /// Record id handed to the view by its opener; ChooseUpload sends it with each picked file.
        /// </summary>
        private int? id;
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

        private bool closeOnReturn = true;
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

        private dynamic data;
        /// <summary>
        /// What the opener hands over: a value (an id) or a Dictionary the view reads and writes by
        /// key (Data["Clients"], Data.ContainsKey("OrderCarId")).
        /// </summary>
        [Browsable(false)]
        public dynamic Data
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

        /// <summary>
        /// Order matters here: the button lists exist before InitializeComponent, the buttons and
        /// bar items are created inside it, and only then are they added to the lists and
        /// UpdateButtons run, since UpdateButtons and every handler walk these lists and touch the
        /// buttons directly. With the mode still null, this first UpdateButtons hides save,
        /// save-and-close, back-to-detail, edit and refresh alike.
        /// </summary>
        public BaseView()
        {
            // Created before InitializeComponent and released by Dispose on an explicit dispose
            // only.
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;

            // setovanie std buttonov
            StandardButtons = new List<DevExpress.XtraEditors.SimpleButton>();
            StandardButtonsTab = new List<DevExpress.XtraBars.BarLargeButtonItem>();

            // setovanie additional Buttons
            if (buttons == null)
            {
                buttons = new List<BaseViewButton>();
            }

            // INICIALIZÁCIA =============================================
            this.InitializeComponent();

            // pridam button pre save a std
            StandardButtons.Add(saveButton);
            // StandardButtons now holds save, save-and-close, edit and refresh, and
            // StandardButtonsTab the bar items for save, edit, back-to-detail and refresh; the
            // standard click handlers disable everything in both lists during their work, and
            // CreateAdditionalButtons appends the extra pairs to the same lists.
            StandardButtons.Add(saveCloseButton);
            StandardButtons.Add(editButton);
            StandardButtons.Add(refreshButton);
            StandardButtonsTab.Add(saveButtonTab);
            StandardButtonsTab.Add(editButtonTab);
            StandardButtonsTab.Add(backDetailButtonTab);
            StandardButtonsTab.Add(refreshButtonTab);
            UpdateButtons();
        }

        #region OVERRIDES

        /// <summary>
        /// Clears ViewSaved and ViewModeChanged first so this view no longer holds their
        /// subscribers, then removes each handler that InitializeComponent attached; each button is
        /// null-checked before its handler is removed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            ViewSaved = null;
            ViewModeChanged = null;

            if (saveButton != null)
            {
                saveButton.Click -= saveButton_Click;
            }

            if (editButton != null)
            {
                editButton.Click -= editButton_Click;
            }

            if (refreshButton != null)
            {
                refreshButton.Click -= refreshButton_Click;
            }

            if (saveCloseButton != null)
            {
                saveCloseButton.Click -= saveCloseButton_Click;
            }

            // The bar items were subscribed with the same handler methods as the buttons, through
            // the ItemClick delegate type, so the same methods are removed here.
            if (saveButtonTab != null)
            {
                saveButtonTab.ItemClick -= saveButton_Click;
            }

            if (backDetailButtonTab != null)
            {
                backDetailButtonTab.ItemClick -= backDetailButton_Click;
            }

            if (editButtonTab != null)
            {
                editButtonTab.ItemClick -= editButton_Click;
            }

            if (refreshButtonTab != null)
            {
                refreshButtonTab.ItemClick -= refreshButton_Click;
            }

            // Drops the extra-button descriptions; the pairs built from them remain in
            // StandardButtons and StandardButtonsTab.
            buttons.Clear();
            // Children are disposed from the end, since disposing a control can remove it from the
            // collection; only on an explicit Dispose, as the finalizer thread must not touch controls.
            for (int i = Controls.Count - 1; disposing && i >= 0; i--)
            {
                Controls[i].Dispose();
            }

            // Clears any child that disposing did not take out of the collection.
            if (disposing) Controls.Clear();

            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion // OVERRIDES

        #region INTERFACES

        /// <summary>
        /// The result of the last Save run by the save or save-and-close handler: false before any
        /// save and false again after a failed one, since each attempt overwrites it. Virtual so a
        /// subclass can report its own state.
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
        /// Set to true by the first successful save and never reset here, so an opener can ask
        /// after the view closes whether anything was stored during its life, even if a later save
        /// failed.
        /// </summary>
        public bool IsViewChanged
        {
            get
            {
                return isViewChanged;
            }
        }

        /// <summary>
        /// Funkcia zavola Save presenteru, ktory zostavi Request pre WCF volanie
        /// </summary>
        /// <returns>Vracia hodnotu, ci mozeme data obnovit.</returns>
        public virtual bool Save()
        {
            // The base returns true without storing anything. Its result alone decides whether the
            // save handlers switch to detail mode, call RefreshView and raise ViewSaved, so an
            // override returns false to keep the user in the current mode with the entered data
            // still in place.
            return true;
        }

        /// <summary>
        /// Hook called by every ViewMode assignment after buttons and child behaviours are updated
        /// and before the tab caption changes, so a subclass can rearrange controls per mode; empty
        /// in the base.
        /// </summary>
        public virtual void UpdateViewLayout()
        {
        }

        /// <summary>
        /// Hook called after a successful plain save, after entering edit mode, after going back to
        /// detail and on refresh; a subclass reloads its data here. Empty in the base.
        /// </summary>
        public virtual void RefreshView()
        {
        }

        #endregion // INTERFACES

        #region BEHAVIOURS

        /// <summary>
        /// EditBox behaviours
        /// </summary>
        /// <param name="cc"></param>
        protected void Behaviours(ControlCollection cc)
        {
            // Walks the whole control tree depth-first and hands the current mode to every control
            // implementing IISWComponentBehaviours; children are visited even under such a
            // control. While the mode is still null nothing is touched, so controls keep their
            // designer state.
            if (ViewMode != null)
            {
                foreach (Control ii in cc)
                {
                    if (ii is IISWComponentBehaviours)
                    {
                        (ii as IISWComponentBehaviours).UpdateBehaviour(ViewMode);
                    }

                    if (ii.Controls.Count > 0)
                    {
                        Behaviours(ii.Controls);
                    }
                }
            }
        }

        #endregion // BEHAVIOURS

        #region CUSTOM_BUTTONS

        /// <summary>
        /// Pretlacenie saveButton_click z dovodu zobrazovana chybovych hlaseni pri nesplneni validacie vstaupnych dat
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void saveButton_Click(object sender, EventArgs e)
        {
            // Bound both to the save button's Click and to the save bar item's ItemClick, which
            // the compiler accepts because the handler's second parameter is EventArgs. When
            // validation fails nothing else happens: no buttons change, Save is not called and
            // isViewSaved keeps its last value.
            if (ValidateView())
            {
                foreach (DevExpress.XtraEditors.SimpleButton bb in StandardButtons)
                {
                    bb.Enabled = false;
                }

                foreach (DevExpress.XtraBars.BarLargeButtonItem bb in StandardButtonsTab)
                {
                    bb.Enabled = false;
                }

                this.Enabled = false;
                // Disabling the buttons and the whole view and then pumping messages lets the
                // greyed state paint before Save runs on the UI thread, and clicks processed
                // meanwhile reach a disabled view.
                Application.DoEvents();
                isViewSaved = Save();
                // On success the view is marked changed, switched to detail mode (which reruns
                // UpdateButtons, Behaviours and UpdateViewLayout, retitles the tab and raises
                // ViewModeChanged), reloaded through RefreshView, and only then ViewSaved is
                // raised, so its subscribers see the refreshed detail view.
                if (isViewSaved)
                {
                    isViewChanged = true;
                    ViewMode = BaseViewMode.DetailMode;
                    RefreshView();
                    if (ViewSaved != null)
                    {
                        ViewSaved(this, new EventArgs());
                    }
                }

                // Everything is re-enabled whether or not Save succeeded, so a failed save leaves
                // the user in the same mode to correct and retry; Behaviours reapplies the mode to
                // the children once the view is enabled again, with layout suspended until the
                // end.
                this.SuspendLayout();
                foreach (DevExpress.XtraEditors.SimpleButton bb in StandardButtons)
                {
                    bb.Enabled = true;
                }

                foreach (DevExpress.XtraBars.BarLargeButtonItem bb in StandardButtonsTab)
                {
                    bb.Enabled = true;
                }

                this.Enabled = true;

                Behaviours(Controls);

                this.ResumeLayout();
            }
        }

        /// <summary>
        /// Lets subclasses run the same validate, save, ViewSaved and ViewClosed path as the
        /// save-and-close button.
        /// </summary>
        protected void SaveAndCloseOnEnter()
        {
            SaveAndCloseView();
        }

        /// <summary>
        /// Uses the same disable, DoEvents and re-enable frame as saving. With editModeEnabled
        /// false the click changes nothing but that frame and the final Behaviours pass; otherwise
        /// the view enters EditMode and reloads.
        /// </summary>
        private void editButton_Click(object sender, EventArgs e)
        {
            foreach (DevExpress.XtraEditors.SimpleButton bb in StandardButtons)
            {
                bb.Enabled = false;
            }

            foreach (DevExpress.XtraBars.BarLargeButtonItem bb in StandardButtonsTab)
            {
                bb.Enabled = false;
            }

            this.Enabled = false;
            Application.DoEvents();
            if (editModeEnabled)
            {
                // Switching before RefreshView means the reload already finds the save buttons,
                // the back-to-detail item and the edit behaviours in place.
                ViewMode = BaseViewMode.EditMode;
                RefreshView();
            }

            this.SuspendLayout();
            foreach (DevExpress.XtraEditors.SimpleButton bb in StandardButtons)
            {
                bb.Enabled = true;
            }

            foreach (DevExpress.XtraBars.BarLargeButtonItem bb in StandardButtonsTab)
            {
                bb.Enabled = true;
            }

            this.Enabled = true;

            Behaviours(Controls);

            this.ResumeLayout();
        }

        /// <summary>
        /// Leaves edit mode without saving: back to DetailMode, then the provider from the last
        /// ValidateView is discarded and RefreshView runs so a subclass can reload what is stored.
        /// Guarded by editModeEnabled like the edit handler, so with it false the click only
        /// disables and re-enables the buttons.
        /// </summary>
        private void backDetailButton_Click(object sender, EventArgs e)
        {
            foreach (DevExpress.XtraEditors.SimpleButton bb in StandardButtons)
            {
                bb.Enabled = false;
            }

            foreach (DevExpress.XtraBars.BarLargeButtonItem bb in StandardButtonsTab)
            {
                bb.Enabled = false;
            }

            this.Enabled = false;
            Application.DoEvents();

            if (editModeEnabled)
            {
                ViewMode = BaseViewMode.DetailMode;
                // Setting the field to null after Dispose keeps ValidateView and the refresh
                // handler, which both dispose a non-null provider, from disposing this one a
                // second time.
                if (actualValidationProvider != null)
                {
                    actualValidationProvider.Dispose();
                    actualValidationProvider = null;
                }

                RefreshView();
            }

            foreach (DevExpress.XtraEditors.SimpleButton bb in StandardButtons)
            {
                bb.Enabled = true;
            }

            foreach (DevExpress.XtraBars.BarLargeButtonItem bb in StandardButtonsTab)
            {
                bb.Enabled = true;
            }

            this.Enabled = true;
        }

        /// <summary>
        /// Keeps the current mode; when refreshEnabled it drops the last validation provider and
        /// calls RefreshView, then re-enables the buttons and reapplies behaviours.
        /// </summary>
        private void refreshButton_Click(object sender, EventArgs e)
        {
            foreach (DevExpress.XtraEditors.SimpleButton bb in StandardButtons)
            {
                bb.Enabled = false;
            }

            foreach (DevExpress.XtraBars.BarLargeButtonItem bb in StandardButtonsTab)
            {
                bb.Enabled = false;
            }

            this.Enabled = false;
            Application.DoEvents();

            if (refreshEnabled)
            {
                if (actualValidationProvider != null)
                {
                    actualValidationProvider.Dispose();
                    actualValidationProvider = null;
                }

                RefreshView();
            }

            this.SuspendLayout();
            foreach (DevExpress.XtraEditors.SimpleButton bb in StandardButtons)
            {
                bb.Enabled = true;
            }

            foreach (DevExpress.XtraBars.BarLargeButtonItem bb in StandardButtonsTab)
            {
                bb.Enabled = true;
            }

            this.Enabled = true;

            Behaviours(Controls);

            this.ResumeLayout();
        }

        private void saveCloseButton_Click(object sender, EventArgs e)
        {
            SaveAndCloseView();
        }

        /// <summary>
        /// Funkcia vykona ulozenie a zatvorenie view
        /// </summary>
        private void SaveAndCloseView()
        {
            // The same frame as saving but with no switch to detail mode and no RefreshView: on
            // success it raises ViewSaved and then ViewClosed, and this class never closes itself,
            // leaving that to ViewClosed handlers. On a failed validation nothing happens; on a
            // failed Save the view stays open with its buttons enabled again.
            if (ValidateView())
            {
                foreach (DevExpress.XtraEditors.SimpleButton bb in StandardButtons)
                {
                    bb.Enabled = false;
                }

                foreach (DevExpress.XtraBars.BarLargeButtonItem bb in StandardButtonsTab)
                {
                    bb.Enabled = false;
                }

                this.Enabled = false;
                Application.DoEvents();
                isViewSaved = Save();
                if (isViewSaved)
                {
                    isViewChanged = true;
                    if (ViewSaved != null)
                    {
                        ViewSaved(this, new EventArgs());
                    }

                    if (ViewClosed != null)
                    {
                        ViewClosed(this, new EventArgs());
                    }
                }

                foreach (DevExpress.XtraEditors.SimpleButton bb in StandardButtons)
                {
                    bb.Enabled = true;
                }

                foreach (DevExpress.XtraBars.BarLargeButtonItem bb in StandardButtonsTab)
                {
                    bb.Enabled = true;
                }

                this.Enabled = true;
            }
        }

        #endregion // CUSTOM_BUTTONS

        #region CUSTOM_INITIALIZATION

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
                // Every assignment, even of the current mode, runs the full chain in this order:
                // button visibility, child behaviours, the UpdateViewLayout hook, the tab caption,
                // ViewModeChanged, then DoEvents. Assigning null hides the save, edit and refresh
                // buttons, skips Behaviours and, with a tab page, captions it with
                // CustomModeCaption.
                viewMode = value;
                UpdateButtons();
                Behaviours(Controls);
                UpdateViewLayout();

                if (TabPage != null)
                {
                    TabPage.Text = ActualModeCaption + " " + captionSuffix;
                }

                if (ViewModeChanged != null)
                {
                    ViewModeChanged(this, new EventArgs());
                }

                // Lets the new buttons and caption paint before the caller continues, for example
                // before RefreshView starts after a save.
                Application.DoEvents();
            }
        }
        #endregion // CUSTOM_INITIALIZATION

        #region UPDATE_BUTTONS

        /// <summary>
        /// The only place where standard button visibility is set; each flag setter, ViewMode and
        /// UpdateAccessRights call it. Extra buttons are not shown or hidden here but get their own
        /// per-mode behaviour through UpdateBehaviour.
        /// </summary>
        private void UpdateButtons()
        {
            // InitializeComponent gives the standard buttons no Tag, so these two loops only reach
            // the pairs from CreateAdditionalButtons.
            foreach (DevExpress.XtraEditors.SimpleButton bb in StandardButtons)
            {
                if (bb.Tag is BaseViewButton)
                {
                    (bb as SimpleButton).UpdateBehaviour(viewMode);
                }
            }

            foreach (DevExpress.XtraBars.BarLargeButtonItem bb in StandardButtonsTab)
            {
                if (bb.Tag is BaseViewButton)
                {
                    (bb as BarLargeButtonItem).UpdateBehaviour(viewMode);
                }
            }

            // SAVE ============================================================
            if ((editModeEnabled || newModeEnabled)
                  && (viewMode == BaseViewMode.NewMode || viewMode == BaseViewMode.EditMode))
            {
                // AccessRight.Default means no right is required; otherwise the logged-in user from
                // the Unity container must hold the right. This resolves LoginModel on every call,
                // so a user must be logged in before the mode is set with a right required.
                if (saveButtonAccessRight == AccessRight.Default || (UnityContainerExtensions.Resolve<LoginModel>(ControllerUtils.Default.UnityContainer)).LoggedUser.AccessRights.Contains(saveButtonAccessRight))
                {
                    // Worked cases with the right held or none required: NewMode shows save,
                    // save-and-close and the save bar item but hides back-to-detail, while
                    // EditMode shows all four. Without the right all four are hidden, even in
                    // EditMode.
                    saveButton.Visible = true;
                    saveButtonTab.Visibility = BarItemVisibility.Always;
                    saveCloseButton.Visible = true;
                    if (viewMode == BaseViewMode.EditMode)
                    {
                        backDetailButtonTab.Visibility = BarItemVisibility.Always;
                    }
                    else
                    {
                        backDetailButtonTab.Visibility = BarItemVisibility.Never;
                    }
                }
                else
                {
                    saveCloseButton.Visible = false;
                    saveButton.Visible = false;
                    saveButtonTab.Visibility = BarItemVisibility.Never;
                    backDetailButtonTab.Visibility = BarItemVisibility.Never;
                }
            }
            else
            {
                // DetailMode, CustomMode, a null mode, or both enable flags false: nothing to
                // save, so all four save-related items are hidden.
                saveButton.Visible = false;
                saveButtonTab.Visibility = BarItemVisibility.Never;
                backDetailButtonTab.Visibility = BarItemVisibility.Never;
                saveCloseButton.Visible = false;
            }

            // EDIT ============================================================
            if (editModeEnabled)
            {
                // Edit is offered only from DetailMode and, when a right is set, only to a user
                // holding it. Since save shows only in new and edit mode, edit and save are never
                // visible together.
                if (viewMode == BaseViewMode.DetailMode)
                {
                    if (editButtonAccessRight == AccessRight.Default || (UnityContainerExtensions.Resolve<LoginModel>(ControllerUtils.Default.UnityContainer)).LoggedUser.AccessRights.Contains(editButtonAccessRight))
                    {
                        editButton.Visible = true;
                        editButtonTab.Visibility = BarItemVisibility.Always;
                    }
                    else
                    {
                        editButton.Visible = false;
                        editButtonTab.Visibility = BarItemVisibility.Never;
                    }
                }
                else
                {
                    editButton.Visible = false;
                    editButtonTab.Visibility = BarItemVisibility.Never;
                }
            }
            else
            {
                editButton.Visible = false;
                editButtonTab.Visibility = BarItemVisibility.Never;
            }

            // REFRESH ========================================================
            if (refreshEnabled)
            {
                // Refresh is offered in detail, edit and custom mode, but not in NewMode or while
                // the mode is null.
                if (viewMode == BaseViewMode.DetailMode || viewMode == BaseViewMode.EditMode || viewMode == BaseViewMode.CustomMode)
                {
                    refreshButton.Visible = true;
                    refreshButtonTab.Visibility = BarItemVisibility.Always;
                }
                else
                {
                    refreshButton.Visible = false;
                    refreshButtonTab.Visibility = BarItemVisibility.Never;
                }
            }
            else
            {
                refreshButton.Visible = false;
                refreshButtonTab.Visibility = BarItemVisibility.Never;
            }

            if (!SaveButtonVisible)
            {
                saveButton.Visible = false;
            }
        }

        #endregion //UPDATE_BUTTONS

        #region CUSTOM METHODS

        /// <summary>
        /// Vytvori dynamicke standardne vlozene buttony na pracu s formom
        /// </summary>
        public void CreateAdditionalButtons()
        {
            // For each BaseViewButton builds a SimpleButton and a BarLargeButtonItem sharing its
            // caption, per-mode behaviours and access-right name, and appends them to
            // StandardButtons and StandardButtonsTab, so the handlers disable them during saves as
            // well. Each call builds fresh pairs, so a second call lists every extra button twice
            // and both copies forward clicks.
            foreach (BaseViewButton bw in buttons)
            {
                SimpleButton btn = new SimpleButton();
                BarLargeButtonItem itm = new BarLargeButtonItem();
                btn.Click += new System.EventHandler(this.B_Click);
                btn.Text = bw.Caption;
                btn.DetailModeBehaviour = bw.DetailModeBehaviour;
                btn.EditModeBehaviour = bw.EditModeBehaviour;
                btn.NewModeBehaviour = bw.NewModeBehaviour;
                btn.CustomModeBehaviour = bw.CustomModeBehaviour;
                btn.Image = bw.Glyph;
                // At least 75 pixels wide with free height, matching the standard buttons;
                // AutoSize grows it to fit the caption.
                btn.MinimumSize = new System.Drawing.Size(75, 0);
                btn.AutoSize = true;
                // The Tag marks the button as an extra one: UpdateButtons applies per-mode
                // behaviour only to tagged buttons, and B_Click reads the Tag to find the
                // BaseViewButton to notify.
                btn.Tag = bw;
                btn.AccessRightName = bw.AccessRightName;

                StandardButtons.Add(btn);

                // The bar item takes the large glyph where the plain button took the small one;
                // both route to the same B_Click.
                itm.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.B_Click);
                itm.Caption = bw.Caption;
                itm.LargeGlyph = bw.GlyphLarge;
                itm.CaptionAlignment = BarItemCaptionAlignment.Bottom;
                itm.DetailModeBehaviour = bw.DetailModeBehaviour;
                itm.EditModeBehaviour = bw.EditModeBehaviour;
                itm.NewModeBehaviour = bw.NewModeBehaviour;
                itm.CustomModeBehaviour = bw.CustomModeBehaviour;
                itm.Tag = bw;
                itm.AccessRightName = bw.AccessRightName;
                StandardButtonsTab.Add(itm);
            }
        }

        private void B_Click(object sender, EventArgs e)
        {

            // Both kinds of click arrive here. The two checks are independent: the first
            // recognises a SimpleButton sender, the second an ItemClickEventArgs, and whichever
            // matches calls Clicked on the BaseViewButton in its Tag. An untagged button does
            // nothing.
            if (sender is SimpleButton)
            {
                if ((sender as SimpleButton).Tag != null)
                {
                    ((sender as SimpleButton).Tag as BaseViewButton).Clicked();
                }
            }

            if (e is DevExpress.XtraBars.ItemClickEventArgs)
            {
                // The clicked bar item is taken from the event args rather than the sender; the
                // as-cast yields null for any other bar item type, which the next check skips.
                BarLargeButtonItem btn = (BarItem)((e as DevExpress.XtraBars.ItemClickEventArgs).Item) as BarLargeButtonItem;
                if (btn != null && btn.Tag != null)
                {
                    (btn.Tag as BaseViewButton).Clicked();
                }
            }
        }

        /// <summary>
        /// Funkcia pridava komponenty obrazovky do validacie. Cyklom prehladava vsetky kontroly.
        /// </summary>
        /// <param name="form"></param>
        /// <param name="provider"></param>
        private void AddToValidation(Control form, DXValidationProvider provider)
        {
            // Recursion only descends into visible controls, so every editor inside a hidden panel
            // is skipped with it. A mandatory IISWComponentValidatable control gets the not-blank
            // rule only when it is a TextEdit or derives from it; other mandatory controls need a
            // rule from CustomValidations.
            foreach (Control cc in form.Controls)
            {
                // validujeme len visible controly !!!
                // pozor obrazovky musia povoliť validaciu na 'hidden' componenty

                if (cc.Visible == true)
                {
                    // filter pre IISWComponentValidatable
                    if ((cc is IISWComponentValidatable) && (cc as IISWComponentValidatable).Mandatory == true)
                    {
                        // filter pre text
                        if (cc is TextEdit)
                        {
                            // A fresh rule per control; ValidateView replaces its error text
                            // afterwards.
                            ConditionValidationRule rule = new ConditionValidationRule();
                            rule.ConditionOperator = ConditionOperator.IsNotBlank;

                            provider.SetValidationRule(cc, rule);
                        }
                    }

                    if (cc.Controls.Count > 0)
                    {
                        AddToValidation(cc, provider);
                    }
                }
            }
        }

        /// <summary>
        /// Funkcia vyvolá metódu kde možeme definovať vlastné dodatočné validácie na jednotlivé komponenti nad rámec validácie ELMEVIO
        /// </summary>
        protected virtual void CustomValidations()
        {
        }

        /// <summary>
        /// Funkcia overuje validaciu a predanie dáť. Využíva režim z validation providera.
        /// </summary>
        /// <returns>Vracia status validacie.</returns>
        public bool ValidateView()
        {
            // Each call throws away the previous provider and builds a new one, so rules never
            // pile up across saves and a control that has since become hidden or optional is no
            // longer checked. Manual mode means nothing is checked until the Validate call at the
            // end, and hidden controls are skipped there as well.
            if (actualValidationProvider != null)
            {
                actualValidationProvider.Dispose();
            }

            actualValidationProvider = new DXValidationProvider();
            actualValidationProvider.ValidationMode = ValidationMode.Manual;
            actualValidationProvider.ValidateHiddenControls = false;

            // The built-in rules go in first and CustomValidations runs after, on the same
            // provider through the protected field, so a subclass adds its rules to an already
            // filled provider.
            AddToValidation(this, actualValidationProvider);
            CustomValidations();

            // nastavenie standardnej a jedinej chybovej hlasky pre zadanie hodnot
            var validationRules = (typeof(DXValidationProvider).GetField("validationRules", BindingFlags.NonPublic | BindingFlags.Instance)).GetValue(actualValidationProvider) as System.Collections.Hashtable;
            // The rule table is read from the provider's non-public validationRules field by
            // reflection, so this depends on that field existing as a Hashtable keyed by control.
            // Every not-blank rule then gets one shared empty-value message and every other
            // ConditionValidationRule one shared wrong-value message, overriding any text a
            // subclass set on them; other rule types, such as CustomValidationRule, keep their own
            // text.
            foreach (ValidationRuleBase cr in validationRules.Values)
            {
                // len ak NIE je CustomValidationRule
                if (cr is ConditionValidationRule)
                {
                    if ((cr as ConditionValidationRule).ConditionOperator == ConditionOperator.IsNotBlank)
                    {
                        (cr as ConditionValidationRule).ErrorText = "Prosím zadajte hodnotu";
                    }
                    else
                    {
                        (cr as ConditionValidationRule).ErrorText = "Nesprávna hodnota";
                    }
                }
            }

            // Each key is cast to BaseEdit for the icon placement at middle right, so every
            // validated control is expected to be an editor.
            foreach (object cr in validationRules.Keys)
            {
                actualValidationProvider.SetIconAlignment((cr as BaseEdit), ErrorIconAlignment.MiddleRight);
            }

            // True only when every rule passes. The provider stays in the field afterwards until
            // back-to-detail, refresh or the next validation disposes it.
            return actualValidationProvider.Validate();
        }

        /// <summary>
        /// CustomValidation rule.
        /// </summary>
        public class CustomValidationRule : ValidationRule
        {
            public CustomValidationRule(string errorText)
            {
                this.ErrorText = errorText;
            }

            /// <summary>
            /// Always reports failure, so attaching it in CustomValidations marks the control
            /// invalid with the text given to the constructor; a subclass runs its own check first
            /// and attaches the rule only where that check failed.
            /// </summary>
            public override bool Validate(Control control, object value)
            {
                return false;
            }
        }

        #endregion // CUSTOM METHODS

        #region ACCESS_RIGHTS

        // Property pre pracu s systemom práv aplikácie
        [Category("elmeVio")]
        [DefaultValue(AccessRight.Default)]
        public AccessRight SaveButtonAccessRight
        {
            get
            {
                return saveButtonAccessRight;
            }

            set
            {
                // Setting either right through its property does not refresh the buttons; the new
                // right takes effect at the next UpdateButtons, which UpdateAccessRights triggers
                // at once.
                saveButtonAccessRight = value;
            }
        }

        [Category("elmeVio")]
        [DefaultValue(AccessRight.Default)]
        public AccessRight EditAccessRight
        {
            get
            {
                return editButtonAccessRight;
            }

            set
            {
                editButtonAccessRight = value;
            }
        }

        // funkcia pre updaotvanie view. Zmena privilegii
        public void UpdateAccessRights(AccessRight inSaveButtonAccessRight, AccessRight inEditAccessRight)
        {
            // Replaces both rights together and re-evaluates visibility straight away; passing
            // AccessRight.Default for either removes the check for that button.
            saveButtonAccessRight = inSaveButtonAccessRight;
            editButtonAccessRight = inEditAccessRight;

            UpdateButtons();
        }

        #endregion // ACCESS_RIGHTS

        #region BUTTON_TEXTS

        [Category("elmeVio")]
        public String SaveButtonText
        {
            get
            {
                return saveButton.Text;
            }

            set
            {
                // Keeps the plain save button and the save bar item captioned alike; the getter
                // reads the plain button only.
                saveButton.Text = value;
                saveButtonTab.Caption = value;
            }
        }

        [Category("elmeVio")]
        public String EditButtonText
        {
            get
            {
                return editButton.Text;
            }

            set
            {
                // The same pairing for the edit button and its bar item.
                editButton.Text = value;
                editButtonTab.Caption = value;
            }
        }

        [Category("elmeVio")]
        public String SaveCloseButtonText
        {
            get
            {
                return saveCloseButton.Text;
            }

            set
            {
                // Only the plain button changes, since save-and-close has no bar item.
                saveCloseButton.Text = value;
            }
        }

        private bool resizableDialog = true;
        [Category("elmeVio")]
        [DefaultValue(true)]
        public bool ResizeableDialog
        {
            get
            {
                return resizableDialog;
            }
            set
            {
                resizableDialog = value;
            }
        }

        #endregion //BUTTON_TEXTS

        #region RESOURCE_DESIGN

        /// <summary>
        /// Sets the control's own size and drawing first, then creates the four buttons and four
        /// bar items, attaches their handlers, and gives them texts, images, a 75-pixel minimum
        /// width with AutoSize, and bottom-aligned bar captions. The save, edit and refresh bar
        /// items reuse the button handlers; back-to-detail exists only as a bar item.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BaseView

            // use to replace AutoSize = false in designer
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None; // type: System.Windows.Forms.AutoScaleMode  

            this.DoubleBuffered = true;
            this.Margin = new Padding(0);
            this.Name = "BaseView";
            this.Size = new System.Drawing.Size(772, 505);
            this.ResumeLayout(false);

            this.saveButton = new DevExpress.XtraEditors.SimpleButton();
            this.editButton = new DevExpress.XtraEditors.SimpleButton();
            this.refreshButton = new DevExpress.XtraEditors.SimpleButton();
            this.saveCloseButton = new DevExpress.XtraEditors.SimpleButton();

            this.saveButtonTab = new BarLargeButtonItem();
            this.backDetailButtonTab = new BarLargeButtonItem();
            this.editButtonTab = new BarLargeButtonItem();
            this.refreshButtonTab = new BarLargeButtonItem();

            // 
            // saveButton

            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);

            // 
            // editButton

            this.editButton.Click += new System.EventHandler(this.editButton_Click);

            // 
            // refreshButton

            this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);

            // 
            // saveCloseButton

            this.saveCloseButton.Click += new System.EventHandler(this.saveCloseButton_Click);

            // 
            // saveButtonTab

            this.saveButtonTab.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.saveButton_Click);

            // 
            // backDetailButtonTab

            this.backDetailButtonTab.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.backDetailButton_Click);

            // 
            // editButtonTab

            this.editButtonTab.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.editButton_Click);

            // 
            // refreshButtonTab

            this.refreshButtonTab.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.refreshButton_Click);

            // 
            // saveButton

            this.saveButton.Text = "Uložiť zmeny";

            // 
            // editButton

            this.editButton.Text = "Zmeniť";

            // 
            // refreshButton

            this.refreshButton.Text = "Obnoviť";

            // 
            // saveCloseButton

            this.saveCloseButton.Text = "Uložiť a zavrieť";

            // 
            // saveButtonTab

            this.saveButtonTab.Caption = "Uložiť zmeny";

            // 
            // backDetailButtonTab

            this.backDetailButtonTab.Caption = "Detail";

            // 
            // editButtonTab

            this.editButtonTab.Caption = "Zmeniť";

            // 
            // refreshButtonTab

            this.refreshButtonTab.Caption = "Obnoviť";

            // imageS
            this.saveButton.Image = Resources.saveButton;
            this.editButton.Image = Resources.editButton;
            this.saveCloseButton.Image = Resources.saveCloseButton;
            this.refreshButton.Image = Resources.refreshButton;

            // MinimumSize  
            this.saveButton.MinimumSize = new System.Drawing.Size(75, 0);
            this.editButton.MinimumSize = new System.Drawing.Size(75, 0);
            this.refreshButton.MinimumSize = new System.Drawing.Size(75, 0);
            this.saveCloseButton.MinimumSize = new System.Drawing.Size(75, 0);

            // AutoSize
            this.saveButton.AutoSize = true;
            this.editButton.AutoSize = true;
            this.refreshButton.AutoSize = true;
            this.saveCloseButton.AutoSize = true;

            this.saveButtonTab.LargeGlyph = Resources.saveButtonLarge;

            this.backDetailButtonTab.LargeGlyph = Resources.detailButtonLarge;

            this.editButtonTab.LargeGlyph = Resources.editButtonLarge;

            this.refreshButtonTab.LargeGlyph = Resources.refreshButtonLarge;

            // 
            // saveButtonTab

            this.saveButtonTab.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Bottom;

            // 
            // backDetailButtonTab

            this.backDetailButtonTab.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Bottom;

            // 
            // editButtonTab

            this.editButtonTab.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Bottom;

            // 
            // refreshButtonTab

            this.refreshButtonTab.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Bottom;
        }

        #endregion // RESOURCE_DESIGN

        #region QUERIES

        #region CIS

        /// <summary>
        /// Builds a name-to-value dictionary from editors: each argument is read into a plain value
        /// with the same kinds of branches as the query inputs, then only a BaseEdit, keyed by its
        /// Name, or a Tuple&lt;string, object&gt;, keyed by Item1 with Item2 as it stands, adds an
        /// entry. Anything else adds nothing, and two editors with the same Name make
        /// Dictionary.Add throw.
        /// </summary>
        protected Dictionary<string, Object> GetNamesAndValuesFromComponents(params object[] param)
        {
            Dictionary<string, Object> result = new Dictionary<string, Object>();
            foreach (object component in param)
            {
                Object x = null;
                // A null argument yields null and, being neither an editor nor a tuple, adds no
                // entry.
                if (component == null)
                {
                    x = null;
                }
                else if (component.GetType() == typeof(TextEdit))
                {
                    if ((component as TextEdit).Properties.Mask.MaskType == MaskType.Numeric)
                    {
                        try
                        {
                            x = Convert.ToDouble((component as TextEdit).EditValue, System.Globalization.CultureInfo.InvariantCulture);
                        }
                        catch
                        {
                            x = null;
                        }
                    }
                    else
                    {
                        x = (component as TextEdit).Text;
                    }
                }
                else if (component.GetType() == typeof(MemoEdit))
                {
                    x = (component as MemoEdit).Text;
                }
                else if (component.GetType() == typeof(GridSearchEdit))
                {
                    // Only an ItemWithCaption edit value is unwrapped to its Value; anything else,
                    // a raw id included, gives null.
                    if ((component as GridSearchEdit).EditValue is ItemWithCaption)
                    {
                        x = ((component as GridSearchEdit).EditValue as ItemWithCaption).Value;
                    }
                    else
                    {
                        x = null;
                    }
                }
                else if (component is ComboBoxEdit)
                {
                    // The selected item is read as an ItemWithCaption and its Value used; no
                    // selection gives null.
                    if ((component as ComboBoxEdit).SelectedItem != null)
                    {
                        x = ((component as ComboBoxEdit).SelectedItem as ItemWithCaption).Value;
                    }
                    else
                    {
                        x = null;
                    }
                }
                else if (component is CheckedListBoxControl)
                {
                    // Collects the values of checked items only, in list order: items 1, 2 and 3
                    // with 1 and 3 checked give [1, 3]. Indeterminate items are left out.
                    if ((component as CheckedListBoxControl).Properties.GetCheckedItems() != null)
                    {
                        List<object> result1 = new List<object>();
                        foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in (component as CheckedListBoxControl).Properties.Items)
                        {
                            if (item.CheckState == CheckState.Checked)
                            {
                                result1.Add(item.Value);
                            }
                        }
                        x = result1;
                    }
                    else
                    {
                        x = null;
                    }
                }
                else if (component is SearchCheckedListBoxControl)
                {
                    if ((component as SearchCheckedListBoxControl).Properties.GetCheckedItems() != null)
                    {
                        List<object> result1 = new List<object>();
                        foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in (component as SearchCheckedListBoxControl).Properties.Items)
                        {
                            if (item.CheckState == CheckState.Checked)
                            {
                                result1.Add(item.Value);
                            }
                        }
                        x = result1;
                    }
                    else
                    {
                        x = null;
                    }
                }
                else if (component is SearchComboBoxEdit)
                {
                    if ((component as SearchComboBoxEdit).SelectedItem != null)
                    {
                        x = ((component as SearchComboBoxEdit).SelectedItem as ItemWithCaption).Value;
                    }
                    else
                    {
                        x = null;
                    }
                }
                else if (component is ButtonEdit)
                {
                    // A set edit value is read as an ItemWithCaption and its Value used.
                    if ((component as ButtonEdit).EditValue != null)
                    {
                        x = ((component as ButtonEdit).EditValue as ItemWithCaption).Value;
                    }
                    else
                    {
                        x = null;
                    }
                }
                else if (component is DateEdit)
                {
                    // An edit value whose text is empty counts as no date and gives null;
                    // otherwise the edit value is used as it is.
                    if ((component as DateEdit).EditValue != null && (component as DateEdit).EditValue.ToString() != "")
                    {
                        x = (component as DateEdit).EditValue;
                    }
                    else
                    {
                        x = null;
                    }
                }
                else if (component is SpinEdit)
                {
                    // A SpinEdit's value is used as it is, whatever numeric type it holds; an
                    // empty one gives null.
                    if ((component as SpinEdit).EditValue != null && (component as SpinEdit).EditValue.ToString() != "")
                    {
                        x = (component as SpinEdit).EditValue;
                    }
                    else
                    {
                        x = null;
                    }
                }
                else if (component is CheckEdit)
                {
                    // Checked is a bool, so an unchecked box gives false, never null.
                    x = (component as CheckEdit).Checked;
                }
                else
                {
                    // Any other argument, such as a plain number or string, is taken as it is.
                    x = component;
                }

                if (component is DevExpress.XtraEditors.BaseEdit)
                {
                    result.Add((component as DevExpress.XtraEditors.BaseEdit).Name, x);
                }
                else if (component is Tuple<string, object>)
                {
                    result.Add((component as Tuple<string, object>).Item1, (component as Tuple<string, object>).Item2);
                }
            }

            return result;
        }

        /// <summary>
        /// The range of the calendar column of an offer's or order's grid for its dates: from the first day of the
        /// month of from to the last day of the month of to (today's month for a missing date).
        /// </summary>
        protected static Tuple<DateTime, DateTime> CalendarMonths(object from, object to)
        {
            // Example: from on day 15 of month 3 and to on day 2 of month 5 give day 1 of month 3
            // through day 31 of month 5. A null to, a to before from, or a to that is not a
            // DateTime all collapse the range to from's month. Stepping one month past the first
            // day and back one day lands on the true last day, 28 or 29 in February.
            DateTime first = from as DateTime? ?? DateTime.Today, last = to as DateTime? ?? first;
            if (last < first) last = first;
            return Tuple.Create(new DateTime(first.Year, first.Month, 1), new DateTime(last.Year, last.Month, 1).AddMonths(1).AddDays(-1));
        }

        /// <summary>
        /// Resets each editor to empty; a null entry is skipped.
        /// </summary>
        public void ClearComponentsValues(params object[] components)
        {
            foreach (Object component in components)
            {
                // The exact-type tests for TextEdit, MemoEdit, SpinEdit and GridSearchEdit come
                // before the is-tests, which catch subclasses of the other kinds; a control
                // matching no branch is left unchanged.
                if (component == null)
                {
                    continue;
                }
                else if (component is DiagramOrgChartController)
                {
                    (component as DiagramOrgChartController).DataSource = null;
                }
                else if (component.GetType() == typeof(TextEdit))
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
                    // Unchecks every item but keeps the items; the SearchComboBoxEdit branch
                    // above, by contrast, also empties its list.
                    for (int i = 0; i < (component as CheckedListBoxControl).Properties.Items.Count; i++)
                    {
                        var val = false;
                        (component as CheckedListBoxControl).Properties.Items[i].CheckState = val ? CheckState.Checked : CheckState.Unchecked;
                    }
                }
                else if (component is SearchCheckedListBoxControl)
                {
                    for (int i = 0; i < (component as SearchCheckedListBoxControl).Properties.Items.Count; i++)
                    {
                        var val = false;
                        (component as SearchCheckedListBoxControl).Properties.Items[i].CheckState = val ? CheckState.Checked : CheckState.Unchecked;
                    }
                }
            }
        }

        /// <summary>
        /// Runs one named query on the components service: shows a busy status, turns each input
        /// argument into a plain value, sends the name with that list, writes reply value i into
        /// output i, and returns every reply as a (name, value) pair in reply order, or null when
        /// the service gives no reply. StatusModel must have been injected, as the first line uses
        /// it.
        /// </summary>
        public List<Tuple<string, object>> Query(DataSourceNameQuery queryName, object[] inputParameters = null, object[] outputParameters = null)
        {
            // Shown as busy until RemoveStatus at the end takes it away again by this id.
            string statusId = StatusModel.AddStatus("Prebieha komunikácia s DB", true);

            List<Tuple<string, object>> result = null;
            List<Object> input = new List<Object>();
            // Inputs keep their positions: each argument adds exactly one entry, a null or empty
            // editor adding null, so the service sees the values in the order given.
            if (inputParameters != null)
            {
                foreach (object component in inputParameters)
                {
                    Object x = null;
                    if (component == null)
                    {
                        x = null;
                    }
                    else if (component.GetType() == typeof(TextEdit))
                    {
                        // The same numeric reading as in GetNamesAndValuesFromComponents: an
                        // invariant-culture double, zero for a null edit value, null when
                        // conversion throws.
                        if ((component as TextEdit).Properties.Mask.MaskType == MaskType.Numeric)
                        {
                            try
                            {
                                x = Convert.ToDouble((component as TextEdit).EditValue, System.Globalization.CultureInfo.InvariantCulture);
                            }
                            catch
                            {
                                x = null;
                            }
                        }
                        else
                        {
                            x = (component as TextEdit).Text;
                        }
                    }
                    else if (component.GetType() == typeof(MemoEdit))
                    {
                        x = (component as MemoEdit).Text;
                    }
                    else if (component.GetType() == typeof(GridSearchEdit))
                    {
                        if ((component as GridSearchEdit).EditValue is ItemWithCaption)
                        {
                            x = ((component as GridSearchEdit).EditValue as ItemWithCaption).Value;
                        }
                        else
                        {
                            x = null;
                        }
                    }
                    else if (component.GetType() == typeof(Grid))
                    {
                        // The grid's bound DataSource object is sent as the value.
                        if (component is Grid)
                        {
                            x = (component as Grid).gridControl.DataSource;
                        }
                        else
                        {
                            x = null;
                        }
                    }
                    else if (component is ComboBoxEdit)
                    {
                        if ((component as ComboBoxEdit).SelectedItem != null)
                        {
                            x = ((component as ComboBoxEdit).SelectedItem as ItemWithCaption).Value;
                        }
                        else
                        {
                            x = null;
                        }
                    }
                    else if (component is ButtonEdit)
                    {
                        if ((component as ButtonEdit).EditValue != null)
                        {
                            x = ((component as ButtonEdit).EditValue as ItemWithCaption).Value;
                        }
                        else
                        {
                            x = null;
                        }
                    }
                    else if (component is SearchComboBoxEdit)
                    {
                        if ((component as SearchComboBoxEdit).SelectedItem != null)
                        {
                            x = ((component as SearchComboBoxEdit).SelectedItem as ItemWithCaption).Value;
                        }
                        else
                        {
                            x = null;
                        }
                    }
                    else if (component is DateEdit)
                    {
                        if ((component as DateEdit).EditValue != null && (component as DateEdit).EditValue.ToString() != "")
                        {
                            x = (component as DateEdit).EditValue;
                        }
                        else
                        {
                            x = null;
                        }
                    }
                    else if (component is SpinEdit)
                    {
                        if ((component as SpinEdit).EditValue != null && (component as SpinEdit).EditValue.ToString() != "")
                        {
                            x = (component as SpinEdit).EditValue;
                        }
                        else
                        {
                            x = null;
                        }
                    }
                    else if (component is CheckEdit)
                    {
                        x = (component as CheckEdit).Checked;
                    }
                    else if (component is CheckedListBoxControl)
                    {
                        // Unlike GetNamesAndValuesFromComponents and QueryGrid, every item is
                        // sent, as (id, description, checked): items 1 "A" checked and 2 "B"
                        // unchecked give [(1, "A", true), (2, "B", false)]. Item values are
                        // unboxed as int, so the list must hold int values.
                        if ((component as CheckedListBoxControl).Properties.GetCheckedItems() != null)
                        {
                            List<Tuple<int, string, bool>> result1 = new List<Tuple<int, string, bool>>();
                            for (int i = 0; i < (component as CheckedListBoxControl).Properties.Items.Count; i++)
                            {
                                int itemId = (int)(component as CheckedListBoxControl).Properties.Items[i].Value;
                                string text = (component as CheckedListBoxControl).Properties.Items[i].Description;
                                bool isValueset = ((component as CheckedListBoxControl).Properties.Items[i].CheckState == CheckState.Checked) ? true : false;
                                result1.Add(new Tuple<int, string, bool>(itemId, text, isValueset));
                            }
                            x = result1.ToArray();
                        }
                    }
                    else if (component is SearchCheckedListBoxControl)
                    {
                        if ((component as SearchCheckedListBoxControl).Properties.GetCheckedItems() != null)
                        {
                            List<Tuple<int, string, bool>> result1 = new List<Tuple<int, string, bool>>();
                            for (int i = 0; i < (component as SearchCheckedListBoxControl).Properties.Items.Count; i++)
                            {
                                int itemId = (int)(component as SearchCheckedListBoxControl).Properties.Items[i].Value;
                                string text = (component as SearchCheckedListBoxControl).Properties.Items[i].Description;
                                bool isValueset = ((component as SearchCheckedListBoxControl).Properties.Items[i].CheckState == CheckState.Checked) ? true : false;
                                result1.Add(new Tuple<int, string, bool>(itemId, text, isValueset));
                            }
                            x = result1.ToArray();
                        }
                    }
                    else
                    {
                        x = component;
                    }

                    input.Add(x);
                }
            }

            ServiceUtils<elmeVio.CarRental.Services.IComponentsService, ResponseContract<List<Tuple<string, object>>>> client = new ServiceUtils<elmeVio.CarRental.Services.IComponentsService, ResponseContract<List<Tuple<string, object>>>>();
            // A new client per call; the service operation is chosen by its name, "Query", and
            // receives the query enum and the input list as its two arguments.
            var ret = client.Call("Query", new object[] { queryName, input });

            // A null reply, or one without Response, skips all output filling and returns null, so
            // callers such as the export checks test the result for null before reading it.
            if (ret != null && ret.Response != null)
            {
                result = new List<Tuple<string, object>>();
                for (int i = 0; i < ret.Response.Count; i++)
                {
                    // Each reply entry has its own try: a value that fails to display is logged
                    // and reported in a message box, the loop goes on with the next entry, and the
                    // failed entry is still added to the result.
                    try
                    {
                        // Outputs are matched by index; a null entry leaves that value unshown.
                        if (outputParameters != null && i < outputParameters.Length && outputParameters[i] != null)
                        {
                            Object component = outputParameters[i];
                            // For a read-only TextEdit without a mask, the reply's type picks one:
                            // an int gets the integer format "d" and a decimal two decimals with
                            // "F2", so 12.5 shows with two decimal places. The mask then stays for
                            // later calls, since this only happens while the mask type is None;
                            // any other type is shown unmasked.
                            if (component.GetType() == typeof(TextEdit))
                            {
                                (component as TextEdit).Properties.Mask.UseMaskAsDisplayFormat = true;
                                if ((component as TextEdit).Properties.Mask.MaskType == MaskType.None && (component as TextEdit).Properties.ReadOnly)
                                {
                                    if (ret.Response[i].Item2 is int)
                                    {
                                        (component as TextEdit).Properties.Mask.MaskType = MaskType.Numeric;
                                        (component as TextEdit).Properties.Mask.EditMask = "d";
                                    }

                                    if (ret.Response[i].Item2 is decimal)
                                    {
                                        (component as TextEdit).Properties.Mask.MaskType = MaskType.Numeric;
                                        (component as TextEdit).Properties.Mask.EditMask = "F2";
                                    }
                                }
                                (component as TextEdit).EditValue = ret.Response[i].Item2;
                            }
                            else if (component.GetType() == typeof(MemoEdit))
                            {
                                (component as MemoEdit).Text = Convert.ToString(ret.Response[i].Item2);
                            }
                            else if (component.GetType() == typeof(SpinEdit))
                            {
                                (component as SpinEdit).EditValue = ret.Response[i].Item2;
                            }
                            else if (component.GetType() == typeof(GridSearchEdit))
                            {
                                // An ItemWithCaption or null is shown as it comes; any other value
                                // is wrapped with a placeholder caption, so 42 becomes an item
                                // with value 42 and caption {id=42}.
                                if (ret.Response[i].Item2 is ItemWithCaption || ret.Response[i].Item2 == null)
                                {
                                    (component as GridSearchEdit).EditValue = ret.Response[i].Item2;
                                }
                                else
                                {
                                    (component as GridSearchEdit).EditValue = new ItemWithCaption(ret.Response[i].Item2, "{id=" + ret.Response[i].Item2.ToString() + "}");
                                }
                            }
                            else if (component is DevExpress.XtraEditors.LabelControl)
                            {
                                (component as DevExpress.XtraEditors.LabelControl).Text = Convert.ToString(ret.Response[i].Item2);
                            }
                            else if (component is CheckEdit)
                            {
                                // DBNull or null unchecks; otherwise Convert.ToBoolean decides, so
                                // 1 checks and 0 unchecks.
                                if (ret.Response[i].Item2 == DBNull.Value || ret.Response[i].Item2 == null)
                                {
                                    (component as CheckEdit).Checked = false;
                                }
                                else
                                {
                                    (component as CheckEdit).Checked = Convert.ToBoolean(ret.Response[i].Item2);
                                }
                            }
                            else if (component is ComboBoxEdit)
                            {
                                // A value already in the list is selected; into an empty list it
                                // is added and selected, so a combo with no items loaded still
                                // shows the returned value; in a filled list an unknown value
                                // clears the selection.
                                if ((component as ComboBoxEdit).Properties.Items.Contains(ret.Response[i].Item2))
                                {
                                    (component as ComboBoxEdit).SelectedItem = ret.Response[i].Item2;
                                }
                                else if ((component as ComboBoxEdit).Properties.Items.Count == 0)
                                {
                                    (component as ComboBoxEdit).Properties.Items.Add(ret.Response[i].Item2);
                                    (component as ComboBoxEdit).SelectedItem = (component as ComboBoxEdit).Properties.Items[0];
                                }
                                else
                                {
                                    (component as ComboBoxEdit).SelectedItem = null;
                                }
                            }
                            else if (component is ButtonEdit)
                            {
                                (component as ButtonEdit).EditValue = ret.Response[i].Item2;
                            }
                            else if (component is SearchComboBoxEdit)
                            {
                                (component as SearchComboBoxEdit).Properties.Items.Clear();
                                // The list is emptied first and then holds at most the one
                                // returned item: an ItemWithCaption as it comes, or a (long? id,
                                // caption) tuple turned into one when the id has a value. Anything
                                // else leaves the list empty with nothing selected.
                                if (ret.Response[i].Item2 is ItemWithCaption)
                                {
                                    (component as SearchComboBoxEdit).Properties.Items.Add(ret.Response[i].Item2);
                                    (component as SearchComboBoxEdit).SelectedIndex = 0;
                                }
                                else
                                {
                                    if (ret.Response[i].Item2 is Tuple<long?, string>)
                                    {
                                        if ((ret.Response[i].Item2 as Tuple<long?, string>).Item1.HasValue)
                                        {
                                            (component as SearchComboBoxEdit).Properties.Items.Add(new ItemWithCaption((ret.Response[i].Item2 as Tuple<long?, string>).Item1, (ret.Response[i].Item2 as Tuple<long?, string>).Item2));
                                            (component as SearchComboBoxEdit).SelectedIndex = 0;
                                        }
                                        else
                                        {
                                            (component as SearchComboBoxEdit).SelectedItem = null;
                                        }
                                    }
                                    else
                                    {
                                        (component as SearchComboBoxEdit).SelectedItem = null;
                                    }
                                }
                            }
                            else if (component is DateEdit)
                            {
                                // DBNull or null clears the date; anything else goes through
                                // Convert.ToDateTime, which also parses a date string in the
                                // current culture's format.
                                if (ret.Response[i].Item2 == DBNull.Value || ret.Response[i].Item2 == null)
                                {
                                    (component as DateEdit).EditValue = null;
                                }
                                else
                                {
                                    (component as DateEdit).DateTime = Convert.ToDateTime(ret.Response[i].Item2);
                                }
                            }
                            else if (component is Grid)
                            {
                                // Only a DataTable is bound; any other non-null value binds null
                                // through the as-cast.
                                if (ret.Response[i].Item2 == DBNull.Value || ret.Response[i].Item2 == null)
                                {
                                    (component as Grid).gridControl.DataSource = null;
                                }
                                else
                                {
                                    (component as Grid).gridControl.DataSource = ret.Response[i].Item2 as System.Data.DataTable;
                                }
                            }
                            else if (component is CheckedListBoxControl)
                            {
                                // Null removes every item. Otherwise the reply must be an int
                                // array of checked ids, and each existing item is checked exactly
                                // when its int value is in it: items 1, 2 and 3 with reply [2]
                                // leave only 2 checked. Ids without a matching item are ignored,
                                // and a reply of another type fails in the loop and is reported by
                                // the catch.
                                if (ret.Response[i].Item2 == null)
                                {
                                    (component as CheckedListBoxControl).Properties.Items.Clear();
                                }
                                else
                                {
                                    int[] checkedIds = ret.Response[i].Item2 as int[];
                                    for (int j = 0; j < (component as CheckedListBoxControl).Properties.Items.Count; j++)
                                    {
                                        var val = false;
                                        foreach (int checkedId in checkedIds)
                                        {
                                            if ((int)(component as CheckedListBoxControl).Properties.Items[j].Value == checkedId)
                                            {
                                                val = true;
                                                break;
                                            }
                                        }
                                        (component as CheckedListBoxControl).Properties.Items[j].CheckState = val ? CheckState.Checked : CheckState.Unchecked;
                                    }
                                }
                            }
                            else if (component is SearchCheckedListBoxControl)
                            {
                                if (ret.Response[i].Item2 == null)
                                {
                                    (component as SearchCheckedListBoxControl).Properties.Items.Clear();
                                }
                                else
                                {
                                    int[] checkedIds = ret.Response[i].Item2 as int[];
                                    for (int j = 0; j < (component as SearchCheckedListBoxControl).Properties.Items.Count; j++)
                                    {
                                        var val = false;
                                        foreach (int checkedId in checkedIds)
                                        {
                                            if ((int)(component as SearchCheckedListBoxControl).Properties.Items[j].Value == checkedId)
                                            {
                                                val = true;
                                                break;
                                            }
                                        }
                                        (component as SearchCheckedListBoxControl).Properties.Items[j].CheckState = val ? CheckState.Checked : CheckState.Unchecked;
                                    }
                                }
                            }
                            else if (component is DiagramOrgChartController)
                            {
                                // Pedigree chart data arrives as (Id, ParentId, Name, EarNumber, Gender,
                                // ImageData, BreedingId) tuples, one AnimalOrgChartData node each; any
                                // other value clears the chart.
                                var nodes = ret.Response[i].Item2 as Tuple<int, int, string, string, string, byte[], int>[];
                                (component as DiagramOrgChartController).DataSource = nodes == null ? null : nodes.Select(n => new AnimalOrgChartData
                                {
                                    Id = n.Item1, ParentId = n.Item2, Name = n.Item3, EarNumber = n.Item4, Gender = n.Item5, ImageData = n.Item6, BreedingId = n.Item7
                                }).ToList();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Utils.Default.Log(LogLevel.Error, "Chyba zobrazovania udajov", ex);
                        MessageBox.Show("Chyba zobrazovania údajov.", "Aplikačná chyba", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    // Recorded whether or not an output was bound at this index, so callers can
                    // read any reply value by position or by its Item1 name.
                    result.Add(new Tuple<string, object>(ret.Response[i].Item1, ret.Response[i].Item2));
                }
            }

            StatusModel.RemoveStatus(statusId);

            return result;
        }

        /// <summary>
        /// Same shape as Query but calls the service's "CreateReport" operation with a report name.
        /// Output filling differs: a ComboBoxEdit value not in the list is never added, a
        /// SearchComboBoxEdit only selects an item already in its list, and plain ButtonEdit and
        /// org-chart outputs are left untouched; a failure while filling logs and shows the report
        /// error instead of the display error.
        /// </summary>
        public List<Tuple<string, object>> CreateReport(DataSourceNameReport queryName, object[] inputParameters = null, object[] outputParameters = null)
        {
            string statusId = StatusModel.AddStatus("Prebieha komunikácia s DB", true);

            List<Tuple<string, object>> result = null;
            List<Object> input = new List<Object>();

            #region inputs

            // Built as in Query, except that there is no ButtonEdit branch, so a ButtonEdit that
            // matches none of the other tests reaches the service as the control object itself.
            if (inputParameters != null)
            {
                foreach (object component in inputParameters)
                {
                    Object x = null;
                    if (component == null)
                    {
                        x = null;
                    }
                    else if (component.GetType() == typeof(TextEdit))
                    {
                        if ((component as TextEdit).Properties.Mask.MaskType == MaskType.Numeric)
                        {
                            try
                            {
                                x = Convert.ToDouble((component as TextEdit).EditValue, System.Globalization.CultureInfo.InvariantCulture);
                            }
                            catch
                            {
                                x = null;
                            }
                        }
                        else
                        {
                            x = (component as TextEdit).Text;
                        }
                    }
                    else if (component.GetType() == typeof(MemoEdit))
                    {
                        x = (component as MemoEdit).Text;
                    }
                    else if (component.GetType() == typeof(GridSearchEdit))
                    {
                        if ((component as GridSearchEdit).EditValue is ItemWithCaption)
                        {
                            x = ((component as GridSearchEdit).EditValue as ItemWithCaption).Value;
                        }
                        else
                        {
                            x = null;
                        }
                    }
                    else if (component.GetType() == typeof(Grid))
                    {
                        if (component is Grid)
                        {
                            x = (component as Grid).gridControl.DataSource;
                        }
                        else
                        {
                            x = null;
                        }
                    }
                    else if (component is ComboBoxEdit)
                    {
                        if ((component as ComboBoxEdit).SelectedItem != null)
                        {
                            x = ((component as ComboBoxEdit).SelectedItem as ItemWithCaption).Value;
                        }
                        else
                        {
                            x = null;
                        }
                    }
                    else if (component is SearchComboBoxEdit)
                    {
                        if ((component as SearchComboBoxEdit).SelectedItem != null)
                        {
                            x = ((component as SearchComboBoxEdit).SelectedItem as ItemWithCaption).Value;
                        }
                        else
                        {
                            x = null;
                        }
                    }
                    else if (component is DateEdit)
                    {
                        if ((component as DateEdit).EditValue != null && (component as DateEdit).EditValue.ToString() != "")
                        {
                            x = (component as DateEdit).EditValue;
                        }
                        else
                        {
                            x = null;
                        }
                    }
                    else if (component is SpinEdit)
                    {
                        if ((component as SpinEdit).EditValue != null && (component as SpinEdit).EditValue.ToString() != "")
                        {
                            x = (component as SpinEdit).EditValue;
                        }
                        else
                        {
                            x = null;
                        }
                    }
                    else if (component is CheckEdit)
                    {
                        x = (component as CheckEdit).Checked;
                    }
                    else if (component is CheckedListBoxControl)
                    {
                        if ((component as CheckedListBoxControl).Properties.GetCheckedItems() != null)
                        {
                            List<Tuple<int, string, bool>> result1 = new List<Tuple<int, string, bool>>();
                            for (int i = 0; i < (component as CheckedListBoxControl).Properties.Items.Count; i++)
                            {
                                int itemId = (int)(component as CheckedListBoxControl).Properties.Items[i].Value;
                                string text = (component as CheckedListBoxControl).Properties.Items[i].Description;
                                bool isValueset = ((component as CheckedListBoxControl).Properties.Items[i].CheckState == CheckState.Checked) ? true : false;
                                result1.Add(new Tuple<int, string, bool>(itemId, text, isValueset));
                            }
                            x = result1.ToArray();
                        }
                    }
                    else if (component is SearchCheckedListBoxControl)
                    {
                        if ((component as SearchCheckedListBoxControl).Properties.GetCheckedItems() != null)
                        {
                            List<Tuple<int, string, bool>> result1 = new List<Tuple<int, string, bool>>();
                            for (int i = 0; i < (component as SearchCheckedListBoxControl).Properties.Items.Count; i++)
                            {
                                int itemId = (int)(component as SearchCheckedListBoxControl).Properties.Items[i].Value;
                                string text = (component as SearchCheckedListBoxControl).Properties.Items[i].Description;
                                bool isValueset = ((component as SearchCheckedListBoxControl).Properties.Items[i].CheckState == CheckState.Checked) ? true : false;
                                result1.Add(new Tuple<int, string, bool>(itemId, text, isValueset));
                            }
                            x = result1.ToArray();
                        }
                    }
                    else
                    {
                        x = component;
                    }
                    input.Add(x);
                }
            }

            #endregion // inputs

            ServiceUtils<elmeVio.CarRental.Services.IComponentsService, ResponseContract<List<Tuple<string, object>>>> client = new ServiceUtils<elmeVio.CarRental.Services.IComponentsService, ResponseContract<List<Tuple<string, object>>>>();
            var ret = client.Call("CreateReport", new object[] { queryName, input });

            if (ret != null && ret.Response != null)
            {
                result = new List<Tuple<string, object>>();
                for (int i = 0; i < ret.Response.Count; i++)
                {
                    try
                    {
                        if (outputParameters != null && i < outputParameters.Length && outputParameters[i] != null)
                        {
                            Object component = outputParameters[i];

                            #region outputs

                            if (component.GetType() == typeof(TextEdit))
                            {
                                (component as TextEdit).Properties.Mask.UseMaskAsDisplayFormat = true;
                                if ((component as TextEdit).Properties.Mask.MaskType == MaskType.None && (component as TextEdit).Properties.ReadOnly)
                                {
                                    if (ret.Response[i].Item2 is int)
                                    {
                                        (component as TextEdit).Properties.Mask.MaskType = MaskType.Numeric;
                                        (component as TextEdit).Properties.Mask.EditMask = "d";
                                    }

                                    if (ret.Response[i].Item2 is decimal)
                                    {
                                        (component as TextEdit).Properties.Mask.MaskType = MaskType.Numeric;
                                        (component as TextEdit).Properties.Mask.EditMask = "F2";
                                    }
                                }
                                (component as TextEdit).EditValue = ret.Response[i].Item2;
                            }
                            else if (component.GetType() == typeof(MemoEdit))
                            {
                                (component as MemoEdit).Text = Convert.ToString(ret.Response[i].Item2);
                            }
                            else if (component.GetType() == typeof(SpinEdit))
                            {
                                (component as SpinEdit).EditValue = ret.Response[i].Item2;
                            }
                            else if (component.GetType() == typeof(GridSearchEdit))
                            {
                                if (ret.Response[i].Item2 is ItemWithCaption || ret.Response[i].Item2 == null)
                                {
                                    (component as GridSearchEdit).EditValue = ret.Response[i].Item2;
                                }
                                else
                                {
                                    (component as GridSearchEdit).EditValue = new ItemWithCaption(ret.Response[i].Item2, "{id=" + ret.Response[i].Item2.ToString() + "}");
                                }
                            }
                            else if (component is DevExpress.XtraEditors.LabelControl)
                            {
                                (component as DevExpress.XtraEditors.LabelControl).Text = Convert.ToString(ret.Response[i].Item2);
                            }
                            else if (component is CheckEdit)
                            {
                                if (ret.Response[i].Item2 == DBNull.Value || ret.Response[i].Item2 == null)
                                {
                                    (component as CheckEdit).Checked = false;
                                }
                                else
                                {
                                    (component as CheckEdit).Checked = Convert.ToBoolean(ret.Response[i].Item2);
                                }
                            }
                            else if (component is ComboBoxEdit)
                            {
                                // Only an existing item is selected; unlike Query, a value is
                                // never added to an empty list, so such a combo shows nothing.
                                if ((component as ComboBoxEdit).Properties.Items.Contains(ret.Response[i].Item2))
                                {
                                    (component as ComboBoxEdit).SelectedItem = ret.Response[i].Item2;
                                }
                                else
                                {
                                    (component as ComboBoxEdit).SelectedItem = null;
                                }
                            }
                            else if (component is SearchComboBoxEdit)
                            {
                                // The list is left as it is and only an existing item is selected,
                                // where Query would rebuild it from the reply.
                                if ((component as SearchComboBoxEdit).Properties.Items.Contains(ret.Response[i].Item2))
                                {
                                    (component as SearchComboBoxEdit).SelectedItem = ret.Response[i].Item2;
                                }
                                else
                                {
                                    (component as SearchComboBoxEdit).SelectedItem = null;
                                }
                            }
                            else if (component is DateEdit)
                            {
                                if (ret.Response[i].Item2 == DBNull.Value || ret.Response[i].Item2 == null)
                                {
                                    (component as DateEdit).EditValue = null;
                                }
                                else
                                {
                                    (component as DateEdit).DateTime = Convert.ToDateTime(ret.Response[i].Item2);
                                }
                            }
                            else if (component is Grid)
                            {
                                if (ret.Response[i].Item2 == DBNull.Value || ret.Response[i].Item2 == null)
                                {
                                    (component as Grid).gridControl.DataSource = null;
                                }
                                else
                                {
                                    (component as Grid).gridControl.DataSource = ret.Response[i].Item2 as System.Data.DataTable;
                                }
                            }
                            else if (component is CheckedListBoxControl)
                            {
                                if (ret.Response[i].Item2 == null)
                                {
                                    (component as CheckedListBoxControl).Properties.Items.Clear();
                                }
                                else
                                {
                                    int[] checkedIds = ret.Response[i].Item2 as int[];
                                    for (int j = 0; j < (component as CheckedListBoxControl).Properties.Items.Count; j++)
                                    {
                                        var val = false;
                                        foreach (int checkedId in checkedIds)
                                        {
                                            if ((int)(component as CheckedListBoxControl).Properties.Items[j].Value == checkedId)
                                            {
                                                val = true;
                                                break;
                                            }
                                        }
                                        (component as CheckedListBoxControl).Properties.Items[j].CheckState = val ? CheckState.Checked : CheckState.Unchecked;
                                    }
                                }
                            }
                            else if (component is SearchCheckedListBoxControl)
                            {
                                if (ret.Response[i].Item2 == null)
                                {
                                    (component as SearchCheckedListBoxControl).Properties.Items.Clear();
                                }
                                else
                                {
                                    int[] checkedIds = ret.Response[i].Item2 as int[];
                                    for (int j = 0; j < (component as SearchCheckedListBoxControl).Properties.Items.Count; j++)
                                    {
                                        var val = false;
                                        foreach (int checkedId in checkedIds)
                                        {
                                            if ((int)(component as SearchCheckedListBoxControl).Properties.Items[j].Value == checkedId)
                                            {
                                                val = true;
                                                break;
                                            }
                                        }
                                        (component as SearchCheckedListBoxControl).Properties.Items[j].CheckState = val ? CheckState.Checked : CheckState.Unchecked;
                                    }
                                }
                            }

                            #endregion // outputs
                        }
                    }
                    catch (Exception ex)
                    {
                        Utils.Default.Log(LogLevel.Error, "Chyba generovania PDF suboru", ex);
                        MessageBox.Show("Chyba generovania PDF suboru.", "Aplikačná chyba", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    result.Add(new Tuple<string, object>(ret.Response[i].Item1, ret.Response[i].Item2));
                }
            }

            StatusModel.RemoveStatus(statusId);

            return result;
        }

        /// <summary>
        /// Identical in inputs and output filling to CreateReport; only the operation name,
        /// "OpenReport", and the logged error text differ.
        /// </summary>
        public List<Tuple<string, object>> OpenReport(DataSourceNameReport queryName, object[] inputParameters = null, object[] outputParameters = null)
        {
            string statusId = StatusModel.AddStatus("Prebieha komunikácia s DB", true);

            List<Tuple<string, object>> result = null;
            List<Object> input = new List<Object>();

            #region inputs

            if (inputParameters != null)
            {
                foreach (object component in inputParameters)
                {
                    Object x = null;
                    if (component == null)
                    {
                        x = null;
                    }
                    else if (component.GetType() == typeof(TextEdit))
                    {
                        if ((component as TextEdit).Properties.Mask.MaskType == MaskType.Numeric)
                        {
                            try
                            {
                                x = Convert.ToDouble((component as TextEdit).EditValue, System.Globalization.CultureInfo.InvariantCulture);
                            }
                            catch
                            {
                                x = null;
                            }
                        }
                        else
                        {
                            x = (component as TextEdit).Text;
                        }
                    }
                    else if (component.GetType() == typeof(MemoEdit))
                    {
                        x = (component as MemoEdit).Text;
                    }
                    else if (component.GetType() == typeof(GridSearchEdit))
                    {
                        if ((component as GridSearchEdit).EditValue is ItemWithCaption)
                        {
                            x = ((component as GridSearchEdit).EditValue as ItemWithCaption).Value;
                        }
                        else
                        {
                            x = null;
                        }
                    }
                    else if (component.GetType() == typeof(Grid))
                    {
                        if (component is Grid)
                        {
                            x = (component as Grid).gridControl.DataSource;
                        }
                        else
                        {
                            x = null;
                        }
                    }
                    else if (component is ComboBoxEdit)
                    {
                        if ((component as ComboBoxEdit).SelectedItem != null)
                        {
                            x = ((component as ComboBoxEdit).SelectedItem as ItemWithCaption).Value;
                        }
                        else
                        {
                            x = null;
                        }
                    }
                    else if (component is SearchComboBoxEdit)
                    {
                        if ((component as SearchComboBoxEdit).SelectedItem != null)
                        {
                            x = ((component as SearchComboBoxEdit).SelectedItem as ItemWithCaption).Value;
                        }
                        else
                        {
                            x = null;
                        }
                    }
                    else if (component is DateEdit)
                    {
                        if ((component as DateEdit).EditValue != null && (component as DateEdit).EditValue.ToString() != "")
                        {
                            x = (component as DateEdit).EditValue;
                        }
                        else
                        {
                            x = null;
                        }
                    }
                    else if (component is SpinEdit)
                    {
                        if ((component as SpinEdit).EditValue != null && (component as SpinEdit).EditValue.ToString() != "")
                        {
                            x = (component as SpinEdit).EditValue;
                        }
                        else
                        {
                            x = null;
                        }
                    }
                    else if (component is CheckEdit)
                    {
                        x = (component as CheckEdit).Checked;
                    }
                    else if (component is CheckedListBoxControl)
                    {
                        if ((component as CheckedListBoxControl).Properties.GetCheckedItems() != null)
                        {
                            List<Tuple<int, string, bool>> result1 = new List<Tuple<int, string, bool>>();
                            for (int i = 0; i < (component as CheckedListBoxControl).Properties.Items.Count; i++)
                            {
                                int itemId = (int)(component as CheckedListBoxControl).Properties.Items[i].Value;
                                string text = (component as CheckedListBoxControl).Properties.Items[i].Description;
                                bool isValueset = ((component as CheckedListBoxControl).Properties.Items[i].CheckState == CheckState.Checked) ? true : false;
                                result1.Add(new Tuple<int, string, bool>(itemId, text, isValueset));
                            }
                            x = result1.ToArray();
                        }
                    }
                    else if (component is SearchCheckedListBoxControl)
                    {
                        if ((component as SearchCheckedListBoxControl).Properties.GetCheckedItems() != null)
                        {
                            List<Tuple<int, string, bool>> result1 = new List<Tuple<int, string, bool>>();
                            for (int i = 0; i < (component as SearchCheckedListBoxControl).Properties.Items.Count; i++)
                            {
                                int itemId = (int)(component as SearchCheckedListBoxControl).Properties.Items[i].Value;
                                string text = (component as SearchCheckedListBoxControl).Properties.Items[i].Description;
                                bool isValueset = ((component as SearchCheckedListBoxControl).Properties.Items[i].CheckState == CheckState.Checked) ? true : false;
                                result1.Add(new Tuple<int, string, bool>(itemId, text, isValueset));
                            }
                            x = result1.ToArray();
                        }
                    }
                    else
                    {
                        x = component;
                    }
                    input.Add(x);
                }
            }

            #endregion // inputs

            ServiceUtils<elmeVio.CarRental.Services.IComponentsService, ResponseContract<List<Tuple<string, object>>>> client = new ServiceUtils<elmeVio.CarRental.Services.IComponentsService, ResponseContract<List<Tuple<string, object>>>>();
            var ret = client.Call("OpenReport", new object[] { queryName, input });

            if (ret != null && ret.Response != null)
            {
                result = new List<Tuple<string, object>>();
                for (int i = 0; i < ret.Response.Count; i++)
                {
                    try
                    {
                        if (outputParameters != null && i < outputParameters.Length && outputParameters[i] != null)
                        {
                            Object component = outputParameters[i];

                            #region outputs

                            if (component.GetType() == typeof(TextEdit))
                            {
                                (component as TextEdit).Properties.Mask.UseMaskAsDisplayFormat = true;
                                if ((component as TextEdit).Properties.Mask.MaskType == MaskType.None && (component as TextEdit).Properties.ReadOnly)
                                {
                                    if (ret.Response[i].Item2 is int)
                                    {
                                        (component as TextEdit).Properties.Mask.MaskType = MaskType.Numeric;
                                        (component as TextEdit).Properties.Mask.EditMask = "d";
                                    }

                                    if (ret.Response[i].Item2 is decimal)
                                    {
                                        (component as TextEdit).Properties.Mask.MaskType = MaskType.Numeric;
                                        (component as TextEdit).Properties.Mask.EditMask = "F2";
                                    }
                                }
                                (component as TextEdit).EditValue = ret.Response[i].Item2;
                            }
                            else if (component.GetType() == typeof(MemoEdit))
                            {
                                (component as MemoEdit).Text = Convert.ToString(ret.Response[i].Item2);
                            }
                            else if (component.GetType() == typeof(SpinEdit))
                            {
                                (component as SpinEdit).EditValue = ret.Response[i].Item2;
                            }
                            else if (component.GetType() == typeof(GridSearchEdit))
                            {
                                if (ret.Response[i].Item2 is ItemWithCaption || ret.Response[i].Item2 == null)
                                {
                                    (component as GridSearchEdit).EditValue = ret.Response[i].Item2;
                                }
                                else
                                {
                                    (component as GridSearchEdit).EditValue = new ItemWithCaption(ret.Response[i].Item2, "{id=" + ret.Response[i].Item2.ToString() + "}");
                                }
                            }
                            else if (component is DevExpress.XtraEditors.LabelControl)
                            {
                                (component as DevExpress.XtraEditors.LabelControl).Text = Convert.ToString(ret.Response[i].Item2);
                            }
                            else if (component is CheckEdit)
                            {
                                if (ret.Response[i].Item2 == DBNull.Value || ret.Response[i].Item2 == null)
                                {
                                    (component as CheckEdit).Checked = false;
                                }
                                else
                                {
                                    (component as CheckEdit).Checked = Convert.ToBoolean(ret.Response[i].Item2);
                                }
                            }
                            else if (component is ComboBoxEdit)
                            {
                                if ((component as ComboBoxEdit).Properties.Items.Contains(ret.Response[i].Item2))
                                {
                                    (component as ComboBoxEdit).SelectedItem = ret.Response[i].Item2;
                                }
                                else
                                {
                                    (component as ComboBoxEdit).SelectedItem = null;
                                }
                            }
                            else if (component is SearchComboBoxEdit)
                            {
                                if ((component as SearchComboBoxEdit).Properties.Items.Contains(ret.Response[i].Item2))
                                {
                                    (component as SearchComboBoxEdit).SelectedItem = ret.Response[i].Item2;
                                }
                                else
                                {
                                    (component as SearchComboBoxEdit).SelectedItem = null;
                                }
                            }
                            else if (component is DateEdit)
                            {
                                if (ret.Response[i].Item2 == DBNull.Value || ret.Response[i].Item2 == null)
                                {
                                    (component as DateEdit).EditValue = null;
                                }
                                else
                                {
                                    (component as DateEdit).DateTime = Convert.ToDateTime(ret.Response[i].Item2);
                                }
                            }
                            else if (component is Grid)
                            {
                                if (ret.Response[i].Item2 == DBNull.Value || ret.Response[i].Item2 == null)
                                {
                                    (component as Grid).gridControl.DataSource = null;
                                }
                                else
                                {
                                    (component as Grid).gridControl.DataSource = ret.Response[i].Item2 as System.Data.DataTable;
                                }
                            }
                            else if (component is CheckedListBoxControl)
                            {
                                if (ret.Response[i].Item2 == null)
                                {
                                    (component as CheckedListBoxControl).Properties.Items.Clear();
                                }
                                else
                                {
                                    int[] checkedIds = ret.Response[i].Item2 as int[];
                                    for (int j = 0; j < (component as CheckedListBoxControl).Properties.Items.Count; j++)
                                    {
                                        var val = false;
                                        foreach (int checkedId in checkedIds)
                                        {
                                            if ((int)(component as CheckedListBoxControl).Properties.Items[j].Value == checkedId)
                                            {
                                                val = true;
                                                break;
                                            }
                                        }
                                        (component as CheckedListBoxControl).Properties.Items[j].CheckState = val ? CheckState.Checked : CheckState.Unchecked;
                                    }
                                }
                            }
                            else if (component is SearchCheckedListBoxControl)
                            {
                                if (ret.Response[i].Item2 == null)
                                {
                                    (component as SearchCheckedListBoxControl).Properties.Items.Clear();
                                }
                                else
                                {
                                    int[] checkedIds = ret.Response[i].Item2 as int[];
                                    for (int j = 0; j < (component as SearchCheckedListBoxControl).Properties.Items.Count; j++)
                                    {
                                        var val = false;
                                        foreach (int checkedId in checkedIds)
                                        {
                                            if ((int)(component as SearchCheckedListBoxControl).Properties.Items[j].Value == checkedId)
                                            {
                                                val = true;
                                                break;
                                            }
                                        }
                                        (component as SearchCheckedListBoxControl).Properties.Items[j].CheckState = val ? CheckState.Checked : CheckState.Unchecked;
                                    }
                                }
                            }

                            #endregion // outputs
                        }
                    }
                    catch (Exception ex)
                    {
                        Utils.Default.Log(LogLevel.Error, "Chyba generovania XtraReport suboru", ex);
                        MessageBox.Show("Chyba generovania XtraReport suboru.", "Aplikačná chyba", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    result.Add(new Tuple<string, object>(ret.Response[i].Item1, ret.Response[i].Item2));
                }
            }

            StatusModel.RemoveStatus(statusId);

            return result;
        }

        /// <summary>
        /// Loads lookup controls rather than calling the service here. Inputs are converted with
        /// fewer branches than Query (no Grid, ButtonEdit or checked-list cases), so an argument
        /// matching none of them is passed as it is; each output of exactly ComboBoxEdit,
        /// SearchComboBoxEdit, CheckedListBoxControl or SearchCheckedListBoxControl then loads its
        /// own items for the data source with those inputs. Other outputs are ignored, no busy
        /// status is shown, and nothing is returned.
        /// </summary>
        public void QueryCis(DataSourceNameCis dataSourceName, object[] inputParameters = null, object[] outputParameters = null)
        {
            // With no outputs there is nothing to load, so the inputs are not even read.
            if (outputParameters == null)
            {
                return;
            }

            List<Object> input = new List<Object>();
            if (inputParameters != null)
            {
                foreach (object component in inputParameters)
                {
                    Object x = null;
                    if (component == null)
                    {
                        x = null;
                    }
                    else if (component.GetType() == typeof(TextEdit))
                    {
                        if ((component as TextEdit).Properties.Mask.MaskType == MaskType.Numeric)
                        {
                            try
                            {
                                x = Convert.ToDouble((component as TextEdit).EditValue, System.Globalization.CultureInfo.InvariantCulture);
                            }
                            catch
                            {
                                x = null;
                            }
                        }
                        else
                        {
                            x = (component as TextEdit).Text;
                        }
                    }
                    else if (component.GetType() == typeof(MemoEdit))
                    {
                        x = (component as MemoEdit).Text;
                    }
                    else if (component.GetType() == typeof(GridSearchEdit))
                    {
                        if ((component as GridSearchEdit).EditValue is ItemWithCaption)
                        {
                            x = ((component as GridSearchEdit).EditValue as ItemWithCaption).Value;
                        }
                        else
                        {
                            x = null;
                        }
                    }
                    else if (component is ComboBoxEdit)
                    {
                        if ((component as ComboBoxEdit).SelectedItem != null)
                        {
                            x = ((component as ComboBoxEdit).SelectedItem as ItemWithCaption).Value;
                        }
                        else
                        {
                            x = null;
                        }
                    }
                    else if (component is SearchComboBoxEdit)
                    {
                        if ((component as SearchComboBoxEdit).SelectedItem != null)
                        {
                            x = ((component as SearchComboBoxEdit).SelectedItem as ItemWithCaption).Value;
                        }
                        else
                        {
                            x = null;
                        }
                    }
                    else if (component is DateEdit)
                    {
                        if ((component as DateEdit).EditValue != null && (component as DateEdit).EditValue.ToString() != "")
                        {
                            x = (component as DateEdit).EditValue;
                        }
                        else
                        {
                            x = null;
                        }
                    }
                    else if (component is SpinEdit)
                    {
                        if ((component as SpinEdit).EditValue != null && (component as SpinEdit).EditValue.ToString() != "")
                        {
                            x = (component as SpinEdit).EditValue;
                        }
                        else
                        {
                            x = null;
                        }
                    }
                    else if (component is CheckEdit)
                    {
                        x = (component as CheckEdit).Checked;
                    }
                    else
                    {
                        x = component;
                    }
                    input.Add(x);
                }
            }

            // Each output must be non-null, since its exact type is read. The ComboBoxEdit test
            // stands apart from the chain below, but exact-type tests keep the four cases
            // exclusive.
            foreach (object component in outputParameters)
            {
                if (component.GetType() == typeof(ComboBoxEdit))
                {
                    (component as ComboBoxEdit).LoadValues(dataSourceName, input);
                }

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
        /// async void: the caller regains control at the first awaited grid load and cannot await
        /// the whole call, so code right after QueryGrid may run before the grids are filled, and
        /// the busy status added below stays until every output has been handled. Outputs of types
        /// other than Grid and GridSearchEdit are ignored.
        /// </summary>
        public async void QueryGrid(DataSourceNameGrid dataSourceName, object[] inputParameters = null, object[] outputParameters = null)
        {
            if (outputParameters == null)
            {
                return;
            }

            // Added only after the null check, so the early return leaves no status behind.
            string statusId = StatusModel.AddStatus("Prebieha komunikácia s DB", true);

            List<Object> input = new List<Object>();
            if (inputParameters != null)
            {
                foreach (object component in inputParameters)
                {
                    Object x = null;
                    if (component == null)
                    {
                        x = null;
                    }
                    else if (component.GetType() == typeof(TextEdit))
                    {
                        if ((component as TextEdit).Properties.Mask.MaskType == MaskType.Numeric)
                        {
                            try
                            {
                                x = Convert.ToDouble((component as TextEdit).EditValue, System.Globalization.CultureInfo.InvariantCulture);
                            }
                            catch
                            {
                                x = null;
                            }
                        }
                        else
                        {
                            x = (component as TextEdit).Text;
                        }
                    }
                    else if (component.GetType() == typeof(MemoEdit))
                    {
                        x = (component as MemoEdit).Text;
                    }
                    else if (component.GetType() == typeof(GridSearchEdit))
                    {
                        if ((component as GridSearchEdit).EditValue is ItemWithCaption)
                        {
                            x = ((component as GridSearchEdit).EditValue as ItemWithCaption).Value;
                        }
                        else
                        {
                            x = null;
                        }
                    }
                    else if (component is ComboBoxEdit)
                    {
                        if ((component as ComboBoxEdit).SelectedItem != null)
                        {
                            x = ((component as ComboBoxEdit).SelectedItem as ItemWithCaption).Value;
                        }
                        else
                        {
                            x = null;
                        }
                    }
                    else if (component is CheckedListBoxControl)
                    {
                        // Checked lists send the values of checked items only, as in
                        // GetNamesAndValuesFromComponents, not the per-item tuples of Query.
                        if ((component as CheckedListBoxControl).Properties.GetCheckedItems() != null)
                        {
                            List<Object> result1 = new List<Object>();
                            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in (component as CheckedListBoxControl).Properties.Items)
                            {
                                if (item.CheckState == CheckState.Checked)
                                {
                                    result1.Add(item.Value);
                                }
                            }
                            x = result1;
                        }
                        else
                        {
                            x = null;
                        }
                    }
                    else if (component is SearchCheckedListBoxControl)
                    {
                        if ((component as SearchCheckedListBoxControl).Properties.GetCheckedItems() != null)
                        {
                            List<Object> result1 = new List<Object>();
                            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in (component as SearchCheckedListBoxControl).Properties.Items)
                            {
                                if (item.CheckState == CheckState.Checked)
                                {
                                    result1.Add(item.Value);
                                }
                            }
                            x = result1;
                        }
                        else
                        {
                            x = null;
                        }
                    }
                    else if (component is SearchComboBoxEdit)
                    {
                        if ((component as SearchComboBoxEdit).SelectedItem != null)
                        {
                            x = ((component as SearchComboBoxEdit).SelectedItem as ItemWithCaption).Value;
                        }
                        else
                        {
                            x = null;
                        }
                    }
                    else if (component is DateEdit)
                    {
                        if ((component as DateEdit).EditValue != null && (component as DateEdit).EditValue.ToString() != "")
                        {
                            x = (component as DateEdit).EditValue;
                        }
                        else
                        {
                            x = null;
                        }
                    }
                    else if (component is SpinEdit)
                    {
                        if ((component as SpinEdit).EditValue != null && (component as SpinEdit).EditValue.ToString() != "")
                        {
                            x = (component as SpinEdit).EditValue;
                        }
                        else
                        {
                            x = null;
                        }
                    }
                    else if (component is CheckEdit)
                    {
                        x = (component as CheckEdit).Checked;
                    }
                    else
                    {
                        x = component;
                    }
                    input.Add(x);
                }
            }

            foreach (object component in outputParameters)
            {
                // Grids load one after another, each awaited before the next output; a
                // GridSearchEdit's load is called without await.
                if (component.GetType() == typeof(Grid))
                {
                    await (component as Grid).LoadValues(dataSourceName, input);
                }
                else if (component.GetType() == typeof(GridSearchEdit))
                {
                    (component as GridSearchEdit).LoadValues(dataSourceName, input);

                    // A nullable editor gets a delete button at the front. With two or more
                    // buttons the first is removed before inserting, so repeated loads replace the
                    // delete button rather than stacking it: an editor with one button becomes
                    // [delete, original] on the first load and stays so on later ones.
                    if ((component as GridSearchEdit).Nullable)
                    {
                        if ((component as GridSearchEdit).Properties.Buttons.Count >= 2)
                        {
                            (component as GridSearchEdit).Properties.Buttons.RemoveAt(0);
                        }

                        (component as GridSearchEdit).Properties.Buttons.Insert(0, new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete));
                    }
                }
            }

            // Runs once the last output has been handled, after any awaited grid loads.
            StatusModel.RemoveStatus(statusId);
        }

        /// <summary>
        /// Query's pattern for the file data sources, calling "QueryFile"; inputs are read and
        /// outputs filled as in CreateReport, with the display error on failure. LoadFile calls it
        /// with no outputs and takes the first reply value as the file bytes.
        /// </summary>
        public List<Tuple<string, object>> QueryFile(DataSourceNameFiles dataSourceName, object[] inputParameters = null, object[] outputParameters = null)
        {
            string statusId = StatusModel.AddStatus("Prebieha komunikácia s DB", true);

            List<Tuple<string, object>> result = null;
            List<Object> input = new List<Object>();

            #region inputs

            if (inputParameters != null)
            {
                foreach (object component in inputParameters)
                {
                    Object x = null;
                    if (component == null)
                    {
                        x = null;
                    }
                    else if (component.GetType() == typeof(TextEdit))
                    {
                        if ((component as TextEdit).Properties.Mask.MaskType == MaskType.Numeric)
                        {
                            try
                            {
                                x = Convert.ToDouble((component as TextEdit).EditValue, System.Globalization.CultureInfo.InvariantCulture);
                            }
                            catch
                            {
                                x = null;
                            }
                        }
                        else
                        {
                            x = (component as TextEdit).Text;
                        }
                    }
                    else if (component.GetType() == typeof(MemoEdit))
                    {
                        x = (component as MemoEdit).Text;
                    }
                    else if (component.GetType() == typeof(GridSearchEdit))
                    {
                        if ((component as GridSearchEdit).EditValue is ItemWithCaption)
                        {
                            x = ((component as GridSearchEdit).EditValue as ItemWithCaption).Value;
                        }
                        else
                        {
                            x = null;
                        }
                    }
                    else if (component.GetType() == typeof(Grid))
                    {
                        if (component is Grid)
                        {
                            x = (component as Grid).gridControl.DataSource;
                        }
                        else
                        {
                            x = null;
                        }
                    }
                    else if (component is ComboBoxEdit)
                    {
                        if ((component as ComboBoxEdit).SelectedItem != null)
                        {
                            x = ((component as ComboBoxEdit).SelectedItem as ItemWithCaption).Value;
                        }
                        else
                        {
                            x = null;
                        }
                    }
                    else if (component is SearchComboBoxEdit)
                    {
                        if ((component as SearchComboBoxEdit).SelectedItem != null)
                        {
                            x = ((component as SearchComboBoxEdit).SelectedItem as ItemWithCaption).Value;
                        }
                        else
                        {
                            x = null;
                        }
                    }
                    else if (component is DateEdit)
                    {
                        if ((component as DateEdit).EditValue != null && (component as DateEdit).EditValue.ToString() != "")
                        {
                            x = (component as DateEdit).EditValue;
                        }
                        else
                        {
                            x = null;
                        }
                    }
                    else if (component is SpinEdit)
                    {
                        if ((component as SpinEdit).EditValue != null && (component as SpinEdit).EditValue.ToString() != "")
                        {
                            x = (component as SpinEdit).EditValue;
                        }
                        else
                        {
                            x = null;
                        }
                    }
                    else if (component is CheckEdit)
                    {
                        x = (component as CheckEdit).Checked;
                    }
                    else if (component is CheckedListBoxControl)
                    {
                        if ((component as CheckedListBoxControl).Properties.GetCheckedItems() != null)
                        {
                            List<Tuple<int, string, bool>> result1 = new List<Tuple<int, string, bool>>();
                            for (int i = 0; i < (component as CheckedListBoxControl).Properties.Items.Count; i++)
                            {
                                int itemId = (int)(component as CheckedListBoxControl).Properties.Items[i].Value;
                                string text = (component as CheckedListBoxControl).Properties.Items[i].Description;
                                bool isValueset = ((component as CheckedListBoxControl).Properties.Items[i].CheckState == CheckState.Checked) ? true : false;
                                result1.Add(new Tuple<int, string, bool>(itemId, text, isValueset));
                            }
                            x = result1.ToArray();
                        }
                    }
                    else if (component is SearchCheckedListBoxControl)
                    {
                        if ((component as SearchCheckedListBoxControl).Properties.GetCheckedItems() != null)
                        {
                            List<Tuple<int, string, bool>> result1 = new List<Tuple<int, string, bool>>();
                            for (int i = 0; i < (component as SearchCheckedListBoxControl).Properties.Items.Count; i++)
                            {
                                int itemId = (int)(component as SearchCheckedListBoxControl).Properties.Items[i].Value;
                                string text = (component as SearchCheckedListBoxControl).Properties.Items[i].Description;
                                bool isValueset = ((component as SearchCheckedListBoxControl).Properties.Items[i].CheckState == CheckState.Checked) ? true : false;
                                result1.Add(new Tuple<int, string, bool>(itemId, text, isValueset));
                            }
                            x = result1.ToArray();
                        }
                    }
                    else
                    {
                        x = component;
                    }

                    input.Add(x);
                }
            }

            #endregion // inputs

            ServiceUtils<elmeVio.CarRental.Services.IComponentsService, ResponseContract<List<Tuple<string, object>>>> client = new ServiceUtils<elmeVio.CarRental.Services.IComponentsService, ResponseContract<List<Tuple<string, object>>>>();
            var ret = client.Call("QueryFile", new object[] { dataSourceName, input });

            if (ret != null && ret.Response != null)
            {
                result = new List<Tuple<string, object>>();
                for (int i = 0; i < ret.Response.Count; i++)
                {
                    try
                    {
                        if (outputParameters != null && i < outputParameters.Length && outputParameters[i] != null)
                        {
                            Object component = outputParameters[i];
                            if (component.GetType() == typeof(TextEdit))
                            {
                                (component as TextEdit).Properties.Mask.UseMaskAsDisplayFormat = true;
                                if ((component as TextEdit).Properties.Mask.MaskType == MaskType.None && (component as TextEdit).Properties.ReadOnly)
                                {
                                    if (ret.Response[i].Item2 is int)
                                    {
                                        (component as TextEdit).Properties.Mask.MaskType = MaskType.Numeric;
                                        (component as TextEdit).Properties.Mask.EditMask = "d";
                                    }

                                    if (ret.Response[i].Item2 is decimal)
                                    {
                                        (component as TextEdit).Properties.Mask.MaskType = MaskType.Numeric;
                                        (component as TextEdit).Properties.Mask.EditMask = "F2";
                                    }
                                }
                                (component as TextEdit).EditValue = ret.Response[i].Item2;
                            }
                            else if (component.GetType() == typeof(MemoEdit))
                            {
                                (component as MemoEdit).Text = Convert.ToString(ret.Response[i].Item2);
                            }
                            else if (component.GetType() == typeof(SpinEdit))
                            {
                                (component as SpinEdit).EditValue = ret.Response[i].Item2;
                            }
                            else if (component.GetType() == typeof(GridSearchEdit))
                            {
                                if (ret.Response[i].Item2 is ItemWithCaption || ret.Response[i].Item2 == null)
                                {
                                    (component as GridSearchEdit).EditValue = ret.Response[i].Item2;
                                }
                                else
                                {
                                    (component as GridSearchEdit).EditValue = new ItemWithCaption(ret.Response[i].Item2, "{id=" + ret.Response[i].Item2.ToString() + "}");
                                }
                            }
                            else if (component is DevExpress.XtraEditors.LabelControl)
                            {
                                (component as DevExpress.XtraEditors.LabelControl).Text = Convert.ToString(ret.Response[i].Item2);
                            }
                            else if (component is CheckEdit)
                            {
                                if (ret.Response[i].Item2 == DBNull.Value || ret.Response[i].Item2 == null)
                                {
                                    (component as CheckEdit).Checked = false;
                                }
                                else
                                {
                                    (component as CheckEdit).Checked = Convert.ToBoolean(ret.Response[i].Item2);
                                }
                            }
                            else if (component is ComboBoxEdit)
                            {
                                if ((component as ComboBoxEdit).Properties.Items.Contains(ret.Response[i].Item2))
                                {
                                    (component as ComboBoxEdit).SelectedItem = ret.Response[i].Item2;
                                }
                                else
                                {
                                    (component as ComboBoxEdit).SelectedItem = null;
                                }
                            }
                            else if (component is SearchComboBoxEdit)
                            {
                                if ((component as SearchComboBoxEdit).Properties.Items.Contains(ret.Response[i].Item2))
                                {
                                    (component as SearchComboBoxEdit).SelectedItem = ret.Response[i].Item2;
                                }
                                else
                                {
                                    (component as SearchComboBoxEdit).SelectedItem = null;
                                }
                            }
                            else if (component is DateEdit)
                            {
                                if (ret.Response[i].Item2 == DBNull.Value || ret.Response[i].Item2 == null)
                                {
                                    (component as DateEdit).EditValue = null;
                                }
                                else
                                {
                                    (component as DateEdit).DateTime = Convert.ToDateTime(ret.Response[i].Item2);
                                }
                            }
                            else if (component is Grid)
                            {
                                if (ret.Response[i].Item2 == DBNull.Value || ret.Response[i].Item2 == null)
                                {
                                    (component as Grid).gridControl.DataSource = null;
                                }
                                else
                                {
                                    (component as Grid).gridControl.DataSource = ret.Response[i].Item2 as System.Data.DataTable;
                                }
                            }
                            else if (component is CheckedListBoxControl)
                            {
                                if (ret.Response[i].Item2 == null)
                                {
                                    (component as CheckedListBoxControl).Properties.Items.Clear();
                                }
                                else
                                {
                                    int[] checkedIds = ret.Response[i].Item2 as int[];
                                    for (int j = 0; j < (component as CheckedListBoxControl).Properties.Items.Count; j++)
                                    {
                                        var val = false;
                                        foreach (int checkedId in checkedIds)
                                        {
                                            if ((int)(component as CheckedListBoxControl).Properties.Items[j].Value == checkedId)
                                            {
                                                val = true;
                                                break;
                                            }
                                        }
                                        (component as CheckedListBoxControl).Properties.Items[j].CheckState = val ? CheckState.Checked : CheckState.Unchecked;
                                    }
                                }
                            }
                            else if (component is SearchCheckedListBoxControl)
                            {
                                if (ret.Response[i].Item2 == null)
                                {
                                    (component as SearchCheckedListBoxControl).Properties.Items.Clear();
                                }
                                else
                                {
                                    int[] checkedIds = ret.Response[i].Item2 as int[];
                                    for (int j = 0; j < (component as SearchCheckedListBoxControl).Properties.Items.Count; j++)
                                    {
                                        var val = false;
                                        foreach (int checkedId in checkedIds)
                                        {
                                            if ((int)(component as SearchCheckedListBoxControl).Properties.Items[j].Value == checkedId)
                                            {
                                                val = true;
                                                break;
                                            }
                                        }
                                        (component as SearchCheckedListBoxControl).Properties.Items[j].CheckState = val ? CheckState.Checked : CheckState.Unchecked;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Utils.Default.Log(LogLevel.Error, "Chyba zobrazovania udajov", ex);
                        MessageBox.Show("Chyba zobrazovania údajov.", "Aplikačná chyba", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    result.Add(new Tuple<string, object>(ret.Response[i].Item1, ret.Response[i].Item2));
                }
            }

            StatusModel.RemoveStatus(statusId);

            return result;
        }

        /// <summary>
        /// Query, rozšírená o možnosť uložiť dáta na disk
        /// </summary>
        /// <param name="dataSourceName"></param>
        /// <param name="inputParameters"></param>
        /// <param name="outputParameters"></param>
        public async void QueryGridExportXls(DataSourceNameGridXLS dataSourceName, object[] inputParameters = null, object[] outputParameters = null)
        {
            // async void like QueryGrid, with no busy status: returns at once without outputs, and
            // otherwise each output of exactly type Grid exports in turn, awaited; an exception
            // from one grid's export is caught so the others still run, and the caller hears of no
            // failure.
            if (outputParameters == null)
            {
                return;
            }

            List<Object> input = new List<Object>();
            if (inputParameters != null)
            {
                foreach (object component in inputParameters)
                {
                    Object x = null;
                    if (component == null)
                    {
                        x = null;
                    }
                    else if (component.GetType() == typeof(TextEdit))
                    {
                        if ((component as TextEdit).Properties.Mask.MaskType == MaskType.Numeric)
                        {
                            try
                            {
                                x = Convert.ToDouble((component as TextEdit).EditValue, System.Globalization.CultureInfo.InvariantCulture);
                            }
                            catch
                            {
                                x = null;
                            }
                        }
                        else
                        {
                            x = (component as TextEdit).Text;
                        }
                    }
                    else if (component.GetType() == typeof(MemoEdit))
                    {
                        x = (component as MemoEdit).Text;
                    }
                    else if (component.GetType() == typeof(GridSearchEdit))
                    {
                        if ((component as GridSearchEdit).EditValue is ItemWithCaption)
                        {
                            x = ((component as GridSearchEdit).EditValue as ItemWithCaption).Value;
                        }
                        else
                        {
                            x = null;
                        }
                    }
                    else if (component is ComboBoxEdit)
                    {
                        if ((component as ComboBoxEdit).SelectedItem != null)
                        {
                            x = ((component as ComboBoxEdit).SelectedItem as ItemWithCaption).Value;
                        }
                        else
                        {
                            x = null;
                        }
                    }
                    else if (component is SearchComboBoxEdit)
                    {
                        if ((component as SearchComboBoxEdit).SelectedItem != null)
                        {
                            x = ((component as SearchComboBoxEdit).SelectedItem as ItemWithCaption).Value;
                        }
                        else
                        {
                            x = null;
                        }
                    }
                    else if (component is DateEdit)
                    {
                        if ((component as DateEdit).EditValue != null && (component as DateEdit).EditValue.ToString() != "")
                        {
                            x = (component as DateEdit).EditValue;
                        }
                        else
                        {
                            x = null;
                        }
                    }
                    else if (component is SpinEdit)
                    {
                        if ((component as SpinEdit).EditValue != null && (component as SpinEdit).EditValue.ToString() != "")
                        {
                            x = (component as SpinEdit).EditValue;
                        }
                        else
                        {
                            x = null;
                        }
                    }
                    else if (component is CheckEdit)
                    {
                        x = (component as CheckEdit).Checked;
                    }
                    else
                    {
                        x = component;
                    }
                    input.Add(x);
                }
            }

            foreach (object component in outputParameters)
            {
                if (component.GetType() == typeof(Grid))
                {
                    try
                    {
                        await (component as Grid).ExportValuesXLS(dataSourceName, input);
                    }
                    catch (Exception)
                    { }
                }
            }
        }

        /// <summary>
        /// Query, rozšírená o možnosť uložiť dáta na disk
        /// </summary>
        /// <param name="dataSourceName"></param>
        /// <param name="inputParameters"></param>
        /// <param name="outputParameters"></param>
        public async void QueryGridExportTXT(DataSourceNameGridTXT dataSourceName, object[] inputParameters = null, object[] outputParameters = null)
        {
            // Returns at once without outputs. Otherwise the export is requested from the service
            // directly through the awaited "QueryGridExportTXTAsync" call, whose reply is not
            // read; a cancellation returns quietly and any other exception is caught, so the
            // caller, which cannot await an async void, sees neither.
            if (outputParameters == null)
            {
                return;
            }

            List<Object> input = new List<Object>();
            if (inputParameters != null)
            {
                foreach (object component in inputParameters)
                {
                    Object x = null;
                    if (component == null)
                    {
                        x = null;
                    }
                    else if (component.GetType() == typeof(TextEdit))
                    {
                        if ((component as TextEdit).Properties.Mask.MaskType == MaskType.Numeric)
                        {
                            try
                            {
                                x = Convert.ToDouble((component as TextEdit).EditValue, System.Globalization.CultureInfo.InvariantCulture);
                            }
                            catch
                            {
                                x = null;
                            }
                        }
                        else
                        {
                            x = (component as TextEdit).Text;
                        }
                    }
                    else if (component.GetType() == typeof(MemoEdit))
                    {
                        x = (component as MemoEdit).Text;
                    }
                    else if (component.GetType() == typeof(GridSearchEdit))
                    {
                        if ((component as GridSearchEdit).EditValue is ItemWithCaption)
                        {
                            x = ((component as GridSearchEdit).EditValue as ItemWithCaption).Value;
                        }
                        else
                        {
                            x = null;
                        }
                    }
                    else if (component is ComboBoxEdit)
                    {
                        if ((component as ComboBoxEdit).SelectedItem != null)
                        {
                            x = ((component as ComboBoxEdit).SelectedItem as ItemWithCaption).Value;
                        }
                        else
                        {
                            x = null;
                        }
                    }
                    else if (component is SearchComboBoxEdit)
                    {
                        if ((component as SearchComboBoxEdit).SelectedItem != null)
                        {
                            x = ((component as SearchComboBoxEdit).SelectedItem as ItemWithCaption).Value;
                        }
                        else
                        {
                            x = null;
                        }
                    }
                    else if (component is DateEdit)
                    {
                        if ((component as DateEdit).EditValue != null && (component as DateEdit).EditValue.ToString() != "")
                        {
                            x = (component as DateEdit).EditValue;
                        }
                        else
                        {
                            x = null;
                        }
                    }
                    else if (component is SpinEdit)
                    {
                        if ((component as SpinEdit).EditValue != null && (component as SpinEdit).EditValue.ToString() != "")
                        {
                            x = (component as SpinEdit).EditValue;
                        }
                        else
                        {
                            x = null;
                        }
                    }
                    else if (component is CheckEdit)
                    {
                        x = (component as CheckEdit).Checked;
                    }
                    else
                    {
                        x = component;
                    }
                    input.Add(x);
                }
            }

            try
            {
                ServiceUtils<elmeVio.CarRental.Services.IComponentsService, ResponseContract<Object>> client = new ServiceUtils<elmeVio.CarRental.Services.IComponentsService, ResponseContract<Object>>();

                await client.CallAsync("QueryGridExportTXTAsync", new object[] { dataSourceName, input });
            }
            catch (OperationCanceledException)
            {
                return;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// One poll of an export job: the first reply value of the check query says whether the
        /// export with this id is ready. Not ready: a given timer is started again so the poll
        /// repeats, and false is returned. Ready: the user picks a target file on the control's
        /// thread, the download query's first reply value is written there as bytes under a wait
        /// form, and true is returned; only a failed download or write shows a message and returns
        /// false.
        /// </summary>
        public bool Check_exportXLS(int? export_Id, System.Windows.Forms.Control control, System.Timers.Timer timer = null)
        {
            List<Tuple<string, object>> result = Query(DataSourceNameQuery.ExportXLSCheck, new object[] { export_Id });
            // Convert.ToBoolean turns a null first value into false, so a null flag counts as not
            // ready.
            if (result != null && result.Count > 0 && Convert.ToBoolean(result.ElementAt(0).Item2))
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "Execl files (*.xlsx)|*.xlsx";
                sfd.FilterIndex = 0;
                sfd.RestoreDirectory = true;
                sfd.CreatePrompt = true;
                sfd.Title = "Export Excel File To";

                try
                {
                    // Invoke runs the dialog on the thread that owns control and blocks until it
                    // closes, so this method can be called from a System.Timers.Timer thread.
                    control.Invoke(new Action(() =>
                    {
                        sfd.ShowDialog();
                    }));

                    // A cancelled dialog leaves no file name, so nothing is downloaded and the
                    // method still returns true.
                    if (!sfd.FileName.Equals(""))
                    {
                        // The wait form covers only the download and write and is closed on both
                        // the success and the failure path.
                        SplashScreenManager.ShowForm(typeof(WaitForm1));
                        try
                        {
                            List<Tuple<string, object>> data = Query(DataSourceNameQuery.ExportXLSDownload, new object[] { export_Id });
                            if (data != null)
                            {
                                // A reply without entries makes ElementAt throw, and a first value
                                // that is not a byte array makes WriteAllBytes throw; both land in
                                // the catch below, which shows the message, closes the wait form
                                // and returns false.
                                System.IO.File.WriteAllBytes(sfd.FileName, data.ElementAt(0).Item2 as byte[]);
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Požadované dáta sa nepodarilo uložiť na lokálny disk Vášho počítača.\r\n Detail chyby: " + ex.Message);
                            SplashScreenManager.CloseForm();
                            return false;
                        }
                        SplashScreenManager.CloseForm();
                    }
                }
                catch (Exception)
                { }

                return true;
            }
            else
            {
                // Restarting only here means polling stops once the export has been offered for
                // saving.
                if (timer != null)
                {
                    timer.Start();
                }
                return false;
            }
        }

        /// <summary>
        /// The same poll as Check_exportXLS with the same check and download queries; only the
        /// dialog filter and title differ.
        /// </summary>
        public bool Check_exportTXT(int? export_Id, System.Windows.Forms.Control control, System.Timers.Timer timer = null)
        {
            List<Tuple<string, object>> result = Query(DataSourceNameQuery.ExportXLSCheck, new object[] { export_Id });
            if (result != null && result.Count > 0 && Convert.ToBoolean(result.ElementAt(0).Item2))
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "Text files (*.txt)|*.txt";
                sfd.FilterIndex = 0;
                sfd.RestoreDirectory = true;
                sfd.CreatePrompt = true;
                sfd.Title = "Export Text File To";

                try
                {
                    control.Invoke(new Action(() =>
                    {
                        sfd.ShowDialog();
                    }));

                    if (!sfd.FileName.Equals(""))
                    {
                        SplashScreenManager.ShowForm(typeof(WaitForm1));
                        try
                        {
                            List<Tuple<string, object>> data = Query(DataSourceNameQuery.ExportXLSDownload, new object[] { export_Id });
                            if (data != null)
                            {
                                System.IO.File.WriteAllBytes(sfd.FileName, data.ElementAt(0).Item2 as byte[]);
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Požadované dáta sa nepodarilo uložiť na lokálny disk Vášho počítača.\r\n Detail chyby: " + ex.Message);
                            SplashScreenManager.CloseForm();
                            return false;
                        }
                        SplashScreenManager.CloseForm();
                    }
                }
                catch (Exception)
                { }

                return true;
            }
            else
            {
                if (timer != null)
                {
                    timer.Start();
                }
                return false;
            }
        }

        /// <summary>
        /// The same poll again, with a PDF filter and title.
        /// </summary>
        public bool Check_exportPDF(int? export_Id, System.Windows.Forms.Control control, System.Timers.Timer timer = null)
        {
            List<Tuple<string, object>> result = Query(DataSourceNameQuery.ExportXLSCheck, new object[] { export_Id });
            if (result != null && result.Count > 0 && Convert.ToBoolean(result.ElementAt(0).Item2))
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "PDF files (*.pdf)|*.pdf";
                sfd.FilterIndex = 0;
                sfd.RestoreDirectory = true;
                sfd.CreatePrompt = true;
                sfd.Title = "Export PDF file To";

                try
                {
                    control.Invoke(new Action(() =>
                    {
                        sfd.ShowDialog();
                    }));

                    if (!sfd.FileName.Equals(""))
                    {
						DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(WaitForm1));
						try
                        {
                            List<Tuple<string, object>> data = Query(DataSourceNameQuery.ExportXLSDownload, new object[] { export_Id });
                            if (data != null)
                            {
                                System.IO.File.WriteAllBytes(sfd.FileName, data.ElementAt(0).Item2 as byte[]);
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
                { }

                return true;
            }
            else
            {
                if (timer != null)
                {
                    timer.Start();
                }
                return false;
            }
        }
        #endregion // CIS

        #region CALL_SHAPES

        /// <summary>
        /// The views pass a helper's values and the controls it fills as one argument list, named
        /// params_ and components where they name them: Query(name, id, ctrl1, ctrl2),
        /// Query(name, new object[] { a, b }, ctrl1), QueryGrid(name, dict, grid),
        /// Query(name, id, new List&lt;BaseComponent&gt; { ... }). The values come first (an object[] is the
        /// list of values, and a control in it is read); the first control, or list of controls, starts
        /// the outputs.
        /// </summary>
        private static void SplitArguments(object params_, object[] components, out object[] inputs, out object[] outputs)
        {
            // Example: Query(name, 5, "x", edit1, label2) gives inputs [5, "x"] and outputs
            // [edit1, label2], while Query(name, new object[] { a, b }, edit1) keeps [a, b] as the
            // inputs and makes every component an output. A null first value becomes the single
            // input [null].
            inputs = params_ as object[] ?? new[] { params_ };
            int first = 0;
            if (!(params_ is object[]) && components != null)
            {
                while (first < components.Length && !IsOutput(components[first])) first++;
                inputs = inputs.Concat(components.Take(first)).ToArray();
            }
            // Lists of controls are flattened into single outputs, while a Component is kept whole
            // even when it is enumerable; a null component list gives null outputs. Example: a
            // List<BaseComponent> of three controls becomes three outputs.
            outputs = components?.Skip(first).SelectMany(o => o is IEnumerable<object> list && !(o is Component) ? list : new[] { o }).ToArray();
        }

        private static bool IsOutput(object argument)
        {
            // Any Component counts, so every control starts the outputs; a collection counts only
            // when typed as Components or BaseComponents, so a List<object> of controls stays
            // among the values unless a control precedes it.
            return argument is Component || argument is IEnumerable<Component> || argument is IEnumerable<BaseComponent>;
        }

        /// <summary>
        /// These overloads take over when the second argument is a single value or the rest does
        /// not fit two object arrays; a call with two object arrays binds the array overload
        /// directly.
        /// </summary>
        public List<Tuple<string, object>> Query(DataSourceNameQuery queryName, object params_, params object[] components)
        {
            SplitArguments(params_, components, out var inputs, out var outputs);
            return Query(queryName, inputs, outputs);
        }

        /// <summary>
        /// Every argument after the name is a value here: OpenReport(name, id, null) sends the null too.
        /// </summary>
        public List<Tuple<string, object>> OpenReport(DataSourceNameReport queryName, object params_, params object[] components)
        {
            // Query and the other overloads, by contrast, pass a null component list on as null
            // outputs.
            SplitArguments(params_, components ?? new object[] { null }, out var inputs, out var outputs);
            return OpenReport(queryName, inputs, outputs);
        }

        public void QueryCis(DataSourceNameCis dataSourceName, object params_, params object[] components)
        {
            SplitArguments(params_, components, out var inputs, out var outputs);
            QueryCis(dataSourceName, inputs, outputs);
        }

        public void QueryGrid(DataSourceNameGrid dataSourceName, object params_, params object[] components)
        {
            SplitArguments(params_, components, out var inputs, out var outputs);
            QueryGrid(dataSourceName, inputs, outputs);
        }

        public List<Tuple<string, object>> QueryFile(DataSourceNameFiles dataSourceName, object params_, params object[] components)
        {
            SplitArguments(params_, components, out var inputs, out var outputs);
            return QueryFile(dataSourceName, inputs, outputs);
        }

        public void QueryGridExportXls(DataSourceNameGridXLS dataSourceName, object params_, params object[] components)
        {
            SplitArguments(params_, components, out var inputs, out var outputs);
            QueryGridExportXls(dataSourceName, inputs, outputs);
        }

        #endregion // CALL_SHAPES

        #region FILES

        /// <summary>
        /// Lets the user pick one image file and returns its bytes and name parts with this view's Id
        /// and the given table name, as the upload data sources read them; null if cancelled.
        /// </summary>
        public Dictionary<string, object> ChoosePhotoToUpload(string inTableName)
        {
            return ChooseUpload(inTableName, "Image files (*.jpg, *.jpeg, *.jpe, *.jfif, *.png) | *.jpg; *.jpeg; *.jpe; *.jfif; *.png");
        }

        /// <summary>
        /// Same upload dictionary as ChoosePhotoToUpload, with a filter that also admits text,
        /// spreadsheet, document and PDF files.
        /// </summary>
        public Dictionary<string, object> ChooseFileToUpload(string inTableName)
        {
            return ChooseUpload(inTableName, "Supported files (*.jpg, *.jpeg, *.jpe, *.jfif, *.png, *.txt, *.xls, *.xlsx, *.doc, *.docx, *.pdf ) | *.jpg; *.jpeg; *.jpe; *.jfif; *.png; *.txt; *.xls; *.xlsx; *.doc; *.docx; *.pdf");
        }

        private Dictionary<string, object> ChooseUpload(string inTableName, string filter)
        {
            // Example: picking dir\car.png gives fileName "car", fileExtension ".png" and filePath
            // "dir"; the whole file is read into fileContent in one go.
            OpenFileDialog ofd = new OpenFileDialog { Filter = filter, Title = "Upload File To" };
            // Any result but OK returns null, before anything is read.
            if (ofd.ShowDialog() != DialogResult.OK)
            {
                return null;
            }
            // For a record not saved yet the view's Id, and so "id", is null.
            return new Dictionary<string, object>
            {
                { "fileContent", File.ReadAllBytes(ofd.FileName) },
                { "fileName", Path.GetFileNameWithoutExtension(ofd.FileName) },
                { "fileExtension", Path.GetExtension(ofd.FileName) },
                { "filePath", Path.GetDirectoryName(ofd.FileName) },
                { "id", Id },
                { "tableName", inTableName },
            };
        }

        /// <summary>
        /// The stored photo's bytes (small: its reduced copy), or null when there is no id or no reply.
        /// </summary>
        protected byte[] LoadFile(int? fileId, bool small)
        {
            if (fileId.HasValue)
            {
                // The id and the small flag are the two inputs, with no outputs to fill; the first
                // reply value is cast straight to byte[].
                List<Tuple<string, object>> loadedFile = QueryFile(DataSourceNameFiles.PhotoDownload, new object[] { fileId, small }, null);
                if (loadedFile != null && loadedFile.Count > 0)
                {
                    return (byte[])loadedFile[0].Item2;
                }
            }
            return null;
        }

        /// <summary>
        /// The wait window between grid searches; a second show or a close without one does no harm.
        /// </summary>
        protected void ShowWait()
        {
            SplashScreenManager.ShowForm(typeof(WaitForm1));
        }

        protected void CloseWait()
        {
            SplashScreenManager.CloseForm();
        }

        #endregion // FILES

        #endregion // QUERIES

        #region Attributes

        /// <summary>
        /// Raised by both save handlers after a successful Save; in the plain save path the view
        /// has already switched to detail mode and refreshed.
        /// </summary>
        public event EventHandler ViewSaved;

        /// <summary>
        /// Raised only on the save-and-close path, right after ViewSaved; this class raises it but
        /// does not close itself.
        /// </summary>
        public event EventHandler ViewClosed;

        #endregion // Attributes
        #region VALIDATION_PROVIDER

        /// <summary>
        /// The provider from the last ValidateView: null before the first validation and after
        /// back-to-detail or refresh. Subclasses add rules to it in CustomValidations, since
        /// ValidateView creates it before calling that hook.
        /// </summary>
        protected DXValidationProvider actualValidationProvider;
        #endregion // VALIDATION_PROVIDER
        #region CONTROLS

        private System.ComponentModel.IContainer components;

        private DevExpress.XtraEditors.SimpleButton saveButton;

        private DevExpress.XtraEditors.SimpleButton editButton;

        private DevExpress.XtraEditors.SimpleButton refreshButton;

        protected DevExpress.XtraEditors.SimpleButton saveCloseButton;

        private DevExpress.XtraBars.BarLargeButtonItem saveButtonTab;

        private DevExpress.XtraBars.BarLargeButtonItem editButtonTab;

        private DevExpress.XtraBars.BarLargeButtonItem refreshButtonTab;

        private DevExpress.XtraBars.BarLargeButtonItem backDetailButtonTab;

        /// <summary>
        /// The handlers disable and re-enable every entry of both lists, and UpdateButtons walks
        /// them for the extra, tagged ones.
        /// </summary>
        public List<DevExpress.XtraEditors.SimpleButton> StandardButtons;

        public List<DevExpress.XtraBars.BarLargeButtonItem> StandardButtonsTab;

        #endregion // CONTROLS
        #region ACCESS_RIGHTS

        /// <summary>
        /// Uchováva informaciu o tom či je view ulozene
        /// </summary>
        private bool isViewSaved;

        /// <summary>
        /// Uchováva informaciu o tom či je view zmenené
        /// </summary>
        private bool isViewChanged;

        /// <summary>
        /// Starts null: until ViewMode is first assigned, Behaviours does nothing, UpdateButtons
        /// hides the standard buttons and ActualModeCaption returns CustomModeCaption.
        /// </summary>
        private BaseViewMode? viewMode = new BaseViewMode?();
        #endregion // ACCESS_RIGHTS

        #region CUSTOM_PRIVATE_METHODS

        /// <summary>
        /// Default means no right is needed, so until a right is set, save and edit show by mode
        /// and flags alone and no LoginModel is resolved.
        /// </summary>
        private AccessRight saveButtonAccessRight = AccessRight.Default;

        private AccessRight editButtonAccessRight = AccessRight.Default;

        #endregion // CUSTOM_PRIVATE_METHODS
    }
}
