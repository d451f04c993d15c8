/*
 * Collects an account number and password and turns them into a connect request for whoever
 * handles ConnectEvent. The login is recorded once the communication manager reports a connection.
 * Saved users come from DataController's list: showing the dialog fills the login box, picking a
 * login fills its stored password, and InvokeOnConnect uses the saved account without the dialog.
 * btnConnect_Click validates both fields before OnConnect, then reads the status right after
 * raising the event.
 */
using System;
using System.Windows.Forms;
using renritia.Components;
using renritia.Components.Connection;
using renritia.Components.User;
using renritia.Controllers;
using renritia.Interfaces;
using renritia.Modules.AuthModule.Controllers;
using renritia.Modules.AuthModule.Model.Settings;
using renritia.Utilities;

namespace renritia.Modules.AuthModule.ViewModel
{
    /// <summary>
    /// Sign-in dialog: account number and password. Raises ConnectEvent with the salted hash of
    /// both; it closes itself once the manager reports Connected.
    /// </summary>
    public partial class frmAuth : Form, IdmControl
    {
        public event ConnectEventHandler ConnectEvent;

        public frmAuth()
        {
            InitializeComponent();
        }

        #region Methods

        /// <summary>
        /// Signs in with the saved login (the settings' Account and its remembered password)
        /// without showing the dialog; does nothing when none is saved.
        /// </summary>
        public void InvokeOnConnect()
        {
            int number;
            dmUser user = DataController.LoadUserList().GetUserByLogin(AuthModuleController.AuthSettings.Account);
            // The stored login has to parse as an int to become the event's Login.
            if (user != null && int.TryParse(user.Login, out number))
            {
                OnConnect(number, user.getPass());
            }
        }

        private void OnConnect(int inLogin, string inPass)
        {
            // Without a subscriber, nothing is hashed or raised.
            if (ConnectEvent != null)
            {
                mAuthEventArgs args = new mAuthEventArgs();
                args.Login = inLogin;
                // The hash is built from the login text and the plain password; the args carry the
                // hash, not the password.
                args.CryptHash = DataController.getCryptHashForPlainLoginAndPass(inLogin.ToString(), inPass);
                args.SoftwareType = SoftwareType.renritia;
                ConnectEvent(this, args);
            }
        }

        public void applyTheme(renritia.VisualStyles.Themes.aWindowTheme inTheme)
        {
            try
            {
                BackgroundImage = inTheme.AuthWindowBackgroundImage;
            }
            catch (Exception e)
            {
                // A theme failure goes to NotifyBugs instead of propagating, and the previous
                // background stays.
                dmGlobalEventController.NotifyBugs(e);
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Each time the dialog is shown: the saved logins, the last login and its remembered password.
        /// </summary>
        private void frmAuth_VisibleChanged(object sender, EventArgs e)
        {
            // Hiding the dialog also raises VisibleChanged; only showing it needs the refresh.
            if (!Visible)
            {
                return;
            }
            errorProvider.Clear();
            cbLogin.Items.Clear();
            foreach (dmUser user in DataController.LoadUserList().GetUserList())
            {
                cbLogin.Items.Add(user.Login);
            }
            cbLogin.Text = AuthModuleController.AuthSettings.Account;
            // Cleared first, so an account without a stored user leaves the password empty.
            tbPassword.Text = String.Empty;
            // Called directly, so the saved account's password is filled whether or not setting
            // Text changed the selection.
            cbLogin_SelectedIndexChanged(sender, e);
        }

        private void cbLogin_SelectedIndexChanged(object sender, EventArgs e)
        {
            dmUser user = DataController.LoadUserList().GetUserByLogin(cbLogin.Text);
            // For an unknown login nothing changes, so a typed password and the Remember box stay
            // as they are.
            if (user != null)
            {
                tbPassword.Text = user.getPass();
                chbRemember.Checked = true;
            }
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            int number;
            errorProvider.Clear();
            // The text is validated, then its trimmed form is parsed; either failure marks the
            // login box and stops.
            if (!ViewController.UsernumberValidator.IsValid(cbLogin.Text) || !int.TryParse(cbLogin.Text.Trim(), out number))
            {
                errorProvider.SetError(cbLogin, ViewController.GetResourceString("UsernumberValidationText"));
                return;
            }
            if (!ViewController.PasswordValidator.IsValid(tbPassword.Text))
            {
                errorProvider.SetError(tbPassword, ViewController.GetResourceString("PasswordValidationText"));
                return;
            }

            OnConnect(number, tbPassword.Text);

            // Read right after the event is raised, so only a connection reached inside the
            // ConnectEvent handlers counts.
            if (AuthModuleController.CommunicationManager.Status == ConnectionStatus.Connected)
            {
                // The last login is kept for the next start and the connect-at-start setting.
                mAuthSettings settings = AuthModuleController.AuthSettings;
                settings.Account = number.ToString();
                // Written back through the property so that the controller gets the new Account.
                AuthModuleController.AuthSettings = settings;
                if (chbRemember.Checked)
                {
                    // Only with Remember checked is the password stored under the number; it later
                    // fills tbPassword and serves InvokeOnConnect.
                    DataController.SaveUser(new dmUser(number.ToString(), tbPassword.Text));
                }
                // Setting DialogResult closes a modally shown dialog; otherwise it stays open for
                // another try.
                DialogResult = DialogResult.OK;
            }
        }

        private void lnkForgotPassword_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ViewController.PassRecoveryForm.ShowDialog(this);
        }

        #endregion
    }
}
