/*
 * Keeps this menu item's check mark matching whether the commodity futures live form is visible:
 * init hooks the form's VisibleChanged event, and every change copies the form's Visible value
 * into Checked.
 */
using renritia.Components.Controls.Menu;
using renritia.Modules.ForecastModule.Controllers;
using System;
using System.Windows.Forms;

namespace renritia.Modules.ForecastModule.ViewModel.Menu
{
    public class CommodityFuturesLiveMenuItem : dmMenuItem
    {
        public CommodityFuturesLiveMenuItem()
            : this(string.Empty, null, Keys.None, null)
        {
        }

        public CommodityFuturesLiveMenuItem(string inText, object inImage, Keys inShortcutKeys)
          : this(inText, inImage, inShortcutKeys, null)
        {

        }

        public CommodityFuturesLiveMenuItem(string inText, object inImage, Keys inShortcutKeys, Action<EventArgs> inClickAction)
            : base(inText, inImage, inShortcutKeys, inClickAction)
        {


        }

        protected override void init()
        {
            base.init();
            // The form must already exist in ViewController when init runs, since the subscription
            // dereferences it; Checked is not set here, so it only follows the form from its first
            // visibility change.
            ViewController.CommodityFuturesLiveForm.VisibleChanged += new EventHandler(CommodityFuturesLiveForm_VisibleChanged);
        }

        private void CommodityFuturesLiveForm_VisibleChanged(object sender, EventArgs e)
        {
            Checked = ViewController.CommodityFuturesLiveForm.Visible;
        }
    }
}
