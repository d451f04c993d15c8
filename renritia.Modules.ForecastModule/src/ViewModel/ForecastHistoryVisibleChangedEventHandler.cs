/*
 * Declares a void delegate taking a sender and mControlVisibleEventArgs; it has the same signature
 * as ForecastVisibleChangedEventHandler, yet C# will not convert between the two types.
 */
using renritia.Utilities;

namespace renritia.Modules.ForecastModule.ViewModel
{
    public delegate void ForecastHistoryVisibleChangedEventHandler(object sender, mControlVisibleEventArgs args);
}
