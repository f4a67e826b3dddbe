/*
 * Edits one stock inventory item in a BaseView dialog: its type, price without VAT, total, used,
 * unused and damaged piece counts, a note, and a linked bull and business partner. RefreshView
 * loads the item by Id into the editors. Choosing a bull or partner, whether by loading or through
 * the Plus picker dialogs, fills the read-only detail panels below. Save sends an insert in new
 * mode or an update in edit mode, each only when the logged user holds the matching access right.
 * The used and damaged counts are kept from exceeding the total both while typing and in
 * CustomValidations.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Diagram.Core;
using DevExpress.Utils;
using DevExpress.XtraDiagram;
using elmeVio.CarRental.Components;
using elmeVio.CarRental;
using elmeVio.CarRental.Models;
using elmeVio.CarRental.Views;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;
using Microsoft.Practices.Unity;

namespace elmeVio.BriraTro.Views
{
    /// <summary>
    /// Summary description for StockInventoryView.
    /// </summary>
    public class StockInventoryView : BaseView
    {
        #region Private Members
        private GroupControl groupControl1;
        private TextEdit idTextEdit;
        private TextEdit zliVliTextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DateEdit birthDateDateEdit;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private TextEdit earNumberTextEdit;
        /// <summary>
        /// Org-chart controllers bound to AnimalOrgChartData binding sources, keyed by Id and
        /// ParentId; InitializeComponent sets their Diagram to null.
        /// </summary>
        private DiagramOrgChartController parentPedigreeOrgChartController1;
        private System.Windows.Forms.BindingSource paremtDataBindingSource;
        private System.Windows.Forms.BindingSource childrenDataBindingSource;
        private GroupControl groupControl3;
        private DiagramOrgChartController childrenPedigreeOrgChartController;
        private DiagramConnector diagramConnector1;
        private DiagramContainer diagramContainer1;
        private DiagramShape diagramShape1;
        private DiagramShape diagramShape2;
        private DiagramShape diagramShape3;
        private DiagramShape diagramShape4;
        private DiagramImage diagramImage1;
        private DiagramContainer diagramContainer2;
        private DiagramImage diagramImage2;
        private DiagramShape diagramShape5;
        private DiagramShape diagramShape6;
        private DiagramShape diagramShape7;
        private DiagramShape diagramShape8;
        private GroupControl groupControl2;
        private SearchComboBoxEdit clientIdSearchComboBoxEdit;
        private SearchComboBoxEdit breedingIdSearchComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private TextEdit animalIdTextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private TextEdit nameTextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private ComboBoxEdit typeComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private SpinEdit totalPCSspinEdit;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private SpinEdit damagedPCSSpinEdit;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private SpinEdit unusedPCSSpinEdit;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private SpinEdit usedPCSSpinEdit;
        private MemoEdit noteMemoEdit;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private TextEdit clientNameTextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private TextEdit clientIDtextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private TextEdit clientAddressTextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private SpinEdit priceWithoutVATSpinEdit;
        private TextEdit companyNameTextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private TextEdit surNametextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private int? profilePhotoId;
        /// <summary>
        /// Container passed to the binding sources and org-chart controllers when they are created,
        /// and disposed in Dispose.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Filled by the Unity container through property injection when the view is resolved; Save
        /// reads LoggedUser.AccessRights from it, so it must be set before saving.
        /// </summary>
        [Dependency]
        public LoginModel LoginModel { get; set; }

        #endregion

        #region Constructor
        public StockInventoryView()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            // Runs after InitializeComponent so the editors already exist; passes the same create
            // and edit rights that Save checks.
            UpdateAccessRights(AccessRight.StockInventoryCreate, AccessRight.StockInventoryEdit);
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Updates layout of the view.
        /// </summary>
        public override void UpdateViewLayout()
        {
            // The base layout runs first, then the type list is filled: new mode queries
            // StockInvertoryType, and every other mode queries StockInvertoryTypeAll, both with no
            // parameters.
            base.UpdateViewLayout();

            // Stock inventory type setup
            if (ViewMode == BaseViewMode.NewMode)
                QueryCis(DataSourceNameCis.StockInvertoryType, new object[0], typeComboBoxEdit);
            else
                QueryCis(DataSourceNameCis.StockInvertoryTypeAll, new object[0], typeComboBoxEdit);
        }

        protected override void CustomValidations()
        {
            // The total is checked too: lowering it below used plus damaged is refused on save.
            if (!verifymaxCount())
                actualValidationProvider.SetValidationRule(totalPCSspinEdit, new CustomValidationRule("Použité a poškodené kusy prevyšujú celkový počet"));
        }

        /// <summary>
        /// Saves displayed data.
        /// </summary>
        /// <returns>True indicates that data has been saved.
        /// False indicates that data has not been saved.</returns>
        public override bool Save()
        {
            // Stays false on a missing right, an empty insert result or a null edit result, and in
            // any mode other than new and edit.
            var saved = false;

            if (ViewMode == BaseViewMode.NewMode)
            {
                // Without the create right a message is shown and no query is sent.
                if (LoginModel.LoggedUser.AccessRights.Contains(AccessRight.StockInventoryCreate))
                {
                    // The insert takes the editor values without the id; the edit call below takes
                    // the same editors in a different order, preceded by idTextEdit.
                    var results = Query(DataSourceNameQuery.StockInventoryInsert, new object[] { GetNamesAndValuesFromComponents(typeComboBoxEdit, priceWithoutVATSpinEdit, clientIdSearchComboBoxEdit, breedingIdSearchComboBoxEdit, totalPCSspinEdit, usedPCSSpinEdit, damagedPCSSpinEdit, noteMemoEdit) });
                    // A null or empty result leaves saved false and the id unset.
                    if (results != null && results.Count > 0)
                    {
                        // Save newly created id. It is needed when closing dialog. 
                        // It triggers data refresh, so that user will see newly created item.
                        idTextEdit.Text = results[0].Item2.ToString();
                        // Item2 of the first returned tuple is cast to int, so the text field and
                        // Id carry the same key.
                        Id = (int)results[0].Item2;
                        saved = true;
                    }
                }
                else
                    MessageBox.Show("Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie.", "Potvrdenie", MessageBoxButtons.OK, MessageBoxIcon.Question);

            }
            else if (ViewMode == BaseViewMode.EditMode)
            {
                if (LoginModel.LoggedUser.AccessRights.Contains(AccessRight.StockInventoryEdit))
                {
                    var results = Query(DataSourceNameQuery.StockInventoryEdit, new object[] { GetNamesAndValuesFromComponents(idTextEdit, typeComboBoxEdit, priceWithoutVATSpinEdit, totalPCSspinEdit, usedPCSSpinEdit, damagedPCSSpinEdit, noteMemoEdit, breedingIdSearchComboBoxEdit, clientIdSearchComboBoxEdit) });
                    // Any non-null result counts as saved, even an empty list, whereas the insert
                    // needs at least one row.
                    if (results != null)
                        saved = true;
                }
                else
                    MessageBox.Show("Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie.", "Potvrdenie", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }

            return saved;
        }

        /// <summary>
        /// Refreshes view data.
        /// </summary>
        public override void RefreshView()
        {
            base.RefreshView();

            // Nothing is loaded while Id is null, as in new mode before the first save.
            if (Id != null)
            {
                // Loads the item into the listed editors, including the read-only unused count.
                // Setting the bull and client selectors here can raise their EditValueChanged
                // handlers, which then load the detail panels. The items the pickers added are cleared
                // first: a filled selector keeps only an equal item and would drop the stored one.
                clientIdSearchComboBoxEdit.Properties.Items.Clear();
                breedingIdSearchComboBoxEdit.Properties.Items.Clear();
                // Id is the only parameter, and the editors after it are the targets.
                // unusedPCSSpinEdit is among them, although Save never sends it.
                var results = Query(DataSourceNameQuery.StockInventoryDetail, new object[] { Id },
                    idTextEdit, typeComboBoxEdit, priceWithoutVATSpinEdit, clientIdSearchComboBoxEdit, breedingIdSearchComboBoxEdit, totalPCSspinEdit, usedPCSSpinEdit, unusedPCSSpinEdit, damagedPCSSpinEdit, noteMemoEdit);

                // Runs after the query so the caption shows the id that was just loaded.
                CaptionSuffix = idTextEdit.Text;
            }
        }

        #endregion

        #region EventHandlers
        /// <summary>
        /// Occurs when an existing client is selected in stock inventory entry.
        /// </summary>
        private void clientIdSearchComboBoxEdit_EditValueChanged(object sender, EventArgs e)
        {
            // A cleared selector skips the query, so the client fields keep their last values.
            if (clientIdSearchComboBoxEdit.EditValue != null)
            {
                // Passes the selector control itself as the query parameter, followed by the five
                // client detail editors as targets.
                var results = Query(DataSourceNameQuery.ClientSimpleDetail, new object[] { clientIdSearchComboBoxEdit }, clientIDtextEdit, clientNameTextEdit,surNametextEdit,companyNameTextEdit, clientAddressTextEdit);
            }
        }
        private void animalIdSearchComboBoxEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (breedingIdSearchComboBoxEdit.EditValue != null)
            {
                // Same pattern as the client handler, filling the five read-only fields of the
                // inseminator detail panel.
                var results = Query(DataSourceNameQuery.InseminatorDetail, new object[] { breedingIdSearchComboBoxEdit }, animalIdTextEdit, nameTextEdit, zliVliTextEdit,earNumberTextEdit, birthDateDateEdit);
            }
        }

        /// <summary>
        /// Occurs when a button in existing client selector is clicked.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event data.</param>
        private void clientIdSearchComboBoxEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Plus opens the picker and Redo opens the selected client's detail; any other button,
            // such as the drop-down arrow, is ignored here.
            if(e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)
            {
                Dictionary<string, object> result = new Dictionary<string, object>();
                // Opens ClientSummaryView modally in new mode with no id. The dialog reports its
                // choice through the result dictionary, under "Clients", as a list of (id,
                // caption) tuples.
                ControllerUtils.Default.OpenViewAsDialog<ClientSummaryView>(BaseViewMode.NewMode, null, result);

               // Without the key, the current list and selection stay as they were. Selecting
               // index 0 below raises EditValueChanged, which loads the client detail.
               if (result.ContainsKey("Clients"))
                {
                    // Clear items.
                    clientIdSearchComboBoxEdit.Properties.Items.Clear();

                    // Refill the list
                    foreach (var item in (List<Tuple<int, string>>)result["Clients"])
                        clientIdSearchComboBoxEdit.Properties.Items.Add(new ItemWithCaption(item.Item1, item.Item2));

                    // Select first added item
                    clientIdSearchComboBoxEdit.SelectedIndex = 0;
                }
            }
            else if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Redo)
            {
                // The selected item carries the client id in Value; with nothing selected, Redo
                // does nothing.
                var selectedClient = clientIdSearchComboBoxEdit.EditValue as ItemWithCaption;
                if (selectedClient != null)
                    ControllerUtils.Default.OpenViewAsDialog<ClientView>(BaseViewMode.DetailMode, Convert.ToInt32(selectedClient.Value));
            }
        }

        /// <summary>
        /// Occurs when a button in existing animal selector is clicked.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event data.</param>
        private void animalIdSearchComboBoxEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Mirrors the client button handler for the bull selector, using BreedingSummaryView
            // with the "Breedings" key, and BreedingView for details.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)
            {
                Dictionary<string, object> result = new Dictionary<string, object>();
                ControllerUtils.Default.OpenViewAsDialog<BreedingSummaryView>(BaseViewMode.NewMode, null, result);

                if (result.ContainsKey("Breedings"))
                {
                    // Clear items.
                    breedingIdSearchComboBoxEdit.Properties.Items.Clear();

                    // Refill the list
                    foreach (var item in (List<Tuple<int, string>>)result["Breedings"])
                        breedingIdSearchComboBoxEdit.Properties.Items.Add(new ItemWithCaption(item.Item1, item.Item2));

                    // Select first added item
                    breedingIdSearchComboBoxEdit.SelectedIndex = 0;
                }
            }
            else if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Redo)
            {
                var selectedBreeding = breedingIdSearchComboBoxEdit.EditValue as ItemWithCaption;
                if (selectedBreeding != null)
                    ControllerUtils.Default.OpenViewAsDialog<BreedingView>(BaseViewMode.DetailMode, Convert.ToInt32(selectedBreeding.Value));
            }
        }

        /// <summary>
        /// Returns whether used plus damaged fits within the total, treating an empty editor as 0.
        /// Example: total 10, used 4, damaged 6 gives 10 &gt;= 10, so true; damaged 7 gives 11, so
        /// false.
        /// </summary>
        private bool verifymaxCount()
        {
            // Convert.ToInt32 on a decimal rounds to the nearest integer, with halves going to
            // even, so a value of 2.5 allowed by the n2 mask counts as 2.
            int TotalPCS = totalPCSspinEdit.EditValue == null ? 0 : Convert.ToInt32(totalPCSspinEdit.EditValue);
            int UsedPCS = usedPCSSpinEdit.EditValue == null ? 0 : Convert.ToInt32(usedPCSSpinEdit.EditValue);
            int DamagedPCS = damagedPCSSpinEdit.EditValue == null ? 0 : Convert.ToInt32(damagedPCSSpinEdit.EditValue);

            if (TotalPCS >= UsedPCS + DamagedPCS)
                return true;
            else
                return false;
        }

        private void usedPCSSpinEdit_EditValueChanged(object sender, EventArgs e)
        {
            // When the new value breaks the total rule, it is stepped back by one. The assignment
            // raises this event again, so the value keeps dropping one at a time until the rule
            // holds or it reaches 0. Example: total 10, damaged 3, used typed as 9 steps down through 8 to 7.
            if (!verifymaxCount() && Convert.ToInt32(usedPCSSpinEdit.EditValue) > 0)
                usedPCSSpinEdit.EditValue = Convert.ToInt32(usedPCSSpinEdit.EditValue) - 1;
        }

        private void damagedPCSSpinEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Same one-step rollback as the used count. Example: total 5, used 4, damaged typed as
            // 3 steps down through 2 to 1. If used alone already exceeds the total, damaged stops
            // at 0 with the rule still broken, and CustomValidations then refuses the save.
            if (!verifymaxCount() && Convert.ToInt32(damagedPCSSpinEdit.EditValue) > 0)
                damagedPCSSpinEdit.EditValue = Convert.ToInt32(damagedPCSSpinEdit.EditValue) - 1;
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container owns the binding sources and org-chart controllers created
            // with it, so disposing it releases them before the base cleanup runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit and SuspendLayout calls at the top are matched by EndInit and ResumeLayout at
        /// the bottom, so the property changes apply together. Event handlers are wired here. The
        /// total starts at 1 with a minimum of 1. unusedPCSSpinEdit and the detail panel fields are
        /// read-only in both new and edit modes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupControl1 = new GroupControl();
            this.priceWithoutVATSpinEdit = new SpinEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.noteMemoEdit = new MemoEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.damagedPCSSpinEdit = new SpinEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.unusedPCSSpinEdit = new SpinEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.usedPCSSpinEdit = new SpinEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.totalPCSspinEdit = new SpinEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.typeComboBoxEdit = new ComboBoxEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.breedingIdSearchComboBoxEdit = new SearchComboBoxEdit();
            this.clientIdSearchComboBoxEdit = new SearchComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.idTextEdit = new TextEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.earNumberTextEdit = new TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.birthDateDateEdit = new DateEdit();
            this.zliVliTextEdit = new TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.parentPedigreeOrgChartController1 = new DevExpress.XtraDiagram.DiagramOrgChartController(this.components);
            this.paremtDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.diagramConnector1 = new DevExpress.XtraDiagram.DiagramConnector();
            this.diagramContainer1 = new DevExpress.XtraDiagram.DiagramContainer();
            this.diagramShape1 = new DevExpress.XtraDiagram.DiagramShape();
            this.diagramShape2 = new DevExpress.XtraDiagram.DiagramShape();
            this.diagramShape3 = new DevExpress.XtraDiagram.DiagramShape();
            this.diagramShape4 = new DevExpress.XtraDiagram.DiagramShape();
            this.diagramImage1 = new DevExpress.XtraDiagram.DiagramImage();
            this.childrenDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.groupControl3 = new GroupControl();
            this.companyNameTextEdit = new TextEdit();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.surNametextEdit = new TextEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.clientNameTextEdit = new TextEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.clientIDtextEdit = new TextEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.clientAddressTextEdit = new TextEdit();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.childrenPedigreeOrgChartController = new DevExpress.XtraDiagram.DiagramOrgChartController(this.components);
            this.diagramContainer2 = new DevExpress.XtraDiagram.DiagramContainer();
            this.diagramImage2 = new DevExpress.XtraDiagram.DiagramImage();
            this.diagramShape5 = new DevExpress.XtraDiagram.DiagramShape();
            this.diagramShape6 = new DevExpress.XtraDiagram.DiagramShape();
            this.diagramShape7 = new DevExpress.XtraDiagram.DiagramShape();
            this.diagramShape8 = new DevExpress.XtraDiagram.DiagramShape();
            this.groupControl2 = new GroupControl();
            this.nameTextEdit = new TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.animalIdTextEdit = new TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            ((ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((ISupportInitialize)(this.priceWithoutVATSpinEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.noteMemoEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.damagedPCSSpinEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.unusedPCSSpinEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.usedPCSSpinEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.totalPCSspinEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.typeComboBoxEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.breedingIdSearchComboBoxEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.clientIdSearchComboBoxEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.idTextEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.earNumberTextEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.birthDateDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((ISupportInitialize)(this.birthDateDateEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.zliVliTextEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.parentPedigreeOrgChartController1)).BeginInit();
            ((ISupportInitialize)(this.parentPedigreeOrgChartController1.TemplateDiagram)).BeginInit();
            ((ISupportInitialize)(this.paremtDataBindingSource)).BeginInit();
            ((ISupportInitialize)(this.childrenDataBindingSource)).BeginInit();
            ((ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((ISupportInitialize)(this.companyNameTextEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.surNametextEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.clientNameTextEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.clientIDtextEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.clientAddressTextEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.childrenPedigreeOrgChartController)).BeginInit();
            ((ISupportInitialize)(this.childrenPedigreeOrgChartController.TemplateDiagram)).BeginInit();
            ((ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((ISupportInitialize)(this.nameTextEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.animalIdTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // saveCloseButton
            // 
            this.saveCloseButton.Size = new System.Drawing.Size(100, 22);
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.Controls.Add(this.priceWithoutVATSpinEdit);
            this.groupControl1.Controls.Add(this.labelControl15);
            this.groupControl1.Controls.Add(this.noteMemoEdit);
            this.groupControl1.Controls.Add(this.labelControl13);
            this.groupControl1.Controls.Add(this.damagedPCSSpinEdit);
            this.groupControl1.Controls.Add(this.labelControl12);
            this.groupControl1.Controls.Add(this.unusedPCSSpinEdit);
            this.groupControl1.Controls.Add(this.labelControl11);
            this.groupControl1.Controls.Add(this.usedPCSSpinEdit);
            this.groupControl1.Controls.Add(this.labelControl10);
            this.groupControl1.Controls.Add(this.totalPCSspinEdit);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl9);
            this.groupControl1.Controls.Add(this.typeComboBoxEdit);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.breedingIdSearchComboBoxEdit);
            this.groupControl1.Controls.Add(this.clientIdSearchComboBoxEdit);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.idTextEdit);
            this.groupControl1.Location = new System.Drawing.Point(3, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Padding = new System.Windows.Forms.Padding(3);
            this.groupControl1.Size = new System.Drawing.Size(666, 226);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Skladová položka";
            // 
            // priceWithoutVATSpinEdit
            // 
            this.priceWithoutVATSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.priceWithoutVATSpinEdit.Location = new System.Drawing.Point(121, 78);
            this.priceWithoutVATSpinEdit.Name = "priceWithoutVATSpinEdit";
            this.priceWithoutVATSpinEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.priceWithoutVATSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.priceWithoutVATSpinEdit.Size = new System.Drawing.Size(153, 20);
            this.priceWithoutVATSpinEdit.TabIndex = 24;
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(8, 132);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(52, 13);
            this.labelControl15.TabIndex = 23;
            this.labelControl15.Text = "Poznámka:";
            // 
            // noteMemoEdit
            // 
            this.noteMemoEdit.Location = new System.Drawing.Point(121, 130);
            this.noteMemoEdit.Name = "noteMemoEdit";
            this.noteMemoEdit.Size = new System.Drawing.Size(538, 62);
            this.noteMemoEdit.TabIndex = 8;
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(330, 107);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(95, 13);
            this.labelControl13.TabIndex = 21;
            this.labelControl13.Text = "Znehodnotené (ks):";
            // 
            // damagedPCSSpinEdit
            // 
            this.damagedPCSSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.damagedPCSSpinEdit.Location = new System.Drawing.Point(459, 104);
            this.damagedPCSSpinEdit.Name = "damagedPCSSpinEdit";
            this.damagedPCSSpinEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.damagedPCSSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.damagedPCSSpinEdit.Properties.Mask.EditMask = "n2";
            this.damagedPCSSpinEdit.Properties.MaxValue = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.damagedPCSSpinEdit.Size = new System.Drawing.Size(153, 20);
            this.damagedPCSSpinEdit.TabIndex = 7;
            this.damagedPCSSpinEdit.EditValueChanged += new System.EventHandler(this.damagedPCSSpinEdit_EditValueChanged);
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(330, 81);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(84, 13);
            this.labelControl12.TabIndex = 19;
            this.labelControl12.Text = "Zostávajúce (ks):";
            // 
            // unusedPCSSpinEdit
            // 
            this.unusedPCSSpinEdit.EditModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
            this.unusedPCSSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.unusedPCSSpinEdit.Location = new System.Drawing.Point(459, 78);
            this.unusedPCSSpinEdit.Name = "unusedPCSSpinEdit";
            this.unusedPCSSpinEdit.NewModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
            this.unusedPCSSpinEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.unusedPCSSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.unusedPCSSpinEdit.Properties.Mask.EditMask = "n2";
            this.unusedPCSSpinEdit.Properties.MaxValue = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.unusedPCSSpinEdit.Size = new System.Drawing.Size(153, 20);
            this.unusedPCSSpinEdit.TabIndex = 6;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(330, 55);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(60, 13);
            this.labelControl11.TabIndex = 17;
            this.labelControl11.Text = "Použité (ks):";
            // 
            // usedPCSSpinEdit
            // 
            this.usedPCSSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.usedPCSSpinEdit.Location = new System.Drawing.Point(459, 52);
            this.usedPCSSpinEdit.Name = "usedPCSSpinEdit";
            this.usedPCSSpinEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.usedPCSSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.usedPCSSpinEdit.Properties.Mask.EditMask = "n2";
            this.usedPCSSpinEdit.Properties.MaxValue = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.usedPCSSpinEdit.Size = new System.Drawing.Size(153, 20);
            this.usedPCSSpinEdit.TabIndex = 4;
            this.usedPCSSpinEdit.EditValueChanged += new System.EventHandler(this.usedPCSSpinEdit_EditValueChanged);
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(330, 29);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(93, 13);
            this.labelControl10.TabIndex = 15;
            this.labelControl10.Text = "Celkový počet (ks):";
            // 
            // totalPCSspinEdit
            // 
            this.totalPCSspinEdit.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.totalPCSspinEdit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.totalPCSspinEdit.Location = new System.Drawing.Point(459, 26);
            this.totalPCSspinEdit.Name = "totalPCSspinEdit";
            this.totalPCSspinEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.totalPCSspinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.totalPCSspinEdit.Properties.Mask.EditMask = "n2";
            this.totalPCSspinEdit.Properties.MaxValue = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.totalPCSspinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.totalPCSspinEdit.Size = new System.Drawing.Size(153, 20);
            this.totalPCSspinEdit.TabIndex = 2;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(8, 81);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(72, 13);
            this.labelControl2.TabIndex = 13;
            this.labelControl2.Text = "Cena bez DPH:";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(8, 55);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(61, 13);
            this.labelControl9.TabIndex = 11;
            this.labelControl9.Text = "Typ položky:";
            // 
            // typeComboBoxEdit
            // 
            this.typeComboBoxEdit.Location = new System.Drawing.Point(121, 52);
            this.typeComboBoxEdit.Mandatory = true;
            this.typeComboBoxEdit.Name = "typeComboBoxEdit";
            this.typeComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.typeComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.typeComboBoxEdit.Size = new System.Drawing.Size(153, 20);
            this.typeComboBoxEdit.TabIndex = 3;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(8, 201);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(21, 13);
            this.labelControl6.TabIndex = 8;
            this.labelControl6.Text = "Býk:";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(330, 201);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(92, 13);
            this.labelControl5.TabIndex = 7;
            this.labelControl5.Text = "Obchodný partner:";
            // 
            // breedingIdSearchComboBoxEdit
            // 
            this.breedingIdSearchComboBoxEdit.Location = new System.Drawing.Point(121, 198);
            this.breedingIdSearchComboBoxEdit.Mandatory = true;
            this.breedingIdSearchComboBoxEdit.Name = "breedingIdSearchComboBoxEdit";
            this.breedingIdSearchComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.breedingIdSearchComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.breedingIdSearchComboBoxEdit.ShowDetailButton = true;
            this.breedingIdSearchComboBoxEdit.PickerButton = DevExpress.XtraEditors.Controls.ButtonPredefines.Plus; this.breedingIdSearchComboBoxEdit.DetailButton = DevExpress.XtraEditors.Controls.ButtonPredefines.Redo;
            this.breedingIdSearchComboBoxEdit.Size = new System.Drawing.Size(153, 20);
            this.breedingIdSearchComboBoxEdit.TabIndex = 9;
            this.breedingIdSearchComboBoxEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.animalIdSearchComboBoxEdit_ButtonClick);
            this.breedingIdSearchComboBoxEdit.EditValueChanged += new System.EventHandler(this.animalIdSearchComboBoxEdit_EditValueChanged);
            // 
            // clientIdSearchComboBoxEdit
            // 
            this.clientIdSearchComboBoxEdit.Location = new System.Drawing.Point(459, 198);
            this.clientIdSearchComboBoxEdit.Name = "clientIdSearchComboBoxEdit";
            this.clientIdSearchComboBoxEdit.PickerButton = DevExpress.XtraEditors.Controls.ButtonPredefines.Plus; this.clientIdSearchComboBoxEdit.DetailButton = DevExpress.XtraEditors.Controls.ButtonPredefines.Redo; this.clientIdSearchComboBoxEdit.ShowDetailButton = true;
            this.clientIdSearchComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clientIdSearchComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.clientIdSearchComboBoxEdit.Size = new System.Drawing.Size(153, 20);
            this.clientIdSearchComboBoxEdit.TabIndex = 10;
            this.clientIdSearchComboBoxEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.clientIdSearchComboBoxEdit_ButtonClick);
            this.clientIdSearchComboBoxEdit.EditValueChanged += new System.EventHandler(this.clientIdSearchComboBoxEdit_EditValueChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(8, 29);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(15, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "ID:";
            // 
            // idTextEdit
            // 
            this.idTextEdit.EditModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
            this.idTextEdit.Location = new System.Drawing.Point(121, 26);
            this.idTextEdit.Name = "idTextEdit";
            this.idTextEdit.NewModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
            this.idTextEdit.Size = new System.Drawing.Size(153, 20);
            this.idTextEdit.TabIndex = 0;
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(8, 108);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(51, 13);
            this.labelControl14.TabIndex = 32;
            this.labelControl14.Text = "Ušné číslo:";
            // 
            // earNumberTextEdit
            // 
            this.earNumberTextEdit.EditModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
            this.earNumberTextEdit.Location = new System.Drawing.Point(121, 105);
            this.earNumberTextEdit.Name = "earNumberTextEdit";
            this.earNumberTextEdit.NewModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
            this.earNumberTextEdit.Size = new System.Drawing.Size(153, 20);
            this.earNumberTextEdit.TabIndex = 10;
            this.earNumberTextEdit.TabStop = false;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(8, 134);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(86, 13);
            this.labelControl4.TabIndex = 7;
            this.labelControl4.Text = "Dátum narodenia:";
            // 
            // birthDateDateEdit
            // 
            this.birthDateDateEdit.EditModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
            this.birthDateDateEdit.EditValue = null;
            this.birthDateDateEdit.Location = new System.Drawing.Point(121, 131);
            this.birthDateDateEdit.Name = "birthDateDateEdit";
            this.birthDateDateEdit.NewModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
            this.birthDateDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.birthDateDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.birthDateDateEdit.Size = new System.Drawing.Size(153, 20);
            this.birthDateDateEdit.TabIndex = 15;
            this.birthDateDateEdit.TabStop = false;
            // 
            // zliVliTextEdit
            // 
            this.zliVliTextEdit.EditModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
            this.zliVliTextEdit.Location = new System.Drawing.Point(121, 79);
            this.zliVliTextEdit.Name = "zliVliTextEdit";
            this.zliVliTextEdit.NewModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
            this.zliVliTextEdit.Size = new System.Drawing.Size(153, 20);
            this.zliVliTextEdit.TabIndex = 7;
            this.zliVliTextEdit.TabStop = false;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(8, 82);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(44, 13);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "ZLI / VLI:";
            // 
            // parentPedigreeOrgChartController1
            // 
            this.parentPedigreeOrgChartController1.ChildrenPath = "";
            this.parentPedigreeOrgChartController1.DataSource = this.paremtDataBindingSource;
            this.parentPedigreeOrgChartController1.Diagram = null;
            this.parentPedigreeOrgChartController1.KeyMember = "Id";
            this.parentPedigreeOrgChartController1.ParentMember = "ParentId";
            this.parentPedigreeOrgChartController1.TemplateDiagram.Items.AddRange(new DevExpress.XtraDiagram.DiagramItem[] {
            this.diagramConnector1,
            this.diagramContainer1});
            this.parentPedigreeOrgChartController1.TemplateDiagram.Location = new System.Drawing.Point(0, 0);
            this.parentPedigreeOrgChartController1.TemplateDiagram.Name = "";
            this.parentPedigreeOrgChartController1.TemplateDiagram.OptionsBehavior.SelectedStencils = new DevExpress.Diagram.Core.StencilCollection(new string[] {
                "TemplateDesigner"});
            this.parentPedigreeOrgChartController1.TemplateDiagram.OptionsView.CanvasSizeMode = DevExpress.Diagram.Core.CanvasSizeMode.Fill;
            this.parentPedigreeOrgChartController1.TemplateDiagram.OptionsView.PaperKind = System.Drawing.Printing.PaperKind.Letter;
            this.parentPedigreeOrgChartController1.TemplateDiagram.OptionsView.ShowPageBreaks = false;
            this.parentPedigreeOrgChartController1.TemplateDiagram.TabIndex = 0;
            // 
            // paremtDataBindingSource
            // 
            this.paremtDataBindingSource.DataSource = typeof(AnimalOrgChartData);
            // 
            // diagramConnector1
            // 
            this.diagramConnector1.Appearance.BorderSize = 2;
            this.diagramConnector1.Appearance.ContentBackground = System.Drawing.Color.White;
            this.diagramConnector1.BeginArrow = DevExpress.Diagram.Core.ArrowDescriptions.FilledFletch;
            this.diagramConnector1.BeginPoint = new DevExpress.Utils.PointFloat(525F, 300F);
            this.diagramConnector1.CanChangeRoute = false;
            this.diagramConnector1.CanDragBeginPoint = false;
            this.diagramConnector1.CanDragEndPoint = false;
            this.diagramConnector1.EndArrow = null;
            this.diagramConnector1.EndPoint = new DevExpress.Utils.PointFloat(615F, 390F);
            this.diagramConnector1.Points = new DevExpress.XtraDiagram.PointCollection(new DevExpress.Utils.PointFloat[0]);
            this.diagramConnector1.Type = DevExpress.Diagram.Core.ConnectorType.Straight;
            // 
            // diagramContainer1
            // 
            this.diagramContainer1.Anchors = DevExpress.Diagram.Core.Sides.Left | DevExpress.Diagram.Core.Sides.Top;
            this.diagramContainer1.Appearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            this.diagramContainer1.Appearance.BorderSize = 0;
            this.diagramContainer1.CanAddItems = false;
            this.diagramContainer1.CanChangeParent = false;
            this.diagramContainer1.CanCopyWithoutParent = true;
            this.diagramContainer1.CanDelete = false;
            this.diagramContainer1.CanDeleteWithoutParent = false;
            this.diagramContainer1.CanEdit = false;
            this.diagramContainer1.CanMove = false;
            this.diagramContainer1.CanResize = false;
            this.diagramContainer1.CanSelect = true;
            this.diagramContainer1.CanSnapToOtherItems = false;
            this.diagramContainer1.CanSnapToThisItem = false;
            this.diagramContainer1.ConnectionPoints = new DevExpress.XtraDiagram.PointCollection(new DevExpress.Utils.PointFloat[] {
            new DevExpress.Utils.PointFloat(0.5F, 0F),
            new DevExpress.Utils.PointFloat(1F, 0.5F),
            new DevExpress.Utils.PointFloat(0.5F, 1F),
            new DevExpress.Utils.PointFloat(0F, 0.5F)});
            this.diagramContainer1.DragMode = DevExpress.Diagram.Core.ContainerDragMode.ByAnyPoint;
            this.diagramContainer1.Items.AddRange(new DevExpress.XtraDiagram.DiagramItem[] {
            this.diagramShape1,
            this.diagramShape2,
            this.diagramShape3,
            this.diagramShape4,
            this.diagramImage1});
            this.diagramContainer1.ItemsCanAttachConnectorBeginPoint = false;
            this.diagramContainer1.ItemsCanAttachConnectorEndPoint = false;
            this.diagramContainer1.ItemsCanChangeParent = false;
            this.diagramContainer1.ItemsCanCopyWithoutParent = false;
            this.diagramContainer1.ItemsCanDeleteWithoutParent = false;
            this.diagramContainer1.ItemsCanEdit = false;
            this.diagramContainer1.ItemsCanMove = false;
            this.diagramContainer1.ItemsCanResize = false;
            this.diagramContainer1.ItemsCanRotate = false;
            this.diagramContainer1.ItemsCanSelect = false;
            this.diagramContainer1.ItemsCanSnapToOtherItems = false;
            this.diagramContainer1.ItemsCanSnapToThisItem = false;
            this.diagramContainer1.Position = new DevExpress.Utils.PointFloat(200F, 200F);
            this.diagramContainer1.Size = new System.Drawing.SizeF(260F, 275F);
            this.diagramContainer1.ThemeStyleId = DevExpress.Diagram.Core.DiagramShapeStyleId.Variant1;
            // 
            // diagramShape1
            // 
            this.diagramShape1.Anchors = DevExpress.Diagram.Core.Sides.Left | DevExpress.Diagram.Core.Sides.Right | DevExpress.Diagram.Core.Sides.Bottom;
            this.diagramShape1.Appearance.BackColor = System.Drawing.Color.FromArgb(0, 91, 155, 213);
            this.diagramShape1.Appearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            this.diagramShape1.Appearance.BorderSize = 0;
            this.diagramShape1.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.diagramShape1.Bindings.Add(new DevExpress.Diagram.Core.DiagramBinding("Content", "EarNumber"));
            this.diagramShape1.CanCopy = false;
            this.diagramShape1.CanCopyWithoutParent = false;
            this.diagramShape1.CanEdit = false;
            this.diagramShape1.CanMove = false;
            this.diagramShape1.CanResize = false;
            this.diagramShape1.CanRotate = false;
            this.diagramShape1.CanSelect = false;
            this.diagramShape1.CanSnapToOtherItems = false;
            this.diagramShape1.CanSnapToThisItem = false;
            this.diagramShape1.Position = new DevExpress.Utils.PointFloat(0F, 228F);
            this.diagramShape1.Size = new System.Drawing.SizeF(260F, 20F);
            this.diagramShape1.ThemeStyleId = DevExpress.Diagram.Core.DiagramShapeStyleId.Variant1;
            // 
            // diagramShape2
            // 
            this.diagramShape2.Anchors = DevExpress.Diagram.Core.Sides.Left | DevExpress.Diagram.Core.Sides.Right | DevExpress.Diagram.Core.Sides.Bottom;
            this.diagramShape2.Appearance.BackColor = System.Drawing.Color.FromArgb(0, 91, 155, 213);
            this.diagramShape2.Appearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            this.diagramShape2.Appearance.BorderSize = 0;
            this.diagramShape2.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.diagramShape2.Bindings.Add(new DevExpress.Diagram.Core.DiagramBinding("Content", "Name"));
            this.diagramShape2.CanCopy = false;
            this.diagramShape2.CanCopyWithoutParent = false;
            this.diagramShape2.CanEdit = false;
            this.diagramShape2.CanMove = false;
            this.diagramShape2.CanResize = false;
            this.diagramShape2.CanRotate = false;
            this.diagramShape2.CanSelect = false;
            this.diagramShape2.CanSnapToOtherItems = false;
            this.diagramShape2.CanSnapToThisItem = false;
            this.diagramShape2.Position = new DevExpress.Utils.PointFloat(0F, 208F);
            this.diagramShape2.Size = new System.Drawing.SizeF(260F, 20F);
            this.diagramShape2.ThemeStyleId = DevExpress.Diagram.Core.DiagramShapeStyleId.Variant1;
            // 
            // diagramShape3
            // 
            this.diagramShape3.Anchors = DevExpress.Diagram.Core.Sides.Left | DevExpress.Diagram.Core.Sides.Right | DevExpress.Diagram.Core.Sides.Bottom;
            this.diagramShape3.Appearance.BackColor = System.Drawing.Color.FromArgb(0, 91, 155, 213);
            this.diagramShape3.Appearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            this.diagramShape3.Appearance.BorderSize = 0;
            this.diagramShape3.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.diagramShape3.Bindings.Add(new DevExpress.Diagram.Core.DiagramBinding("Content", "Gender"));
            this.diagramShape3.CanCopy = false;
            this.diagramShape3.CanCopyWithoutParent = false;
            this.diagramShape3.CanEdit = false;
            this.diagramShape3.CanMove = false;
            this.diagramShape3.CanResize = false;
            this.diagramShape3.CanRotate = false;
            this.diagramShape3.CanSelect = false;
            this.diagramShape3.CanSnapToOtherItems = false;
            this.diagramShape3.CanSnapToThisItem = false;
            this.diagramShape3.Position = new DevExpress.Utils.PointFloat(0F, 248F);
            this.diagramShape3.Size = new System.Drawing.SizeF(260F, 20F);
            this.diagramShape3.ThemeStyleId = DevExpress.Diagram.Core.DiagramShapeStyleId.Variant1;
            // 
            // diagramShape4
            // 
            this.diagramShape4.Anchors = DevExpress.Diagram.Core.Sides.Left | DevExpress.Diagram.Core.Sides.Right | DevExpress.Diagram.Core.Sides.Bottom;
            this.diagramShape4.Appearance.BackColor = System.Drawing.Color.FromArgb(0, 91, 155, 213);
            this.diagramShape4.Appearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            this.diagramShape4.Appearance.BorderSize = 0;
            this.diagramShape4.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.diagramShape4.Bindings.Add(new DevExpress.Diagram.Core.DiagramBinding("Content", "Id"));
            this.diagramShape4.CanCopy = false;
            this.diagramShape4.CanCopyWithoutParent = false;
            this.diagramShape4.CanEdit = false;
            this.diagramShape4.CanMove = false;
            this.diagramShape4.CanResize = false;
            this.diagramShape4.CanRotate = false;
            this.diagramShape4.CanSelect = false;
            this.diagramShape4.CanSnapToOtherItems = false;
            this.diagramShape4.CanSnapToThisItem = false;
            this.diagramShape4.Position = new DevExpress.Utils.PointFloat(0F, 188F);
            this.diagramShape4.Size = new System.Drawing.SizeF(260F, 20F);
            this.diagramShape4.ThemeStyleId = DevExpress.Diagram.Core.DiagramShapeStyleId.Variant1;
            // 
            // diagramImage1
            // 
            this.diagramImage1.Anchors = DevExpress.Diagram.Core.Sides.Left | DevExpress.Diagram.Core.Sides.Top;
            this.diagramImage1.Appearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            this.diagramImage1.Bindings.Add(new DevExpress.Diagram.Core.DiagramBinding("Image", "ImageData"));
            this.diagramImage1.CanCopy = false;
            this.diagramImage1.CanCopyWithoutParent = false;
            this.diagramImage1.CanMove = false;
            this.diagramImage1.CanResize = false;
            this.diagramImage1.CanRotate = false;
            this.diagramImage1.CanSelect = false;
            this.diagramImage1.CanSnapToOtherItems = false;
            this.diagramImage1.CanSnapToThisItem = false;
            this.diagramImage1.ForegroundId = DevExpress.Diagram.Core.DiagramThemeColorId.White;
            this.diagramImage1.Size = new System.Drawing.SizeF(260F, 175F);
            this.diagramImage1.StretchMode = DevExpress.Diagram.Core.StretchMode.Uniform;
            // 
            // childrenDataBindingSource
            // 
            this.childrenDataBindingSource.DataSource = typeof(AnimalOrgChartData);
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.companyNameTextEdit);
            this.groupControl3.Controls.Add(this.labelControl20);
            this.groupControl3.Controls.Add(this.surNametextEdit);
            this.groupControl3.Controls.Add(this.labelControl18);
            this.groupControl3.Controls.Add(this.clientNameTextEdit);
            this.groupControl3.Controls.Add(this.labelControl16);
            this.groupControl3.Controls.Add(this.clientIDtextEdit);
            this.groupControl3.Controls.Add(this.labelControl17);
            this.groupControl3.Controls.Add(this.clientAddressTextEdit);
            this.groupControl3.Controls.Add(this.labelControl19);
            this.groupControl3.CustomHeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.groupControl3.Location = new System.Drawing.Point(332, 235);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Padding = new System.Windows.Forms.Padding(3);
            this.groupControl3.Size = new System.Drawing.Size(337, 157);
            this.groupControl3.TabIndex = 2;
            this.groupControl3.Text = "Detail klienta";
            // 
            // companyNameTextEdit
            // 
            this.companyNameTextEdit.EditModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
            this.companyNameTextEdit.Location = new System.Drawing.Point(132, 105);
            this.companyNameTextEdit.Name = "companyNameTextEdit";
            this.companyNameTextEdit.NewModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
            this.companyNameTextEdit.Size = new System.Drawing.Size(153, 20);
            this.companyNameTextEdit.TabIndex = 50;
            this.companyNameTextEdit.TabStop = false;
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(19, 108);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(86, 13);
            this.labelControl20.TabIndex = 49;
            this.labelControl20.Text = "Meno spoločnosti:";
            // 
            // surNametextEdit
            // 
            this.surNametextEdit.EditModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
            this.surNametextEdit.Location = new System.Drawing.Point(132, 79);
            this.surNametextEdit.Name = "surNametextEdit";
            this.surNametextEdit.NewModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
            this.surNametextEdit.Size = new System.Drawing.Size(153, 20);
            this.surNametextEdit.TabIndex = 48;
            this.surNametextEdit.TabStop = false;
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(19, 82);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(51, 13);
            this.labelControl18.TabIndex = 47;
            this.labelControl18.Text = "Priezvisko:";
            // 
            // clientNameTextEdit
            // 
            this.clientNameTextEdit.EditModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
            this.clientNameTextEdit.Location = new System.Drawing.Point(132, 53);
            this.clientNameTextEdit.Name = "clientNameTextEdit";
            this.clientNameTextEdit.NewModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
            this.clientNameTextEdit.Size = new System.Drawing.Size(153, 20);
            this.clientNameTextEdit.TabIndex = 46;
            this.clientNameTextEdit.TabStop = false;
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(19, 56);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(30, 13);
            this.labelControl16.TabIndex = 45;
            this.labelControl16.Text = "Meno:";
            // 
            // clientIDtextEdit
            // 
            this.clientIDtextEdit.EditModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
            this.clientIDtextEdit.Location = new System.Drawing.Point(132, 27);
            this.clientIDtextEdit.Name = "clientIDtextEdit";
            this.clientIDtextEdit.NewModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
            this.clientIDtextEdit.Size = new System.Drawing.Size(153, 20);
            this.clientIDtextEdit.TabIndex = 44;
            this.clientIDtextEdit.TabStop = false;
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(19, 30);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(15, 13);
            this.labelControl17.TabIndex = 43;
            this.labelControl17.Text = "ID:";
            // 
            // clientAddressTextEdit
            // 
            this.clientAddressTextEdit.EditModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
            this.clientAddressTextEdit.Location = new System.Drawing.Point(132, 131);
            this.clientAddressTextEdit.Name = "clientAddressTextEdit";
            this.clientAddressTextEdit.NewModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
            this.clientAddressTextEdit.Size = new System.Drawing.Size(153, 20);
            this.clientAddressTextEdit.TabIndex = 38;
            this.clientAddressTextEdit.TabStop = false;
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(19, 134);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(38, 13);
            this.labelControl19.TabIndex = 37;
            this.labelControl19.Text = "Adresa:";
            // 
            // childrenPedigreeOrgChartController
            // 
            this.childrenPedigreeOrgChartController.DataSource = this.childrenDataBindingSource;
            this.childrenPedigreeOrgChartController.Diagram = null;
            this.childrenPedigreeOrgChartController.KeyMember = "Id";
            this.childrenPedigreeOrgChartController.ParentMember = "ParentId";
            this.childrenPedigreeOrgChartController.TemplateDiagram.Items.AddRange(new DevExpress.XtraDiagram.DiagramItem[] {
            this.diagramContainer2});
            this.childrenPedigreeOrgChartController.TemplateDiagram.Location = new System.Drawing.Point(0, 0);
            this.childrenPedigreeOrgChartController.TemplateDiagram.Name = "";
            this.childrenPedigreeOrgChartController.TemplateDiagram.OptionsBehavior.SelectedStencils = new DevExpress.Diagram.Core.StencilCollection(new string[] {
                "TemplateDesigner"});
            this.childrenPedigreeOrgChartController.TemplateDiagram.OptionsView.CanvasSizeMode = DevExpress.Diagram.Core.CanvasSizeMode.Fill;
            this.childrenPedigreeOrgChartController.TemplateDiagram.OptionsView.PaperKind = System.Drawing.Printing.PaperKind.Letter;
            this.childrenPedigreeOrgChartController.TemplateDiagram.OptionsView.ShowPageBreaks = false;
            this.childrenPedigreeOrgChartController.TemplateDiagram.TabIndex = 0;
            // 
            // diagramContainer2
            // 
            this.diagramContainer2.Anchors = DevExpress.Diagram.Core.Sides.Left | DevExpress.Diagram.Core.Sides.Top;
            this.diagramContainer2.Appearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            this.diagramContainer2.Appearance.BorderSize = 0;
            this.diagramContainer2.CanAddItems = false;
            this.diagramContainer2.CanChangeParent = false;
            this.diagramContainer2.CanDelete = false;
            this.diagramContainer2.CanDeleteWithoutParent = false;
            this.diagramContainer2.CanEdit = false;
            this.diagramContainer2.CanMove = false;
            this.diagramContainer2.CanResize = false;
            this.diagramContainer2.CanSelect = true;
            this.diagramContainer2.CanSnapToOtherItems = false;
            this.diagramContainer2.CanSnapToThisItem = false;
            this.diagramContainer2.ConnectionPoints = new DevExpress.XtraDiagram.PointCollection(new DevExpress.Utils.PointFloat[] {
            new DevExpress.Utils.PointFloat(0.5F, 0F),
            new DevExpress.Utils.PointFloat(1F, 0.5F),
            new DevExpress.Utils.PointFloat(0.5F, 1F),
            new DevExpress.Utils.PointFloat(0F, 0.5F)});
            this.diagramContainer2.DragMode = DevExpress.Diagram.Core.ContainerDragMode.ByAnyPoint;
            this.diagramContainer2.Items.AddRange(new DevExpress.XtraDiagram.DiagramItem[] {
            this.diagramImage2,
            this.diagramShape5,
            this.diagramShape6,
            this.diagramShape7,
            this.diagramShape8});
            this.diagramContainer2.ItemsCanAttachConnectorBeginPoint = false;
            this.diagramContainer2.ItemsCanAttachConnectorEndPoint = false;
            this.diagramContainer2.ItemsCanChangeParent = false;
            this.diagramContainer2.ItemsCanCopyWithoutParent = false;
            this.diagramContainer2.ItemsCanDeleteWithoutParent = false;
            this.diagramContainer2.ItemsCanEdit = false;
            this.diagramContainer2.ItemsCanMove = false;
            this.diagramContainer2.ItemsCanResize = false;
            this.diagramContainer2.ItemsCanRotate = false;
            this.diagramContainer2.ItemsCanSelect = false;
            this.diagramContainer2.ItemsCanSnapToOtherItems = false;
            this.diagramContainer2.ItemsCanSnapToThisItem = false;
            this.diagramContainer2.Position = new DevExpress.Utils.PointFloat(200F, 200F);
            this.diagramContainer2.Size = new System.Drawing.SizeF(260F, 278F);
            this.diagramContainer2.ThemeStyleId = DevExpress.Diagram.Core.DiagramShapeStyleId.Variant1;
            // 
            // diagramImage2
            // 
            this.diagramImage2.Anchors = DevExpress.Diagram.Core.Sides.Left | DevExpress.Diagram.Core.Sides.Top | DevExpress.Diagram.Core.Sides.Right | DevExpress.Diagram.Core.Sides.Bottom;
            this.diagramImage2.Appearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            this.diagramImage2.Bindings.Add(new DevExpress.Diagram.Core.DiagramBinding("Image", "ImageData"));
            this.diagramImage2.CanAttachConnectorBeginPoint = false;
            this.diagramImage2.CanAttachConnectorEndPoint = false;
            this.diagramImage2.CanChangeParent = false;
            this.diagramImage2.CanCopyWithoutParent = false;
            this.diagramImage2.CanDeleteWithoutParent = false;
            this.diagramImage2.CanMove = false;
            this.diagramImage2.CanResize = false;
            this.diagramImage2.CanRotate = false;
            this.diagramImage2.CanSelect = false;
            this.diagramImage2.ForegroundId = DevExpress.Diagram.Core.DiagramThemeColorId.White;
            this.diagramImage2.Size = new System.Drawing.SizeF(260F, 175F);
            this.diagramImage2.StretchMode = DevExpress.Diagram.Core.StretchMode.None;
            // 
            // diagramShape5
            // 
            this.diagramShape5.Anchors = DevExpress.Diagram.Core.Sides.Left | DevExpress.Diagram.Core.Sides.Right | DevExpress.Diagram.Core.Sides.Bottom;
            this.diagramShape5.Appearance.BackColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            this.diagramShape5.Appearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            this.diagramShape5.Appearance.BorderSize = 0;
            this.diagramShape5.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.diagramShape5.Appearance.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.diagramShape5.Bindings.Add(new DevExpress.Diagram.Core.DiagramBinding("Content", "Id"));
            this.diagramShape5.CanAttachConnectorBeginPoint = false;
            this.diagramShape5.CanAttachConnectorEndPoint = false;
            this.diagramShape5.CanChangeParent = false;
            this.diagramShape5.CanCopyWithoutParent = false;
            this.diagramShape5.CanDeleteWithoutParent = false;
            this.diagramShape5.CanEdit = false;
            this.diagramShape5.CanMove = false;
            this.diagramShape5.CanResize = false;
            this.diagramShape5.CanRotate = false;
            this.diagramShape5.CanSelect = false;
            this.diagramShape5.Position = new DevExpress.Utils.PointFloat(0F, 188F);
            this.diagramShape5.Size = new System.Drawing.SizeF(260F, 20F);
            // 
            // diagramShape6
            // 
            this.diagramShape6.Anchors = DevExpress.Diagram.Core.Sides.Left | DevExpress.Diagram.Core.Sides.Right | DevExpress.Diagram.Core.Sides.Bottom;
            this.diagramShape6.Appearance.BackColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            this.diagramShape6.Appearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            this.diagramShape6.Appearance.BorderSize = 0;
            this.diagramShape6.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.diagramShape6.Appearance.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.diagramShape6.Bindings.Add(new DevExpress.Diagram.Core.DiagramBinding("Content", "Name"));
            this.diagramShape6.CanAttachConnectorBeginPoint = false;
            this.diagramShape6.CanAttachConnectorEndPoint = false;
            this.diagramShape6.CanChangeParent = false;
            this.diagramShape6.CanCopyWithoutParent = false;
            this.diagramShape6.CanDeleteWithoutParent = false;
            this.diagramShape6.CanEdit = false;
            this.diagramShape6.CanMove = false;
            this.diagramShape6.CanResize = false;
            this.diagramShape6.CanRotate = false;
            this.diagramShape6.CanSelect = false;
            this.diagramShape6.Position = new DevExpress.Utils.PointFloat(0F, 208F);
            this.diagramShape6.Size = new System.Drawing.SizeF(260F, 20F);
            // 
            // diagramShape7
            // 
            this.diagramShape7.Anchors = DevExpress.Diagram.Core.Sides.Left | DevExpress.Diagram.Core.Sides.Right | DevExpress.Diagram.Core.Sides.Bottom;
            this.diagramShape7.Appearance.BackColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            this.diagramShape7.Appearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            this.diagramShape7.Appearance.BorderSize = 0;
            this.diagramShape7.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.diagramShape7.Appearance.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.diagramShape7.Bindings.Add(new DevExpress.Diagram.Core.DiagramBinding("Content", "EarNumber"));
            this.diagramShape7.CanAttachConnectorBeginPoint = false;
            this.diagramShape7.CanAttachConnectorEndPoint = false;
            this.diagramShape7.CanChangeParent = false;
            this.diagramShape7.CanCopyWithoutParent = false;
            this.diagramShape7.CanDeleteWithoutParent = false;
            this.diagramShape7.CanEdit = false;
            this.diagramShape7.CanMove = false;
            this.diagramShape7.CanResize = false;
            this.diagramShape7.CanRotate = false;
            this.diagramShape7.CanSelect = false;
            this.diagramShape7.Position = new DevExpress.Utils.PointFloat(0F, 228F);
            this.diagramShape7.Size = new System.Drawing.SizeF(260F, 20F);
            // 
            // diagramShape8
            // 
            this.diagramShape8.Anchors = DevExpress.Diagram.Core.Sides.Left | DevExpress.Diagram.Core.Sides.Right | DevExpress.Diagram.Core.Sides.Bottom;
            this.diagramShape8.Appearance.BackColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            this.diagramShape8.Appearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            this.diagramShape8.Appearance.BorderSize = 0;
            this.diagramShape8.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.diagramShape8.Appearance.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.diagramShape8.Bindings.Add(new DevExpress.Diagram.Core.DiagramBinding("Content", "Gender"));
            this.diagramShape8.CanAttachConnectorBeginPoint = false;
            this.diagramShape8.CanAttachConnectorEndPoint = false;
            this.diagramShape8.CanChangeParent = false;
            this.diagramShape8.CanCopyWithoutParent = false;
            this.diagramShape8.CanDeleteWithoutParent = false;
            this.diagramShape8.CanEdit = false;
            this.diagramShape8.CanMove = false;
            this.diagramShape8.CanResize = false;
            this.diagramShape8.CanRotate = false;
            this.diagramShape8.CanSelect = false;
            this.diagramShape8.Position = new DevExpress.Utils.PointFloat(0F, 248F);
            this.diagramShape8.Size = new System.Drawing.SizeF(260F, 20F);
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.nameTextEdit);
            this.groupControl2.Controls.Add(this.labelControl8);
            this.groupControl2.Controls.Add(this.animalIdTextEdit);
            this.groupControl2.Controls.Add(this.labelControl7);
            this.groupControl2.Controls.Add(this.labelControl14);
            this.groupControl2.Controls.Add(this.zliVliTextEdit);
            this.groupControl2.Controls.Add(this.earNumberTextEdit);
            this.groupControl2.Controls.Add(this.labelControl3);
            this.groupControl2.Controls.Add(this.birthDateDateEdit);
            this.groupControl2.Controls.Add(this.labelControl4);
            this.groupControl2.Location = new System.Drawing.Point(3, 235);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Padding = new System.Windows.Forms.Padding(12);
            this.groupControl2.Size = new System.Drawing.Size(326, 157);
            this.groupControl2.TabIndex = 33;
            this.groupControl2.Text = "Detail inseminátora";
            // 
            // nameTextEdit
            // 
            this.nameTextEdit.EditModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
            this.nameTextEdit.Location = new System.Drawing.Point(121, 53);
            this.nameTextEdit.Name = "nameTextEdit";
            this.nameTextEdit.NewModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
            this.nameTextEdit.Size = new System.Drawing.Size(153, 20);
            this.nameTextEdit.TabIndex = 36;
            this.nameTextEdit.TabStop = false;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(8, 56);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(30, 13);
            this.labelControl8.TabIndex = 35;
            this.labelControl8.Text = "Meno:";
            // 
            // animalIdTextEdit
            // 
            this.animalIdTextEdit.EditModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
            this.animalIdTextEdit.Location = new System.Drawing.Point(121, 27);
            this.animalIdTextEdit.Name = "animalIdTextEdit";
            this.animalIdTextEdit.NewModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
            this.animalIdTextEdit.Size = new System.Drawing.Size(153, 20);
            this.animalIdTextEdit.TabIndex = 34;
            this.animalIdTextEdit.TabStop = false;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(8, 30);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(15, 13);
            this.labelControl7.TabIndex = 33;
            this.labelControl7.Text = "ID:";
            // 
            // StockInventoryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupControl1);
            this.DetailModeCaption = "Detail záznamu";
            this.EditModeCaption = "Zmena záznamu";
            this.Name = "StockInventoryView";
            this.NewModeCaption = "Nový záznam";
            this.ResizeableDialog = false;
            this.SaveButtonText = "Uložiť";
            this.Size = new System.Drawing.Size(672, 397);
            ((ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((ISupportInitialize)(this.priceWithoutVATSpinEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.noteMemoEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.damagedPCSSpinEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.unusedPCSSpinEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.usedPCSSpinEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.totalPCSspinEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.typeComboBoxEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.breedingIdSearchComboBoxEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.clientIdSearchComboBoxEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.idTextEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.earNumberTextEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.birthDateDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((ISupportInitialize)(this.birthDateDateEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.zliVliTextEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.parentPedigreeOrgChartController1.TemplateDiagram)).EndInit();
            ((ISupportInitialize)(this.parentPedigreeOrgChartController1)).EndInit();
            ((ISupportInitialize)(this.paremtDataBindingSource)).EndInit();
            ((ISupportInitialize)(this.childrenDataBindingSource)).EndInit();
            ((ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((ISupportInitialize)(this.companyNameTextEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.surNametextEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.clientNameTextEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.clientIDtextEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.clientAddressTextEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.childrenPedigreeOrgChartController.TemplateDiagram)).EndInit();
            ((ISupportInitialize)(this.childrenPedigreeOrgChartController)).EndInit();
            ((ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((ISupportInitialize)(this.nameTextEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.animalIdTextEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
