namespace elmeVio.BriraTro.Views
{
    partial class EarNumberView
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
        private elmeVio.CarRental.Components.TextEdit earNumberTextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private elmeVio.CarRental.Components.ComboBoxEdit earNumberTypeComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private elmeVio.CarRental.Components.SearchComboBoxEdit breedingIdSearchComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private elmeVio.CarRental.Components.MemoEdit noteMemoEdit;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupControl1 = new elmeVio.CarRental.Components.GroupControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.idTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.earNumberTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.earNumberTypeComboBoxEdit = new elmeVio.CarRental.Components.ComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.breedingIdSearchComboBoxEdit = new elmeVio.CarRental.Components.SearchComboBoxEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.noteMemoEdit = new elmeVio.CarRental.Components.MemoEdit();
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
            this.labelControl2.Text = "Ušné číslo";
            this.groupControl1.Controls.Add(this.labelControl2);
            this.earNumberTextEdit.Location = new System.Drawing.Point(150, 56);
            this.earNumberTextEdit.Name = "earNumberTextEdit";
            this.earNumberTextEdit.Size = new System.Drawing.Size(250, 20);
            this.earNumberTextEdit.TabIndex = 1;
            this.groupControl1.Controls.Add(this.earNumberTextEdit);
            this.labelControl3.Location = new System.Drawing.Point(10, 85);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Text = "Typ známky";
            this.groupControl1.Controls.Add(this.labelControl3);
            this.earNumberTypeComboBoxEdit.Location = new System.Drawing.Point(150, 82);
            this.earNumberTypeComboBoxEdit.Name = "earNumberTypeComboBoxEdit";
            this.earNumberTypeComboBoxEdit.Size = new System.Drawing.Size(250, 20);
            this.earNumberTypeComboBoxEdit.TabIndex = 2;
            this.groupControl1.Controls.Add(this.earNumberTypeComboBoxEdit);
            this.labelControl4.Location = new System.Drawing.Point(10, 111);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Text = "Zviera";
            this.groupControl1.Controls.Add(this.labelControl4);
            this.breedingIdSearchComboBoxEdit.Location = new System.Drawing.Point(150, 108);
            this.breedingIdSearchComboBoxEdit.Name = "breedingIdSearchComboBoxEdit";
            this.breedingIdSearchComboBoxEdit.Size = new System.Drawing.Size(250, 20);
            this.breedingIdSearchComboBoxEdit.TabIndex = 3;
            this.groupControl1.Controls.Add(this.breedingIdSearchComboBoxEdit);
            this.labelControl5.Location = new System.Drawing.Point(10, 137);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Text = "Poznámka";
            this.groupControl1.Controls.Add(this.labelControl5);
            this.noteMemoEdit.Location = new System.Drawing.Point(150, 134);
            this.noteMemoEdit.Name = "noteMemoEdit";
            this.noteMemoEdit.Size = new System.Drawing.Size(250, 60);
            this.noteMemoEdit.TabIndex = 4;
            this.groupControl1.Controls.Add(this.noteMemoEdit);
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(420, 208);
            this.groupControl1.Text = "Ušná známka";
            this.Controls.Add(this.groupControl1);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "EarNumberView";
            this.Size = new System.Drawing.Size(420, 208);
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
