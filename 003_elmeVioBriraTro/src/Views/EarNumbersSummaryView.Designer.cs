namespace elmeVio.BriraTro.Views
{
    partial class EarNumbersSummaryView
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
        private elmeVio.CarRental.Components.Grid earNumberSummaryGrid;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupControl1 = new elmeVio.CarRental.Components.GroupControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.earNumberTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.earNumberSummaryGrid = new elmeVio.CarRental.Components.Grid();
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
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(900, 64);
            this.groupControl1.Text = "Filter";
            this.Controls.Add(this.groupControl1);
            this.earNumberSummaryGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.earNumberSummaryGrid.Location = new System.Drawing.Point(0, 69);
            this.earNumberSummaryGrid.Name = "earNumberSummaryGrid";
            this.earNumberSummaryGrid.Size = new System.Drawing.Size(900, 400);
            this.Controls.Add(this.earNumberSummaryGrid);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "EarNumbersSummaryView";
            this.Size = new System.Drawing.Size(900, 469);
            this.NewModeCaption = "Výber";
            this.CustomModeCaption = "Prehľad ušných známok";
            this.DetailModeCaption = "Prehľad ušných známok";
            this.SaveButtonVisible = false;
            this.SaveCloseButtonText = "Vybrať";
            this.Buttons.Add(new elmeVio.CarRental.Components.BaseViewButton() {
                AccessRightName = elmeVio.BriraTro.Shared.Enums.AccessRight.EarNumberCreate,
                Caption = "Nová známka",
                Glyph = elmeVio.CarRental.Properties.Resources.addItemButton,
                NewModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.Hidden,
                Tag = "new"
                });
            this.Buttons.Add(new elmeVio.CarRental.Components.BaseViewButton() {
                AccessRightName = elmeVio.BriraTro.Shared.Enums.AccessRight.EarNumberDelete,
                Caption = "Zmazať známku",
                Glyph = elmeVio.CarRental.Properties.Resources.deleteButton,
                NewModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.Hidden,
                Tag = "delete"
                });
            this.ResumeLayout(false);
        }

        #endregion
    }
}
