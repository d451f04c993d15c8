using System;
using System.Drawing;
using System.Windows.Forms;

using renritia.Components.Controls.Checkout;
using renritia.Modules.StoreModule.Controllers;

namespace renritia.Modules.StoreModule.ViewModel.Checkout
{
    /// <summary>
    /// Checkout of the selected order: one page per currency, each listing its payment systems.
    /// </summary>
    public class frmCheckout : Form
    {
        #region Controls
        private dmCheckoutTabControl mTabControl;
        #endregion

        #region Constructors
        public frmCheckout()
        {
            InitializeComponent();
        }
        #endregion

        #region Public
        public dmCheckoutTabControl TabControl
        {
            get { return mTabControl; }
        }
        #endregion

        #region Layout
        private void InitializeComponent()
        {
            mTabControl = new dmCheckoutTabControl();
            mTabControl.Dock = DockStyle.Fill;

            Text = ViewController.GetResourceString("CheckoutMenuItemText");
            ClientSize = new Size(480, 360);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            Controls.Add(mTabControl);
        }
        #endregion
    }
}
