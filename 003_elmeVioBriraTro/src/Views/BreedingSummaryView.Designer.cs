namespace elmeVio.BriraTro.Views
{
    partial class BreedingSummaryView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private elmeVio.CarRental.Components.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private elmeVio.CarRental.Components.TextEdit earNumberTextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private elmeVio.CarRental.Components.TextEdit zliVliTextEdit;
        private elmeVio.CarRental.Components.Grid breedingSummaryGrid;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupControl1 = new elmeVio.CarRental.Components.GroupControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.earNumberTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.zliVliTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.breedingSummaryGrid = new elmeVio.CarRental.Components.Grid();
            this.SuspendLayout();
            this.labelControl1.Location = new System.Drawing.Point(10, 33);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Ušné číslo";
            this.groupControl1.Controls.Add(this.labelControl1);
            this.earNumberTextEdit.Location = new System.Drawing.Point(150, 30);
            this.earNumberTextEdit.Name = "earNumberTextEdit";
            this.earNumberTextEdit.Size = new System.Drawing.Size(250, 20);
            this.earNumberTextEdit.TabIndex = 0;
            this.earNumberTextEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
            this.groupControl1.Controls.Add(this.earNumberTextEdit);
            this.labelControl2.Location = new System.Drawing.Point(10, 59);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "ZLI/VLI";
            this.groupControl1.Controls.Add(this.labelControl2);
            this.zliVliTextEdit.Location = new System.Drawing.Point(150, 56);
            this.zliVliTextEdit.Name = "zliVliTextEdit";
            this.zliVliTextEdit.Size = new System.Drawing.Size(250, 20);
            this.zliVliTextEdit.TabIndex = 1;
            this.zliVliTextEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
            this.groupControl1.Controls.Add(this.zliVliTextEdit);
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(900, 90);
            this.groupControl1.Text = "Filter";
            this.Controls.Add(this.groupControl1);
            this.breedingSummaryGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.breedingSummaryGrid.Location = new System.Drawing.Point(0, 95);
            this.breedingSummaryGrid.Name = "breedingSummaryGrid";
            this.breedingSummaryGrid.Size = new System.Drawing.Size(900, 400);
            this.Controls.Add(this.breedingSummaryGrid);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "BreedingSummaryView";
            this.Size = new System.Drawing.Size(900, 495);
            this.NewModeCaption = "Výber";
            this.CustomModeCaption = "Prehľad zvierat";
            this.DetailModeCaption = "Prehľad zvierat";
            this.SaveButtonVisible = false;
            this.SaveCloseButtonText = "Vybrať";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
