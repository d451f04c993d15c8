/*
 * Ties a tool strip button to the selected chart tab. It is enabled only when the tab has a chart
 * and checked only when that tab's statistics are visible. init resets both flags to false and
 * subscribes to the chart aggregator's SelectedTabChangedEvent, which then drives both properties
 * on every tab change.
 */
using System;

using renritia.Components;
using renritia.Components.Controls.ToolStrip;
using renritia.Utilities;
using renritia.Modules.ChartModule.Controllers;
using renritia.Modules.ChartModule.Model.Events;

namespace renritia.Modules.ChartModule.ViewModel.ToolStrip {
    public class StatisticsToolStripButton : dmToolStripButton {

        #region Constructors
        public StatisticsToolStripButton() : this(string.Empty, null, null, false) {
        }

        public StatisticsToolStripButton(string inText, object inImage) : this(inText, inImage, null, false) {
        }

        public StatisticsToolStripButton(string inText, object inImage, Action<EventArgs> inClickAction, bool inIsEnabledOnConnect) :
            base(inText, inImage, inClickAction) {
        }
        #endregion Constructors

        #region Other Functions
        protected override void init() {
            base.init();

            // Both flags stay false until the first tab-change event arrives.
            Enabled = false;
            Checked = false;

            ViewController.ChartAggregator.SelectedTabChangedEvent +=
                new renritia.Modules.ChartModule.ViewModel.Chart.SelectedTabChangedEventHandler(ChartAggregator_SelectedTabChangedEvent);

        }

        void ChartAggregator_SelectedTabChangedEvent(object sender, mSelectedTabChangedEventArgs args) {
            Enabled = args.HasChart;
            // For example, switching to a tab that has a chart but hidden statistics gives Enabled
            // true and Checked false.
            Checked = args.StatisticsVisible;
        }


        #endregion Other Functions
    }
}
