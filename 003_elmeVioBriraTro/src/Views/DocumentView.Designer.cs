namespace elmeVio.BriraTro.Views
{
    partial class DocumentView
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentView));
            this.aplicationTypeGroupControl = new elmeVio.CarRental.Components.GroupControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.nameTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.openFileSimpleButton = new elmeVio.CarRental.Components.SimpleButton();
            this.filePathTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.documentTypeComboBoxEdit = new elmeVio.CarRental.Components.ComboBoxEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.noteMemoEdit = new elmeVio.CarRental.Components.MemoEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.idTextEdit = new elmeVio.CarRental.Components.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.aplicationTypeGroupControl)).BeginInit();
            this.aplicationTypeGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filePathTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentTypeComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.noteMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.idTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // saveCloseButton
            // 
            this.saveCloseButton.Size = new System.Drawing.Size(102, 22);
            // 
            // aplicationTypeGroupControl
            // 
            this.aplicationTypeGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.aplicationTypeGroupControl.Controls.Add(this.labelControl4);
            this.aplicationTypeGroupControl.Controls.Add(this.nameTextEdit);
            this.aplicationTypeGroupControl.Controls.Add(this.labelControl3);
            this.aplicationTypeGroupControl.Controls.Add(this.openFileSimpleButton);
            this.aplicationTypeGroupControl.Controls.Add(this.filePathTextEdit);
            this.aplicationTypeGroupControl.Controls.Add(this.labelControl2);
            this.aplicationTypeGroupControl.Controls.Add(this.documentTypeComboBoxEdit);
            this.aplicationTypeGroupControl.Controls.Add(this.labelControl5);
            this.aplicationTypeGroupControl.Controls.Add(this.noteMemoEdit);
            this.aplicationTypeGroupControl.Controls.Add(this.labelControl1);
            this.aplicationTypeGroupControl.Controls.Add(this.idTextEdit);
            this.aplicationTypeGroupControl.Location = new System.Drawing.Point(3, 3);
            this.aplicationTypeGroupControl.Name = "aplicationTypeGroupControl";
            this.aplicationTypeGroupControl.Padding = new System.Windows.Forms.Padding(3);
            this.aplicationTypeGroupControl.Size = new System.Drawing.Size(650, 156);
            this.aplicationTypeGroupControl.TabIndex = 0;
            this.aplicationTypeGroupControl.Text = "Dokument";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(8, 55);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(70, 13);
            this.labelControl4.TabIndex = 34;
            this.labelControl4.Text = "Názov súboru:";
            // 
            // nameTextEdit
            // 
            this.nameTextEdit.Location = new System.Drawing.Point(121, 52);
            this.nameTextEdit.Name = "nameTextEdit";
            this.nameTextEdit.Size = new System.Drawing.Size(153, 20);
            this.nameTextEdit.TabIndex = 33;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(8, 128);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(76, 13);
            this.labelControl3.TabIndex = 32;
            this.labelControl3.Text = "Cesta k súboru:";
            // 
            // openFileSimpleButton
            // 
            this.openFileSimpleButton.Image = new System.Drawing.Bitmap(16, 16); // blank placeholder: the view has no .resx
            this.openFileSimpleButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.openFileSimpleButton.Location = new System.Drawing.Point(377, 123);
            this.openFileSimpleButton.Name = "openFileSimpleButton";
            this.openFileSimpleButton.Size = new System.Drawing.Size(23, 23);
            this.openFileSimpleButton.TabIndex = 3;
            this.openFileSimpleButton.Click += new System.EventHandler(this.openFileSimpleButton_Click);
            // 
            // filePathTextEdit
            // 
            this.filePathTextEdit.EditModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.filePathTextEdit.Location = new System.Drawing.Point(121, 125);
            this.filePathTextEdit.Name = "filePathTextEdit";
            this.filePathTextEdit.NewModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.filePathTextEdit.Size = new System.Drawing.Size(250, 20);
            this.filePathTextEdit.TabIndex = 30;
            this.filePathTextEdit.TabStop = false;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(330, 29);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(78, 13);
            this.labelControl2.TabIndex = 29;
            this.labelControl2.Text = "Typ dokumentu:";
            // 
            // documentTypeComboBoxEdit
            // 
            this.documentTypeComboBoxEdit.Location = new System.Drawing.Point(443, 26);
            this.documentTypeComboBoxEdit.Name = "documentTypeComboBoxEdit";
            this.documentTypeComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.documentTypeComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.documentTypeComboBoxEdit.Size = new System.Drawing.Size(153, 20);
            this.documentTypeComboBoxEdit.TabIndex = 1;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(8, 80);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(52, 13);
            this.labelControl5.TabIndex = 27;
            this.labelControl5.Text = "Poznámka:";
            // 
            // noteMemoEdit
            // 
            this.noteMemoEdit.Location = new System.Drawing.Point(121, 78);
            this.noteMemoEdit.Name = "noteMemoEdit";
            this.noteMemoEdit.Size = new System.Drawing.Size(522, 39);
            this.noteMemoEdit.TabIndex = 2;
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
            this.idTextEdit.EditModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.idTextEdit.Location = new System.Drawing.Point(121, 26);
            this.idTextEdit.Name = "idTextEdit";
            this.idTextEdit.NewModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.idTextEdit.Size = new System.Drawing.Size(153, 20);
            this.idTextEdit.TabIndex = 0;
            // 
            // DocumentView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.aplicationTypeGroupControl);
            this.DetailModeCaption = "Detail dokumentu";
            this.EditModeCaption = "Zmena dokumentu";
            this.Name = "DocumentView";
            this.NewModeCaption = "Nový dokument";
            this.ResizeableDialog = false;
            this.SaveButtonText = "Uložiť";
            this.Size = new System.Drawing.Size(656, 162);
            ((System.ComponentModel.ISupportInitialize)(this.aplicationTypeGroupControl)).EndInit();
            this.aplicationTypeGroupControl.ResumeLayout(false);
            this.aplicationTypeGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filePathTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentTypeComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.noteMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.idTextEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private elmeVio.CarRental.Components.GroupControl aplicationTypeGroupControl;
        private elmeVio.CarRental.Components.TextEdit idTextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private elmeVio.CarRental.Components.MemoEdit noteMemoEdit;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private elmeVio.CarRental.Components.ComboBoxEdit documentTypeComboBoxEdit;
        private elmeVio.CarRental.Components.SimpleButton openFileSimpleButton;
        private elmeVio.CarRental.Components.TextEdit filePathTextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private elmeVio.CarRental.Components.TextEdit nameTextEdit;
    }
}
