/*
 * A password-change dialog that checks the two new-password entries, asks the account settings
 * model to change the password and lets the base view save only when the model reports success.
 * Save validates the entries, calls changePwd, then marks the bound Password data as changed
 * before base saving.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Microsoft.Practices.Unity;
using elmeVio.CarRental.Components;
using elmeVio.CarRental.Models;

namespace elmeVio.CarRental.Views
{
    public partial class ChangePassword : BaseView
    {
        /// <summary>
        /// Resolved from the shared Unity container as the view is constructed, before
        /// InitializeComponent runs.
        /// </summary>
        public AccountSettingsModel accountSettingsModel = ControllerUtils.Default.UnityContainer.Resolve<AccountSettingsModel>();

        public ChangePassword()
        {
            InitializeComponent();
        }

        private void changePasswordTextEdit1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Only the confirmation field is wired to this handler, so Enter there submits the
            // form.
            if (e.KeyCode == Keys.Enter)
                this.SaveAndCloseOnEnter();
        }

        public override bool Save()
        {
            if (newPwd_1TextEdit.Text.Equals(newPwd_2TextEdit.Text))
            {
                // More than four characters means at least five: "abcd" is rejected, "abcde"
                // passes.
                if ((newPwd_1TextEdit.Text).ToString().Length > 4)
                {
                    if (!this.changePwd())
                        return false;
                    ((Password)this.Data).Changed = true;
                    return base.Save();
                }
                else
                    MessageBox.Show("Nové heslo musí mať aspoň 5 znakov!", "Upozornenie", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    newPwd_1TextEdit.Text = "";
                    newPwd_2TextEdit.Text = "";
            }                
            else
            {
                MessageBox.Show("Nové heslá sa nezhodujú! Prosim napíšte ich znovu.", "Upozornenie", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                newPwd_1TextEdit.Text = "";
                newPwd_2TextEdit.Text = "";
            }

            return false;
        }

        //zmení heslo
        // The dialog waits for the server's answer, so a refused change keeps it open and is not
        // reported as done.
        public bool changePwd()
        {
            var change = this.accountSettingsModel.ChangePassword(this.oldPwdTextEdit.Text, this.newPwd_1TextEdit.Text);
            // DoEvents keeps the window painting and handling input while the change is pending.
            while (!change.IsCompleted)
                Application.DoEvents();
            return change.Result;
        }
    }
}
