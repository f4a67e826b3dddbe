namespace elmeVio.CarRental.Views
{
    partial class LoginView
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(elmeVio.CarRental.Views.LoginView));
            this.loginButton = new DevExpress.XtraEditors.SimpleButton();
            this.usernameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.passwordTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.messageLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.klientMacAddressTextEdit = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.usernameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.klientMacAddressTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // loginButton
            // 
            this.loginButton.Location = new System.Drawing.Point(172, 110);
            this.loginButton.Name = "loginButton";
            this.loginButton.Size = new System.Drawing.Size(102, 23);
            this.loginButton.TabIndex = 2;
            this.loginButton.Tag = "Login";
            this.loginButton.Text = "Prihlásiť";
            this.loginButton.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // usernameTextEdit
            // 
            this.usernameTextEdit.EditValue = "";
            this.usernameTextEdit.Location = new System.Drawing.Point(83, 32);
            this.usernameTextEdit.Name = "usernameTextEdit";
            this.usernameTextEdit.Properties.NullValuePrompt = "Prihlasovacie meno";
            this.usernameTextEdit.Properties.NullValuePromptShowForEmptyValue = true;
            this.usernameTextEdit.Properties.ValidateOnEnterKey = true;
            this.usernameTextEdit.Size = new System.Drawing.Size(191, 20);
            this.usernameTextEdit.TabIndex = 0;
            // 
            // passwordTextEdit
            // 
            this.passwordTextEdit.EditValue = "";
            this.passwordTextEdit.Location = new System.Drawing.Point(83, 58);
            this.passwordTextEdit.Name = "passwordTextEdit";
            this.passwordTextEdit.Properties.NullText = "Nespravne";
            this.passwordTextEdit.Properties.NullValuePrompt = "Heslo";
            this.passwordTextEdit.Properties.NullValuePromptShowForEmptyValue = true;
            this.passwordTextEdit.Properties.PasswordChar = '*';
            this.passwordTextEdit.Properties.ValidateOnEnterKey = true;
            this.passwordTextEdit.Size = new System.Drawing.Size(191, 20);
            this.passwordTextEdit.TabIndex = 1;
            this.passwordTextEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.passwordTextEdit_KeyDown);
            // 
            // panelControl1
            // 
            this.panelControl1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.panelControl2);
            this.panelControl1.Controls.Add(this.messageLabelControl);
            this.panelControl1.Controls.Add(this.klientMacAddressTextEdit);
            this.panelControl1.Controls.Add(this.passwordTextEdit);
            this.panelControl1.Controls.Add(this.loginButton);
            this.panelControl1.Controls.Add(this.usernameTextEdit);
            this.panelControl1.Location = new System.Drawing.Point(232, 138);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(277, 150);
            this.panelControl1.TabIndex = 5;
            this.panelControl1.UseDisabledStatePainter = false;
            // 
            // panelControl2
            // 
            this.panelControl2.Appearance.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panelControl2.Appearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.panelControl2.Appearance.Options.UseBackColor = true;
            this.panelControl2.Appearance.Options.UseBorderColor = true;
            this.panelControl2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControl2.ContentImage = new System.Drawing.Bitmap(16, 16); // blank placeholder for the image of the missing .resx
            this.panelControl2.Location = new System.Drawing.Point(12, 32);
            this.panelControl2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panelControl2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(65, 72);
            this.panelControl2.TabIndex = 6;
            // 
            // messageLabelControl
            // 
            this.messageLabelControl.Appearance.Options.UseTextOptions = true;
            this.messageLabelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.messageLabelControl.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.messageLabelControl.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.messageLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.messageLabelControl.Location = new System.Drawing.Point(83, 3);
            this.messageLabelControl.Name = "messageLabelControl";
            this.messageLabelControl.Size = new System.Drawing.Size(191, 23);
            this.messageLabelControl.TabIndex = 6;
            // 
            // klientMacAddressTextEdit
            // 
            this.klientMacAddressTextEdit.EditValue = "";
            this.klientMacAddressTextEdit.Location = new System.Drawing.Point(83, 84);
            this.klientMacAddressTextEdit.Name = "klientMacAddressTextEdit";
            this.klientMacAddressTextEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.SystemColors.ControlLight;
            this.klientMacAddressTextEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.klientMacAddressTextEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.SystemColors.Window;
            this.klientMacAddressTextEdit.Properties.AppearanceReadOnly.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.klientMacAddressTextEdit.Properties.AppearanceReadOnly.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.klientMacAddressTextEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.klientMacAddressTextEdit.Properties.AppearanceReadOnly.Options.UseBorderColor = true;
            this.klientMacAddressTextEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.klientMacAddressTextEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.klientMacAddressTextEdit.Properties.ReadOnly = true;
            this.klientMacAddressTextEdit.Properties.ValidateOnEnterKey = true;
            this.klientMacAddressTextEdit.Size = new System.Drawing.Size(191, 20);
            this.klientMacAddressTextEdit.TabIndex = 4;
            // 
            // LoginView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.Name = "LoginView";
            this.Size = new System.Drawing.Size(692, 480);
            this.Load += new System.EventHandler(this.Login_Load);
            ((System.ComponentModel.ISupportInitialize)(this.usernameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.klientMacAddressTextEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton loginButton;
        private DevExpress.XtraEditors.TextEdit usernameTextEdit;
        private DevExpress.XtraEditors.TextEdit passwordTextEdit;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.TextEdit klientMacAddressTextEdit;
        private DevExpress.XtraEditors.LabelControl messageLabelControl;
        private DevExpress.XtraEditors.PanelControl panelControl2;
    }
}
