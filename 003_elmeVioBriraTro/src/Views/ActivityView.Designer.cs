namespace elmeVio.BriraTro.Views
{
    partial class ActivityView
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
        private elmeVio.CarRental.Components.DateEdit activityDateDateEdit;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private elmeVio.CarRental.Components.ComboBoxEdit activityTypeComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private elmeVio.CarRental.Components.MemoEdit noteMemoEdit;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupControl1 = new elmeVio.CarRental.Components.GroupControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.idTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.activityDateDateEdit = new elmeVio.CarRental.Components.DateEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.activityTypeComboBoxEdit = new elmeVio.CarRental.Components.ComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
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
            this.labelControl2.Text = "Dátum";
            this.groupControl1.Controls.Add(this.labelControl2);
            this.activityDateDateEdit.Location = new System.Drawing.Point(150, 56);
            this.activityDateDateEdit.Name = "activityDateDateEdit";
            this.activityDateDateEdit.Size = new System.Drawing.Size(250, 20);
            this.activityDateDateEdit.TabIndex = 1;
            this.groupControl1.Controls.Add(this.activityDateDateEdit);
            this.labelControl3.Location = new System.Drawing.Point(10, 85);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Text = "Typ aktivity";
            this.groupControl1.Controls.Add(this.labelControl3);
            this.activityTypeComboBoxEdit.Location = new System.Drawing.Point(150, 82);
            this.activityTypeComboBoxEdit.Name = "activityTypeComboBoxEdit";
            this.activityTypeComboBoxEdit.Size = new System.Drawing.Size(250, 20);
            this.activityTypeComboBoxEdit.TabIndex = 2;
            this.groupControl1.Controls.Add(this.activityTypeComboBoxEdit);
            this.labelControl4.Location = new System.Drawing.Point(10, 111);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Text = "Poznámka";
            this.groupControl1.Controls.Add(this.labelControl4);
            this.noteMemoEdit.Location = new System.Drawing.Point(150, 108);
            this.noteMemoEdit.Name = "noteMemoEdit";
            this.noteMemoEdit.Size = new System.Drawing.Size(250, 60);
            this.noteMemoEdit.TabIndex = 3;
            this.groupControl1.Controls.Add(this.noteMemoEdit);
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(420, 182);
            this.groupControl1.Text = "Aktivita";
            this.Controls.Add(this.groupControl1);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ActivityView";
            this.Size = new System.Drawing.Size(420, 182);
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
