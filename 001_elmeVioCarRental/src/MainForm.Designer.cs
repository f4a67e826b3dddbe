namespace elmeVio.CarRental
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.repositoryItemMarqueeProgressBar3 = new DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemMarqueeProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar();
            this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.repositoryItemMarqueeProgressBar2 = new DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar();
            this.repositoryItemProgressBar2 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.barManager1 = new DevExpress.XtraBars.BarManager();
            this.statusBar = new DevExpress.XtraBars.Bar();
            this.progressBar = new DevExpress.XtraBars.BarEditItem();
            this.statusCaption = new DevExpress.XtraBars.BarStaticItem();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.buttonsMenu = new DevExpress.XtraBars.Bar();
            this.changePasswordButton = new DevExpress.XtraBars.BarLargeButtonItem();
            this.logoutButton = new DevExpress.XtraBars.BarLargeButtonItem();
            this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mainTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.accordionControl1 = new DevExpress.XtraBars.Navigation.AccordionControl();
            this.accordionControlZakaznici = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlNovyZakaznik = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlPrehladZakaznikov = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlVozidla = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlNoveVozidlo = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlPrehladVozidiel = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlPoziadavky = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlNovaPoziadavka = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlPrehladPoziadaviek = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlPonuky = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlNovaPonuka = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlPrehladPonuk = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlObjednavky = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlNovaObjednavka = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlPrehladObjednavok = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlFaktury = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement1 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement2 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlProtokoly = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlNovyProtokol = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlPrehladProtokolov = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlUlohy = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlNovaUloha = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlPrehladUloh = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlKalendar = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlPlemenitba = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlPrehladZvierat = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlNoveZviera = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlUsneZnamky = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlSkladovaPolozka = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlObsadenosti = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panel2 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainTabControl)).BeginInit();
            this.mainTabControl.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // repositoryItemMarqueeProgressBar3
            // 
            this.repositoryItemMarqueeProgressBar3.LookAndFeel.SkinName = "Office 2013";
            this.repositoryItemMarqueeProgressBar3.Name = "repositoryItemMarqueeProgressBar3";
            this.repositoryItemMarqueeProgressBar3.ProgressAnimationMode = DevExpress.Utils.Drawing.ProgressAnimationMode.PingPong;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // repositoryItemMarqueeProgressBar1
            // 
            this.repositoryItemMarqueeProgressBar1.Name = "repositoryItemMarqueeProgressBar1";
            this.repositoryItemMarqueeProgressBar1.ProgressAnimationMode = DevExpress.Utils.Drawing.ProgressAnimationMode.PingPong;
            // 
            // repositoryItemProgressBar1
            // 
            this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
            this.repositoryItemProgressBar1.Step = 30;
            // 
            // repositoryItemMarqueeProgressBar2
            // 
            this.repositoryItemMarqueeProgressBar2.Name = "repositoryItemMarqueeProgressBar2";
            this.repositoryItemMarqueeProgressBar2.ProgressAnimationMode = DevExpress.Utils.Drawing.ProgressAnimationMode.PingPong;
            // 
            // repositoryItemProgressBar2
            // 
            this.repositoryItemProgressBar2.Name = "repositoryItemProgressBar2";
            this.repositoryItemProgressBar2.Step = 30;
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.statusBar,
            this.buttonsMenu});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockControls.Add(this.standaloneBarDockControl1);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.progressBar,
            this.statusCaption,
            this.barEditItem1,
            this.barButtonItem1,
            this.changePasswordButton,
            this.logoutButton});
            this.barManager1.MaxItemId = 9;
            this.barManager1.StatusBar = this.statusBar;
            this.barManager1.UseAltKeyForMenu = false;
            this.barManager1.UseF10KeyForMenu = false;
            // 
            // statusBar
            // 
            this.statusBar.BarName = "Status bar";
            this.statusBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.statusBar.DockCol = 0;
            this.statusBar.DockRow = 0;
            this.statusBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.statusBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.progressBar),
            new DevExpress.XtraBars.LinkPersistInfo(this.statusCaption),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.barEditItem1, "", false, true, true, 88),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1)});
            this.statusBar.OptionsBar.AllowQuickCustomization = false;
            this.statusBar.OptionsBar.DrawDragBorder = false;
            this.statusBar.OptionsBar.UseWholeRow = true;
            this.statusBar.Text = "Status bar";
            // 
            // progressBar
            // 
            this.progressBar.Edit = this.repositoryItemMarqueeProgressBar3;
            this.progressBar.EditWidth = 139;
            this.progressBar.Id = 0;
            this.progressBar.Name = "progressBar";
            // 
            // statusCaption
            // 
            this.statusCaption.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.statusCaption.Id = 1;
            this.statusCaption.Name = "statusCaption";
            this.statusCaption.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barEditItem1
            // 
            this.barEditItem1.Caption = "barEditItem1";
            this.barEditItem1.Edit = this.repositoryItemTextEdit1;
            this.barEditItem1.EditValue = "eddd";
            this.barEditItem1.Id = 2;
            this.barEditItem1.Name = "barEditItem1";
            this.barEditItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "b";
            this.barButtonItem1.Id = 3;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // buttonsMenu
            // 
            this.buttonsMenu.BarName = "Custom 3";
            this.buttonsMenu.DockCol = 0;
            this.buttonsMenu.DockRow = 0;
            this.buttonsMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.buttonsMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.changePasswordButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.logoutButton)});
            this.buttonsMenu.OptionsBar.AllowQuickCustomization = false;
            this.buttonsMenu.OptionsBar.DrawBorder = false;
            this.buttonsMenu.OptionsBar.DrawDragBorder = false;
            this.buttonsMenu.OptionsBar.UseWholeRow = true;
            this.buttonsMenu.StandaloneBarDockControl = this.standaloneBarDockControl1;
            this.buttonsMenu.Text = "Custom 3";
            // 
            // changePasswordButton
            // 
            this.changePasswordButton.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.changePasswordButton.Caption = "Zmena hesla";
            this.changePasswordButton.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
            this.changePasswordButton.Id = 6;
            this.changePasswordButton.ImageOptions.LargeImage = global::elmeVio.CarRental.Properties.Resources.BOUser_32x32;
            this.changePasswordButton.Name = "changePasswordButton";
            this.changePasswordButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.changePasswordButton_ItemClick);
            // 
            // logoutButton
            // 
            this.logoutButton.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.logoutButton.Caption = "Odhlásiť";
            this.logoutButton.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
            this.logoutButton.Id = 7;
            this.logoutButton.ImageOptions.LargeImage = global::elmeVio.CarRental.Properties.Resources.closeButtonLarge;
            this.logoutButton.Name = "logoutButton";
            this.logoutButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.logoutButton_ItemClick);
            // 
            // standaloneBarDockControl1
            // 
            this.standaloneBarDockControl1.AutoSize = true;
            this.standaloneBarDockControl1.CausesValidation = false;
            this.standaloneBarDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.standaloneBarDockControl1.Location = new System.Drawing.Point(0, 0);
            this.standaloneBarDockControl1.Manager = this.barManager1;
            this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            this.standaloneBarDockControl1.Size = new System.Drawing.Size(741, 44);
            this.standaloneBarDockControl1.Text = "standaloneBarDockControl1";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(946, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 713);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(946, 26);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 713);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(946, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 713);
            // 
            // mainTabControl
            // 
            this.mainTabControl.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.InAllTabPageHeaders;
            this.mainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTabControl.Location = new System.Drawing.Point(0, 44);
            this.mainTabControl.Name = "mainTabControl";
            this.mainTabControl.SelectedTabPage = this.xtraTabPage1;
            this.mainTabControl.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
            this.mainTabControl.Size = new System.Drawing.Size(741, 669);
            this.mainTabControl.TabIndex = 21;
            this.mainTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            this.mainTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.mainTabControl_SelectedPageChanged);
            this.mainTabControl.CloseButtonClick += new System.EventHandler(this.mainTabControl_CloseButtonClick);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(739, 644);
            this.xtraTabPage1.Text = "xtraTabPage1";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(739, 644);
            this.xtraTabPage2.Text = "xtraTabPage2";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.mainTabControl);
            this.panel1.Controls.Add(this.standaloneBarDockControl1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(205, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(741, 713);
            this.panel1.TabIndex = 22;
            // 
            // accordionControl1
            // 
            this.accordionControl1.Appearance.AccordionControl.BackColor = System.Drawing.SystemColors.Window;
            this.accordionControl1.Appearance.AccordionControl.Options.UseBackColor = true;
            this.accordionControl1.Appearance.Group.Normal.BackColor = System.Drawing.SystemColors.Window;
            this.accordionControl1.Appearance.Group.Normal.Options.UseBackColor = true;
            this.accordionControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accordionControl1.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlZakaznici,
            this.accordionControlVozidla,
            this.accordionControlPoziadavky,
            this.accordionControlPonuky,
            this.accordionControlObjednavky,
            this.accordionControlFaktury,
            this.accordionControlProtokoly,
            this.accordionControlUlohy,
            this.accordionControlKalendar,
            this.accordionControlPlemenitba});
            this.accordionControl1.Location = new System.Drawing.Point(2, 2);
            this.accordionControl1.Name = "accordionControl1";
            this.accordionControl1.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Touch;
            this.accordionControl1.Size = new System.Drawing.Size(196, 709);
            this.accordionControl1.TabIndex = 0;
            this.accordionControl1.Text = "accordionControl1";
            // 
            // accordionControlZakaznici
            // 
            this.accordionControlZakaznici.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlNovyZakaznik,
            this.accordionControlPrehladZakaznikov});
            this.accordionControlZakaznici.Expanded = true;
            this.accordionControlZakaznici.HeaderTemplate.AddRange(new DevExpress.XtraBars.Navigation.HeaderElementInfo[] {
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Image, DevExpress.XtraBars.Navigation.HeaderElementAlignment.Left),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.HeaderControl),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Text, DevExpress.XtraBars.Navigation.HeaderElementAlignment.Left),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.ContextButtons)});
            this.accordionControlZakaznici.ImageOptions.Image = global::elmeVio.CarRental.Properties.Resources.Team_32x32;
            this.accordionControlZakaznici.Name = "accordionControlZakaznici";
            this.accordionControlZakaznici.Tag = "AccordionMenuClients";
            this.accordionControlZakaznici.Text = "Zákazníci";
            // 
            // accordionControlNovyZakaznik
            // 
            this.accordionControlNovyZakaznik.HeaderTemplate.AddRange(new DevExpress.XtraBars.Navigation.HeaderElementInfo[] {
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.ContextButtons),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.HeaderControl, DevExpress.XtraBars.Navigation.HeaderElementAlignment.Right),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Text),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Image)});
            this.accordionControlNovyZakaznik.Hint = "Vytvorenie nového zákazníka";
            this.accordionControlNovyZakaznik.Name = "accordionControlNovyZakaznik";
            this.accordionControlNovyZakaznik.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlNovyZakaznik.Tag = "AccordionMenuNewClient";
            this.accordionControlNovyZakaznik.Text = "Nový zákazník";
            this.accordionControlNovyZakaznik.Click += new System.EventHandler(this.accordionControlNovyZakaznik_Click);
            // 
            // accordionControlPrehladZakaznikov
            // 
            this.accordionControlPrehladZakaznikov.Name = "accordionControlPrehladZakaznikov";
            this.accordionControlPrehladZakaznikov.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlPrehladZakaznikov.Tag = "AccordionMenuClientsSummary";
            this.accordionControlPrehladZakaznikov.Text = "Prehľad zákazníkov";
            this.accordionControlPrehladZakaznikov.Click += new System.EventHandler(this.accordionControlPrehladZakaznikov_Click);
            // 
            // accordionControlVozidla
            // 
            this.accordionControlVozidla.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlNoveVozidlo,
            this.accordionControlPrehladVozidiel});
            this.accordionControlVozidla.Expanded = true;
            this.accordionControlVozidla.ImageOptions.Image = global::elmeVio.CarRental.Properties.Resources.Transit_32x32;
            this.accordionControlVozidla.Name = "accordionControlVozidla";
            this.accordionControlVozidla.Tag = "AccordionMenuCars";
            this.accordionControlVozidla.Text = "Vozidlá";
            // 
            // accordionControlNoveVozidlo
            // 
            this.accordionControlNoveVozidlo.Name = "accordionControlNoveVozidlo";
            this.accordionControlNoveVozidlo.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlNoveVozidlo.Tag = "AccordionMenuNewCar";
            this.accordionControlNoveVozidlo.Text = "Nové vozidlo";
            this.accordionControlNoveVozidlo.Click += new System.EventHandler(this.accordionControlNoveVozidlo_Click);
            // 
            // accordionControlPrehladVozidiel
            // 
            this.accordionControlPrehladVozidiel.Name = "accordionControlPrehladVozidiel";
            this.accordionControlPrehladVozidiel.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlPrehladVozidiel.Tag = "AccordionMenuCarsSummary";
            this.accordionControlPrehladVozidiel.Text = "Prehľad vozidiel";
            this.accordionControlPrehladVozidiel.Click += new System.EventHandler(this.accordionControlPrehladVozidiel_Click);
            // 
            // accordionControlPoziadavky
            // 
            this.accordionControlPoziadavky.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlNovaPoziadavka,
            this.accordionControlPrehladPoziadaviek});
            this.accordionControlPoziadavky.Expanded = true;
            this.accordionControlPoziadavky.ImageOptions.Image = global::elmeVio.CarRental.Properties.Resources.Inbox_32x32;
            this.accordionControlPoziadavky.Name = "accordionControlPoziadavky";
            this.accordionControlPoziadavky.Tag = "AccordionMenuRequirements";
            this.accordionControlPoziadavky.Text = "Požiadavky";
            // 
            // accordionControlNovaPoziadavka
            // 
            this.accordionControlNovaPoziadavka.Name = "accordionControlNovaPoziadavka";
            this.accordionControlNovaPoziadavka.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlNovaPoziadavka.Tag = "AccordionMenuNewRequirement";
            this.accordionControlNovaPoziadavka.Text = "Nová požiadavka";
            this.accordionControlNovaPoziadavka.Click += new System.EventHandler(this.accordionControlNovaPoziadavka_Click);
            // 
            // accordionControlPrehladPoziadaviek
            // 
            this.accordionControlPrehladPoziadaviek.Name = "accordionControlPrehladPoziadaviek";
            this.accordionControlPrehladPoziadaviek.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlPrehladPoziadaviek.Tag = "AccordionMenuRequirementsSummary";
            this.accordionControlPrehladPoziadaviek.Text = "Prehľad požiadaviek";
            this.accordionControlPrehladPoziadaviek.Click += new System.EventHandler(this.accordionControlPrehladPoziadaviek_Click);
            // 
            // accordionControlPonuky
            // 
            this.accordionControlPonuky.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlNovaPonuka,
            this.accordionControlPrehladPonuk});
            this.accordionControlPonuky.Expanded = true;
            this.accordionControlPonuky.ImageOptions.Image = global::elmeVio.CarRental.Properties.Resources.outboxButtonLarge;
            this.accordionControlPonuky.Name = "accordionControlPonuky";
            this.accordionControlPonuky.Tag = "AccordionMenuOffers";
            this.accordionControlPonuky.Text = "Ponuky";
            // 
            // accordionControlNovaPonuka
            // 
            this.accordionControlNovaPonuka.Name = "accordionControlNovaPonuka";
            this.accordionControlNovaPonuka.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlNovaPonuka.Tag = "AccordionMenuNewOffer";
            this.accordionControlNovaPonuka.Text = "Nová ponuka";
            this.accordionControlNovaPonuka.Click += new System.EventHandler(this.accordionControlNovaPonuka_Click);
            // 
            // accordionControlPrehladPonuk
            // 
            this.accordionControlPrehladPonuk.Name = "accordionControlPrehladPonuk";
            this.accordionControlPrehladPonuk.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlPrehladPonuk.Tag = "AccordionMenuOffersSummary";
            this.accordionControlPrehladPonuk.Text = "Prehľad ponúk";
            this.accordionControlPrehladPonuk.Click += new System.EventHandler(this.accordionControlPrehladPonuk_Click);
            // 
            // accordionControlObjednavky
            // 
            this.accordionControlObjednavky.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlNovaObjednavka,
            this.accordionControlPrehladObjednavok});
            this.accordionControlObjednavky.Expanded = true;
            this.accordionControlObjednavky.ImageOptions.Image = global::elmeVio.CarRental.Properties.Resources.BOOrder_32x32;
            this.accordionControlObjednavky.Name = "accordionControlObjednavky";
            this.accordionControlObjednavky.Tag = "AccordionMenuOrders";
            this.accordionControlObjednavky.Text = "Objednávky";
            // 
            // accordionControlNovaObjednavka
            // 
            this.accordionControlNovaObjednavka.Name = "accordionControlNovaObjednavka";
            this.accordionControlNovaObjednavka.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlNovaObjednavka.Tag = "AccordionMenuNewOrder";
            this.accordionControlNovaObjednavka.Text = "Nová objednávka";
            this.accordionControlNovaObjednavka.Click += new System.EventHandler(this.accordionControlNovaObjednavka_Click);
            // 
            // accordionControlPrehladObjednavok
            // 
            this.accordionControlPrehladObjednavok.Name = "accordionControlPrehladObjednavok";
            this.accordionControlPrehladObjednavok.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlPrehladObjednavok.Tag = "AccordionMenuOrdersSummary";
            this.accordionControlPrehladObjednavok.Text = "Prehľad objednávok";
            this.accordionControlPrehladObjednavok.Click += new System.EventHandler(this.accordionControlPrehladObjednavok_Click);
            // 
            // accordionControlFaktury
            // 
            this.accordionControlFaktury.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement1,
            this.accordionControlElement2});
            this.accordionControlFaktury.ImageOptions.Image = global::elmeVio.CarRental.Properties.Resources.Currency_32x32;
            this.accordionControlFaktury.Name = "accordionControlFaktury";
            this.accordionControlFaktury.Tag = "AccordionMenuInvoices";
            this.accordionControlFaktury.Text = "Faktúry";
            // 
            // accordionControlElement1
            // 
            this.accordionControlElement1.Name = "accordionControlElement1";
            this.accordionControlElement1.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement1.Tag = "AccordionMenuNewInvoice";
            this.accordionControlElement1.Text = "Nová faktúra";
            // 
            // accordionControlElement2
            // 
            this.accordionControlElement2.Name = "accordionControlElement2";
            this.accordionControlElement2.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement2.Tag = "AccordionMenuInvoicesSummary";
            this.accordionControlElement2.Text = "Prehľad faktúr";
            // 
            // accordionControlProtokoly
            // 
            this.accordionControlProtokoly.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlNovyProtokol,
            this.accordionControlPrehladProtokolov});
            this.accordionControlProtokoly.Expanded = true;
            this.accordionControlProtokoly.ImageOptions.Image = global::elmeVio.CarRental.Properties.Resources.Report_32x32;
            this.accordionControlProtokoly.Name = "accordionControlProtokoly";
            this.accordionControlProtokoly.Tag = "AccordionMenuProtocols";
            this.accordionControlProtokoly.Text = "Protokoly";
            // 
            // accordionControlNovyProtokol
            // 
            this.accordionControlNovyProtokol.Name = "accordionControlNovyProtokol";
            this.accordionControlNovyProtokol.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlNovyProtokol.Tag = "AccordionMenuNewProtocol";
            this.accordionControlNovyProtokol.Text = "Nový protokol";
            // 
            // accordionControlPrehladProtokolov
            // 
            this.accordionControlPrehladProtokolov.Name = "accordionControlPrehladProtokolov";
            this.accordionControlPrehladProtokolov.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlPrehladProtokolov.Tag = "AccordionMenuProtocolsSummary";
            this.accordionControlPrehladProtokolov.Text = "Prehľad protokolov";
            this.accordionControlPrehladProtokolov.Click += new System.EventHandler(this.accordionControlPrehladProtokolov_Click);
            // 
            // accordionControlUlohy
            // 
            this.accordionControlUlohy.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlNovaUloha,
            this.accordionControlPrehladUloh});
            this.accordionControlUlohy.ImageOptions.Image = global::elmeVio.CarRental.Properties.Resources.Task_32x32;
            this.accordionControlUlohy.Name = "accordionControlUlohy";
            this.accordionControlUlohy.Tag = "AccordionMenuTasks";
            this.accordionControlUlohy.Text = "Úlohy";
            // 
            // accordionControlNovaUloha
            // 
            this.accordionControlNovaUloha.Name = "accordionControlNovaUloha";
            this.accordionControlNovaUloha.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlNovaUloha.Tag = "AccordionMenuNewTask";
            this.accordionControlNovaUloha.Text = "Nová úloha";
            // 
            // accordionControlPrehladUloh
            // 
            this.accordionControlPrehladUloh.Name = "accordionControlPrehladUloh";
            this.accordionControlPrehladUloh.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlPrehladUloh.Tag = "AccordionMenuTasksSummary";
            this.accordionControlPrehladUloh.Text = "Prehľad úloh";
            // 
            // accordionControlPlemenitba
            // 
            this.accordionControlPlemenitba.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlPrehladZvierat,
            this.accordionControlNoveZviera,
            this.accordionControlUsneZnamky,
            this.accordionControlSkladovaPolozka});
            this.accordionControlPlemenitba.Expanded = true;
            this.accordionControlPlemenitba.Name = "accordionControlPlemenitba";
            this.accordionControlPlemenitba.Tag = "AccordionMenuPlemenitba";
            this.accordionControlPlemenitba.Text = "Plemenitba";
            // 
            // accordionControlPrehladZvierat
            // 
            this.accordionControlPrehladZvierat.Name = "accordionControlPrehladZvierat";
            this.accordionControlPrehladZvierat.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlPrehladZvierat.Tag = "AccordionMenuEvidenciaDobytku";
            this.accordionControlPrehladZvierat.Text = "Prehľad zvierat";
            this.accordionControlPrehladZvierat.Click += new System.EventHandler(this.accordionControlPrehladZvierat_Click);
            // 
            // accordionControlNoveZviera
            // 
            this.accordionControlNoveZviera.Name = "accordionControlNoveZviera";
            this.accordionControlNoveZviera.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlNoveZviera.Tag = "AccordionMenuEvidenciaDobytku";
            this.accordionControlNoveZviera.Text = "Nové zviera";
            this.accordionControlNoveZviera.Click += new System.EventHandler(this.accordionControlNoveZviera_Click);
            // 
            // accordionControlUsneZnamky
            // 
            this.accordionControlUsneZnamky.Name = "accordionControlUsneZnamky";
            this.accordionControlUsneZnamky.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlUsneZnamky.Tag = "EarNumersAccordionMenu";
            this.accordionControlUsneZnamky.Text = "Ušné známky";
            this.accordionControlUsneZnamky.Click += new System.EventHandler(this.accordionControlUsneZnamky_Click);
            // 
            // accordionControlSkladovaPolozka
            // 
            this.accordionControlSkladovaPolozka.Name = "accordionControlSkladovaPolozka";
            this.accordionControlSkladovaPolozka.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlSkladovaPolozka.Tag = "AccordionMenuSkladoveZasoby";
            this.accordionControlSkladovaPolozka.Text = "Skladová položka";
            this.accordionControlSkladovaPolozka.Click += new System.EventHandler(this.accordionControlSkladovaPolozka_Click);
            // 
            // accordionControlKalendar
            // 
            this.accordionControlKalendar.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlObsadenosti});
            this.accordionControlKalendar.Expanded = true;
            this.accordionControlKalendar.ImageOptions.Image = global::elmeVio.CarRental.Properties.Resources.Calendar_32x32;
            this.accordionControlKalendar.Name = "accordionControlKalendar";
            this.accordionControlKalendar.Tag = "AccordionMenuCalendar";
            this.accordionControlKalendar.Text = "Kalendár";
            // 
            // accordionControlObsadenosti
            // 
            this.accordionControlObsadenosti.Name = "accordionControlObsadenosti";
            this.accordionControlObsadenosti.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlObsadenosti.Tag = "AccordionMenuCalendar";
            this.accordionControlObsadenosti.Text = "Obsadenosť vozidiel";
            this.accordionControlObsadenosti.Click += new System.EventHandler(this.accordionControlObsadenosti_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.accordionControl1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(200, 713);
            this.panelControl1.TabIndex = 28;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(200, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(5, 713);
            this.panel2.TabIndex = 0;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(946, 739);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.DoubleBuffered = true;
            this.Name = "MainForm";
            this.Text = "iCarRental";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainTabControl)).EndInit();
            this.mainTabControl.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar1;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
        private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar2;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar2;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar statusBar;
        private DevExpress.XtraBars.BarEditItem progressBar;
        private DevExpress.XtraBars.BarStaticItem statusCaption;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private System.Windows.Forms.Panel panel1;
        public DevExpress.XtraTab.XtraTabControl mainTabControl;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraBars.Navigation.AccordionControl accordionControl1;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlZakaznici;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlVozidla;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlPoziadavky;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlPonuky;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlObjednavky;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlUlohy;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlProtokoly;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlKalendar;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlPlemenitba;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlPrehladZvierat;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlNoveZviera;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlUsneZnamky;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlSkladovaPolozka;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlNovyZakaznik;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlPrehladZakaznikov;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlNoveVozidlo;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlPrehladVozidiel;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlNovaPoziadavka;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlPrehladPoziadaviek;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlNovaPonuka;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlPrehladPonuk;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlNovaObjednavka;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlPrehladObjednavok;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlNovaUloha;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlPrehladUloh;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlNovyProtokol;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlPrehladProtokolov;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlFaktury;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement1;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement2;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.Bar buttonsMenu;
        private DevExpress.XtraBars.BarLargeButtonItem changePasswordButton;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
        private DevExpress.XtraBars.BarLargeButtonItem logoutButton;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar3;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlObsadenosti;
    }
}
