/*
 * Collects new-account details and hands them to AccountOpeningEvent subscribers in one args
 * object, but only after the password, its confirmation, the phone and the e-mail pass validation.
 * The terms link just forwards its click to TermsOpeningEvent. The form does no account work
 * itself.
 */
using System;
using System.Windows.Forms;
using renritia.Components;
using renritia.Modules.AuthModule.Controllers;
using renritia.Utilities;

namespace renritia.Modules.AuthModule.ViewModel
{
    /// <summary>
    /// New-account dialog: personal data and password. Raises AccountOpeningEvent; its terms link
    /// raises TermsOpeningEvent.
    /// </summary>
    public partial class frmOpenAccount : Form
    {
        public event AccountOpeningEventHandler AccountOpeningEvent;
        public event EventHandler TermsOpeningEvent;

        public frmOpenAccount()
        {
            InitializeComponent();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            // Clearing first drops marks left by an earlier attempt, and each check returns on
            // failure, so at most one field is marked per click.
            errorProvider.Clear();
            if (!ViewController.PasswordValidator.IsValid(tbPassword.Text))
            {
                errorProvider.SetError(tbPassword, ViewController.GetResourceString("PasswordValidationText"));
                return;
            }
            // This is an exact, case-sensitive string comparison with no trimming, so a trailing
            // space in only one box fails the match.
            if (tbConfirm.Text != tbPassword.Text)
            {
                errorProvider.SetError(tbConfirm, ViewController.GetResourceString("PasswordConfirmationText"));
                return;
            }
            if (!ViewController.PhoneValidator.IsValid(tbPhone.Text))
            {
                errorProvider.SetError(tbPhone, ViewController.GetResourceString("PhoneValidationText"));
                return;
            }
            if (!ViewController.EmailValidator.IsValid(tbEmail.Text))
            {
                errorProvider.SetError(tbEmail, ViewController.GetResourceString("EmailValidationText"));
                return;
            }
            // Surname, name, country, state, city and the known-from field are passed on unchecked
            // and may be empty. With no subscriber, valid input is dropped without notice.
            if (AccountOpeningEvent != null)
            {
                mNewAccountCreatingEventArgs args = new mNewAccountCreatingEventArgs();
                args.Surname = tbSurname.Text;
                args.Name = tbName.Text;
                args.Password = tbPassword.Text;
                args.Country = tbCountry.Text;
                args.State = tbState.Text;
                args.City = tbCity.Text;
                args.Phone = tbPhone.Text;
                // Only the e-mail is trimmed. The password, phone and the other fields go exactly
                // as typed.
                args.Email = tbEmail.Text.Trim();
                args.KnownFrom = tbKnownFrom.Text;
                args.IsReceivedPost = chbReceivePost.Checked;
                // This is a fixed value, not taken from any control.
                args.SoftwareType = SoftwareType.renritia;
                AccountOpeningEvent(this, args);
            }
        }

        private void lnkTerms_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (TermsOpeningEvent != null)
            {
                TermsOpeningEvent(this, EventArgs.Empty);
            }
        }
    }
}
