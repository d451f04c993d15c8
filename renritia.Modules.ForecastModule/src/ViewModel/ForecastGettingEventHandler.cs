/*
 * Declares a void delegate type taking only a sender, with no event-args object.
 */
using renritia.Utilities;

namespace renritia.Modules.ForecastModule.ViewModel
{
    public delegate void ForecastGettingEventHandler(object sender);
}
