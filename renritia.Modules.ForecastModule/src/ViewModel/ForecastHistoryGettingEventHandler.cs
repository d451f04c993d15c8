/*
 * Declares a void delegate type taking a sender and an mLastForecastEventArgs instance.
 */
using renritia.Utilities;

namespace renritia.Modules.ForecastModule.ViewModel
{
    public delegate void ForecastHistoryGettingEventHandler(object sender, mLastForecastEventArgs forecastArgs);
}
