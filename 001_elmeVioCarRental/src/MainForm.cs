/*
 * The main window of the program: it first shows only a login page in the tab control, and after a
 * successful login it reveals the side accordion menu and the top button bar, filtered by the
 * logged user's access rights, and opens a default view. Menu clicks check an access right again
 * and ask ControllerUtils.Default to open views as tabs; each tab keeps its BaseView in Tag, which
 * closing a tab, logging out and switching tabs all read. Status updates from StatusModel arrive
 * as events and are passed to the UI thread to change the status caption and progress bar. The
 * three models are filled by Unity property injection, and MainForm_Load subscribes to their
 * events, so they must be set before the form loads.
 */
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using elmeVio.CarRental.Components;
using elmeVio.CarRental.Models;
using elmeVio.CarRental.Properties;
using elmeVio.BriraTro.Shared;
using elmeVio.BriraTro.Shared.Enums;
using elmeVio.CarRental.Views;
using Microsoft.Practices.Unity;
using System;
using System.Deployment.Application;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace elmeVio.CarRental
{
    public partial class MainForm : XtraForm
    {
        /// <summary>
        /// Unity sets these properties only after the constructor has run, which is why nothing in
        /// the constructor touches them and event wiring waits for MainForm_Load.
        /// </summary>
        [Dependency]
        public LoginModel LoginModel { get; set; }

        [Dependency]
        public MainModel MainModel { get; set; }

        [Dependency]
        public StatusModel StatusModel { get; set; }

        public MainForm()
        {
            // The menu panel and the 5-pixel splitter start hidden, and the designer's placeholder
            // tab pages are removed, so nothing is visible until ShowLogin or a login fills the
            // form.
            InitializeComponent();
            panelControl1.Hide();
            mainTabControl.TabPages.Clear();
            panel2.Hide();
        }

        /// <summary>
        /// Every control change goes through BeginInvoke, so it runs on the UI thread whichever
        /// thread raised the event, and it is skipped while the window handle does not exist yet,
        /// because BeginInvoke needs one. A null payload leaves the status bar as it is.
        /// </summary>
        private void StatusModel_OnStatusChanged(object sender, BaseModel.ModelEventArgs e)
        {
            if (e.Data != null)
            {
                // A payload that is not a dictionary of statuses, or an empty one, clears the
                // caption and hides the progress bar.
                if (!(e.Data is System.Collections.Generic.Dictionary<string, Classes.Status>) || (e.Data as System.Collections.Generic.Dictionary<string, Classes.Status>).Count == 0)
                {
                    if (IsHandleCreated)
                    {
                        BeginInvoke((MethodInvoker)delegate
                        {
                            statusCaption.Caption = "";
                            progressBar.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                        });
                    }
                    return;
                }

                // Only the newest entry is shown: if entry A was modified at t=1 and entry B at
                // t=2, B comes first and its caption and running flag are used.
                var data = from x
                           in (e.Data as System.Collections.Generic.Dictionary<string, Classes.Status>)
                           orderby x.Value.Modified descending
                           select x;

                if (data.Count() <= 0)
                {
                    if (IsHandleCreated)
                    {
                        BeginInvoke((MethodInvoker)delegate
                        {
                            statusCaption.Caption = "";
                            progressBar.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                        });
                    }
                    return;
                }

                var last = data.First();

                // A null caption leaves the previous caption on screen, while an empty string
                // clears it.
                if (last.Value.Caption != null)
                {
                    if (IsHandleCreated)
                    {
                        BeginInvoke((MethodInvoker)delegate
                        {
                            statusCaption.Caption = last.Value.Caption;
                            statusCaption.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                        });
                    }
                }

                // A Running value of null hides the progress bar, the same as false.
                if (last.Value.Running.HasValue)
                {
                    if (IsHandleCreated)
                    {
                        BeginInvoke((MethodInvoker)delegate
                        {
                            if (last.Value.Running.Value)
                                progressBar.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                            else
                                progressBar.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                        });
                    }
                }
                else
                {
                    if (IsHandleCreated)
                    {
                        BeginInvoke((MethodInvoker)delegate
                        {
                            progressBar.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                        });
                    }
                }
            }
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // The version is appended only for a ClickOnce network deployment. Mono has no ClickOnce
            // (its System.Deployment lacks ApplicationDeployment), so there it is not looked up.
            if (Type.GetType("Mono.Runtime") == null)
            {
                AppendDeployedVersion();
            }

            // The handlers are attached before ShowLogin so that a login raised from the login
            // view already reaches LoginModel_OnLogin.
            StatusModel.OnStatusChanged += StatusModel_OnStatusChanged;
            LoginModel.OnLogin += LoginModel_OnLogin;
            LoginModel.OnLogout += LoginModel_OnLogout;

            ShowLogin();
        }

        private void AppendDeployedVersion()
        {
            // CurrentDeployment is not available outside a network deployment.
            if (ApplicationDeployment.IsNetworkDeployed)
            {
                Text += " " + ApplicationDeployment.CurrentDeployment.CurrentVersion.ToString();
            }
        }

        /// <summary>
        /// Replaces all tabs with one page that hosts a LoginView resolved from the Unity
        /// container. The tab header is hidden and the page has no close button, so the login page
        /// cannot be closed; the menu panel, splitter and button bar are hidden until login
        /// succeeds.
        /// </summary>
        private void ShowLogin()
        {
            mainTabControl.TabPages.Clear();

            var pageLogin = new XtraTabPage();

            panelControl1.Hide();
            panel2.Hide();
            standaloneBarDockControl1.Hide();

            // LOGIN
            Control pageContent = (Control)ControllerUtils.Default.UnityContainer.Resolve<LoginView>();
            pageLogin.Text = "Prihlásenie";

            mainTabControl.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;

            pageLogin.ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;

            pageContent.Dock = DockStyle.Fill;
            // The view is sized to the page before it is parented, and Dock Fill then keeps it
            // matched when the page resizes.
            pageContent.Size = pageLogin.ClientSize;
            pageContent.Parent = pageLogin;

            mainTabControl.TabPages.Add(pageLogin);
        }

        private void LoginModel_OnLogout(object sender, BaseModel.ModelEventArgs e)
        {
            // The CanClose flag on the shared controller is cleared before Close is called on the
            // form.
            ControllerUtils.Default.CanClose = false;
            Close();
        }

        /// <summary>
        /// A non-null payload counts as a successful login; a null one only puts a failed-login
        /// message into the status bar and keeps the login page.
        /// </summary>
        private void LoginModel_OnLogin(object sender, BaseModel.ModelEventArgs e)
        {
            if (e.Data != null)
            {
                panel2.Show();
                panelControl1.Show();
                standaloneBarDockControl1.Show();
                // The menu is filtered before the tabs are cleared; setVisibleMenuItems reads
                // LoginModel.LoggedUser, so that user must already be set when this event is
                // raised.
                setVisibleMenuItems();

                // Clearing removes the login page, so the default view opened next becomes the
                // only tab.
                mainTabControl.TabPages.Clear();

                mainTabControl.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;

                ShowDefault();
                // An empty status replaces any earlier failed-login message.
                StatusModel.AddStatus("");
            }
            else
            {
                StatusModel.AddStatus("Nesprávne prihlasovacie údaje");
            }
        }

        /// <summary>
        /// A top-level group becomes visible only if its Tag string equals the name of one of the
        /// user's AccessRight values; a group with no match stays hidden and its children are left
        /// untouched. Inside a matching group each child is shown when its own Tag matches some
        /// right. For example, rights AccordionMenuCars and AccordionMenuCarsSummary show the
        /// vehicle group with only its overview item, while the new-vehicle item, tagged
        /// AccordionMenuNewCar, is hidden.
        /// </summary>
        private void setVisibleMenuItems()
        {
            for (int i = 0; i < accordionControl1.Elements.Count; i++)
            {
                accordionControl1.Elements.ElementAt(i).Visible = false;
                foreach (AccessRight right in LoginModel.LoggedUser.AccessRights)
                {
                    if (accordionControl1.Elements.ElementAt(i).Tag.Equals(right.ToString()))
                    {
                        for (int j = 0; j < accordionControl1.Elements.ElementAt(i).Elements.Count; j++)
                        {
                            foreach (AccessRight right2 in LoginModel.LoggedUser.AccessRights)
                            {
                                if (accordionControl1.Elements.ElementAt(i).Elements.ElementAt(j).Tag.Equals(right2.ToString()))
                                {
                                    accordionControl1.Elements.ElementAt(i).Elements.ElementAt(j).Visible = true;
                                    break;
                                }
                                // A miss sets the item hidden, but a later match sets it visible
                                // and ends the loop, so the item ends visible exactly when any
                                // right matches its Tag.
                                accordionControl1.Elements.ElementAt(i).Elements.ElementAt(j).Visible = false;
                            }
                        }
                        accordionControl1.Elements.ElementAt(i).Visible = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The default view opens in detail mode after every successful login.
        /// </summary>
        private void ShowDefault()
        {
            ControllerUtils.Default.OpenView<DefaultView>(false, BaseViewMode.DetailMode);
        }

        // Demo

        private void ShowVelviroTestView()
        {
            ControllerUtils.Default.OpenView<VelviroTestView>(true, BaseViewMode.DetailMode, 1);
        }

        private void TestVelviroClick(object sender, EventArgs e)
        {
            ShowVelviroTestView();
        }

        /// <summary>
        /// Zatvorenie panela
        /// </summary>
        /// <param name="page">Panel na zatvorenie</param>
        private void RemovePage(XtraTabPage page)
        {
            // closeAllowed stays false when the user cancels the save prompt or when Save returns
            // false, and the method returns at once when validation fails on Yes, so in those
            // cases the tab stays open. Pages without a BaseView and views that are neither in
            // edit nor in new mode close without asking.
            bool closeAllowed = false;

            if (page.Tag is BaseView)
            {
                var view = page.Tag as BaseView;

                if (view.ViewMode == BaseViewMode.EditMode || view.ViewMode == BaseViewMode.NewMode)
                {
                    if (!view.IsViewSaved)
                    {
                        var answerSave = MessageBox.Show("Uložiť zmeny?", "Potvrdenie", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        if (answerSave == DialogResult.Yes)
                        {
                            if (!view.ValidateView()) return;

                            if (view.Save())
                            {
                                closeAllowed = true;
                            }
                        }
                        else if (answerSave == DialogResult.No)
                        {
                            closeAllowed = true;
                        }
                    }
                    else
                    {
                        closeAllowed = true;
                    }
                }
                else
                {
                    closeAllowed = true;
                }
            }
            else
            {
                closeAllowed = true;
            }

            if (closeAllowed)
            {
                int selected = mainTabControl.SelectedTabPageIndex;
                int index = mainTabControl.TabPages.IndexOf(page);

                // The view is detached from the page and from its data and then disposed before
                // the page is removed from the control.
                page.PageVisible = false;

                BaseView BaseView = page.Tag as BaseView;
                if (BaseView != null)
                {
                    BaseView.TabPage = null;
                    BaseView.Data = null;
                    BaseView.Parent = null;
                    BaseView.Dispose();
                }

                page.Tag = null;

                mainTabControl.TabPages.Remove(page);

                page = null;

                // The selection is kept on the same view where possible: with tab 2 selected,
                // closing tab 3 keeps index 2, while closing tab 1 or tab 2 moves the selection to
                // index 1.
                mainTabControl.SelectedTabPageIndex = index > selected ? selected : selected - 1;
            }
        }

        private void mainTabControl_CloseButtonClick(object sender, EventArgs e)
        {
            // The close-button event arguments are read as ClosePageButtonEventArgs to get the
            // page being closed.
            ClosePageButtonEventArgs args = e as ClosePageButtonEventArgs;

            RemovePage(args.Page as XtraTabPage);
        }

        /// <summary>
        /// Each menu handler checks its own access right again before opening a view. These rights
        /// differ from the Tag names used to show menu items, so a user needs both the right that
        /// shows the item and the right checked here for a click to open anything. Editors open in
        /// new mode, and overviews open in custom mode with 0.
        /// </summary>
        private void accordionControlNovyZakaznik_Click(object sender, EventArgs e)
        {
            if (LoginModel.LoggedUser.AccessRights.Contains(AccessRight.ClientCreate))
                ControllerUtils.Default.OpenView<ClientView>(true, BaseViewMode.NewMode);
        }

        private void accordionControlPrehladZakaznikov_Click(object sender, EventArgs e)
        {
            if (LoginModel.LoggedUser.AccessRights.Contains(AccessRight.ViewClients))
                ControllerUtils.Default.OpenView<ClientSummaryView>(true, BaseViewMode.CustomMode, 0);
        }

        private void accordionControlPrehladZvierat_Click(object sender, EventArgs e)
        {
            if (LoginModel.LoggedUser.AccessRights.Contains(AccessRight.AccordionMenuEvidenciaDobytku))
                ControllerUtils.Default.OpenView<elmeVio.BriraTro.Views.BreedingSummaryView>(true, BaseViewMode.CustomMode, 0);
        }

        private void accordionControlNoveZviera_Click(object sender, EventArgs e)
        {
            if (LoginModel.LoggedUser.AccessRights.Contains(AccessRight.BreedingCreateBreed))
                ControllerUtils.Default.OpenView<elmeVio.BriraTro.Views.BreedingView>(true, BaseViewMode.NewMode);
        }

        private void accordionControlUsneZnamky_Click(object sender, EventArgs e)
        {
            if (LoginModel.LoggedUser.AccessRights.Contains(AccessRight.EarNumersAccordionMenu))
                ControllerUtils.Default.OpenView<elmeVio.BriraTro.Views.EarNumbersSummaryView>(true, BaseViewMode.CustomMode, 0);
        }

        private void accordionControlSkladovaPolozka_Click(object sender, EventArgs e)
        {
            if (LoginModel.LoggedUser.AccessRights.Contains(AccessRight.StockInventoryCreate))
                ControllerUtils.Default.OpenView<elmeVio.BriraTro.Views.StockInventoryView>(true, BaseViewMode.NewMode);
        }

        private void accordionControlNoveVozidlo_Click(object sender, EventArgs e)
        {
            if (LoginModel.LoggedUser.AccessRights.Contains(AccessRight.EditCar))
                ControllerUtils.Default.OpenView<CarView>(true, BaseViewMode.NewMode);
        }

        private void accordionControlPrehladVozidiel_Click(object sender, EventArgs e)
        {
            if (LoginModel.LoggedUser.AccessRights.Contains(AccessRight.ViewCars))
                ControllerUtils.Default.OpenView<CarSummaryView>(true, BaseViewMode.CustomMode, 0);
        }

        private void accordionControlPrehladPoziadaviek_Click(object sender, EventArgs e)
        {
            if (LoginModel.LoggedUser.AccessRights.Contains(AccessRight.ViewRequirements))
                ControllerUtils.Default.OpenView<RequirementSummaryView>(true, BaseViewMode.CustomMode, 0);
        }

        private void accordionControlNovaPoziadavka_Click(object sender, EventArgs e)
        {
            if (LoginModel.LoggedUser.AccessRights.Contains(AccessRight.EditRequirement))
                ControllerUtils.Default.OpenView<RequirementView>(true, BaseViewMode.NewMode);
        }

        /// <summary>
        /// Offers, orders, vehicle occupancy and protocol overviews are gated by the same
        /// EditRequirement and ViewRequirements rights as requirements.
        /// </summary>
        private void accordionControlNovaPonuka_Click(object sender, EventArgs e)
        {
            if (LoginModel.LoggedUser.AccessRights.Contains(AccessRight.EditRequirement))
                ControllerUtils.Default.OpenView<OfferView>(true, BaseViewMode.NewMode);
        }

        private void accordionControlPrehladPonuk_Click(object sender, EventArgs e)
        {
            if (LoginModel.LoggedUser.AccessRights.Contains(AccessRight.ViewRequirements))
                ControllerUtils.Default.OpenView<OfferSummaryView>(true, BaseViewMode.CustomMode, 0);
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Applies the skin named by the text of barEditItem1; the designer sets both that item
            // and this button to Visibility.Never.
            UserLookAndFeel.Default.SetSkinStyle(barEditItem1.EditValue.ToString());
        }

        private void changePasswordButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The Password object is passed to the dialog as its data, and its Changed flag is
            // read right after OpenViewAsDialog returns, so the confirmation only appears when
            // that flag is set.
            var data = new Password(false);
            ControllerUtils.Default.OpenViewAsDialog<ChangePassword>(BaseViewMode.NewMode, null, data);

            if (data.Changed)
            {
                MessageBox.Show("Vaše heslo bolo úspešne zmenené. Pri nasledujúcom prihlásení použite nové heslo.", "Upozornenie", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void logoutButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            bool unsavedContent = false;
            bool exit = true;

            // The scan stops at the first BaseView in edit or new mode that is not saved; one such
            // view is enough to ask for confirmation.
            foreach (XtraTabPage page in mainTabControl.TabPages)
            {
                var view = page.Tag as BaseView;

                if (view.ViewMode == BaseViewMode.EditMode || view.ViewMode == BaseViewMode.NewMode)
                {
                    if (!view.IsViewSaved)
                    {
                        unsavedContent = true;
                        break;
                    }
                }
            }

            if (unsavedContent)
            {
                if (MessageBox.Show("Ostali otvorené zmeny. Naozaj sa chcete odhlásiť, a prísť o rozpracované zmeny?", "Potvrdenie", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    exit = false;
                }
            }

            if (exit)
            {
                // The logout is started and the application is asked to exit right after it;
                // answering No in the prompt skips both.
                LoginModel.LogoutAsync();
                System.Windows.Forms.Application.Exit();
            }
        }

        private void mainTabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // Links are walked from the end so that removing one does not shift the indexes still
            // to be visited. Only right-aligned links survive, which in the designer are the
            // change-password and logout buttons.
            for (int i = buttonsMenu.ItemLinks.Count - 1; i >= 0; i--)
            {
                DevExpress.XtraBars.BarItemLink link = buttonsMenu.ItemLinks[i];
                if (link.Alignment != DevExpress.XtraBars.BarItemLinkAlignment.Right)
                {
                    buttonsMenu.RemoveLink(link);
                }
            }
            // The new tab's view contributes its StandardButtonsTab buttons to the bar; a null
            // page or a page without a BaseView leaves only the two fixed buttons.
            if (e.Page != null)
            {
                if (e.Page.Tag is Components.BaseView)
                {
                    foreach (var button in (e.Page.Tag as Components.BaseView).StandardButtonsTab)
                    {
                        buttonsMenu.AddItem(button);
                    }
                }
            }
        }

        private void accordionControlNovaObjednavka_Click(object sender, EventArgs e)
        {
            if (LoginModel.LoggedUser.AccessRights.Contains(AccessRight.EditRequirement))
                ControllerUtils.Default.OpenView<OrderView>(true, BaseViewMode.NewMode);
        }

        private void accordionControlPrehladObjednavok_Click(object sender, EventArgs e)
        {
            if (LoginModel.LoggedUser.AccessRights.Contains(AccessRight.ViewRequirements))
                ControllerUtils.Default.OpenView<OrderSummaryView>(true, BaseViewMode.CustomMode, 0);
        }

        private void accordionControlObsadenosti_Click(object sender, EventArgs e)
        {
            if (LoginModel.LoggedUser.AccessRights.Contains(AccessRight.ViewRequirements))
                ControllerUtils.Default.OpenView<CarOccupancyView>(true, BaseViewMode.CustomMode, 0);
        }


        private void accordionControlPrehladProtokolov_Click(object sender, EventArgs e)
        {
            if (LoginModel.LoggedUser.AccessRights.Contains(AccessRight.ViewRequirements))
                ControllerUtils.Default.OpenView<ProtocolSummaryView>(true, BaseViewMode.CustomMode, 0);
        }
    }
}
