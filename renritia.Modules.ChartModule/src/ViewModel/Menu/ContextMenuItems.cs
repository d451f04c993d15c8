/*
 * Four menu items that keep their check mark, and in one case their enabled state, in step with
 * chart view state reached through ViewController. Each derives from dmMenuItem and chains its
 * shorter constructors to the four-argument one. In its init override, each calls the base init
 * first and then subscribes to one event on a ViewController member. The handler copies the
 * reported state onto the item. Init sets no initial state, so an item changes only when its event
 * fires.
 */
namespace renritia.Modules.ChartModule.ViewModel.Menu {

    #region CalculatorMenuItem

    public class CalculatorMenuItem : renritia.Components.Controls.Menu.dmMenuItem {
        /// <summary>
        /// With no arguments, the item gets empty text, no image, no shortcut key and no click
        /// action. The three-argument form passes only a null click action.
        /// </summary>
        public CalculatorMenuItem() : this(string.Empty, null, System.Windows.Forms.Keys.None, null) { }
        public CalculatorMenuItem(string inText, object inImage, System.Windows.Forms.Keys inShortcutKeys) : this(inText, inImage, inShortcutKeys, null) { }
        public CalculatorMenuItem(string inText, object inImage, System.Windows.Forms.Keys inShortcutKeys, System.Action<System.EventArgs> inClickAction) : base(inText, inImage, inShortcutKeys, inClickAction) { }
        protected override void init() {
            base.init();
            // ViewController.CalculatorForm is read when init runs, so the form must already exist
            // by then. A null form here would throw.
            renritia.Modules.ChartModule.Controllers.ViewController.CalculatorForm.VisibleChanged += CalculatorForm_VisibleChanged;
        }
        /// <summary>
        /// Visibility is read from the shared form itself, not from sender, so Checked matches the
        /// form's state when the event fires.
        /// </summary>
        private void CalculatorForm_VisibleChanged(object sender, System.EventArgs e) { this.Checked = renritia.Modules.ChartModule.Controllers.ViewController.CalculatorForm.Visible; }
    }

    #endregion

    #region SpecificationsMenuItem

    public class SpecificationsMenuItem : renritia.Components.Controls.Menu.dmMenuItem {
        public SpecificationsMenuItem() : this(string.Empty, null, System.Windows.Forms.Keys.None, null) { }
        public SpecificationsMenuItem(string inText, object inImage, System.Windows.Forms.Keys inShortcutKeys) : this(inText, inImage, inShortcutKeys, null) { }
        public SpecificationsMenuItem(string inText, object inImage, System.Windows.Forms.Keys inShortcutKeys, System.Action<System.EventArgs> inClickAction) : base(inText, inImage, inShortcutKeys, inClickAction) { }
        protected override void init() {
            base.init();
            // This uses the same pattern as the calculator item, tied to the specifications form
            // held by ViewController.
            renritia.Modules.ChartModule.Controllers.ViewController.SpecificationsForm.VisibleChanged += SpecificationsForm_VisibleChanged;
        }
        private void SpecificationsForm_VisibleChanged(object sender, System.EventArgs e) { this.Checked = renritia.Modules.ChartModule.Controllers.ViewController.SpecificationsForm.Visible; }
    }

    #endregion
    #region statisticsMenuItem

    public class statisticsMenuItem:renritia.Components.Controls.Menu.dmMenuItem {
        public statisticsMenuItem() : this(string.Empty, null, System.Windows.Forms.Keys.None, null) { }
        public statisticsMenuItem(string inText, object inImage, System.Windows.Forms.Keys inShortcutKeys) : this(inText, inImage, inShortcutKeys, null) { }
        public statisticsMenuItem(string inText, object inImage, System.Windows.Forms.Keys inShortcutKeys, System.Action<System.EventArgs> inClickAction):base(inText,inImage,inShortcutKeys,inClickAction) { }
        protected override void init() {
            base.init();
            // This item follows tab selection in the chart aggregator rather than a form's
            // visibility.
            renritia.Modules.ChartModule.Controllers.ViewController.ChartAggregator.SelectedTabChangedEvent += ChartAggregator_SelectedTabChangedEvent;
        }
        private void ChartAggregator_SelectedTabChangedEvent(object sender, renritia.Modules.ChartModule.Model.Events.mSelectedTabChangedEventArgs args) {
            // Both values come from the event args. For example, a selected tab with no chart
            // disables the item and sets its check mark from StatisticsVisible.
            this.Enabled = args.HasChart;
            this.Checked = args.StatisticsVisible;
        }
    }
    #endregion

    #region treePanelMenuItem

    public class treePanelMenuItem : renritia.Components.Controls.Menu.dmMenuItem {
        public treePanelMenuItem() : this(string.Empty, null, System.Windows.Forms.Keys.None, null) { }
        public treePanelMenuItem(string inText, object inImage, System.Windows.Forms.Keys inShortcutKeys) : this(inText, inImage, inShortcutKeys, null) { }
        public treePanelMenuItem(string inText, object inImage, System.Windows.Forms.Keys inShortcutKeys, System.Action<System.EventArgs> inClickAction) : base(inText, inImage, inShortcutKeys, inClickAction) { }
        protected override void init() {
            base.init();
            renritia.Modules.ChartModule.Controllers.ViewController.ChartAggregator.TreePanelVisibleChangedEvent += ChartAggregator_TreePanelVisibleChangedEvent;
        }
        private void ChartAggregator_TreePanelVisibleChangedEvent(object sender, renritia.Utilities.mControlVisibleEventArgs args) {
            // Checked mirrors the tree panel's visibility as reported by the aggregator's event
            // args.
            this.Checked = args.Visible;
        }
    }
    #endregion
}
