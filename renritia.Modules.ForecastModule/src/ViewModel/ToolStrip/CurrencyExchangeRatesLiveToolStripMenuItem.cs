/*
 * Mirrors the currency exchange rates live form's visibility in this tool strip menu item's check
 * mark, setting Checked on each of the form's VisibleChanged events after init subscribes.
 */
using renritia.Components.Controls.ToolStrip;
using renritia.Modules.ForecastModule.Controllers;
using System;
using System.Windows.Forms;

namespace renritia.Modules.ForecastModule.ViewModel.ToolStrip
{
    public class CurrencyExchangeRatesLiveToolStripMenuItem : dmToolStripMenuItem
    {
        public CurrencyExchangeRatesLiveToolStripMenuItem()
            : this(string.Empty, null, null, false)
        {
        }

        public CurrencyExchangeRatesLiveToolStripMenuItem(string inText, object inImage)
            : this(inText, inImage, null, false)
        {
        }

        public CurrencyExchangeRatesLiveToolStripMenuItem(string inText, object inImage, Action<EventArgs> inClickAction, bool inIsEnabledOnConnect)
            : base(inText, inImage, inClickAction)
        {


        }

        protected override void init()
        {
            base.init();
            // Subscribing dereferences the form, so ViewController must have created it before
            // init runs; Checked is left alone until the form first changes visibility.
            ViewController.CurrencyExchangeRatesLiveForm.VisibleChanged += new EventHandler(CurrencyExchangeRatesLiveForm_VisibleChanged);
        }

        private void CurrencyExchangeRatesLiveForm_VisibleChanged(object sender, EventArgs e)
        {
            Checked = ViewController.CurrencyExchangeRatesLiveForm.Visible;
        }
    }
}
