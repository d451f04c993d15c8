/*
 * Mirrors tree panel visibility in a tool strip button's checked state. init subscribes to the
 * chart aggregator's TreePanelVisibleChangedEvent, and each event copies its Visible flag into
 * Checked. This class never sets Enabled, so the button starts in whatever state the base init
 * leaves.
 */
using System;

using renritia.Components;
using renritia.Components.Controls.ToolStrip;
using renritia.Utilities;
using renritia.Modules.ChartModule.Controllers;

namespace renritia.Modules.ChartModule.ViewModel.ToolStrip {
    public class TreePanelToolStripButton : dmToolStripButton {

        #region Constructors
        public TreePanelToolStripButton() : this(string.Empty, null, null, false) {
        }

        public TreePanelToolStripButton(string inText, object inImage) : this(inText, inImage, null, false) {
        }

        /// <summary>
        /// The two shorter constructors chain here with a null click action.
        /// </summary>
        public TreePanelToolStripButton(string inText, object inImage, Action<EventArgs> inClickAction, 
            bool inIsEnabledOnConnect) : base(inText, inImage, inClickAction) {
        }
        #endregion Constructors

        #region Other Functions
        protected override void init() {
            base.init();

            ViewController.ChartAggregator.TreePanelVisibleChangedEvent +=
                new renritia.Modules.ChartModule.ViewModel.Chart.TreePanelVisibleChangedEventHandler(
                ChartAggregator_TreePanelVisibleChangedEvent);

        }

        void ChartAggregator_TreePanelVisibleChangedEvent(object sender, mControlVisibleEventArgs args) {
            // Takes the value from the event arguments rather than from a control, so Checked
            // follows whatever the aggregator reports.
            Checked = args.Visible;
        } 
        #endregion Other Functions
    }
}
