using System;
using System.Drawing;
using System.Windows.Forms;

using renritia.Modules.ForecastModule.Controllers;

namespace renritia.Modules.ForecastModule.ViewModel.Addons
{
    /// <summary>
    /// Window that shows the web page its Uri names (indices, commodity futures or currency
    /// exchange rates). The page is asked for only when the window is shown, so building the
    /// window never waits on the network.
    /// </summary>
    public class frmLiveContainer : Form
    {
        #region Variables
        private WebBrowser mWebBrowser;
        #endregion Variables

        #region Constructors
        public frmLiveContainer(Uri inUri, string inCaption, int inHeight, int inWidth)
        {
            Uri = inUri;
            Text = inCaption;
            ClientSize = new Size(inWidth, inHeight);
            ShowInTaskbar = false;

            mWebBrowser = new WebBrowser();
            mWebBrowser.Dock = DockStyle.Fill;
            mWebBrowser.ScriptErrorsSuppressed = true;
            Controls.Add(mWebBrowser);

            // Closing by the user only hides the window, so the menu items keep following this
            // same instance.
            FormClosing += (sender, e) => { if (e.CloseReason == CloseReason.UserClosing) { e.Cancel = true; Hide(); } };
            ViewController.ForecastSettingsChanged += (sender, e) => { if (Visible) ShowPage(); };
        }
        #endregion Constructors

        #region Properties
        public Uri Uri { get; protected set; }

        protected virtual bool IsOnTop
        {
            get { return ForecastModuleController.ForecastSettings.IsIndicesOnlineOnTop; }
        }
        #endregion Properties

        #region Methods
        public void VisibleChange()
        {
            if (!Visible)
                ShowPage();
            Visible = !Visible;
        }

        protected virtual void ShowPage()
        {
            TopMost = IsOnTop;
            ViewController.Navigate(mWebBrowser, Uri.ToString());
        }
        #endregion Methods
    }
}
