namespace elmeVio.CarRental.Components
{
  partial class Grid
  {
    private System.ComponentModel.IContainer components = null;

    #region Component Designer generated code

    private void InitializeComponent()
    {
      this.gridControl = new DevExpress.XtraGrid.GridControl();
      this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
      this.firstPage = new DevExpress.XtraEditors.SimpleButton();
      this.previousPage = new DevExpress.XtraEditors.SimpleButton();
      this.pagesLabel = new DevExpress.XtraEditors.LabelControl();
      this.nextPage = new DevExpress.XtraEditors.SimpleButton();
      this.lastPage = new DevExpress.XtraEditors.SimpleButton();
      this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
      this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
      this.recordsLabel = new DevExpress.XtraEditors.LabelControl();
      this.panel1 = new System.Windows.Forms.Panel();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
      this.flowLayoutPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
      this.panelControl1.SuspendLayout();
      this.flowLayoutPanel3.SuspendLayout();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // gridControl
      // 
      this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridControl.Location = new System.Drawing.Point(0, 0);
      this.gridControl.MainView = this.gridView;
      this.gridControl.Name = "gridControl";
      this.gridControl.Size = new System.Drawing.Size(965, 563);
      this.gridControl.TabIndex = 0;
      this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
      // 
      // gridView
      // 
      this.gridView.GridControl = this.gridControl;
      this.gridView.Name = "gridView";
      this.gridView.OptionsCustomization.AllowGroup = false;
      this.gridView.OptionsView.ShowGroupPanel = false;
      // 
      // flowLayoutPanel1
      // 
      this.flowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.flowLayoutPanel1.AutoSize = true;
      this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.flowLayoutPanel1.Controls.Add(this.firstPage);
      this.flowLayoutPanel1.Controls.Add(this.previousPage);
      this.flowLayoutPanel1.Controls.Add(this.pagesLabel);
      this.flowLayoutPanel1.Controls.Add(this.nextPage);
      this.flowLayoutPanel1.Controls.Add(this.lastPage);
      this.flowLayoutPanel1.Location = new System.Drawing.Point(781, 2);
      this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
      this.flowLayoutPanel1.Name = "flowLayoutPanel1";
      this.flowLayoutPanel1.Size = new System.Drawing.Size(184, 29);
      this.flowLayoutPanel1.TabIndex = 1;
      // 
      // firstPage
      // 
      this.firstPage.Location = new System.Drawing.Point(3, 3);
      this.firstPage.Name = "firstPage";
      this.firstPage.Size = new System.Drawing.Size(30, 23);
      this.firstPage.TabIndex = 0;
      this.firstPage.Text = "|<";
      this.firstPage.Click += new System.EventHandler(this.firstPage_Click);
      // 
      // previousPage
      // 
      this.previousPage.Location = new System.Drawing.Point(39, 3);
      this.previousPage.Name = "previousPage";
      this.previousPage.Size = new System.Drawing.Size(30, 23);
      this.previousPage.TabIndex = 1;
      this.previousPage.Text = "<";
      this.previousPage.Click += new System.EventHandler(this.previousPage_Click);
      // 
      // pagesLabel
      // 
      this.pagesLabel.Appearance.Options.UseTextOptions = true;
      this.pagesLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.pagesLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.pagesLabel.Location = new System.Drawing.Point(75, 3);
      this.pagesLabel.Name = "pagesLabel";
      this.pagesLabel.Size = new System.Drawing.Size(37, 23);
      this.pagesLabel.TabIndex = 4;
      this.pagesLabel.Text = "1/3";
      // 
      // nextPage
      // 
      this.nextPage.Location = new System.Drawing.Point(118, 3);
      this.nextPage.Name = "nextPage";
      this.nextPage.Size = new System.Drawing.Size(30, 23);
      this.nextPage.TabIndex = 2;
      this.nextPage.Text = ">";
      this.nextPage.Click += new System.EventHandler(this.nextPage_Click);
      // 
      // lastPage
      // 
      this.lastPage.Location = new System.Drawing.Point(154, 3);
      this.lastPage.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
      this.lastPage.Name = "lastPage";
      this.lastPage.Size = new System.Drawing.Size(30, 23);
      this.lastPage.TabIndex = 3;
      this.lastPage.Text = ">|";
      this.lastPage.Click += new System.EventHandler(this.lastPage_Click);
      // 
      // panelControl1
      // 
      this.panelControl1.AutoSize = true;
      this.panelControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelControl1.Controls.Add(this.flowLayoutPanel3);
      this.panelControl1.Controls.Add(this.flowLayoutPanel1);
      this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelControl1.Location = new System.Drawing.Point(0, 563);
      this.panelControl1.Margin = new System.Windows.Forms.Padding(0);
      this.panelControl1.Name = "panelControl1";
      this.panelControl1.Size = new System.Drawing.Size(965, 33);
      this.panelControl1.TabIndex = 0;
      // 
      // flowLayoutPanel3
      // 
      this.flowLayoutPanel3.AutoSize = true;
      this.flowLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.flowLayoutPanel3.Controls.Add(this.recordsLabel);
      this.flowLayoutPanel3.Location = new System.Drawing.Point(0, 1);
      this.flowLayoutPanel3.MaximumSize = new System.Drawing.Size(0, 29);
      this.flowLayoutPanel3.Name = "flowLayoutPanel3";
      this.flowLayoutPanel3.Size = new System.Drawing.Size(6, 29);
      this.flowLayoutPanel3.TabIndex = 2;
      // 
      // recordsLabel
      // 
      this.recordsLabel.Appearance.Options.UseTextOptions = true;
      this.recordsLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.recordsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.recordsLabel.Location = new System.Drawing.Point(3, 3);
      this.recordsLabel.MinimumSize = new System.Drawing.Size(0, 23);
      this.recordsLabel.Name = "recordsLabel";
      this.recordsLabel.Size = new System.Drawing.Size(0, 23);
      this.recordsLabel.TabIndex = 5;
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.gridControl);
      this.panel1.Controls.Add(this.panelControl1);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(965, 596);
      this.panel1.TabIndex = 5;
      // 
      // Grid
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.panel1);
      this.DoubleBuffered = true;
      this.Name = "Grid";
      this.Size = new System.Drawing.Size(965, 596);
      ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
      this.flowLayoutPanel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
      this.panelControl1.ResumeLayout(false);
      this.panelControl1.PerformLayout();
      this.flowLayoutPanel3.ResumeLayout(false);
      this.flowLayoutPanel3.PerformLayout();
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    public DevExpress.XtraGrid.GridControl gridControl;
    public DevExpress.XtraGrid.Views.Grid.GridView gridView;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    private DevExpress.XtraEditors.SimpleButton firstPage;
    private DevExpress.XtraEditors.SimpleButton previousPage;
    private DevExpress.XtraEditors.LabelControl pagesLabel;
    private DevExpress.XtraEditors.SimpleButton nextPage;
    private DevExpress.XtraEditors.SimpleButton lastPage;
    private DevExpress.XtraEditors.PanelControl panelControl1;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
    private DevExpress.XtraEditors.LabelControl recordsLabel;
  }
}
