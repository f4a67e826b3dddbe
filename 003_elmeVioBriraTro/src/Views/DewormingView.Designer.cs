namespace elmeVio.BriraTro.Views
{
    partial class DewormingView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.aplicationTypeGroupControl = new elmeVio.CarRental.Components.GroupControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.medicamentAmountTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.noteMemoEdit = new elmeVio.CarRental.Components.MemoEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.medicamentMemoEdit = new elmeVio.CarRental.Components.MemoEdit();
            this.dewormingDateEdit = new elmeVio.CarRental.Components.DateEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.breedingIdSearchComboBoxEdit = new elmeVio.CarRental.Components.SearchComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.idTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.earNumberTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.birthDateDateEdit = new elmeVio.CarRental.Components.DateEdit();
            this.zliVliTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl3 = new elmeVio.CarRental.Components.GroupControl();
            this.profilPictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.groupControl2 = new elmeVio.CarRental.Components.GroupControl();
            this.nameTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.animalIdTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.aplicationTypeGroupControl)).BeginInit();
            this.aplicationTypeGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.medicamentAmountTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.noteMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.medicamentMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dewormingDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dewormingDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.breedingIdSearchComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.idTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.earNumberTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.birthDateDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.birthDateDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zliVliTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.profilPictureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.animalIdTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // saveCloseButton
            // 
            this.saveCloseButton.Size = new System.Drawing.Size(102, 22);
            // 
            // aplicationTypeGroupControl
            // 
            this.aplicationTypeGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.aplicationTypeGroupControl.Controls.Add(this.labelControl9);
            this.aplicationTypeGroupControl.Controls.Add(this.medicamentAmountTextEdit);
            this.aplicationTypeGroupControl.Controls.Add(this.labelControl5);
            this.aplicationTypeGroupControl.Controls.Add(this.noteMemoEdit);
            this.aplicationTypeGroupControl.Controls.Add(this.labelControl11);
            this.aplicationTypeGroupControl.Controls.Add(this.medicamentMemoEdit);
            this.aplicationTypeGroupControl.Controls.Add(this.dewormingDateEdit);
            this.aplicationTypeGroupControl.Controls.Add(this.labelControl6);
            this.aplicationTypeGroupControl.Controls.Add(this.breedingIdSearchComboBoxEdit);
            this.aplicationTypeGroupControl.Controls.Add(this.labelControl2);
            this.aplicationTypeGroupControl.Controls.Add(this.labelControl1);
            this.aplicationTypeGroupControl.Controls.Add(this.idTextEdit);
            this.aplicationTypeGroupControl.Location = new System.Drawing.Point(3, 3);
            this.aplicationTypeGroupControl.Name = "aplicationTypeGroupControl";
            this.aplicationTypeGroupControl.Padding = new System.Windows.Forms.Padding(3);
            this.aplicationTypeGroupControl.Size = new System.Drawing.Size(650, 169);
            this.aplicationTypeGroupControl.TabIndex = 0;
            this.aplicationTypeGroupControl.Text = "Odčervenie";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(330, 55);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(50, 13);
            this.labelControl9.TabIndex = 29;
            this.labelControl9.Text = "Množstvo:";
            // 
            // medicamentAmountTextEdit
            // 
            this.medicamentAmountTextEdit.Location = new System.Drawing.Point(443, 52);
            this.medicamentAmountTextEdit.Name = "medicamentAmountTextEdit";
            this.medicamentAmountTextEdit.Size = new System.Drawing.Size(153, 20);
            this.medicamentAmountTextEdit.TabIndex = 3;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(8, 125);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(52, 13);
            this.labelControl5.TabIndex = 27;
            this.labelControl5.Text = "Poznámka:";
            // 
            // noteMemoEdit
            // 
            this.noteMemoEdit.Location = new System.Drawing.Point(121, 123);
            this.noteMemoEdit.Name = "noteMemoEdit";
            this.noteMemoEdit.Size = new System.Drawing.Size(522, 39);
            this.noteMemoEdit.TabIndex = 5;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(8, 80);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(36, 13);
            this.labelControl11.TabIndex = 17;
            this.labelControl11.Text = "Liečivo:";
            // 
            // medicamentMemoEdit
            // 
            this.medicamentMemoEdit.Location = new System.Drawing.Point(121, 78);
            this.medicamentMemoEdit.Name = "medicamentMemoEdit";
            this.medicamentMemoEdit.Size = new System.Drawing.Size(522, 39);
            this.medicamentMemoEdit.TabIndex = 4;
            // 
            // dewormingDateEdit
            // 
            this.dewormingDateEdit.EditValue = null;
            this.dewormingDateEdit.Location = new System.Drawing.Point(121, 52);
            this.dewormingDateEdit.Mandatory = true;
            this.dewormingDateEdit.Name = "dewormingDateEdit";
            this.dewormingDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dewormingDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dewormingDateEdit.Size = new System.Drawing.Size(153, 20);
            this.dewormingDateEdit.TabIndex = 2;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(330, 29);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(48, 13);
            this.labelControl6.TabIndex = 8;
            this.labelControl6.Text = "Zviera ID:";
            // 
            // breedingIdSearchComboBoxEdit
            // 
            this.breedingIdSearchComboBoxEdit.Location = new System.Drawing.Point(443, 26);
            this.breedingIdSearchComboBoxEdit.Mandatory = true;
            this.breedingIdSearchComboBoxEdit.Name = "breedingIdSearchComboBoxEdit";
            this.breedingIdSearchComboBoxEdit.PickerButton = DevExpress.XtraEditors.Controls.ButtonPredefines.Plus; this.breedingIdSearchComboBoxEdit.DetailButton = DevExpress.XtraEditors.Controls.ButtonPredefines.OK; this.breedingIdSearchComboBoxEdit.ShowDetailButton = true;
            this.breedingIdSearchComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.breedingIdSearchComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.breedingIdSearchComboBoxEdit.Size = new System.Drawing.Size(153, 20);
            this.breedingIdSearchComboBoxEdit.TabIndex = 1;
            this.breedingIdSearchComboBoxEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.animalIdSearchComboBoxEdit_ButtonClick);
            this.breedingIdSearchComboBoxEdit.EditValueChanged += new System.EventHandler(this.animalIdSearchComboBoxEdit_EditValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(5, 55);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(91, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Dátum odčervenia:";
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
            this.earNumberTextEdit.EditModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.earNumberTextEdit.Location = new System.Drawing.Point(121, 105);
            this.earNumberTextEdit.Name = "earNumberTextEdit";
            this.earNumberTextEdit.NewModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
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
            this.birthDateDateEdit.EditModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.birthDateDateEdit.EditValue = null;
            this.birthDateDateEdit.Location = new System.Drawing.Point(121, 131);
            this.birthDateDateEdit.Name = "birthDateDateEdit";
            this.birthDateDateEdit.NewModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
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
            this.zliVliTextEdit.EditModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.zliVliTextEdit.Location = new System.Drawing.Point(121, 79);
            this.zliVliTextEdit.Name = "zliVliTextEdit";
            this.zliVliTextEdit.NewModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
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
            // groupControl3
            // 
            this.groupControl3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl3.Controls.Add(this.profilPictureEdit);
            this.groupControl3.CustomHeaderButtons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton("", "", DevExpress.XtraEditors.ButtonPanel.ImageLocation.Default, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", false, -1, true, null, true, false, true, null, "AddPhoto", -1),
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton("", "", DevExpress.XtraEditors.ButtonPanel.ImageLocation.Default, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", false, -1, true, null, true, false, true, null, "DeletePhoto", -1)});
            this.groupControl3.CustomHeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.groupControl3.Location = new System.Drawing.Point(345, 178);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Padding = new System.Windows.Forms.Padding(3);
            this.groupControl3.Size = new System.Drawing.Size(212, 175);
            this.groupControl3.TabIndex = 2;
            this.groupControl3.Text = "Profilová fotka";
            // 
            // profilPictureEdit
            // 
            this.profilPictureEdit.Cursor = System.Windows.Forms.Cursors.Default;
            this.profilPictureEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.profilPictureEdit.Location = new System.Drawing.Point(5, 23);
            this.profilPictureEdit.Name = "profilPictureEdit";
            this.profilPictureEdit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.profilPictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.profilPictureEdit.Properties.ZoomAccelerationFactor = 1D;
            this.profilPictureEdit.Size = new System.Drawing.Size(202, 147);
            this.profilPictureEdit.TabIndex = 0;
            // 
            // groupControl2
            // 
            this.groupControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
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
            this.groupControl2.Location = new System.Drawing.Point(3, 178);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Padding = new System.Windows.Forms.Padding(12);
            this.groupControl2.Size = new System.Drawing.Size(336, 175);
            this.groupControl2.TabIndex = 33;
            this.groupControl2.Text = "Zviera";
            // 
            // nameTextEdit
            // 
            this.nameTextEdit.EditModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.nameTextEdit.Location = new System.Drawing.Point(121, 53);
            this.nameTextEdit.Name = "nameTextEdit";
            this.nameTextEdit.NewModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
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
            this.animalIdTextEdit.EditModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
            this.animalIdTextEdit.Location = new System.Drawing.Point(121, 27);
            this.animalIdTextEdit.Name = "animalIdTextEdit";
            this.animalIdTextEdit.NewModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.ReadOnly;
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
            // DewormingView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.aplicationTypeGroupControl);
            this.DetailModeCaption = "Detail záznamu";
            this.EditAccessRight = elmeVio.BriraTro.Shared.Enums.AccessRight.Default;
            this.EditModeCaption = "Zmena záznamu";
            this.Name = "DewormingView";
            this.NewModeCaption = "Nový záznam";
            this.ResizeableDialog = false;
            this.SaveButtonAccessRight = elmeVio.BriraTro.Shared.Enums.AccessRight.Default;
            this.SaveButtonText = "Uložiť";
            this.Size = new System.Drawing.Size(656, 356);
            ((System.ComponentModel.ISupportInitialize)(this.aplicationTypeGroupControl)).EndInit();
            this.aplicationTypeGroupControl.ResumeLayout(false);
            this.aplicationTypeGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.medicamentAmountTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.noteMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.medicamentMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dewormingDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dewormingDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.breedingIdSearchComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.idTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.earNumberTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.birthDateDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.birthDateDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zliVliTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.profilPictureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.animalIdTextEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private elmeVio.CarRental.Components.GroupControl aplicationTypeGroupControl;
        private elmeVio.CarRental.Components.TextEdit idTextEdit;
        private elmeVio.CarRental.Components.TextEdit zliVliTextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private elmeVio.CarRental.Components.TextEdit earNumberTextEdit;
        private elmeVio.CarRental.Components.GroupControl groupControl3;
        private DevExpress.XtraEditors.PictureEdit profilPictureEdit;
        private elmeVio.CarRental.Components.GroupControl groupControl2;
        private elmeVio.CarRental.Components.SearchComboBoxEdit breedingIdSearchComboBoxEdit;
        private elmeVio.CarRental.Components.DateEdit dewormingDateEdit;
        private elmeVio.CarRental.Components.TextEdit animalIdTextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private elmeVio.CarRental.Components.TextEdit nameTextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private elmeVio.CarRental.Components.MemoEdit medicamentMemoEdit;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private elmeVio.CarRental.Components.MemoEdit noteMemoEdit;
        private elmeVio.CarRental.Components.DateEdit birthDateDateEdit;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private elmeVio.CarRental.Components.TextEdit medicamentAmountTextEdit;
    }
}
