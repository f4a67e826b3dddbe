namespace elmeVio.CarRental.Views
{
    partial class ChangePassword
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
            this.oldPwdTextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.newPwd_2TextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.newPwd_1TextEdit = new elmeVio.CarRental.Components.TextEdit();
            this.groupControl1 = new elmeVio.CarRental.Components.GroupControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.oldPwdTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.newPwd_2TextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.newPwd_1TextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // oldPwdTextEdit
            // 
            this.oldPwdTextEdit.Location = new System.Drawing.Point(159, 32);
            this.oldPwdTextEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.oldPwdTextEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.oldPwdTextEdit.Name = "oldPwdTextEdit";
            this.oldPwdTextEdit.Properties.PasswordChar = '*';
            this.oldPwdTextEdit.Size = new System.Drawing.Size(200, 20);
            this.oldPwdTextEdit.TabIndex = 0;
            // 
            // newPwd_2TextEdit
            // 
            this.newPwd_2TextEdit.Location = new System.Drawing.Point(159, 84);
            this.newPwd_2TextEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.newPwd_2TextEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.newPwd_2TextEdit.Name = "newPwd_2TextEdit";
            this.newPwd_2TextEdit.Properties.PasswordChar = '*';
            this.newPwd_2TextEdit.Size = new System.Drawing.Size(200, 20);
            this.newPwd_2TextEdit.TabIndex = 2;
            this.newPwd_2TextEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.changePasswordTextEdit1_KeyDown);
            // 
            // newPwd_1TextEdit
            // 
            this.newPwd_1TextEdit.Location = new System.Drawing.Point(159, 58);
            this.newPwd_1TextEdit.MaximumSize = new System.Drawing.Size(250, 0);
            this.newPwd_1TextEdit.MinimumSize = new System.Drawing.Size(200, 0);
            this.newPwd_1TextEdit.Name = "newPwd_1TextEdit";
            this.newPwd_1TextEdit.Properties.PasswordChar = '*';
            this.newPwd_1TextEdit.Size = new System.Drawing.Size(200, 20);
            this.newPwd_1TextEdit.TabIndex = 1;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.newPwd_1TextEdit);
            this.groupControl1.Controls.Add(this.oldPwdTextEdit);
            this.groupControl1.Controls.Add(this.newPwd_2TextEdit);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(12, 12);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Padding = new System.Windows.Forms.Padding(9);
            this.groupControl1.Size = new System.Drawing.Size(374, 127);
            this.groupControl1.TabIndex = 3;
            this.groupControl1.Text = "Prihlasovacie údaje";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(14, 36);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(74, 13);
            this.labelControl3.TabIndex = 22;
            this.labelControl3.Text = "Aktuálne heslo:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(14, 88);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(107, 13);
            this.labelControl2.TabIndex = 21;
            this.labelControl2.Text = "Nové heslo (kontrola):";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(14, 62);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(57, 13);
            this.labelControl1.TabIndex = 20;
            this.labelControl1.Text = "Nové heslo:";
            // 
            // ChangePassword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.CustomModeCaption = "Zmena prihlasovacích údajov";
            this.DetailModeCaption = "Zmena prihlasovacích údajov";
            this.DetailModeEnabled = false;
            this.EditModeCaption = "Zmena prihlasovacích údajov";
            this.Name = "ChangePassword";
            this.NewModeCaption = "Zmena prihlasovacích údajov";
            this.NewModeEnabled = false;
            this.Padding = new System.Windows.Forms.Padding(12);
            this.RefreshEnabled = false;
            this.ResizeableDialog = false;
            this.SaveButtonText = "Zmeniť heslo";
            this.SaveButtonVisible = false;
            this.SaveCloseButtonText = "Zmeniť heslo";
            this.Size = new System.Drawing.Size(398, 151);
            ((System.ComponentModel.ISupportInitialize)(this.oldPwdTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.newPwd_2TextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.newPwd_1TextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.ResumeLayout(false);

        }

        private elmeVio.CarRental.Components.GroupControl groupControl1;
        private elmeVio.CarRental.Components.TextEdit newPwd_1TextEdit;
        private elmeVio.CarRental.Components.TextEdit oldPwdTextEdit;
        private elmeVio.CarRental.Components.TextEdit newPwd_2TextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;

        #endregion
    }
}
