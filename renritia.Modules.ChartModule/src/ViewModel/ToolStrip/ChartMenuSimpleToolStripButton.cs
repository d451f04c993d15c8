/*
 * Enables a tool strip button only while the selected chart tab holds a chart. init starts the
 * button disabled and unchecked, then subscribes to the chart aggregator's
 * SelectedTabChangedEvent. Each tab change sets Enabled from the event's HasChart flag, and this
 * class leaves Checked as init set it.
 */
using System;

using renritia.Components;
using renritia.Components.Controls.ToolStrip;
using renritia.Utilities;
using renritia.Modules.ChartModule.Controllers;
using renritia.Modules.ChartModule.Model.Events;

namespace renritia.Modules.ChartModule.ViewModel.ToolStrip {
    public class ChartMenuSimpleToolStripButton : dmToolStripButton {

        #region Constructors
        public ChartMenuSimpleToolStripButton() : this(string.Empty, null, null, false) {
        }

        public ChartMenuSimpleToolStripButton(string inText, object inImage) : this(inText, inImage, null, false) {
        }

        public ChartMenuSimpleToolStripButton(string inText, object inImage, Action<EventArgs> inClickAction, bool inIsEnabledOnConnect) :
            base(inText, inImage, inClickAction) {
        }
        #endregion Constructors

        #region Other Functions
        protected override void init() {
            base.init();

            // Starting disabled keeps the button unusable until a tab-change event reports a
            // chart.
            Enabled = false;
            Checked = false;

            ViewController.ChartAggregator.SelectedTabChangedEvent +=
                new renritia.Modules.ChartModule.ViewModel.Chart.SelectedTabChangedEventHandler(ChartAggregator_SelectedTabChangedEvent);

        }

        void ChartAggregator_SelectedTabChangedEvent(object sender, mSelectedTabChangedEventArgs args) {
            // Only Enabled follows the tab here. The statistics button also updates Checked, but
            // this one does not.
            Enabled = args.HasChart;
        }

        #endregion Other Functions
    }
}
