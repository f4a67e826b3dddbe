namespace elmeVio.BriraTro.Views
{
    partial class BreedingView
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the controls BreedingView.cs declares: the two data groups and the profile photo above the tabs
        /// (family tree, insemination, weight gain, veterinary checks, deworming, documents, activities, -, photos),
        /// the family-tree diagram with its binding controller and item templates, and wires the handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupControl1 = new elmeVio.CarRental.Components.GroupControl();
            this.groupControl2 = new elmeVio.CarRental.Components.GroupControl();
            this.idTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.zliVliTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.nameTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.birthDateDateEdit = new elmeVio.CarRental.Components.DateEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.genderComboBoxEdit = new elmeVio.CarRental.Components.ComboBoxEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.dnaCheckEdit = new elmeVio.CarRental.Components.CheckEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.totalChildrenSpinEdit = new elmeVio.CarRental.Components.SpinEdit();
            this.ownedChildrenSpinEdit = new elmeVio.CarRental.Components.SpinEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.statusComboBoxEdit = new elmeVio.CarRental.Components.ComboBoxEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.noteMemoEdit = new elmeVio.CarRental.Components.MemoEdit();
            this.animalTypeComboBoxEdit = new elmeVio.CarRental.Components.ComboBoxEdit();
            this.breedComboBoxEdit = new elmeVio.CarRental.Components.ComboBoxEdit();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.farmTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.groupControl3 = new elmeVio.CarRental.Components.GroupControl();
            this.profilPictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.deleteConnectionSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.addChildSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.addParentSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.editInsemRecordButton = new elmeVio.CarRental.Components.SimpleButton();
            this.addInsemRecordButton = new elmeVio.CarRental.Components.SimpleButton();
            this.deleteInseminationRecordSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.inseminationGrid = new elmeVio.CarRental.Components.Grid();
            this.weightGainControlGrid = new elmeVio.CarRental.Components.Grid();
            this.deleteWeightGainSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.editWeightGainSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.addWeightGainSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.veterinaryChecksGrid = new elmeVio.CarRental.Components.Grid();
            this.deleteVeterinaryChecksSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.editVeterinaryCheckssimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.addVeterinaryChecksSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.dewormingGrid = new elmeVio.CarRental.Components.Grid();
            this.dewormingDeleteSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.dewormingEditSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.dewormingAddSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.documentGrid = new elmeVio.CarRental.Components.Grid();
            this.documentDeleteSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.documentAddSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.downloadDocumentSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.activityGrid = new elmeVio.CarRental.Components.Grid();
            this.deleteActivitySimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.editActivitySimpleButton2 = new elmeVio.CarRental.Components.SimpleButton();
            this.addActivitySimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.droveComboBoxEdit = new elmeVio.CarRental.Components.ComboBoxEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.earNumberSearchComboBoxEdit = new elmeVio.CarRental.Components.SearchComboBoxEdit();
            this.ParentsDiagramDataBindingController = new DevExpress.XtraDiagram.DiagramDataBindingController(this.components);
            this.ParentsGenealogyLinkBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ParentsGenealogyItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.bonitationDateEdit = new elmeVio.CarRental.Components.DateEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.dnaDateEdit = new elmeVio.CarRental.Components.DateEdit();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.downloadPhotoSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.deletePhotoSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.addPhotoSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.animalPhotosGrid = new elmeVio.CarRental.Components.Grid();
            this.markAsProfilePhotoSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.smallPhotoPictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.diagramControl3 = new DevExpress.XtraDiagram.DiagramControl();
            this.detailSimpleButton2 = new elmeVio.CarRental.Components.SimpleButton();
            this.diagramContainer1 = new DevExpress.XtraDiagram.DiagramContainer();
            this.diagramImage1 = new DevExpress.XtraDiagram.DiagramImage();
            this.diagramContainer2 = new DevExpress.XtraDiagram.DiagramContainer();
            this.diagramShape1 = new DevExpress.XtraDiagram.DiagramShape();
            this.diagramShape2 = new DevExpress.XtraDiagram.DiagramShape();
            this.diagramContainer3 = new DevExpress.XtraDiagram.DiagramContainer();
            this.diagramImage2 = new DevExpress.XtraDiagram.DiagramImage();
            this.diagramContainer4 = new DevExpress.XtraDiagram.DiagramContainer();
            this.diagramShape3 = new DevExpress.XtraDiagram.DiagramShape();
            this.diagramShape4 = new DevExpress.XtraDiagram.DiagramShape();
            this.diagramContainer5 = new DevExpress.XtraDiagram.DiagramContainer();
            this.diagramImage3 = new DevExpress.XtraDiagram.DiagramImage();
            this.diagramContainer6 = new DevExpress.XtraDiagram.DiagramContainer();
            this.diagramShape5 = new DevExpress.XtraDiagram.DiagramShape();
            this.diagramShape6 = new DevExpress.XtraDiagram.DiagramShape();
            this.diagramConnector1 = new DevExpress.XtraDiagram.DiagramConnector();
            this.diagramConnector2 = new DevExpress.XtraDiagram.DiagramConnector();
            this.diagramConnector3 = new DevExpress.XtraDiagram.DiagramConnector();
            this.diagramContainer7 = new DevExpress.XtraDiagram.DiagramContainer();
            this.diagramImage4 = new DevExpress.XtraDiagram.DiagramImage();
            this.diagramContainer8 = new DevExpress.XtraDiagram.DiagramContainer();
            this.diagramShape7 = new DevExpress.XtraDiagram.DiagramShape();
            this.diagramShape8 = new DevExpress.XtraDiagram.DiagramShape();
            this.diagramContainer9 = new DevExpress.XtraDiagram.DiagramContainer();
            this.diagramImage5 = new DevExpress.XtraDiagram.DiagramImage();
            this.diagramContainer10 = new DevExpress.XtraDiagram.DiagramContainer();
            this.diagramShape9 = new DevExpress.XtraDiagram.DiagramShape();
            this.diagramShape10 = new DevExpress.XtraDiagram.DiagramShape();
            this.diagramContainer11 = new DevExpress.XtraDiagram.DiagramContainer();
            this.diagramImage6 = new DevExpress.XtraDiagram.DiagramImage();
            this.diagramContainer12 = new DevExpress.XtraDiagram.DiagramContainer();
            this.diagramShape11 = new DevExpress.XtraDiagram.DiagramShape();
            this.diagramShape12 = new DevExpress.XtraDiagram.DiagramShape();
            this.diagramContainer13 = new DevExpress.XtraDiagram.DiagramContainer();
            this.diagramImage7 = new DevExpress.XtraDiagram.DiagramImage();
            this.diagramContainer14 = new DevExpress.XtraDiagram.DiagramContainer();
            this.diagramShape13 = new DevExpress.XtraDiagram.DiagramShape();
            this.diagramShape14 = new DevExpress.XtraDiagram.DiagramShape();
            this.diagramContainer15 = new DevExpress.XtraDiagram.DiagramContainer();
            this.diagramImage8 = new DevExpress.XtraDiagram.DiagramImage();
            this.diagramContainer16 = new DevExpress.XtraDiagram.DiagramContainer();
            this.diagramShape15 = new DevExpress.XtraDiagram.DiagramShape();
            this.diagramShape16 = new DevExpress.XtraDiagram.DiagramShape();
            ((System.ComponentModel.ISupportInitialize)(this.ParentsDiagramDataBindingController)).BeginInit();
            this.SuspendLayout();
            // groupControl1
            this.groupControl1.Text = "Základné údaje";
            // groupControl1
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(350, 290);
            this.groupControl1.TabIndex = 0;
            this.Controls.Add(this.groupControl1);
            // labelControl1
            this.labelControl1.Location = new System.Drawing.Point(10, 33);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(110, 13);
            this.labelControl1.Text = "ID";
            this.labelControl1.TabIndex = 1;
            this.groupControl1.Controls.Add(this.labelControl1);
            // idTextEdit
            this.idTextEdit.Location = new System.Drawing.Point(130, 30);
            this.idTextEdit.Name = "idTextEdit";
            this.idTextEdit.Size = new System.Drawing.Size(200, 20);
            this.idTextEdit.TabIndex = 2;
            this.groupControl1.Controls.Add(this.idTextEdit);
            // labelControl2
            this.labelControl2.Location = new System.Drawing.Point(10, 59);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(110, 13);
            this.labelControl2.Text = "Meno";
            this.labelControl2.TabIndex = 3;
            this.groupControl1.Controls.Add(this.labelControl2);
            // nameTextEdit
            this.nameTextEdit.Location = new System.Drawing.Point(130, 56);
            this.nameTextEdit.Name = "nameTextEdit";
            this.nameTextEdit.Size = new System.Drawing.Size(200, 20);
            this.nameTextEdit.TabIndex = 4;
            this.groupControl1.Controls.Add(this.nameTextEdit);
            // labelControl3
            this.labelControl3.Location = new System.Drawing.Point(10, 85);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(110, 13);
            this.labelControl3.Text = "ZLI/VLI";
            this.labelControl3.TabIndex = 5;
            this.groupControl1.Controls.Add(this.labelControl3);
            // zliVliTextEdit
            this.zliVliTextEdit.Location = new System.Drawing.Point(130, 82);
            this.zliVliTextEdit.Name = "zliVliTextEdit";
            this.zliVliTextEdit.Size = new System.Drawing.Size(200, 20);
            this.zliVliTextEdit.TabIndex = 6;
            this.groupControl1.Controls.Add(this.zliVliTextEdit);
            // labelControl4
            this.labelControl4.Location = new System.Drawing.Point(10, 111);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(110, 13);
            this.labelControl4.Text = "Dátum narodenia";
            this.labelControl4.TabIndex = 7;
            this.groupControl1.Controls.Add(this.labelControl4);
            // birthDateDateEdit
            this.birthDateDateEdit.Location = new System.Drawing.Point(130, 108);
            this.birthDateDateEdit.Name = "birthDateDateEdit";
            this.birthDateDateEdit.Size = new System.Drawing.Size(200, 20);
            this.birthDateDateEdit.TabIndex = 8;
            this.groupControl1.Controls.Add(this.birthDateDateEdit);
            // labelControl5
            this.labelControl5.Location = new System.Drawing.Point(10, 137);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(110, 13);
            this.labelControl5.Text = "Pohlavie";
            this.labelControl5.TabIndex = 9;
            this.groupControl1.Controls.Add(this.labelControl5);
            // genderComboBoxEdit
            this.genderComboBoxEdit.Location = new System.Drawing.Point(130, 134);
            this.genderComboBoxEdit.Name = "genderComboBoxEdit";
            this.genderComboBoxEdit.Size = new System.Drawing.Size(200, 20);
            this.genderComboBoxEdit.TabIndex = 10;
            this.groupControl1.Controls.Add(this.genderComboBoxEdit);
            // labelControl6
            this.labelControl6.Location = new System.Drawing.Point(10, 163);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(110, 13);
            this.labelControl6.Text = "Typ zvieraťa";
            this.labelControl6.TabIndex = 11;
            this.groupControl1.Controls.Add(this.labelControl6);
            // animalTypeComboBoxEdit
            this.animalTypeComboBoxEdit.Location = new System.Drawing.Point(130, 160);
            this.animalTypeComboBoxEdit.Name = "animalTypeComboBoxEdit";
            this.animalTypeComboBoxEdit.Size = new System.Drawing.Size(200, 20);
            this.animalTypeComboBoxEdit.TabIndex = 12;
            this.groupControl1.Controls.Add(this.animalTypeComboBoxEdit);
            // labelControl7
            this.labelControl7.Location = new System.Drawing.Point(10, 189);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(110, 13);
            this.labelControl7.Text = "Plemeno";
            this.labelControl7.TabIndex = 13;
            this.groupControl1.Controls.Add(this.labelControl7);
            // breedComboBoxEdit
            this.breedComboBoxEdit.Location = new System.Drawing.Point(130, 186);
            this.breedComboBoxEdit.Name = "breedComboBoxEdit";
            this.breedComboBoxEdit.Size = new System.Drawing.Size(200, 20);
            this.breedComboBoxEdit.TabIndex = 14;
            this.groupControl1.Controls.Add(this.breedComboBoxEdit);
            // labelControl8
            this.labelControl8.Location = new System.Drawing.Point(10, 215);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(110, 13);
            this.labelControl8.Text = "Stádo";
            this.labelControl8.TabIndex = 15;
            this.groupControl1.Controls.Add(this.labelControl8);
            // droveComboBoxEdit
            this.droveComboBoxEdit.Location = new System.Drawing.Point(130, 212);
            this.droveComboBoxEdit.Name = "droveComboBoxEdit";
            this.droveComboBoxEdit.Size = new System.Drawing.Size(200, 20);
            this.droveComboBoxEdit.TabIndex = 16;
            this.groupControl1.Controls.Add(this.droveComboBoxEdit);
            // labelControl9
            this.labelControl9.Location = new System.Drawing.Point(10, 241);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(110, 13);
            this.labelControl9.Text = "Stav";
            this.labelControl9.TabIndex = 17;
            this.groupControl1.Controls.Add(this.labelControl9);
            // statusComboBoxEdit
            this.statusComboBoxEdit.Location = new System.Drawing.Point(130, 238);
            this.statusComboBoxEdit.Name = "statusComboBoxEdit";
            this.statusComboBoxEdit.Size = new System.Drawing.Size(200, 20);
            this.statusComboBoxEdit.TabIndex = 18;
            this.groupControl1.Controls.Add(this.statusComboBoxEdit);
            // groupControl2
            this.groupControl2.Text = "Doplňujúce údaje";
            // groupControl2
            this.groupControl2.Location = new System.Drawing.Point(355, 0);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(350, 290);
            this.groupControl2.TabIndex = 19;
            this.Controls.Add(this.groupControl2);
            // labelControl10
            this.labelControl10.Location = new System.Drawing.Point(10, 33);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(110, 13);
            this.labelControl10.Text = "Ušné číslo";
            this.labelControl10.TabIndex = 20;
            this.groupControl2.Controls.Add(this.labelControl10);
            // earNumberSearchComboBoxEdit
            this.earNumberSearchComboBoxEdit.Location = new System.Drawing.Point(130, 30);
            this.earNumberSearchComboBoxEdit.Name = "earNumberSearchComboBoxEdit";
            this.earNumberSearchComboBoxEdit.PickerButton = DevExpress.XtraEditors.Controls.ButtonPredefines.Minus; this.earNumberSearchComboBoxEdit.ShowDetailButton = true;
            this.earNumberSearchComboBoxEdit.Size = new System.Drawing.Size(200, 20);
            this.earNumberSearchComboBoxEdit.TabIndex = 21;
            this.groupControl2.Controls.Add(this.earNumberSearchComboBoxEdit);
            // labelControl11
            this.labelControl11.Location = new System.Drawing.Point(10, 59);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(110, 13);
            this.labelControl11.Text = "Farma";
            this.labelControl11.TabIndex = 22;
            this.groupControl2.Controls.Add(this.labelControl11);
            // farmTextEdit
            this.farmTextEdit.Location = new System.Drawing.Point(130, 56);
            this.farmTextEdit.Name = "farmTextEdit";
            this.farmTextEdit.Size = new System.Drawing.Size(200, 20);
            this.farmTextEdit.TabIndex = 23;
            this.groupControl2.Controls.Add(this.farmTextEdit);
            // labelControl12
            this.labelControl12.Location = new System.Drawing.Point(10, 85);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(110, 13);
            this.labelControl12.Text = "DNA";
            this.labelControl12.TabIndex = 24;
            this.groupControl2.Controls.Add(this.labelControl12);
            // dnaCheckEdit
            this.dnaCheckEdit.Location = new System.Drawing.Point(130, 82);
            this.dnaCheckEdit.Name = "dnaCheckEdit";
            this.dnaCheckEdit.Size = new System.Drawing.Size(200, 20);
            this.dnaCheckEdit.TabIndex = 25;
            this.groupControl2.Controls.Add(this.dnaCheckEdit);
            // labelControl13
            this.labelControl13.Location = new System.Drawing.Point(10, 111);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(110, 13);
            this.labelControl13.Text = "Dátum DNA";
            this.labelControl13.TabIndex = 26;
            this.groupControl2.Controls.Add(this.labelControl13);
            // dnaDateEdit
            this.dnaDateEdit.Location = new System.Drawing.Point(130, 108);
            this.dnaDateEdit.Name = "dnaDateEdit";
            this.dnaDateEdit.Size = new System.Drawing.Size(200, 20);
            this.dnaDateEdit.TabIndex = 27;
            this.groupControl2.Controls.Add(this.dnaDateEdit);
            // labelControl14
            this.labelControl14.Location = new System.Drawing.Point(10, 137);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(110, 13);
            this.labelControl14.Text = "Dátum bonitácie";
            this.labelControl14.TabIndex = 28;
            this.groupControl2.Controls.Add(this.labelControl14);
            // bonitationDateEdit
            this.bonitationDateEdit.Location = new System.Drawing.Point(130, 134);
            this.bonitationDateEdit.Name = "bonitationDateEdit";
            this.bonitationDateEdit.Size = new System.Drawing.Size(200, 20);
            this.bonitationDateEdit.TabIndex = 29;
            this.groupControl2.Controls.Add(this.bonitationDateEdit);
            // labelControl15
            this.labelControl15.Location = new System.Drawing.Point(10, 163);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(110, 13);
            this.labelControl15.Text = "Počet potomkov";
            this.labelControl15.TabIndex = 30;
            this.groupControl2.Controls.Add(this.labelControl15);
            // totalChildrenSpinEdit
            this.totalChildrenSpinEdit.Location = new System.Drawing.Point(130, 160);
            this.totalChildrenSpinEdit.Name = "totalChildrenSpinEdit";
            this.totalChildrenSpinEdit.Size = new System.Drawing.Size(200, 20);
            this.totalChildrenSpinEdit.TabIndex = 31;
            this.groupControl2.Controls.Add(this.totalChildrenSpinEdit);
            // labelControl16
            this.labelControl16.Location = new System.Drawing.Point(10, 189);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(110, 13);
            this.labelControl16.Text = "Vlastní potomkovia";
            this.labelControl16.TabIndex = 32;
            this.groupControl2.Controls.Add(this.labelControl16);
            // ownedChildrenSpinEdit
            this.ownedChildrenSpinEdit.Location = new System.Drawing.Point(130, 186);
            this.ownedChildrenSpinEdit.Name = "ownedChildrenSpinEdit";
            this.ownedChildrenSpinEdit.Size = new System.Drawing.Size(200, 20);
            this.ownedChildrenSpinEdit.TabIndex = 33;
            this.groupControl2.Controls.Add(this.ownedChildrenSpinEdit);
            // labelControl17
            this.labelControl17.Location = new System.Drawing.Point(10, 215);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(110, 13);
            this.labelControl17.Text = "Poznámka";
            this.labelControl17.TabIndex = 34;
            this.groupControl2.Controls.Add(this.labelControl17);
            // noteMemoEdit
            this.noteMemoEdit.Location = new System.Drawing.Point(130, 212);
            this.noteMemoEdit.Name = "noteMemoEdit";
            this.noteMemoEdit.Size = new System.Drawing.Size(200, 60);
            this.noteMemoEdit.TabIndex = 35;
            this.groupControl2.Controls.Add(this.noteMemoEdit);
            this.idTextEdit.ReadOnly = true;
            this.dnaCheckEdit.Properties.Caption = "";
            this.earNumberSearchComboBoxEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.earNumberSearchComboBoxEdit_ButtonClick);
            this.ownedChildrenSpinEdit.EditValueChanged += new System.EventHandler(this.ownedChildrenSpinEdit_EditValueChanged);
            this.groupControl3.Text = "Profilová fotografia";
            // groupControl3
            this.groupControl3.Location = new System.Drawing.Point(710, 0);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(220, 290);
            this.groupControl3.TabIndex = 36;
            this.Controls.Add(this.groupControl3);
            this.profilPictureEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.profilPictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // profilPictureEdit
            this.profilPictureEdit.Location = new System.Drawing.Point(2, 22);
            this.profilPictureEdit.Name = "profilPictureEdit";
            this.profilPictureEdit.Size = new System.Drawing.Size(216, 266);
            this.profilPictureEdit.TabIndex = 37;
            this.groupControl3.Controls.Add(this.profilPictureEdit);
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Controls.Add(this.tabPage10);
            // tabControl1
            this.tabControl1.Location = new System.Drawing.Point(0, 295);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(980, 430);
            this.tabControl1.TabIndex = 38;
            this.Controls.Add(this.tabControl1);
            this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(972, 404);
            this.tabPage1.Text = "Rodokmeň";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(972, 404);
            this.tabPage2.Text = "Inseminácie";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(972, 404);
            this.tabPage3.Text = "Prírastky hmotnosti";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(972, 404);
            this.tabPage4.Text = "Veterinárne kontroly";
            this.tabPage4.UseVisualStyleBackColor = true;
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(972, 404);
            this.tabPage5.Text = "Odčervenie";
            this.tabPage5.UseVisualStyleBackColor = true;
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(972, 404);
            this.tabPage6.Text = "Dokumenty";
            this.tabPage6.UseVisualStyleBackColor = true;
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(972, 404);
            this.tabPage7.Text = "Aktivity";
            this.tabPage7.UseVisualStyleBackColor = true;
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(972, 404);
            this.tabPage8.Text = "Ostatné";
            this.tabPage8.UseVisualStyleBackColor = true;
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Size = new System.Drawing.Size(972, 404);
            this.tabPage10.Text = "Fotografie";
            this.tabPage10.UseVisualStyleBackColor = true;
            this.addParentSimpleButton.Click += new System.EventHandler(this.addParentSimpleButton_Click);
            // addParentSimpleButton
            this.addParentSimpleButton.Location = new System.Drawing.Point(5, 5);
            this.addParentSimpleButton.Name = "addParentSimpleButton";
            this.addParentSimpleButton.Size = new System.Drawing.Size(150, 25);
            this.addParentSimpleButton.Text = "Pridať rodiča";
            this.addParentSimpleButton.TabIndex = 39;
            this.tabPage1.Controls.Add(this.addParentSimpleButton);
            this.addChildSimpleButton.Click += new System.EventHandler(this.addChildSimpleButton_Click);
            // addChildSimpleButton
            this.addChildSimpleButton.Location = new System.Drawing.Point(165, 5);
            this.addChildSimpleButton.Name = "addChildSimpleButton";
            this.addChildSimpleButton.Size = new System.Drawing.Size(150, 25);
            this.addChildSimpleButton.Text = "Pridať potomka";
            this.addChildSimpleButton.TabIndex = 40;
            this.tabPage1.Controls.Add(this.addChildSimpleButton);
            this.deleteConnectionSimpleButton.Click += new System.EventHandler(this.deleteConnectionSimpleButton_Click);
            // deleteConnectionSimpleButton
            this.deleteConnectionSimpleButton.Location = new System.Drawing.Point(325, 5);
            this.deleteConnectionSimpleButton.Name = "deleteConnectionSimpleButton";
            this.deleteConnectionSimpleButton.Size = new System.Drawing.Size(150, 25);
            this.deleteConnectionSimpleButton.Text = "Zmazať väzbu";
            this.deleteConnectionSimpleButton.TabIndex = 41;
            this.tabPage1.Controls.Add(this.deleteConnectionSimpleButton);
            this.detailSimpleButton2.Click += new System.EventHandler(this.detailSimpleButton2_Click);
            // detailSimpleButton2
            this.detailSimpleButton2.Location = new System.Drawing.Point(485, 5);
            this.detailSimpleButton2.Name = "detailSimpleButton2";
            this.detailSimpleButton2.Size = new System.Drawing.Size(150, 25);
            this.detailSimpleButton2.Text = "Detail";
            this.detailSimpleButton2.TabIndex = 42;
            this.tabPage1.Controls.Add(this.detailSimpleButton2);
            this.diagramControl3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            // diagramControl3
            this.diagramControl3.Location = new System.Drawing.Point(5, 35);
            this.diagramControl3.Name = "diagramControl3";
            this.diagramControl3.Size = new System.Drawing.Size(960, 360);
            this.diagramControl3.TabIndex = 43;
            this.tabPage1.Controls.Add(this.diagramControl3);
            this.addInsemRecordButton.Click += new System.EventHandler(this.addInsemRecordButton_Click);
            // addInsemRecordButton
            this.addInsemRecordButton.Location = new System.Drawing.Point(5, 5);
            this.addInsemRecordButton.Name = "addInsemRecordButton";
            this.addInsemRecordButton.Size = new System.Drawing.Size(150, 25);
            this.addInsemRecordButton.Text = "Pridať";
            this.addInsemRecordButton.TabIndex = 44;
            this.tabPage2.Controls.Add(this.addInsemRecordButton);
            this.editInsemRecordButton.Click += new System.EventHandler(this.editInsemRecordButton_Click);
            // editInsemRecordButton
            this.editInsemRecordButton.Location = new System.Drawing.Point(165, 5);
            this.editInsemRecordButton.Name = "editInsemRecordButton";
            this.editInsemRecordButton.Size = new System.Drawing.Size(150, 25);
            this.editInsemRecordButton.Text = "Upraviť";
            this.editInsemRecordButton.TabIndex = 45;
            this.tabPage2.Controls.Add(this.editInsemRecordButton);
            this.deleteInseminationRecordSimpleButton.Click += new System.EventHandler(this.deleteInseminationRecordSimpleButton_Click);
            // deleteInseminationRecordSimpleButton
            this.deleteInseminationRecordSimpleButton.Location = new System.Drawing.Point(325, 5);
            this.deleteInseminationRecordSimpleButton.Name = "deleteInseminationRecordSimpleButton";
            this.deleteInseminationRecordSimpleButton.Size = new System.Drawing.Size(150, 25);
            this.deleteInseminationRecordSimpleButton.Text = "Zmazať";
            this.deleteInseminationRecordSimpleButton.TabIndex = 46;
            this.tabPage2.Controls.Add(this.deleteInseminationRecordSimpleButton);
            this.inseminationGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            // inseminationGrid
            this.inseminationGrid.Location = new System.Drawing.Point(5, 35);
            this.inseminationGrid.Name = "inseminationGrid";
            this.inseminationGrid.Size = new System.Drawing.Size(960, 360);
            this.inseminationGrid.TabIndex = 47;
            this.tabPage2.Controls.Add(this.inseminationGrid);
            this.addWeightGainSimpleButton.Click += new System.EventHandler(this.addWeightGainSimpleButton_Click);
            // addWeightGainSimpleButton
            this.addWeightGainSimpleButton.Location = new System.Drawing.Point(5, 5);
            this.addWeightGainSimpleButton.Name = "addWeightGainSimpleButton";
            this.addWeightGainSimpleButton.Size = new System.Drawing.Size(150, 25);
            this.addWeightGainSimpleButton.Text = "Pridať";
            this.addWeightGainSimpleButton.TabIndex = 48;
            this.tabPage3.Controls.Add(this.addWeightGainSimpleButton);
            this.editWeightGainSimpleButton.Click += new System.EventHandler(this.editWeightGainSimpleButton_Click);
            // editWeightGainSimpleButton
            this.editWeightGainSimpleButton.Location = new System.Drawing.Point(165, 5);
            this.editWeightGainSimpleButton.Name = "editWeightGainSimpleButton";
            this.editWeightGainSimpleButton.Size = new System.Drawing.Size(150, 25);
            this.editWeightGainSimpleButton.Text = "Upraviť";
            this.editWeightGainSimpleButton.TabIndex = 49;
            this.tabPage3.Controls.Add(this.editWeightGainSimpleButton);
            this.deleteWeightGainSimpleButton.Click += new System.EventHandler(this.deleteWeightGainSimpleButton_Click);
            // deleteWeightGainSimpleButton
            this.deleteWeightGainSimpleButton.Location = new System.Drawing.Point(325, 5);
            this.deleteWeightGainSimpleButton.Name = "deleteWeightGainSimpleButton";
            this.deleteWeightGainSimpleButton.Size = new System.Drawing.Size(150, 25);
            this.deleteWeightGainSimpleButton.Text = "Zmazať";
            this.deleteWeightGainSimpleButton.TabIndex = 50;
            this.tabPage3.Controls.Add(this.deleteWeightGainSimpleButton);
            this.weightGainControlGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            // weightGainControlGrid
            this.weightGainControlGrid.Location = new System.Drawing.Point(5, 35);
            this.weightGainControlGrid.Name = "weightGainControlGrid";
            this.weightGainControlGrid.Size = new System.Drawing.Size(960, 360);
            this.weightGainControlGrid.TabIndex = 51;
            this.tabPage3.Controls.Add(this.weightGainControlGrid);
            this.addVeterinaryChecksSimpleButton.Click += new System.EventHandler(this.addVeterinaryChecksSimpleButton_Click);
            // addVeterinaryChecksSimpleButton
            this.addVeterinaryChecksSimpleButton.Location = new System.Drawing.Point(5, 5);
            this.addVeterinaryChecksSimpleButton.Name = "addVeterinaryChecksSimpleButton";
            this.addVeterinaryChecksSimpleButton.Size = new System.Drawing.Size(150, 25);
            this.addVeterinaryChecksSimpleButton.Text = "Pridať";
            this.addVeterinaryChecksSimpleButton.TabIndex = 52;
            this.tabPage4.Controls.Add(this.addVeterinaryChecksSimpleButton);
            this.editVeterinaryCheckssimpleButton.Click += new System.EventHandler(this.editVeterinaryCheckssimpleButton_Click);
            // editVeterinaryCheckssimpleButton
            this.editVeterinaryCheckssimpleButton.Location = new System.Drawing.Point(165, 5);
            this.editVeterinaryCheckssimpleButton.Name = "editVeterinaryCheckssimpleButton";
            this.editVeterinaryCheckssimpleButton.Size = new System.Drawing.Size(150, 25);
            this.editVeterinaryCheckssimpleButton.Text = "Upraviť";
            this.editVeterinaryCheckssimpleButton.TabIndex = 53;
            this.tabPage4.Controls.Add(this.editVeterinaryCheckssimpleButton);
            this.deleteVeterinaryChecksSimpleButton.Click += new System.EventHandler(this.deleteVeterinaryChecksSimpleButton_Click);
            // deleteVeterinaryChecksSimpleButton
            this.deleteVeterinaryChecksSimpleButton.Location = new System.Drawing.Point(325, 5);
            this.deleteVeterinaryChecksSimpleButton.Name = "deleteVeterinaryChecksSimpleButton";
            this.deleteVeterinaryChecksSimpleButton.Size = new System.Drawing.Size(150, 25);
            this.deleteVeterinaryChecksSimpleButton.Text = "Zmazať";
            this.deleteVeterinaryChecksSimpleButton.TabIndex = 54;
            this.tabPage4.Controls.Add(this.deleteVeterinaryChecksSimpleButton);
            this.veterinaryChecksGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            // veterinaryChecksGrid
            this.veterinaryChecksGrid.Location = new System.Drawing.Point(5, 35);
            this.veterinaryChecksGrid.Name = "veterinaryChecksGrid";
            this.veterinaryChecksGrid.Size = new System.Drawing.Size(960, 360);
            this.veterinaryChecksGrid.TabIndex = 55;
            this.tabPage4.Controls.Add(this.veterinaryChecksGrid);
            this.dewormingAddSimpleButton.Click += new System.EventHandler(this.dewormingAddSimpleButton_Click);
            // dewormingAddSimpleButton
            this.dewormingAddSimpleButton.Location = new System.Drawing.Point(5, 5);
            this.dewormingAddSimpleButton.Name = "dewormingAddSimpleButton";
            this.dewormingAddSimpleButton.Size = new System.Drawing.Size(150, 25);
            this.dewormingAddSimpleButton.Text = "Pridať";
            this.dewormingAddSimpleButton.TabIndex = 56;
            this.tabPage5.Controls.Add(this.dewormingAddSimpleButton);
            this.dewormingEditSimpleButton.Click += new System.EventHandler(this.dewormingEditSimpleButton_Click);
            // dewormingEditSimpleButton
            this.dewormingEditSimpleButton.Location = new System.Drawing.Point(165, 5);
            this.dewormingEditSimpleButton.Name = "dewormingEditSimpleButton";
            this.dewormingEditSimpleButton.Size = new System.Drawing.Size(150, 25);
            this.dewormingEditSimpleButton.Text = "Upraviť";
            this.dewormingEditSimpleButton.TabIndex = 57;
            this.tabPage5.Controls.Add(this.dewormingEditSimpleButton);
            this.dewormingDeleteSimpleButton.Click += new System.EventHandler(this.dewormingDeleteSimpleButton_Click);
            // dewormingDeleteSimpleButton
            this.dewormingDeleteSimpleButton.Location = new System.Drawing.Point(325, 5);
            this.dewormingDeleteSimpleButton.Name = "dewormingDeleteSimpleButton";
            this.dewormingDeleteSimpleButton.Size = new System.Drawing.Size(150, 25);
            this.dewormingDeleteSimpleButton.Text = "Zmazať";
            this.dewormingDeleteSimpleButton.TabIndex = 58;
            this.tabPage5.Controls.Add(this.dewormingDeleteSimpleButton);
            this.dewormingGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            // dewormingGrid
            this.dewormingGrid.Location = new System.Drawing.Point(5, 35);
            this.dewormingGrid.Name = "dewormingGrid";
            this.dewormingGrid.Size = new System.Drawing.Size(960, 360);
            this.dewormingGrid.TabIndex = 59;
            this.tabPage5.Controls.Add(this.dewormingGrid);
            this.documentAddSimpleButton.Click += new System.EventHandler(this.documentAddSimpleButton_Click);
            // documentAddSimpleButton
            this.documentAddSimpleButton.Location = new System.Drawing.Point(5, 5);
            this.documentAddSimpleButton.Name = "documentAddSimpleButton";
            this.documentAddSimpleButton.Size = new System.Drawing.Size(150, 25);
            this.documentAddSimpleButton.Text = "Pridať";
            this.documentAddSimpleButton.TabIndex = 60;
            this.tabPage6.Controls.Add(this.documentAddSimpleButton);
            this.documentDeleteSimpleButton.Click += new System.EventHandler(this.documentDeleteSimpleButton_Click);
            // documentDeleteSimpleButton
            this.documentDeleteSimpleButton.Location = new System.Drawing.Point(165, 5);
            this.documentDeleteSimpleButton.Name = "documentDeleteSimpleButton";
            this.documentDeleteSimpleButton.Size = new System.Drawing.Size(150, 25);
            this.documentDeleteSimpleButton.Text = "Zmazať";
            this.documentDeleteSimpleButton.TabIndex = 61;
            this.tabPage6.Controls.Add(this.documentDeleteSimpleButton);
            this.downloadDocumentSimpleButton.Click += new System.EventHandler(this.downloadDocumentSimpleButton_Click);
            // downloadDocumentSimpleButton
            this.downloadDocumentSimpleButton.Location = new System.Drawing.Point(325, 5);
            this.downloadDocumentSimpleButton.Name = "downloadDocumentSimpleButton";
            this.downloadDocumentSimpleButton.Size = new System.Drawing.Size(150, 25);
            this.downloadDocumentSimpleButton.Text = "Stiahnuť";
            this.downloadDocumentSimpleButton.TabIndex = 62;
            this.tabPage6.Controls.Add(this.downloadDocumentSimpleButton);
            this.documentGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            // documentGrid
            this.documentGrid.Location = new System.Drawing.Point(5, 35);
            this.documentGrid.Name = "documentGrid";
            this.documentGrid.Size = new System.Drawing.Size(960, 360);
            this.documentGrid.TabIndex = 63;
            this.tabPage6.Controls.Add(this.documentGrid);
            this.addActivitySimpleButton.Click += new System.EventHandler(this.addActivitySimpleButton_Click);
            // addActivitySimpleButton
            this.addActivitySimpleButton.Location = new System.Drawing.Point(5, 5);
            this.addActivitySimpleButton.Name = "addActivitySimpleButton";
            this.addActivitySimpleButton.Size = new System.Drawing.Size(150, 25);
            this.addActivitySimpleButton.Text = "Pridať";
            this.addActivitySimpleButton.TabIndex = 64;
            this.tabPage7.Controls.Add(this.addActivitySimpleButton);
            this.editActivitySimpleButton2.Click += new System.EventHandler(this.editActivitySimpleButton2_Click);
            // editActivitySimpleButton2
            this.editActivitySimpleButton2.Location = new System.Drawing.Point(165, 5);
            this.editActivitySimpleButton2.Name = "editActivitySimpleButton2";
            this.editActivitySimpleButton2.Size = new System.Drawing.Size(150, 25);
            this.editActivitySimpleButton2.Text = "Upraviť";
            this.editActivitySimpleButton2.TabIndex = 65;
            this.tabPage7.Controls.Add(this.editActivitySimpleButton2);
            this.deleteActivitySimpleButton.Click += new System.EventHandler(this.deleteActivitySimpleButton_Click);
            // deleteActivitySimpleButton
            this.deleteActivitySimpleButton.Location = new System.Drawing.Point(325, 5);
            this.deleteActivitySimpleButton.Name = "deleteActivitySimpleButton";
            this.deleteActivitySimpleButton.Size = new System.Drawing.Size(150, 25);
            this.deleteActivitySimpleButton.Text = "Zmazať";
            this.deleteActivitySimpleButton.TabIndex = 66;
            this.tabPage7.Controls.Add(this.deleteActivitySimpleButton);
            this.activityGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            // activityGrid
            this.activityGrid.Location = new System.Drawing.Point(5, 35);
            this.activityGrid.Name = "activityGrid";
            this.activityGrid.Size = new System.Drawing.Size(960, 360);
            this.activityGrid.TabIndex = 67;
            this.tabPage7.Controls.Add(this.activityGrid);
            this.addPhotoSimpleButton.Click += new System.EventHandler(this.addPhotoSimpleButton_Click);
            // addPhotoSimpleButton
            this.addPhotoSimpleButton.Location = new System.Drawing.Point(5, 5);
            this.addPhotoSimpleButton.Name = "addPhotoSimpleButton";
            this.addPhotoSimpleButton.Size = new System.Drawing.Size(150, 25);
            this.addPhotoSimpleButton.Text = "Pridať";
            this.addPhotoSimpleButton.TabIndex = 68;
            this.tabPage10.Controls.Add(this.addPhotoSimpleButton);
            this.deletePhotoSimpleButton.Click += new System.EventHandler(this.deletePhotoSimpleButton_Click);
            // deletePhotoSimpleButton
            this.deletePhotoSimpleButton.Location = new System.Drawing.Point(165, 5);
            this.deletePhotoSimpleButton.Name = "deletePhotoSimpleButton";
            this.deletePhotoSimpleButton.Size = new System.Drawing.Size(150, 25);
            this.deletePhotoSimpleButton.Text = "Zmazať";
            this.deletePhotoSimpleButton.TabIndex = 69;
            this.tabPage10.Controls.Add(this.deletePhotoSimpleButton);
            this.downloadPhotoSimpleButton.Click += new System.EventHandler(this.downloadPhotoSimpleButton_Click);
            // downloadPhotoSimpleButton
            this.downloadPhotoSimpleButton.Location = new System.Drawing.Point(325, 5);
            this.downloadPhotoSimpleButton.Name = "downloadPhotoSimpleButton";
            this.downloadPhotoSimpleButton.Size = new System.Drawing.Size(150, 25);
            this.downloadPhotoSimpleButton.Text = "Stiahnuť";
            this.downloadPhotoSimpleButton.TabIndex = 70;
            this.tabPage10.Controls.Add(this.downloadPhotoSimpleButton);
            this.markAsProfilePhotoSimpleButton.Click += new System.EventHandler(this.markAsProfilePhotoSimpleButton_Click);
            // markAsProfilePhotoSimpleButton
            this.markAsProfilePhotoSimpleButton.Location = new System.Drawing.Point(485, 5);
            this.markAsProfilePhotoSimpleButton.Name = "markAsProfilePhotoSimpleButton";
            this.markAsProfilePhotoSimpleButton.Size = new System.Drawing.Size(150, 25);
            this.markAsProfilePhotoSimpleButton.Text = "Nastaviť ako profilovú";
            this.markAsProfilePhotoSimpleButton.TabIndex = 71;
            this.tabPage10.Controls.Add(this.markAsProfilePhotoSimpleButton);
            this.animalPhotosGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            // animalPhotosGrid
            this.animalPhotosGrid.Location = new System.Drawing.Point(5, 35);
            this.animalPhotosGrid.Name = "animalPhotosGrid";
            this.animalPhotosGrid.Size = new System.Drawing.Size(700, 360);
            this.animalPhotosGrid.TabIndex = 72;
            this.tabPage10.Controls.Add(this.animalPhotosGrid);
            this.smallPhotoPictureEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.smallPhotoPictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // smallPhotoPictureEdit
            this.smallPhotoPictureEdit.Location = new System.Drawing.Point(710, 35);
            this.smallPhotoPictureEdit.Name = "smallPhotoPictureEdit";
            this.smallPhotoPictureEdit.Size = new System.Drawing.Size(255, 255);
            this.smallPhotoPictureEdit.TabIndex = 73;
            this.tabPage10.Controls.Add(this.smallPhotoPictureEdit);
            this.diagramControl3.SelectionChanged += new System.EventHandler<DevExpress.XtraDiagram.DiagramSelectionChangedEventArgs>(this.diagramControl3_SelectionChanged);
            this.diagramControl3.DoubleClick += new System.EventHandler(this.diagramControl3_DoubleClick);
            // diagramContainer1: template "RootItemFemale"
            this.diagramContainer1.TemplateName = "RootItemFemale";
            this.diagramContainer1.Name = "diagramContainer1";
            this.diagramContainer1.Size = new System.Drawing.SizeF(180F, 90F);
            this.diagramContainer1.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 230, 240);
            this.diagramContainer1.Appearance.BorderColor = System.Drawing.Color.FromArgb(199, 21, 133);
            this.diagramContainer1.Appearance.BorderSize = 2F;
            this.diagramContainer2.Name = "diagramContainer2";
            this.diagramContainer2.Position = new DevExpress.Utils.PointFloat(5F, 5F);
            this.diagramContainer2.Size = new System.Drawing.SizeF(60F, 80F);
            this.diagramContainer1.Items.Add(this.diagramContainer2);
            this.diagramContainer3.Name = "diagramContainer3";
            this.diagramContainer3.Position = new DevExpress.Utils.PointFloat(70F, 5F);
            this.diagramContainer3.Size = new System.Drawing.SizeF(105F, 60F);
            this.diagramContainer1.Items.Add(this.diagramContainer3);
            this.diagramContainer4.Name = "diagramContainer4";
            this.diagramContainer4.Position = new DevExpress.Utils.PointFloat(70F, 68F);
            this.diagramContainer4.Size = new System.Drawing.SizeF(105F, 17F);
            this.diagramContainer1.Items.Add(this.diagramContainer4);
            this.diagramImage1.Name = "diagramImage1";
            this.diagramImage1.Size = new System.Drawing.SizeF(60F, 80F);
            this.diagramImage1.Bindings.Add(new DevExpress.Diagram.Core.DiagramBinding("Image", "Picture"));
            this.diagramContainer2.Items.Add(this.diagramImage1);
            this.diagramShape1.Name = "diagramShape1";
            this.diagramShape1.Size = new System.Drawing.SizeF(105F, 35F);
            this.diagramShape1.Bindings.Add(new DevExpress.Diagram.Core.DiagramBinding("Content", "Name"));
            this.diagramContainer3.Items.Add(this.diagramShape1);
            this.diagramShape2.Name = "diagramShape2";
            this.diagramShape2.Position = new DevExpress.Utils.PointFloat(0F, 35F);
            this.diagramShape2.Size = new System.Drawing.SizeF(105F, 25F);
            this.diagramShape2.Bindings.Add(new DevExpress.Diagram.Core.DiagramBinding("Content", "Id"));
            this.diagramContainer3.Items.Add(this.diagramShape2);
            this.diagramImage2.Name = "diagramImage2";
            this.diagramImage2.Size = new System.Drawing.SizeF(17F, 17F);
            this.diagramContainer4.Items.Add(this.diagramImage2);
            this.diagramShape3.Name = "diagramShape3";
            this.diagramShape3.Position = new DevExpress.Utils.PointFloat(20F, 0F);
            this.diagramShape3.Size = new System.Drawing.SizeF(85F, 17F);
            this.diagramShape3.Bindings.Add(new DevExpress.Diagram.Core.DiagramBinding("Content", "Gender"));
            this.diagramContainer4.Items.Add(this.diagramShape3);
            this.diagramShape4.Name = "diagramShape4";
            this.diagramShape4.Size = new System.Drawing.SizeF(0F, 0F);
            this.diagramShape4.Bindings.Add(new DevExpress.Diagram.Core.DiagramBinding("Content", "Type"));
            this.diagramContainer4.Items.Add(this.diagramShape4);
            this.ParentsDiagramDataBindingController.TemplateDiagram.Items.Add(this.diagramContainer1);
            // diagramContainer5: template "RootItemMale"
            this.diagramContainer5.TemplateName = "RootItemMale";
            this.diagramContainer5.Name = "diagramContainer5";
            this.diagramContainer5.Size = new System.Drawing.SizeF(180F, 90F);
            this.diagramContainer5.Appearance.BackColor = System.Drawing.Color.FromArgb(225, 235, 255);
            this.diagramContainer5.Appearance.BorderColor = System.Drawing.Color.FromArgb(25, 25, 112);
            this.diagramContainer5.Appearance.BorderSize = 2F;
            this.diagramContainer6.Name = "diagramContainer6";
            this.diagramContainer6.Position = new DevExpress.Utils.PointFloat(5F, 5F);
            this.diagramContainer6.Size = new System.Drawing.SizeF(60F, 80F);
            this.diagramContainer5.Items.Add(this.diagramContainer6);
            this.diagramContainer7.Name = "diagramContainer7";
            this.diagramContainer7.Position = new DevExpress.Utils.PointFloat(70F, 5F);
            this.diagramContainer7.Size = new System.Drawing.SizeF(105F, 60F);
            this.diagramContainer5.Items.Add(this.diagramContainer7);
            this.diagramContainer8.Name = "diagramContainer8";
            this.diagramContainer8.Position = new DevExpress.Utils.PointFloat(70F, 68F);
            this.diagramContainer8.Size = new System.Drawing.SizeF(105F, 17F);
            this.diagramContainer5.Items.Add(this.diagramContainer8);
            this.diagramImage3.Name = "diagramImage3";
            this.diagramImage3.Size = new System.Drawing.SizeF(60F, 80F);
            this.diagramImage3.Bindings.Add(new DevExpress.Diagram.Core.DiagramBinding("Image", "Picture"));
            this.diagramContainer6.Items.Add(this.diagramImage3);
            this.diagramShape5.Name = "diagramShape5";
            this.diagramShape5.Size = new System.Drawing.SizeF(105F, 35F);
            this.diagramShape5.Bindings.Add(new DevExpress.Diagram.Core.DiagramBinding("Content", "Name"));
            this.diagramContainer7.Items.Add(this.diagramShape5);
            this.diagramShape6.Name = "diagramShape6";
            this.diagramShape6.Position = new DevExpress.Utils.PointFloat(0F, 35F);
            this.diagramShape6.Size = new System.Drawing.SizeF(105F, 25F);
            this.diagramShape6.Bindings.Add(new DevExpress.Diagram.Core.DiagramBinding("Content", "Id"));
            this.diagramContainer7.Items.Add(this.diagramShape6);
            this.diagramImage4.Name = "diagramImage4";
            this.diagramImage4.Size = new System.Drawing.SizeF(17F, 17F);
            this.diagramContainer8.Items.Add(this.diagramImage4);
            this.diagramShape7.Name = "diagramShape7";
            this.diagramShape7.Position = new DevExpress.Utils.PointFloat(20F, 0F);
            this.diagramShape7.Size = new System.Drawing.SizeF(85F, 17F);
            this.diagramShape7.Bindings.Add(new DevExpress.Diagram.Core.DiagramBinding("Content", "Gender"));
            this.diagramContainer8.Items.Add(this.diagramShape7);
            this.diagramShape8.Name = "diagramShape8";
            this.diagramShape8.Size = new System.Drawing.SizeF(0F, 0F);
            this.diagramShape8.Bindings.Add(new DevExpress.Diagram.Core.DiagramBinding("Content", "Type"));
            this.diagramContainer8.Items.Add(this.diagramShape8);
            this.ParentsDiagramDataBindingController.TemplateDiagram.Items.Add(this.diagramContainer5);
            // diagramContainer9: template "RedItem"
            this.diagramContainer9.TemplateName = "RedItem";
            this.diagramContainer9.Name = "diagramContainer9";
            this.diagramContainer9.Size = new System.Drawing.SizeF(180F, 90F);
            this.diagramContainer9.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 225, 225);
            this.diagramContainer9.Appearance.BorderColor = System.Drawing.Color.FromArgb(178, 34, 34);
            this.diagramContainer9.Appearance.BorderSize = 2F;
            this.diagramContainer10.Name = "diagramContainer10";
            this.diagramContainer10.Position = new DevExpress.Utils.PointFloat(5F, 5F);
            this.diagramContainer10.Size = new System.Drawing.SizeF(60F, 80F);
            this.diagramContainer9.Items.Add(this.diagramContainer10);
            this.diagramContainer11.Name = "diagramContainer11";
            this.diagramContainer11.Position = new DevExpress.Utils.PointFloat(70F, 5F);
            this.diagramContainer11.Size = new System.Drawing.SizeF(105F, 60F);
            this.diagramContainer9.Items.Add(this.diagramContainer11);
            this.diagramContainer12.Name = "diagramContainer12";
            this.diagramContainer12.Position = new DevExpress.Utils.PointFloat(70F, 68F);
            this.diagramContainer12.Size = new System.Drawing.SizeF(105F, 17F);
            this.diagramContainer9.Items.Add(this.diagramContainer12);
            this.diagramImage5.Name = "diagramImage5";
            this.diagramImage5.Size = new System.Drawing.SizeF(60F, 80F);
            this.diagramImage5.Bindings.Add(new DevExpress.Diagram.Core.DiagramBinding("Image", "Picture"));
            this.diagramContainer10.Items.Add(this.diagramImage5);
            this.diagramShape9.Name = "diagramShape9";
            this.diagramShape9.Size = new System.Drawing.SizeF(105F, 35F);
            this.diagramShape9.Bindings.Add(new DevExpress.Diagram.Core.DiagramBinding("Content", "Name"));
            this.diagramContainer11.Items.Add(this.diagramShape9);
            this.diagramShape10.Name = "diagramShape10";
            this.diagramShape10.Position = new DevExpress.Utils.PointFloat(0F, 35F);
            this.diagramShape10.Size = new System.Drawing.SizeF(105F, 25F);
            this.diagramShape10.Bindings.Add(new DevExpress.Diagram.Core.DiagramBinding("Content", "Id"));
            this.diagramContainer11.Items.Add(this.diagramShape10);
            this.diagramImage6.Name = "diagramImage6";
            this.diagramImage6.Size = new System.Drawing.SizeF(17F, 17F);
            this.diagramContainer12.Items.Add(this.diagramImage6);
            this.diagramShape11.Name = "diagramShape11";
            this.diagramShape11.Position = new DevExpress.Utils.PointFloat(20F, 0F);
            this.diagramShape11.Size = new System.Drawing.SizeF(85F, 17F);
            this.diagramShape11.Bindings.Add(new DevExpress.Diagram.Core.DiagramBinding("Content", "Gender"));
            this.diagramContainer12.Items.Add(this.diagramShape11);
            this.diagramShape12.Name = "diagramShape12";
            this.diagramShape12.Size = new System.Drawing.SizeF(0F, 0F);
            this.diagramShape12.Bindings.Add(new DevExpress.Diagram.Core.DiagramBinding("Content", "Type"));
            this.diagramContainer12.Items.Add(this.diagramShape12);
            this.ParentsDiagramDataBindingController.TemplateDiagram.Items.Add(this.diagramContainer9);
            // diagramContainer13: template "GreenItem"
            this.diagramContainer13.TemplateName = "GreenItem";
            this.diagramContainer13.Name = "diagramContainer13";
            this.diagramContainer13.Size = new System.Drawing.SizeF(180F, 90F);
            this.diagramContainer13.Appearance.BackColor = System.Drawing.Color.FromArgb(225, 245, 225);
            this.diagramContainer13.Appearance.BorderColor = System.Drawing.Color.FromArgb(34, 139, 34);
            this.diagramContainer13.Appearance.BorderSize = 2F;
            this.diagramContainer14.Name = "diagramContainer14";
            this.diagramContainer14.Position = new DevExpress.Utils.PointFloat(5F, 5F);
            this.diagramContainer14.Size = new System.Drawing.SizeF(60F, 80F);
            this.diagramContainer13.Items.Add(this.diagramContainer14);
            this.diagramContainer15.Name = "diagramContainer15";
            this.diagramContainer15.Position = new DevExpress.Utils.PointFloat(70F, 5F);
            this.diagramContainer15.Size = new System.Drawing.SizeF(105F, 60F);
            this.diagramContainer13.Items.Add(this.diagramContainer15);
            this.diagramContainer16.Name = "diagramContainer16";
            this.diagramContainer16.Position = new DevExpress.Utils.PointFloat(70F, 68F);
            this.diagramContainer16.Size = new System.Drawing.SizeF(105F, 17F);
            this.diagramContainer13.Items.Add(this.diagramContainer16);
            this.diagramImage7.Name = "diagramImage7";
            this.diagramImage7.Size = new System.Drawing.SizeF(60F, 80F);
            this.diagramImage7.Bindings.Add(new DevExpress.Diagram.Core.DiagramBinding("Image", "Picture"));
            this.diagramContainer14.Items.Add(this.diagramImage7);
            this.diagramShape13.Name = "diagramShape13";
            this.diagramShape13.Size = new System.Drawing.SizeF(105F, 35F);
            this.diagramShape13.Bindings.Add(new DevExpress.Diagram.Core.DiagramBinding("Content", "Name"));
            this.diagramContainer15.Items.Add(this.diagramShape13);
            this.diagramShape14.Name = "diagramShape14";
            this.diagramShape14.Position = new DevExpress.Utils.PointFloat(0F, 35F);
            this.diagramShape14.Size = new System.Drawing.SizeF(105F, 25F);
            this.diagramShape14.Bindings.Add(new DevExpress.Diagram.Core.DiagramBinding("Content", "Id"));
            this.diagramContainer15.Items.Add(this.diagramShape14);
            this.diagramImage8.Name = "diagramImage8";
            this.diagramImage8.Size = new System.Drawing.SizeF(17F, 17F);
            this.diagramContainer16.Items.Add(this.diagramImage8);
            this.diagramShape15.Name = "diagramShape15";
            this.diagramShape15.Position = new DevExpress.Utils.PointFloat(20F, 0F);
            this.diagramShape15.Size = new System.Drawing.SizeF(85F, 17F);
            this.diagramShape15.Bindings.Add(new DevExpress.Diagram.Core.DiagramBinding("Content", "Gender"));
            this.diagramContainer16.Items.Add(this.diagramShape15);
            this.diagramShape16.Name = "diagramShape16";
            this.diagramShape16.Size = new System.Drawing.SizeF(0F, 0F);
            this.diagramShape16.Bindings.Add(new DevExpress.Diagram.Core.DiagramBinding("Content", "Type"));
            this.diagramContainer16.Items.Add(this.diagramShape16);
            this.ParentsDiagramDataBindingController.TemplateDiagram.Items.Add(this.diagramContainer13);
            this.diagramConnector1.Name = "diagramConnector1";
            this.diagramConnector1.TemplateName = "BlueConnection";
            this.diagramConnector1.Appearance.BorderColor = System.Drawing.Color.FromArgb(30, 90, 200);
            this.diagramConnector1.Appearance.BorderSize = 2F;
            this.ParentsDiagramDataBindingController.TemplateDiagram.Items.Add(this.diagramConnector1);
            this.diagramConnector2.Name = "diagramConnector2";
            this.diagramConnector2.TemplateName = "SelectedConnection";
            this.diagramConnector2.Appearance.BorderColor = System.Drawing.Color.FromArgb(220, 20, 60);
            this.diagramConnector2.Appearance.BorderSize = 2F;
            this.ParentsDiagramDataBindingController.TemplateDiagram.Items.Add(this.diagramConnector2);
            this.diagramConnector3.Name = "diagramConnector3";
            this.diagramConnector3.TemplateName = "GrayConnection";
            this.diagramConnector3.Appearance.BorderColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.diagramConnector3.Appearance.BorderSize = 2F;
            this.ParentsDiagramDataBindingController.TemplateDiagram.Items.Add(this.diagramConnector3);
            // ParentsDiagramDataBindingController
            this.ParentsDiagramDataBindingController.Diagram = this.diagramControl3;
            this.ParentsDiagramDataBindingController.ItemsSource = this.ParentsGenealogyItemBindingSource;
            this.ParentsDiagramDataBindingController.ConnectorsSource = this.ParentsGenealogyLinkBindingSource;
            this.ParentsDiagramDataBindingController.GenerateItem += new System.EventHandler<DevExpress.XtraDiagram.DiagramGenerateItemEventArgs>(this.diagramDataBindingController1_GenerateItem);
            this.ParentsDiagramDataBindingController.CustomLayoutItems += new System.EventHandler<DevExpress.XtraDiagram.DiagramCustomLayoutItemsEventArgs>(this.diagramDataBindingController1_CustomLayoutItems);
            this.ParentsDiagramDataBindingController.UpdateItem += new System.EventHandler<DevExpress.XtraDiagram.DiagramUpdateItemEventArgs>(this.diagramDataBindingController1_UpdateItem);
            this.ParentsDiagramDataBindingController.GenerateConnector += new System.EventHandler<DevExpress.XtraDiagram.DiagramGenerateConnectorEventArgs>(this.ParentsDiagramDataBindingController_GenerateConnector);
            this.ParentsDiagramDataBindingController.UpdateConnector += new System.EventHandler<DevExpress.XtraDiagram.DiagramUpdateConnectorEventArgs>(this.ParentsDiagramDataBindingController_UpdateConnector);
            this.ParentsGenealogyLinkBindingSource.DataSourceChanged += new System.EventHandler(this.ParentsGenealogyLinkBindingSource_DataSourceChanged);
            // BreedingView
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DetailModeCaption = "Karta zvieraťa";
            this.EditModeCaption = "Zmena karty zvieraťa";
            this.NewModeCaption = "Nové zviera";
            this.SaveButtonText = "Uložiť";
            this.Name = "BreedingView";
            this.Size = new System.Drawing.Size(985, 730);
            ((System.ComponentModel.ISupportInitialize)(this.ParentsDiagramDataBindingController)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
