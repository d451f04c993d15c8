/*
 * Declares the handler signatures for chart view-model events, each taking a sender and an
 * argument type from the model events namespace; the tool strip buttons subscribe to two of them
 * through ViewController.ChartAggregator.
 */
using renritia.Utilities;
using renritia.Modules.ChartModule.Model.Events;

namespace renritia.Modules.ChartModule.ViewModel.Chart {
    public delegate void GetChartDataEventHandler(object sender, mGettingChartDataEventArgs args);
    public delegate void ReportResultListChangedEventHandler(object sender, mReportResultListChangedEventArgs args);
    public delegate void SelectedTabChangedEventHandler(object sender, mSelectedTabChangedEventArgs args);
    /// <summary>
    /// Uses the same argument type as the tree-panel handler below, and subscribers read its
    /// Visible flag.
    /// </summary>
    public delegate void StatisticsVisibleChangedEventHandler(object sender, mControlVisibleEventArgs args);
    public delegate void TreePanelVisibleChangedEventHandler(object sender, mControlVisibleEventArgs args);
}
