/*
 * Declares the handler shape for forecast notification events: a sender plus
 * mForecastNotificationsEventArgs.
 */
using renritia.Controllers;

namespace renritia.Components.Communication
{
    public delegate void ForecastNotificationsEventHandler(object sender, mForecastNotificationsEventArgs args);
}
