/*
 * Reflects the forecast view's visibility on this tool strip button: init marks it checked, then
 * follows ForecastVisibleChangedEvent from the forecast form, copying args.Visible into Checked.
 */
using renritia.Components.Controls;
using renritia.Components.Controls.ToolStrip;
using renritia.Modules.ForecastModule.Controllers;
using renritia.Utilities;
using System;
using System.Windows.Forms;

namespace renritia.Modules.ForecastModule.ViewModel.ToolStrip
{
    public class ForecastToolStripButton : dmToolStripButton
    {
        public ForecastToolStripButton()
            : this(string.Empty, null)
        {
        }

        public ForecastToolStripButton(string inText, object inImage)
          : this(inText, inImage, null)
        {

        }

        public ForecastToolStripButton(string inText, object inImage, Action<EventArgs> inClickAction)
            : base(inText, inImage, inClickAction)
        {

        }

        protected override void init()
        {
            base.init();
            Checked = true;
            // ViewController.ForecastForm must exist when init runs; the button stays checked
            // until the event first reports a change.
            ViewController.ForecastForm.ForecastVisibleChangedEvent += ForecastForm_ForecastVisibleChangedEvent;
        }

        private void ForecastForm_ForecastVisibleChangedEvent(object sender, mControlVisibleEventArgs args)
        {
            // The new state comes from the event arguments, not from a control property.
            Checked = args.Visible;
        }
    }
}
