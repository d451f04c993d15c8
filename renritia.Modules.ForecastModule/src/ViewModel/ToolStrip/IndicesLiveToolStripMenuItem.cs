/*
 * Provides a menu item whose check mark follows the visibility of ViewController.IndicesLiveForm.
 * The init override runs the base setup first and then subscribes to the form's VisibleChanged
 * event. On each change, the handler copies the form's Visible value into Checked, so showing or
 * hiding the form in any way updates the menu.
 */
using System;
using renritia.Components.Controls.ToolStrip;
using renritia.Modules.ForecastModule.Controllers;
using System.Windows.Forms;

namespace renritia.Modules.ForecastModule.ViewModel.ToolStrip
{
    public class IndicesLiveToolStripMenuItem : dmToolStripMenuItem
    {
        /// <summary>
        /// Chains to the four-argument constructor with empty text, no image and no click action.
        /// </summary>
        public IndicesLiveToolStripMenuItem()
            : this(string.Empty, null, null, false)
        {

        }
        
        public IndicesLiveToolStripMenuItem(string inText, object inImage)
            : this(inText, inImage, null, false)
        {
        
        }

        public IndicesLiveToolStripMenuItem(string inText, object inImage, Action<EventArgs> inClickAction, bool inIsEnabledOnConnect)
            : base(inText, inImage, inClickAction)
        {

        }

        protected override void init()
        {
            base.init();
            ViewController.IndicesLiveForm.VisibleChanged += new EventHandler(IndicesLiveForm_VisibleChanged);
        }

        void IndicesLiveForm_VisibleChanged(object sender, EventArgs e)
        {
            Checked = ViewController.IndicesLiveForm.Visible;
        }
    }
}
