using System;
using System.Windows.Forms;
using renritia.Modules.AuthModule.Model.Utilities;

namespace renritia.Modules.AuthModule.ViewModel
{
    /// <summary>
    /// Shown after an account is opened: the new account number to sign in with.
    /// </summary>
    public partial class frmSuccessOpenAccount : Form
    {
        public frmSuccessOpenAccount()
        {
            InitializeComponent();
        }

        public void SetAccount(mNewAccountCreatedEventArgs inArgs)
        {
            tbNumber.Text = inArgs.AccountNumber.ToString();
        }
    }
}
