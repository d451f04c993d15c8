using renritia.Charts.Model.Settings;
using renritia.Utilities;


namespace renritia.Charts.View
{
    /// <summary>
    /// Signature for a method that catches an event thrown when changes to the view's chart settings get applied
    /// </summary>
    /// <param name="args">Chart Settings containing the changes</param>
    public delegate void ApplyChartSettingsEventHandler(object sender, mChartSettings args);

    /// <summary>
    /// Signature for a method that handles the view switching its chart to a different time frame;
    /// args carry the change.
    /// </summary>
    public delegate void TimeFrameChangedEventHandler(object sender, TimeFrameChangedEventArgs args);
}
