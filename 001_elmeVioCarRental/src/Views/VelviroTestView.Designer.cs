namespace elmeVio.CarRental.Views
{
    partial class VelviroTestView
    {
        /// <summary> 
        /// Vyžaduje sa premenná návrhára.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Uvoľnenie všetkých používaných prostriedkov.
        /// </summary>
        /// <param name="disposing">true ak by sa mali spravované prostriedky odstrániť; inak false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Metóda vyžadovaná pre podporu dizajnéra - neupravujte
        /// obsah tejto metódy v editore kódu.
        /// </summary>
        private void InitializeComponent()
        {
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.otvorDalsieButton = new elmeVio.CarRental.Components.SimpleButton();
            this.SuspendLayout();
            this.Controls.Add(this.otvorDalsieButton);
            this.Controls.Add(this.simpleButton3);
            // 
            // simpleButton3
            // 
            this.simpleButton3.Location = new System.Drawing.Point(290, 317);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(75, 23);
            this.simpleButton3.TabIndex = 0;
            this.simpleButton3.Text = "Otvor detail";
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton1_Click);

            this.otvorDalsieButton.DetailModeBehaviour = elmeVio.CarRental.Components.BaseViewModeComponentBehaviour.Visible;
            this.otvorDalsieButton.Location = new System.Drawing.Point(526, 299);
            this.otvorDalsieButton.Name = "otvorDalsieButton";
            this.otvorDalsieButton.Size = new System.Drawing.Size(75, 23);
            this.otvorDalsieButton.TabIndex = 1;
            this.otvorDalsieButton.Text = "Otvor dalsie";
            this.otvorDalsieButton.Click += new System.EventHandler(this.otvorDalsieButton_Click);
            // 
            // VelviroTestView
            // 
            this.Name = "VelviroTestView";
            this.CustomModeCaption = "MTVcustom";
            this.NewModeCaption = "MTVnew";
            this.DetailModeCaption = "MTVdetail";
            this.EditModeCaption = "MTVedit";
            this.Size = new System.Drawing.Size(1115, 806);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private elmeVio.CarRental.Components.SimpleButton otvorDalsieButton;

        #endregion
    }
}
