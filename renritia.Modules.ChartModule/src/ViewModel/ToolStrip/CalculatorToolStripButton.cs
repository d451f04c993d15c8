/*
 * Keeps a tool strip button's checked state in step with the calculator form's visibility. When
 * init runs, it subscribes to the form's VisibleChanged event through ViewController, and each
 * change copies the form's Visible value into Checked.
 */
using System;

using renritia.Components;
using renritia.Components.Controls.ToolStrip;
using renritia.Utilities;
using renritia.Modules.ChartModule.Controllers;

namespace renritia.Modules.ChartModule.ViewModel.ToolStrip {
    public class CalculatorToolStripButton : dmToolStripButton {

        #region Constructors
        public CalculatorToolStripButton() : this(string.Empty, null, null, false) {
        }

        /// <summary>
        /// Chains to the full constructor with no click action.
        /// </summary>
        public CalculatorToolStripButton(string inText, object inImage) : this(inText, inImage, null, false) {
        }

        public CalculatorToolStripButton(string inText, object inImage, Action<EventArgs> inClickAction, bool inIsEnabledOnConnect) :
            base(inText, inImage, inClickAction) {
        }
        #endregion Constructors

        #region Other Functions
        protected override void init() {
            base.init();

            ViewController.CalculatorForm.VisibleChanged += new EventHandler(CalculatorForm_VisibleChanged);
        }

        void CalculatorForm_VisibleChanged(object sender, EventArgs e) {
            // Reads Visible from the form itself rather than from sender, so Checked matches the
            // form whether it was shown or hidden by this button or elsewhere.
            Checked = ViewController.CalculatorForm.Visible;
        } 
        #endregion Other Functions
    }
}
