/*
 * Declares event handler signatures for personal data changing and forecast delaying
 * notifications.
 */
using renritia.Utilities;

namespace renritia.Modules.PersonalOfficeModule.ViewModel
{
    public delegate void PersonalDataChangingEventHandler(object sender, mPersonalDataChangingEventArgs args);
    public delegate void DelayingForecastsEventHandler(object sender, mDelayForecastsEventArgs args);
}
