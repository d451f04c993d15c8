/*
 * Shows the forecast history's visibility on this tool strip button: init starts it checked and
 * subscribes to the forecast form's ForecastHistoryVisibleChangedEvent, and each event copies
 * args.Visible into Checked.
 */
using renritia.Components.Controls;
using renritia.Components.Controls.ToolStrip;
using renritia.Modules.ForecastModule.Controllers;
using renritia.Utilities;
using System;
using System.Windows.Forms;

namespace renritia.Modules.ForecastModule.ViewModel.ToolStrip
{
    public class ForecastHistoryToolStripButton : dmToolStripButton
    {
        /// <summary>
        /// Chains through the two- and three-argument constructors, reaching the base with a null
        /// image and a null click action.
        /// </summary>
        public ForecastHistoryToolStripButton()
            : this(string.Empty, null)
        {
        }

        public ForecastHistoryToolStripButton(string inText, object inImage)
          : this(inText, inImage, null)
        {

        }

        public ForecastHistoryToolStripButton(string inText, object inImage, Action<EventArgs> inClickAction)
            : base(inText, inImage, inClickAction)
        {

        }

        protected override void init()
        {
            base.init();
            // Checked before any event arrives, until the first history visibility change
            // overwrites it.
            Checked = true;
            ViewController.ForecastForm.ForecastHistoryVisibleChangedEvent += ForecastForm_ForecastHistoryVisibleChangedEvent;
        }

        private void ForecastForm_ForecastHistoryVisibleChangedEvent(object sender, mControlVisibleEventArgs args)
        {
            Checked = args.Visible;
        }
    }
}
