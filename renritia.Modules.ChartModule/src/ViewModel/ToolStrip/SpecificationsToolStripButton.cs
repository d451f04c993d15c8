/*
 * Keeps a tool strip button's checked state in step with the specifications form's visibility.
 * When init runs, it subscribes to the form's VisibleChanged event through ViewController, and
 * each change copies the form's Visible value into Checked.
 */
using System;

using renritia.Components;
using renritia.Components.Controls.ToolStrip;
using renritia.Utilities;
using renritia.Modules.ChartModule.Controllers;

namespace renritia.Modules.ChartModule.ViewModel.ToolStrip {
    public class SpecificationsToolStripButton : dmToolStripButton {

        #region Constructors
        public SpecificationsToolStripButton() : this(string.Empty, null, null, false) {
        }

        /// <summary>
        /// Chains to the full constructor with a null click action.
        /// </summary>
        public SpecificationsToolStripButton(string inText, object inImage) : this(inText, inImage, null, false) {
        }

        public SpecificationsToolStripButton(string inText, object inImage, Action<EventArgs> inClickAction, bool inIsEnabledOnConnect) :
            base(inText, inImage, inClickAction) {
        }
        #endregion Constructors

        #region Other Functions
        protected override void init() {
            base.init();

            ViewController.SpecificationsForm.VisibleChanged += new EventHandler(SpecificationsForm_VisibleChanged);
        }

        void SpecificationsForm_VisibleChanged(object sender, EventArgs e) {
            // Reads Visible from the form rather than from sender, so the button matches the form
            // no matter what showed or hid it.
            Checked = ViewController.SpecificationsForm.Visible;
        } 
        #endregion Other Functions

    }
}
