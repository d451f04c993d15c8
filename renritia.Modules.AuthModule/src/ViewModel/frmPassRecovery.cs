/*
 * Gathers an account number and an e-mail and checks both. It then raises PasswordRecoveringEvent
 * with the number parsed to an int and the e-mail trimmed. OnCancel, used by the Cancel button, is
 * public, so code outside the form can also reset and close it.
 */
using System;
using System.Windows.Forms;
using renritia.Modules.AuthModule.Controllers;
using renritia.Utilities;

namespace renritia.Modules.AuthModule.ViewModel
{
    /// <summary>
    /// Password recovery: account number and e-mail. Raises PasswordRecoveringEvent with itself as
    /// the sender; OnCancel clears and closes it.
    /// </summary>
    public partial class frmPassRecovery : Form
    {
        public event PasswordRecoveringEventHandler PasswordRecoveringEvent;

        public frmPassRecovery()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Blanking the fields and errors before Close means a reused instance shows empty the next
        /// time.
        /// </summary>
        public void OnCancel()
        {
            errorProvider.Clear();
            tbNumber.Text = String.Empty;
            tbEmail.Text = String.Empty;
            Close();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            int number;
            errorProvider.Clear();
            // Both tests must pass: first the validator's rule, then int.TryParse on the trimmed
            // text. TryParse also rejects values beyond int range, such as 3000000000. The early
            // return keeps a failed parse from reaching the args.
            if (!ViewController.UsernumberValidator.IsValid(tbNumber.Text) || !int.TryParse(tbNumber.Text.Trim(), out number))
            {
                errorProvider.SetError(tbNumber, ViewController.GetResourceString("UsernumberValidationText"));
                return;
            }
            if (!ViewController.EmailValidator.IsValid(tbEmail.Text))
            {
                errorProvider.SetError(tbEmail, ViewController.GetResourceString("EmailValidationText"));
                return;
            }
            // With no subscriber, the valid request is dropped and the form stays open.
            if (PasswordRecoveringEvent != null)
            {
                mPasswordRecoveringEventArgs args = new mPasswordRecoveringEventArgs();
                args.UserNumber = number;
                args.Email = tbEmail.Text.Trim();
                PasswordRecoveringEvent(this, args);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            OnCancel();
        }
    }
}
