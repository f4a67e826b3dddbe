/*
 * Shows and edits one animal record on a WinForms card built from DevExpress editors, with tabs
 * for its genealogy diagram and its related record grids. UpdateViewLayout fills the lookup combos
 * for the current mode and enables the tabs only for an existing record. RefreshView loads the
 * record by Id into the editors and the profile picture, then reloads the open tab. Save inserts
 * or updates the record according to the mode and the user's rights, and tabControl1_Selected
 * picks by tab index which grid query or genealogy rebuild runs. The diag and filteredDiagram
 * fields carry the genealogy graph between a rebuild and the add-parent handler, which checks new
 * links against diag.
 */
namespace elmeVio.BriraTro.Views {
    using elmeVio.CarRental.Components;
    using elmeVio.CarRental;
    using elmeVio.BriraTro.Shared.DataContracts;
    using elmeVio.BriraTro.Shared.Enums;
    using elmeVio.BriraTro.Shared.Utils;
    using System.Linq;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.Diagram.Core;

    /// <summary>
    ///     Pohľad na tabuľku zvierat.
    /// </summary>
    public partial class BreedingView : BaseView {
        #region Controls

        private elmeVio.CarRental.Components.GroupControl groupControl1;
        private elmeVio.CarRental.Components.GroupControl groupControl2;
        private elmeVio.CarRental.Components.TextEdit idTextEdit;
        private elmeVio.CarRental.Components.TextEdit zliVliTextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private elmeVio.CarRental.Components.TextEdit nameTextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private elmeVio.CarRental.Components.DateEdit birthDateDateEdit;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private elmeVio.CarRental.Components.ComboBoxEdit genderComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private elmeVio.CarRental.Components.CheckEdit dnaCheckEdit;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private elmeVio.CarRental.Components.SpinEdit totalChildrenSpinEdit;
        private elmeVio.CarRental.Components.SpinEdit ownedChildrenSpinEdit;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private elmeVio.CarRental.Components.ComboBoxEdit statusComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private elmeVio.CarRental.Components.MemoEdit noteMemoEdit;
        private elmeVio.CarRental.Components.ComboBoxEdit animalTypeComboBoxEdit;
        private elmeVio.CarRental.Components.ComboBoxEdit breedComboBoxEdit;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabPage tabPage8;
        private elmeVio.CarRental.Components.TextEdit farmTextEdit;
        private elmeVio.CarRental.Components.GroupControl groupControl3;
        private DevExpress.XtraEditors.PictureEdit profilPictureEdit;
        private elmeVio.CarRental.Components.SimpleButton deleteConnectionSimpleButton;
        private elmeVio.CarRental.Components.SimpleButton addChildSimpleButton;
        private elmeVio.CarRental.Components.SimpleButton addParentSimpleButton;
        private elmeVio.CarRental.Components.SimpleButton editInsemRecordButton;
        private elmeVio.CarRental.Components.SimpleButton addInsemRecordButton;
        private elmeVio.CarRental.Components.SimpleButton deleteInseminationRecordSimpleButton;
        private elmeVio.CarRental.Components.Grid inseminationGrid;
        private elmeVio.CarRental.Components.Grid weightGainControlGrid;
        private elmeVio.CarRental.Components.SimpleButton deleteWeightGainSimpleButton;
        private elmeVio.CarRental.Components.SimpleButton editWeightGainSimpleButton;
        private elmeVio.CarRental.Components.SimpleButton addWeightGainSimpleButton;
        private elmeVio.CarRental.Components.Grid veterinaryChecksGrid;
        private elmeVio.CarRental.Components.SimpleButton deleteVeterinaryChecksSimpleButton;
        private elmeVio.CarRental.Components.SimpleButton editVeterinaryCheckssimpleButton;
        private elmeVio.CarRental.Components.SimpleButton addVeterinaryChecksSimpleButton;
        private elmeVio.CarRental.Components.Grid dewormingGrid;
        private elmeVio.CarRental.Components.SimpleButton dewormingDeleteSimpleButton;
        private elmeVio.CarRental.Components.SimpleButton dewormingEditSimpleButton;
        private elmeVio.CarRental.Components.SimpleButton dewormingAddSimpleButton;
        private elmeVio.CarRental.Components.Grid documentGrid;
        private elmeVio.CarRental.Components.SimpleButton documentDeleteSimpleButton;
        private elmeVio.CarRental.Components.SimpleButton documentAddSimpleButton;
        private elmeVio.CarRental.Components.SimpleButton downloadDocumentSimpleButton;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private elmeVio.CarRental.Components.Grid activityGrid;
        private elmeVio.CarRental.Components.SimpleButton deleteActivitySimpleButton;
        private elmeVio.CarRental.Components.SimpleButton editActivitySimpleButton2;
        private elmeVio.CarRental.Components.SimpleButton addActivitySimpleButton;
        private elmeVio.CarRental.Components.ComboBoxEdit droveComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private elmeVio.CarRental.Components.SearchComboBoxEdit earNumberSearchComboBoxEdit;
        /// <summary>
        /// Draws the genealogy tree from the two binding sources below; its member mapping and
        /// layout are set in the constructor.
        /// </summary>
        private DevExpress.XtraDiagram.DiagramDataBindingController ParentsDiagramDataBindingController;
        /// <summary>
        /// Connections of filteredDiagram, cleared and rebound on every genealogy rebuild.
        /// </summary>
        private System.Windows.Forms.BindingSource ParentsGenealogyLinkBindingSource;
        /// <summary>
        /// Items of filteredDiagram as a list, cleared and rebound together with the connections
        /// above.
        /// </summary>
        private System.Windows.Forms.BindingSource ParentsGenealogyItemBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private elmeVio.CarRental.Components.DateEdit bonitationDateEdit;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private elmeVio.CarRental.Components.DateEdit dnaDateEdit;
        private System.Windows.Forms.TabPage tabPage10;
        private elmeVio.CarRental.Components.SimpleButton downloadPhotoSimpleButton;
        private elmeVio.CarRental.Components.SimpleButton deletePhotoSimpleButton;
        private elmeVio.CarRental.Components.SimpleButton addPhotoSimpleButton;
        private elmeVio.CarRental.Components.Grid animalPhotosGrid;
        private elmeVio.CarRental.Components.SimpleButton markAsProfilePhotoSimpleButton;
        private DevExpress.XtraEditors.PictureEdit smallPhotoPictureEdit;
        private DevExpress.XtraDiagram.DiagramControl diagramControl3;
        private elmeVio.CarRental.Components.SimpleButton detailSimpleButton2;
        private DevExpress.XtraDiagram.DiagramContainer diagramContainer1;
        private DevExpress.XtraDiagram.DiagramImage diagramImage1;
        private DevExpress.XtraDiagram.DiagramContainer diagramContainer2;
        private DevExpress.XtraDiagram.DiagramShape diagramShape1;
        private DevExpress.XtraDiagram.DiagramShape diagramShape2;
        private DevExpress.XtraDiagram.DiagramContainer diagramContainer3;
        private DevExpress.XtraDiagram.DiagramImage diagramImage2;
        private DevExpress.XtraDiagram.DiagramContainer diagramContainer4;
        private DevExpress.XtraDiagram.DiagramShape diagramShape3;
        private DevExpress.XtraDiagram.DiagramShape diagramShape4;
        private DevExpress.XtraDiagram.DiagramContainer diagramContainer5;
        private DevExpress.XtraDiagram.DiagramImage diagramImage3;
        private DevExpress.XtraDiagram.DiagramContainer diagramContainer6;
        private DevExpress.XtraDiagram.DiagramShape diagramShape5;
        private DevExpress.XtraDiagram.DiagramShape diagramShape6;
        private DevExpress.XtraDiagram.DiagramConnector diagramConnector1;
        private DevExpress.XtraDiagram.DiagramConnector diagramConnector2;
        private DevExpress.XtraDiagram.DiagramConnector diagramConnector3;
        private DevExpress.XtraDiagram.DiagramContainer diagramContainer7;
        private DevExpress.XtraDiagram.DiagramImage diagramImage4;
        private DevExpress.XtraDiagram.DiagramContainer diagramContainer8;
        private DevExpress.XtraDiagram.DiagramShape diagramShape7;
        private DevExpress.XtraDiagram.DiagramShape diagramShape8;
        private DevExpress.XtraDiagram.DiagramContainer diagramContainer9;
        private DevExpress.XtraDiagram.DiagramImage diagramImage5;
        private DevExpress.XtraDiagram.DiagramContainer diagramContainer10;
        private DevExpress.XtraDiagram.DiagramShape diagramShape9;
        private DevExpress.XtraDiagram.DiagramShape diagramShape10;
        private DevExpress.XtraDiagram.DiagramContainer diagramContainer11;
        private DevExpress.XtraDiagram.DiagramImage diagramImage6;
        private DevExpress.XtraDiagram.DiagramContainer diagramContainer12;
        private DevExpress.XtraDiagram.DiagramShape diagramShape11;
        private DevExpress.XtraDiagram.DiagramShape diagramShape12;
        private DevExpress.XtraDiagram.DiagramContainer diagramContainer13;
        private DevExpress.XtraDiagram.DiagramImage diagramImage7;
        private DevExpress.XtraDiagram.DiagramContainer diagramContainer14;
        private DevExpress.XtraDiagram.DiagramShape diagramShape13;
        private DevExpress.XtraDiagram.DiagramShape diagramShape14;
        private DevExpress.XtraDiagram.DiagramContainer diagramContainer15;
        private DevExpress.XtraDiagram.DiagramImage diagramImage8;
        private DevExpress.XtraDiagram.DiagramContainer diagramContainer16;
        private DevExpress.XtraDiagram.DiagramShape diagramShape15;
        private DevExpress.XtraDiagram.DiagramShape diagramShape16;

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Members

        /// <summary>
        /// Id of the file shown as the profile picture, taken from the detail query in RefreshView;
        /// it keeps its last value when a later detail result carries a null photo id.
        /// </summary>
        private Nullable<Int32> profilePhotoId = null;

        /// <summary>
        /// Whole genealogy graph of all animals, rebuilt by refreshParentsGenealogy and consulted
        /// by addParentSimpleButton_Click, where the result of AddConnection decides whether a new
        /// link is stored.
        /// </summary>
        private GenealogyDiagram diag = null;

        /// <summary>
        /// The part of diag that GetFilteredDiagram returns for this animal and a depth limit; this
        /// is what the diagram binds to.
        /// </summary>
        private GenealogyDiagram filteredDiagram = null;
        #endregion

        #region Components

        /// <summary>
        /// Supplies the logged user whose AccessRights list gates creating, editing and deleting;
        /// it is filled through the Dependency attribute and must be set before Save or a delete
        /// handler runs, since those read it without a null check.
        /// </summary>
        [Dependency]
        public global::elmeVio.CarRental.Models.LoginModel LoginModel {
            get;
            set;
        }

        #endregion

        #region Initialization

        /// <summary>
        /// Wires the genealogy diagram binding, registers the create and edit rights with the base
        /// view, and hooks the photo grid so the preview follows the user's choice.
        /// </summary>
        public BreedingView() {
            this.InitializeComponent();

            // Connectors take their ends from the Item1 and Item2 members of each link object, and
            // those ends are matched to items by their Name value, so link values must equal item
            // names.
            this.ParentsDiagramDataBindingController.ConnectorFromMember = "Item1";
            this.ParentsDiagramDataBindingController.ConnectorToMember = "Item2";
            this.ParentsDiagramDataBindingController.KeyMember = "Name";
            // Sugiyama layout spacing: 50 between nodes within a layer and 400 between layers.
            this.ParentsDiagramDataBindingController.Diagram.OptionsSugiyamaLayout.ColumnSpacing = 50;
            this.ParentsDiagramDataBindingController.Diagram.OptionsSugiyamaLayout.LayerSpacing = 400;
            // Where connectors cross, vertical lines get a bow-shaped jump, and connectors are
            // drawn above the items.
            this.ParentsDiagramDataBindingController.Diagram.OptionsConnector.LineJumpPlacement = DevExpress.Diagram.Core.LineJumpPlacement.VerticalLines;
            this.ParentsDiagramDataBindingController.Diagram.OptionsConnector.LineJumpStyle = LineJumpDescriptions.Bow;
            this.ParentsDiagramDataBindingController.ConnectorsZOrder = DevExpress.Diagram.Core.ConnectorsZOrder.Top;
            this.ParentsDiagramDataBindingController.Diagram.FitToDrawing();

            // Passes the create and edit rights to the base view; Save still checks the same two
            // rights itself before querying.
            this.UpdateAccessRights(AccessRight.BreedingCreateBreed, AccessRight.BreedingEditBreed);

            // Both events go to one handler, so the preview updates when focus moves as well as
            // when the selection changes.
            this.animalPhotosGrid.gridView.SelectionChanged += this.gridView_SelectionChanged;
            this.animalPhotosGrid.gridView.FocusedRowChanged += this.gridView_SelectionChanged;

        }

        /// <summary>
        /// Shows the first selected photo row in the small preview by loading its file through
        /// LoadFile with true as second argument, the same call RefreshView uses for the profile
        /// picture; with no selection the preview is cleared.
        /// </summary>
        private void gridView_SelectionChanged(object sender, EventArgs e) {
            if (animalPhotosGrid.gridView.SelectedRowsCount > 0) {
                int row_index = animalPhotosGrid.gridView.GetSelectedRows()[0];
                // Convert.ToInt32 turns a null cell into 0, so a row without file_id asks LoadFile
                // for id 0.
                Nullable<Int32> fileId = Convert.ToInt32(animalPhotosGrid.gridView.GetRowCellValue(row_index, "file_id"));
                byte[] file = LoadFile(fileId, true);
                this.smallPhotoPictureEdit.EditValue = file;
                this.downloadPhotoSimpleButton.Enabled = true;
            }
            else {
                this.smallPhotoPictureEdit.EditValue = null;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Runs the base layout first, then fills the five lookup combos from a source set chosen
        /// by mode and shows or hides the header buttons of groupControl3.
        /// </summary>
        public override void UpdateViewLayout() {
            base.UpdateViewLayout();

            // A new record loads the plain lists; any other mode loads the lists whose names end
            // in All. The tabs stay disabled for a new record because every tab query is keyed on
            // this.Id, which a new record lacks until Save stores it, and the genealogy tab reads
            // Id.Value.
            if (this.ViewMode == BaseViewMode.NewMode) {
                this.QueryCis(DataSourceNameCis.AnimalGender, new Object[] { }, this.genderComboBoxEdit);

                this.QueryCis(DataSourceNameCis.AnimalType, new Object[] { }, this.animalTypeComboBoxEdit);

                this.QueryCis(DataSourceNameCis.Breed, new Object[] { }, this.breedComboBoxEdit);

                this.QueryCis(DataSourceNameCis.Drove, new Object[] { }, this.droveComboBoxEdit);

                this.QueryCis(DataSourceNameCis.AnimalStatus, new Object[] { }, this.statusComboBoxEdit);

                // Zablokovanie dalších tab-ov.
                this.tabControl1.Enabled = false;                
            }
            else {
                this.QueryCis(DataSourceNameCis.AnimalGenderAll, new Object[] { }, this.genderComboBoxEdit);

                this.QueryCis(DataSourceNameCis.AnimalTypeAll, new Object[] { }, this.animalTypeComboBoxEdit);

                this.QueryCis(DataSourceNameCis.BreedAll, new Object[] { }, this.breedComboBoxEdit);

                this.QueryCis(DataSourceNameCis.DroveAll, new Object[] { }, this.droveComboBoxEdit);

                this.QueryCis(DataSourceNameCis.AnimalStatusAll, new Object[] { }, this.statusComboBoxEdit);


                // Povolenie záznamov v rodokmeni.
                this.tabControl1.Enabled = true;
            }

            // Each header button of groupControl3 is hidden in new mode and shown in every other
            // mode.
            if (this.ViewMode == BaseViewMode.NewMode) {
                for (Int32 j = 0; j < this.groupControl3.CustomHeaderButtons.Count; j++) {
                    this.groupControl3.CustomHeaderButtons.ElementAt(j).Properties.Visible = false;
                }
            }
            else {
                for (Int32 j = 0; j < this.groupControl3.CustomHeaderButtons.Count; j++) {
                    this.groupControl3.CustomHeaderButtons.ElementAt(j).Properties.Visible = true;
                }
            }
        }

        /// <summary>
        /// Adds no checks of its own; the override is empty.
        /// </summary>
        protected override void CustomValidations() {
            
        }

        /// <summary>
        /// Returns true only when the record is stored: in new mode the insert and both family-tree
        /// inserts must each return a result, in edit mode the update must return at least one row.
        /// A missing right shows a message and returns false without querying, and a mode other
        /// than new or edit also returns false without querying.
        /// </summary>
        public override Boolean Save() {
            Boolean result = false;

            if (this.ViewMode == BaseViewMode.NewMode) {
                if (this.LoginModel.LoggedUser.AccessRights.Contains(AccessRight.BreedingCreateBreed) == true) {
                    List<Tuple<String, Object>> queryResult = this.Query(
                        DataSourceNameQuery.BreedingInsert,
                        new Object[] {
                            this.GetNamesAndValuesFromComponents(
                                this.genderComboBoxEdit,
                                this.dnaCheckEdit,
                                this.nameTextEdit,
                                this.animalTypeComboBoxEdit,
                                this.ownedChildrenSpinEdit,
                                this.totalChildrenSpinEdit,
                                this.zliVliTextEdit,
                                this.breedComboBoxEdit,
                                this.earNumberSearchComboBoxEdit,
                                this.farmTextEdit,
                                this.droveComboBoxEdit,
                                this.statusComboBoxEdit,
                                this.noteMemoEdit,
                                this.birthDateDateEdit,
                                this.bonitationDateEdit,
                                this.dnaDateEdit)
                        });

                    Boolean isParentSaved = false;
                    Boolean isChildSaved = false;

                    if (queryResult != null) {
                        // The first returned value is the new key; from here Id has a value even
                        // if a family-tree insert below fails, in which case result turns false
                        // again.
                        this.Id = (Int32)queryResult[0].Item2;

                        result = true;

                        // Creates the animal's own family-tree entries: two FamilyTreeItemInsert
                        // calls that pass this Id as Id, parent and child alike, differing only in
                        // type_id, 2 here and 1 below.
                        List<Tuple<String, Object>> parentResult = this.Query(
                            DataSourceNameQuery.FamilyTreeItemInsert,
                            new Object[] {
                                this.GetNamesAndValuesFromComponents(
                                new Tuple<String, Object>("Id", this.Id),
                                new Tuple<String, Object>("parentSearchComboBoxEdit", this.Id),
                                new Tuple<String, Object>("childrenSearchComboBoxEdit", this.Id),
                                new Tuple<String, Object>("type_id", 2)
                                )
                            });

                        if (parentResult != null)
                        {
                            isChildSaved = true;
                        }

                        List<Tuple<String, Object>> childResult = this.Query(
                        DataSourceNameQuery.FamilyTreeItemInsert,
                        new Object[] {
                            this.GetNamesAndValuesFromComponents(
                                new Tuple<String, Object>("Id", this.Id),
                                new Tuple<String, Object>("parentSearchComboBoxEdit", this.Id),
                                new Tuple<String, Object>("childrenSearchComboBoxEdit", this.Id),
                                new Tuple<String, Object>("type_id", 1)
                                )
                        });

                        if (childResult != null)
                        {
                            isParentSaved = true;
                        }

                        // All three inserts must succeed; for example, if the type 1 entry fails,
                        // Save returns false although the animal row was already inserted.
                        if (result && isChildSaved && isParentSaved )
                        {
                            result = true;
                        }
                        else {
                            result = false;
                        }
                    }
                }
                else {
                    MessageBox.Show("Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie.", "Potvrdenie", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            else if (this.ViewMode == BaseViewMode.EditMode) {
                if (this.LoginModel.LoggedUser.AccessRights.Contains(AccessRight.BreedingEditBreed) == true) {
                    // The update sends the same editors as the insert, with idTextEdit ahead of
                    // them.
                    List<Tuple<String, Object>> queryResult = this.Query(
                        DataSourceNameQuery.BreedingEdit,
                        new Object[] {
                            this.GetNamesAndValuesFromComponents(
                                this.idTextEdit,
                                this.genderComboBoxEdit,
                                this.dnaCheckEdit,
                                this.nameTextEdit,
                                this.animalTypeComboBoxEdit,
                                this.ownedChildrenSpinEdit,
                                this.totalChildrenSpinEdit,
                                this.zliVliTextEdit,
                                this.breedComboBoxEdit,
                                this.earNumberSearchComboBoxEdit,
                                this.farmTextEdit,
                                this.droveComboBoxEdit,
                                this.statusComboBoxEdit,
                                this.noteMemoEdit,
                                this.birthDateDateEdit,
                                this.bonitationDateEdit,
                                this.dnaDateEdit)
                        });


                    // Success needs a non-empty result; its first value is written back to Id.
                    if (queryResult != null && queryResult.Count > 0) {
                        this.Id = (Int32)queryResult[0].Item2;
                        result = true;
                    }
                }
                else {
                    MessageBox.Show("Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie.", "Potvrdenie", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }

            // The open tab is reloaded after every save attempt that leaves the card an Id, whether
            // or not it succeeded; a new animal that was not stored has no tab to reload.
            if (this.Id.HasValue) this.tabControl1_Selected(this, null);

            return result;
        }

        /// <summary>
        /// Loads the record only when Id has a value: base refresh first, then one BreedingDetail
        /// query with Id as its parameter that writes its columns into the listed editors, then the
        /// profile picture, the caption suffix and the open tab.
        /// </summary>
        public override void RefreshView() {
            base.RefreshView();

            if (this.Id.HasValue) {
                // Editors are matched to result columns by position. The null at zero-based index
                // 15 reserves the column read back below as the profile photo id, so adding or
                // moving a target ahead of it shifts that index and breaks the photo lookup.
                List<Tuple<String, Object>> queryResult = this.Query(
                    DataSourceNameQuery.BreedingDetail,
                    new Object[] { this.Id },
                    this.idTextEdit,
                    this.genderComboBoxEdit,
                    this.dnaCheckEdit,
                    this.nameTextEdit,
                    this.animalTypeComboBoxEdit,
                    this.ownedChildrenSpinEdit,
                    this.totalChildrenSpinEdit,
                    this.zliVliTextEdit,
                    this.breedComboBoxEdit,
                    this.earNumberSearchComboBoxEdit,
                    this.farmTextEdit,
                    this.droveComboBoxEdit,
                    this.statusComboBoxEdit,
                    this.noteMemoEdit,
                    this.birthDateDateEdit,
                    null,
                    this.bonitationDateEdit,
                    this.dnaDateEdit
                );

                // No result, or a null photo id, clears the picture. A value that is not an Int32
                // leaves both the picture and profilePhotoId as they were.
                if (queryResult != null && queryResult.ElementAt(15).Item2 != null) {
                    if (queryResult.ElementAt(15).Item2 is Nullable<Int32>) {
                        profilePhotoId = queryResult.ElementAt(15).Item2 as Nullable<Int32>;
                        var file = LoadFile(profilePhotoId, true);
                        this.profilPictureEdit.EditValue = file;

                        // A missing file is only logged; the picture is then empty and no message
                        // is shown.
                        if (file == null) {
                            Utils.Default.Log(LogLevel.Warning, "Image not loaded for BreedingViewID: " + this.idTextEdit.Text + "!!!");
                        }
                    }
                }
                else {
                    this.profilPictureEdit.EditValue = null;
                }

                // The caption suffix joins the id text and the name with a dash, so id 42 and name
                // Dot give "42 - Dot".
                this.CaptionSuffix = this.idTextEdit.Text + " - " + this.nameTextEdit.Text;

                // Passing null event args works because the tab handler reads the selected index
                // directly.
                this.tabControl1_Selected(this, null);
            }
        }
        #endregion

        /// <summary>
        /// Rebuilds the genealogy for this animal: loads every animal and every parent link in one
        /// query, puts them all into a new diag, keeps in filteredDiagram what GetFilteredDiagram
        /// returns for Id and maxLevel, and binds that to the diagram. Id must have a value, since
        /// Id.Value is read.
        /// </summary>
        private void refreshParentsGenealogy(Int32 maxLevel) {
            // Both fields are replaced first, so if the query returns null the diagram is bound to
            // the freshly built diagram rather than to the previous one.
            diag = new GenealogyDiagram();
            filteredDiagram = new GenealogyDiagram();

            // The result holds animals at position 0, as tuples of id, name, image bytes and
            // gender number, and links at position 1, as pairs of ids.
            List<Tuple<String, Object>> queryResult = this.Query(
                DataSourceNameQuery.GenealogyConnections,
                new Object[] { },
                new Object[] { null }
            );

            if (queryResult != null) {
                // Every animal is added with the Parent item type, and its gender number is cast
                // directly to GenealogyItemGender.
                foreach (var breed in queryResult.ElementAt(0).Item2 as Tuple<Int32, String, Byte[], Int32>[]) {
                    this.diag.AddItem(breed.Item1, breed.Item2, breed.Item3, GenealogyItemType.Parent, (GenealogyItemGender)breed.Item4);
                }

                // Links loaded here are added with both flags false; addParentSimpleButton_Click
                // passes true for both when the user adds a link.
                foreach (var connection in queryResult.ElementAt(1).Item2 as Tuple<Int32, Int32>[]) {
                    this.diag.AddConnection(connection.Item1, connection.Item2, false, false);
                }

                this.filteredDiagram = this.diag.GetFilteredDiagram(this.Id.Value, maxLevel, true, true);
            }

            // The sources are cleared before the new lists are assigned, so the binding controller
            // drops the old items and links even when nothing is assigned below.
            this.ParentsGenealogyItemBindingSource.DataSource = null;
            this.ParentsGenealogyLinkBindingSource.DataSource = null;

            if (this.filteredDiagram != null) {
                this.ParentsGenealogyItemBindingSource.DataSource = this.filteredDiagram.Items.Values.ToList();
                this.ParentsGenealogyLinkBindingSource.DataSource = this.filteredDiagram.Connections;
            }
        }

        /// <summary>
        /// Loads the data of the open tab by its index, ignoring sender and event args, which lets
        /// Save, RefreshView and the record handlers call it with null args to reload. Index 7 and
        /// any unlisted index only write a line to the console.
        /// </summary>
        private void tabControl1_Selected(Object sender, TabControlEventArgs e) {
            switch (this.tabControl1.SelectedIndex) {
                // The genealogy tab is built up to 10 levels deep.
                case 0: {
                        // Rodokmeň.
                        this.refreshParentsGenealogy(10);
                    }break;

                // The insemination source takes the animal id under animalId, while the other grid
                // sources take it under breedingIdSearchComboBoxEdit.
                case 1: {
                        // Inseminačné záznamy.
                        this.QueryGrid(DataSourceNameGrid.InseminationSummary, new Object[] {
                            this.GetNamesAndValuesFromComponents(new Tuple<String,Object> ("animalId", this.Id))
                    }, this.inseminationGrid);
                    } break;

                case 2: {
                        // Priberania
                        this.QueryGrid(DataSourceNameGrid.GrowthHistorySummary, new Object[] {
                            this.GetNamesAndValuesFromComponents(new Tuple<String,Object> ("breedingIdSearchComboBoxEdit", this.Id))
                        }, this.weightGainControlGrid);
                    } break;

                case 3: {
                        // Veterinárne prehliadky.
                        this.QueryGrid(DataSourceNameGrid.VeterinaryChecksSummary, new Object[]{
                            this.GetNamesAndValuesFromComponents(new Tuple<String, Object>("breedingIdSearchComboBoxEdit", this.Id))
                        }, this.veterinaryChecksGrid);
                    } break;

                case 4: {
                        // Odčervovanie.
                        this.QueryGrid(DataSourceNameGrid.DewormingSummary, new Object[]{
                            this.GetNamesAndValuesFromComponents(new Tuple<String, Object>("breedingIdSearchComboBoxEdit", this.Id))
                        }, this.dewormingGrid);
                    } break;

                case 5: {
                        // Dokumenty.
                        this.QueryGrid(DataSourceNameGrid.DocumentSummary, new Object[] {
                            this.GetNamesAndValuesFromComponents (new Tuple<String,Object> ("breedingIdSearchComboBoxEdit", this.Id))
                    }, this.documentGrid);
                    } break;

                case 6: {
                        // Aktivity.
                        this.QueryGrid(DataSourceNameGrid.ActivitySummary, new Object[] {
                            this.GetNamesAndValuesFromComponents(new Tuple<String,Object> ("breedingIdSearchComboBoxEdit", this.Id))
                        }, this.activityGrid);
                    } break;

                case 8: {
                    // Fotografie.
                    this.QueryGrid(DataSourceNameGrid.AnimalPhotoSummary, new Object[]{
                            this.GetNamesAndValuesFromComponents(new Tuple<String, Object>("breedingIdSearchComboBoxEdit", this.Id))
                        }, this.animalPhotosGrid);
                } break;

                default: {
                        Console.WriteLine("Default case");
                    } break;
            }
        }

        /// <summary>
        /// Makes animals chosen in a dialog parents of the diagram item the user has selected. The
        /// selected item's Id becomes the child end of each new link, although the variable holding
        /// it is named parentId. Nothing is stored when no item is selected or when the dialog
        /// leaves no Breedings entry.
        /// </summary>
        private void addParentSimpleButton_Click(Object sender, EventArgs e) {

            if (this.ParentsDiagramDataBindingController.Diagram.SelectedItems.Count > 0)
            {
                var parentId = (this.ParentsDiagramDataBindingController.Diagram.SelectedItems[0].DataContext as GenealogyItem).Id ;

                var ctrlData = new Dictionary<string, object>();
                // The dialog receives an empty dictionary and may put the chosen animals under
                // Breedings as a list of id and name tuples.
                ControllerUtils.Default.OpenViewAsDialog<BreedingSummaryView>(BaseViewMode.NewMode, null, ctrlData);
                if (ctrlData.ContainsKey("Breedings"))
                {
                    var  anyChange = false;
                    foreach (var breeding in (List<Tuple<int, string>>)ctrlData["Breedings"])
                    {
                        // A link is written to the database only when diag.AddConnection returns
                        // true for it. For example, picking animals 3 and 5 for item 7 adds links
                        // 3 to 7 and 5 to 7, and a single rebuild follows if either was accepted.
                        if (this.diag.AddConnection(breeding.Item1, parentId, true, true))
                        {
                            this.Query(DataSourceNameQuery.GenealogyConnectionAdd,
                            new Object[] {
                                this.GetNamesAndValuesFromComponents(
                                    new Tuple<String, Object>("parent_id", breeding.Item1),
                                    new Tuple<String, Object>("child_id", parentId)
                                )
                            });
                            anyChange = true;
                        }
                    }
                    if (anyChange)
                        this.refreshParentsGenealogy(10);
                }
            }
            else {
                MessageBox.Show("Nevybrali ste žiadnu položku. Najprv označte položku v strome.", "Potvrdenie", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// With a row selected, the user confirms the deletion before the rights check runs. The
        /// record deleted is the first selected insemination row, identified by its "ID" cell.
        /// </summary>
        private void deleteInseminationRecordSimpleButton_Click(Object sender, EventArgs e) {

            if (this.inseminationGrid.gridView.SelectedRowsCount > 0 && MessageBox.Show("Naozaj si prajete zmazať inseminačný záznam?", "Potvrdenie", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                if (this.LoginModel.LoggedUser.AccessRights.Contains(AccessRight.InseminationDelete) == true) {
                    // Sends the first selected row's ID cell, converted to Int32, as Id; a null
                    // cell would become 0.
                    var queryResult = this.Query(DataSourceNameQuery.InseminationDelete,
                        new Object[] {
                            this.GetNamesAndValuesFromComponents(
                                new Tuple<String, Object>("Id", Convert.ToInt32(this.inseminationGrid.gridView.GetRowCellValue(this.inseminationGrid.gridView.GetSelectedRows()[0], "ID")))
                            )
                        });

                    // On success the open tab is reloaded before the confirmation message; a null
                    // result shows nothing.
                    if (queryResult != null) {
                        this.tabControl1_Selected(this, null);
                        MessageBox.Show("Záznam úspešne vymazaný.", "Upozornenie", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else {
                    MessageBox.Show("Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie.", "Potvrdenie", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
        }

        private void addInsemRecordButton_Click(Object sender, EventArgs e) {
            // Opens the insemination card for a new record, handing it this animal's Id, and
            // reloads the open tab only when the dialog closes with OK.
            if (ControllerUtils.Default.OpenViewAsDialog<InseminationView>(BaseViewMode.NewMode, null, this.Id) == DialogResult.OK) {
                this.tabControl1_Selected(this, null);
            }
        }
    }
}
