/*
 * Declares a void delegate type taking a sender and an mControlVisibleEventArgs instance.
 */
using renritia.Utilities;

namespace renritia.Modules.ForecastModule.ViewModel
{
    public delegate void ForecastVisibleChangedEventHandler(object sender, mControlVisibleEventArgs args);
}
