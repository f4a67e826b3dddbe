/*
 * Provides a dialog for viewing, creating and editing one order invoice through six editors:
 * order, invoice number, due date, price, type and paid flag. RefreshView fills the type list,
 * then loads the editors either from the stored invoice by Id or from Data for a new one. Save
 * sends the same editors to an insert or an update query, chosen by ViewMode, and only when the
 * logged user holds the invoice update right. LoginModel must be injected before Save runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using elmeVio.BriraTro.Shared.Enums;
using elmeVio.CarRental.Models;
using elmeVio.CarRental.Components;
using Microsoft.Practices.Unity;

namespace elmeVio.CarRental.Views
{
    public class OrderInvoiceView : BaseView
    {
        #region Properties

        /// <summary>
        /// Unity fills this through the Dependency attribute. Save reads the logged user's access
        /// rights from it.
        /// </summary>
        [Dependency]
        public LoginModel LoginModel { get; set; }

        #endregion

        #region Public

        public OrderInvoiceView()
        {
            InitializeComponent();

            // Gives the base view the read and update rights that apply to invoices.
            UpdateAccessRights(AccessRight.OrderInvoicesRead, AccessRight.OrderInvoicesUpdate);
        }

        public override void UpdateViewLayout()
        {
            base.UpdateViewLayout();
        }

        public override void RefreshView()
        {
            base.RefreshView();

            // Outside detail mode, the type list is queried with the argument true. Detail mode
            // uses the other type source with no arguments.
            if (ViewMode != BaseViewMode.DetailMode)
                QueryCis(DataSourceNameCis.InvoiceType, new object[] { true }, typeComboBoxEdit);
            else
                QueryCis(DataSourceNameCis.InvoiceTypeAll, new object[0], typeComboBoxEdit);

            // A null Id or an Id of -1 means nothing is stored yet. In that case the editors are
            // filled from Data through the new-invoice query, in the same editor order.
            if (Id.HasValue && Id != -1)
                Query(DataSourceNameQuery.OrderInvoiceDetail, new object[] { Id }, orderComboBoxEdit, invoiceNumberSpinEdit, toDateEdit, priceSpinEdit,
                    typeComboBoxEdit, paidCheckEdit);
            else
                Query(DataSourceNameQuery.FillOrderInvoiceNew, new object[] { Data }, orderComboBoxEdit, invoiceNumberSpinEdit, toDateEdit, priceSpinEdit,
                    typeComboBoxEdit, paidCheckEdit);
        }

        /// <summary>
        /// Adds no checks beyond the base validation.
        /// </summary>
        protected override void CustomValidations()
        {
        }

        /// <summary>
        /// Returns true only in new or edit mode, with the update right, when the query result is
        /// non-null. Any other mode returns false without querying.
        /// </summary>
        public override bool Save()
        {
            var successfulSaved = false;

            if (ViewMode == BaseViewMode.NewMode)
            {
                if (LoginModel.LoggedUser.AccessRights.Contains(AccessRight.OrderInvoicesUpdate))
                {
                    // Every editor's name and value go to the query packed into a single argument.
                    var results = Query(DataSourceNameQuery.OrderInvoiceInsert,
                        new object[] { GetNamesAndValuesFromComponents(orderComboBoxEdit, invoiceNumberSpinEdit, toDateEdit, priceSpinEdit, typeComboBoxEdit, paidCheckEdit) });

                    if (results != null)
                    {
                        // The insert result's first Item2 becomes Id, so a later RefreshView loads
                        // the saved row by Id.
                        Id = (int)results[0].Item2;

                        successfulSaved = true;
                    }
                }
                else
                    MessageBox.Show(@"Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie.", @"Potvrdenie", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
            else if (ViewMode == BaseViewMode.EditMode)
            {
                if (LoginModel.LoggedUser.AccessRights.Contains(AccessRight.OrderInvoicesUpdate))
                {
                    // A leading ("Id", Id) pair identifies the row to update. Only a non-null
                    // result counts as success.
                    var results = Query(DataSourceNameQuery.OrderInvoiceUpdate,
                        new object[] { GetNamesAndValuesFromComponents(new Tuple<string, object>("Id", Id), orderComboBoxEdit, invoiceNumberSpinEdit, toDateEdit, priceSpinEdit, typeComboBoxEdit, paidCheckEdit) });

                    if (results != null)
                    {
                        successfulSaved = true;
                    }
                }
                else
                    MessageBox.Show(@"Nemáte dostatočné právo. Kontaktujte v prípade potreby správcu aplikácie.", @"Potvrdenie", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }

            return successfulSaved;
        }

        #endregion

        #region Protected

        /// <summary>
        /// The designer container is disposed only on explicit disposal. The base class always runs
        /// afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Private

        /// <summary>
        /// Properties are set between BeginInit/SuspendLayout and EndInit/ResumeLayout, so layout
        /// is computed once at the end. Invoice number, price, due date and type are marked
        /// mandatory.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            orderComboBoxEdit = new ComboBoxEdit();
            paidCheckEdit = new CheckEdit();
            invoiceNumberSpinEdit = new SpinEdit();
            priceSpinEdit = new SpinEdit();
            toDateEdit = new DateEdit();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            typeComboBoxEdit = new ComboBoxEdit();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();

            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(orderComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(paidCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(invoiceNumberSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(priceSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(toDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(toDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(typeComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).BeginInit();
            SuspendLayout();
            // 
            // saveCloseButton
            // 
            saveCloseButton.Size = new System.Drawing.Size(100, 22);
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(typeComboBoxEdit);
            layoutControl1.Controls.Add(orderComboBoxEdit);
            layoutControl1.Controls.Add(paidCheckEdit);
            layoutControl1.Controls.Add(invoiceNumberSpinEdit);
            layoutControl1.Controls.Add(priceSpinEdit);
            layoutControl1.Controls.Add(toDateEdit);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(655, 263, 864, 789);
            layoutControl1.OptionsFocus.MoveFocusDirection = DevExpress.XtraLayout.MoveFocusDirection.DownThenAcross;
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new System.Drawing.Size(456, 231);
            layoutControl1.TabIndex = 15;
            layoutControl1.Text = "layoutControl1";
            // 
            // orderComboBoxEdit
            // 
            orderComboBoxEdit.EditModeBehaviour = Components.BaseViewModeComponentBehaviour.ReadOnly;
            orderComboBoxEdit.Location = new System.Drawing.Point(24, 58);
            orderComboBoxEdit.MaximumSize = new System.Drawing.Size(250, 0);
            orderComboBoxEdit.MinimumSize = new System.Drawing.Size(200, 0);
            orderComboBoxEdit.Name = "orderComboBoxEdit";
            orderComboBoxEdit.NewModeBehaviour = Components.BaseViewModeComponentBehaviour.ReadOnly;
            orderComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            orderComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            orderComboBoxEdit.Size = new System.Drawing.Size(200, 20);
            orderComboBoxEdit.StyleController = layoutControl1;
            orderComboBoxEdit.TabIndex = 31;
            // 
            // paidCheckEdit
            // 
            paidCheckEdit.Location = new System.Drawing.Point(229, 136);
            paidCheckEdit.Name = "paidCheckEdit";
            paidCheckEdit.Properties.Caption = "";
            paidCheckEdit.Size = new System.Drawing.Size(203, 19);
            paidCheckEdit.StyleController = layoutControl1;
            paidCheckEdit.TabIndex = 30;
            // 
            // invoiceNumberSpinEdit
            // 
            invoiceNumberSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            invoiceNumberSpinEdit.Location = new System.Drawing.Point(228, 58);
            invoiceNumberSpinEdit.Mandatory = true;
            invoiceNumberSpinEdit.MaximumSize = new System.Drawing.Size(250, 0);
            invoiceNumberSpinEdit.MinimumSize = new System.Drawing.Size(200, 0);
            invoiceNumberSpinEdit.Name = "invoiceNumberSpinEdit";
            invoiceNumberSpinEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            invoiceNumberSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            invoiceNumberSpinEdit.Size = new System.Drawing.Size(204, 20);
            invoiceNumberSpinEdit.StyleController = layoutControl1;
            invoiceNumberSpinEdit.TabIndex = 29;
            // 
            // priceSpinEdit
            // 
            priceSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            priceSpinEdit.Location = new System.Drawing.Point(228, 97);
            priceSpinEdit.Mandatory = true;
            priceSpinEdit.MaximumSize = new System.Drawing.Size(250, 0);
            priceSpinEdit.MinimumSize = new System.Drawing.Size(200, 0);
            priceSpinEdit.Name = "priceSpinEdit";
            priceSpinEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            priceSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            priceSpinEdit.Properties.Mask.EditMask = "c2";
            priceSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            priceSpinEdit.Size = new System.Drawing.Size(204, 20);
            priceSpinEdit.StyleController = layoutControl1;
            priceSpinEdit.TabIndex = 28;
            // 
            // toDateEdit
            // 
            toDateEdit.EditValue = null;
            toDateEdit.Location = new System.Drawing.Point(24, 97);
            toDateEdit.Mandatory = true;
            toDateEdit.MaximumSize = new System.Drawing.Size(250, 0);
            toDateEdit.MinimumSize = new System.Drawing.Size(200, 0);
            toDateEdit.Name = "toDateEdit";
            toDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            toDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            toDateEdit.Size = new System.Drawing.Size(200, 20);
            toDateEdit.StyleController = layoutControl1;
            toDateEdit.TabIndex = 24;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlGroup2});
            layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup1.Name = "Root";
            layoutControlGroup1.OptionsItemText.TextToControlDistance = 2;
            layoutControlGroup1.Size = new System.Drawing.Size(456, 231);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlItem3,
            layoutControlItem2,
            layoutControlItem5,
            layoutControlItem4,
            layoutControlItem6,
            layoutControlItem1});
            layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup2.Name = "layoutControlGroup2";
            layoutControlGroup2.Size = new System.Drawing.Size(436, 211);
            layoutControlGroup2.Text = "Informácie";
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = priceSpinEdit;
            layoutControlItem1.Location = new System.Drawing.Point(204, 39);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(208, 39);
            layoutControlItem1.Text = "Suma (s DPH):";
            layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem1.TextSize = new System.Drawing.Size(84, 13);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = invoiceNumberSpinEdit;
            layoutControlItem3.Location = new System.Drawing.Point(204, 0);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(208, 39);
            layoutControlItem3.Text = "Číslo faktúry:";
            layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem3.TextSize = new System.Drawing.Size(84, 13);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = toDateEdit;
            layoutControlItem2.Location = new System.Drawing.Point(0, 39);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(204, 39);
            layoutControlItem2.Text = "Dátum splatnosti:";
            layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem2.TextSize = new System.Drawing.Size(84, 13);
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = paidCheckEdit;
            layoutControlItem5.Location = new System.Drawing.Point(205, 78);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(207, 90);
            layoutControlItem5.Text = "Zaplatená";
            layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem5.TextSize = new System.Drawing.Size(84, 13);
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = orderComboBoxEdit;
            layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(204, 39);
            layoutControlItem4.Text = "Objednávka:";
            layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem4.TextSize = new System.Drawing.Size(84, 13);
            // 
            // typeComboBoxEdit
            // 
            typeComboBoxEdit.Location = new System.Drawing.Point(24, 136);
            typeComboBoxEdit.Mandatory = true;
            typeComboBoxEdit.MaximumSize = new System.Drawing.Size(250, 0);
            typeComboBoxEdit.MinimumSize = new System.Drawing.Size(200, 0);
            typeComboBoxEdit.Name = "typeComboBoxEdit";
            typeComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            typeComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            typeComboBoxEdit.Size = new System.Drawing.Size(201, 20);
            typeComboBoxEdit.StyleController = layoutControl1;
            typeComboBoxEdit.TabIndex = 32;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = typeComboBoxEdit;
            layoutControlItem6.Location = new System.Drawing.Point(0, 78);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(205, 90);
            layoutControlItem6.Text = "Typ:";
            layoutControlItem6.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem6.TextSize = new System.Drawing.Size(84, 13);
            // 
            // OrderInvoiceView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            DetailModeCaption = "Detail dialničnej známky";
            EditAccessRight = AccessRight.RentalCarsUpdate;
            EditModeCaption = "Zmena dialničnej známky";
            Name = "OrderInvoiceView";
            NewModeCaption = "Nová dialničná známka";
            ResizeableDialog = false;
            Size = new System.Drawing.Size(456, 231);
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(orderComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(paidCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(invoiceNumberSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(priceSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(toDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(toDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(typeComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).EndInit();
            ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DateEdit toDateEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private SpinEdit priceSpinEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private SpinEdit invoiceNumberSpinEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private CheckEdit paidCheckEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        /// <summary>
        /// Read-only in both new and edit modes, so the order always comes from the loaded data.
        /// </summary>
        private ComboBoxEdit orderComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private ComboBoxEdit typeComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;

        #endregion
    }
}
