/*
 * Shows the login screen and hands its input to the injected model. The constructor fills a
 * read-only field with a client id built from a network adapter's physical address. A button click
 * or Enter in the password box disables the view and passes the name, password and that id text to
 * the model's asynchronous login. Handlers attached on Load re-enable the view when the model
 * raises its login or logout event.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.Unity;
using elmeVio.CarRental.Models;

namespace elmeVio.CarRental.Views
{
    public partial class LoginView : Components.BaseView
    {
        #region Injected Model

        [Dependency]
        public LoginModel Model { get; set; }
        [Dependency]
        public ComponentsModel ComponentsModel { get; set; }

        #endregion

        public LoginView()
        {
            InitializeComponent();
            // A physical address of "001122AABBCC" gives "Klient id: A001122AABBCCF"; with no
            // address found the result is "Klient id: AF".
            klientMacAddressTextEdit.Text = "Klient id: A" + GetMacAddress() + "F";
        }
        private string GetMacAddress()
        {
            string str = "";
            System.Net.NetworkInformation.NetworkInterface[] nics = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();
            foreach (System.Net.NetworkInformation.NetworkInterface adapter in nics)
            {
                if (adapter.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up)
                {
                    str += adapter.GetPhysicalAddress().ToString();
                    // Only adapters that are up are read, and the loop stops at the first
                    // non-empty address. Adapters whose address text is empty are passed over.
                    if (str != string.Empty)
                        break;
                }
            }
            return str;
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            messageLabelControl.Text = "";
            messageLabelControl.ForeColor = System.Drawing.Color.White;
            // Disabling blocks further submissions until Model_OnLogin re-enables the view.
            this.Enabled = false;
            this.Model.LoginAsync(usernameTextEdit.Text, passwordTextEdit.Text, klientMacAddressTextEdit.Text);
        }

        private void Login_Load(object sender, EventArgs e)
        {
            this.Enabled = true;
            
            // Model must already be injected here, since Load dereferences it.
            this.Model.OnLogin += this.Model_OnLogin;
            this.Model.OnLogout += this.Model_OnLogout;
        }

        private void Model_OnLogout(object sender, BaseModel.ModelEventArgs e)
        {
            this.Enabled = true;
            passwordTextEdit.Text = "";
            usernameTextEdit.Text = "";
            usernameTextEdit.Focus();
        }

        private void Model_OnLogin(object sender, BaseModel.ModelEventArgs e)
        {
            // Null Data marks a failed login.
            if (e.Data == null)
            {
                messageLabelControl.Text = "Nesprávne prihlasovacie údaje!";
                messageLabelControl.ForeColor = System.Drawing.Color.Red;
            }

            // The password is cleared whether the login succeeded or failed.
            passwordTextEdit.Text = "";
            this.Enabled = true;
        }

        private void passwordTextEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.Enabled = false;
                this.Model.LoginAsync(usernameTextEdit.Text, passwordTextEdit.Text, klientMacAddressTextEdit.Text);
            }
        }
    }
}
