/*
 * Makes this tool strip button show the state of the economic calendar form: after base init, it
 * subscribes to the form's VisibleChanged event and copies the form's Visible value into Checked.
 */
using renritia.Components.Controls;
using renritia.Components.Controls.ToolStrip;
using renritia.Modules.ForecastModule.Controllers;
using System;
using System.Windows.Forms;

namespace renritia.Modules.ForecastModule.ViewModel.ToolStrip
{
    public class EconomicCalendarToolStripButton : dmToolStripButton
    {
        public EconomicCalendarToolStripButton()
            : this(string.Empty, null, null, false)
        {
        }

        public EconomicCalendarToolStripButton(string inText, object inImage)
            : this(inText, inImage, null, false)
        {
        }

        public EconomicCalendarToolStripButton(string inText, object inImage, Action<EventArgs> inClickAction, bool inIsEnabledOnConnect)
            : base(inText, inImage, inClickAction)
        {


        }

        protected override void init()
        {
            base.init();
            ViewController.EconomicCalendarForm.VisibleChanged += new EventHandler(EconomicCalendarForm_VisibleChanged);
        }

        private void EconomicCalendarForm_VisibleChanged(object sender, EventArgs e)
        {
            // Reads the form through ViewController instead of casting the sender, so it reflects
            // the same form that init subscribed to.
            Checked = ViewController.EconomicCalendarForm.Visible;
        }
    }
}
