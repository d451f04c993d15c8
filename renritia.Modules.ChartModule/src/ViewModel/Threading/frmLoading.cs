/*
 * Borderless loading form, kept out of the taskbar, holding a panel with a picture and a label;
 * HideSafe lets any thread hide it.
 */
using System;
using System.Windows.Forms;
using renritia.Controllers;

namespace renritia.Modules.ChartModule.ViewModel.Threading
{
    public partial class frmLoading : Form
    {
        
        public frmLoading()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Thread-safe call of this.Hide()
        /// </summary>
        public void HideSafe()
        {
            // A call from another thread waits for the UI thread; on an exception the error is
            // reported and Hide is tried directly.
            try
            {
                if (this.InvokeRequired)
                {
                    HideDelegate D = new HideDelegate(this.Hide);
                    this.Invoke(D);
                }
                else
                {
                    this.Hide();
                }
            }
            catch (Exception E)
            {
                dmGlobalEventController.NotifyBugs(E);
                this.Hide();
            }
        }
    }
}
