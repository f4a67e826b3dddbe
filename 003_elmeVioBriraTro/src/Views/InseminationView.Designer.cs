namespace elmeVio.BriraTro.Views
{
    partial class InseminationView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private elmeVio.CarRental.Components.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private elmeVio.CarRental.Components.TextEdit idTextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private elmeVio.CarRental.Components.DateEdit inseminationDateEdit;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private elmeVio.CarRental.Components.SearchComboBoxEdit animalIdSearchComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private elmeVio.CarRental.Components.SearchComboBoxEdit inseminationDoseIdSearchComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private elmeVio.CarRental.Components.ComboBoxEdit typeComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private elmeVio.CarRental.Components.CheckEdit successCheckEdit;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupControl1 = new elmeVio.CarRental.Components.GroupControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.idTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.inseminationDateEdit = new elmeVio.CarRental.Components.DateEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.animalIdSearchComboBoxEdit = new elmeVio.CarRental.Components.SearchComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.inseminationDoseIdSearchComboBoxEdit = new elmeVio.CarRental.Components.SearchComboBoxEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.typeComboBoxEdit = new elmeVio.CarRental.Components.ComboBoxEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.successCheckEdit = new elmeVio.CarRental.Components.CheckEdit();
            this.SuspendLayout();
            this.labelControl1.Location = new System.Drawing.Point(10, 33);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "ID";
            this.groupControl1.Controls.Add(this.labelControl1);
            this.idTextEdit.Location = new System.Drawing.Point(150, 30);
            this.idTextEdit.Name = "idTextEdit";
            this.idTextEdit.Size = new System.Drawing.Size(250, 20);
            this.idTextEdit.TabIndex = 0;
            this.groupControl1.Controls.Add(this.idTextEdit);
            this.labelControl2.Location = new System.Drawing.Point(10, 59);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "Dátum inseminácie";
            this.groupControl1.Controls.Add(this.labelControl2);
            this.inseminationDateEdit.Location = new System.Drawing.Point(150, 56);
            this.inseminationDateEdit.Name = "inseminationDateEdit";
            this.inseminationDateEdit.Size = new System.Drawing.Size(250, 20);
            this.inseminationDateEdit.TabIndex = 1;
            this.groupControl1.Controls.Add(this.inseminationDateEdit);
            this.labelControl3.Location = new System.Drawing.Point(10, 85);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Text = "Zviera";
            this.groupControl1.Controls.Add(this.labelControl3);
            this.animalIdSearchComboBoxEdit.Location = new System.Drawing.Point(150, 82);
            this.animalIdSearchComboBoxEdit.Name = "animalIdSearchComboBoxEdit";
            this.animalIdSearchComboBoxEdit.Size = new System.Drawing.Size(250, 20);
            this.animalIdSearchComboBoxEdit.TabIndex = 2;
            this.groupControl1.Controls.Add(this.animalIdSearchComboBoxEdit);
            this.labelControl4.Location = new System.Drawing.Point(10, 111);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Text = "Inseminačná dávka";
            this.groupControl1.Controls.Add(this.labelControl4);
            this.inseminationDoseIdSearchComboBoxEdit.Location = new System.Drawing.Point(150, 108);
            this.inseminationDoseIdSearchComboBoxEdit.Name = "inseminationDoseIdSearchComboBoxEdit";
            this.inseminationDoseIdSearchComboBoxEdit.Size = new System.Drawing.Size(250, 20);
            this.inseminationDoseIdSearchComboBoxEdit.TabIndex = 3;
            this.groupControl1.Controls.Add(this.inseminationDoseIdSearchComboBoxEdit);
            this.labelControl5.Location = new System.Drawing.Point(10, 137);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Text = "Typ";
            this.groupControl1.Controls.Add(this.labelControl5);
            this.typeComboBoxEdit.Location = new System.Drawing.Point(150, 134);
            this.typeComboBoxEdit.Name = "typeComboBoxEdit";
            this.typeComboBoxEdit.Size = new System.Drawing.Size(250, 20);
            this.typeComboBoxEdit.TabIndex = 4;
            this.groupControl1.Controls.Add(this.typeComboBoxEdit);
            this.labelControl6.Location = new System.Drawing.Point(10, 163);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Text = "Úspešná";
            this.groupControl1.Controls.Add(this.labelControl6);
            this.successCheckEdit.Location = new System.Drawing.Point(150, 160);
            this.successCheckEdit.Name = "successCheckEdit";
            this.successCheckEdit.Properties.Caption = "";
            this.successCheckEdit.Size = new System.Drawing.Size(250, 20);
            this.successCheckEdit.TabIndex = 5;
            this.groupControl1.Controls.Add(this.successCheckEdit);
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(420, 194);
            this.groupControl1.Text = "Inseminácia";
            this.Controls.Add(this.groupControl1);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "InseminationView";
            this.Size = new System.Drawing.Size(420, 194);
            this.NewModeCaption = "Nový záznam";
            this.EditModeCaption = "Zmena záznamu";
            this.DetailModeCaption = "Detail záznamu";
            this.SaveButtonText = "Uložiť";
            this.ResizeableDialog = false;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
