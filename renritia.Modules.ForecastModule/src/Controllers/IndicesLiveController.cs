/*
 * Declares two void delegate types, each taking one event-args object: one for forecast results
 * and one for forecast history results.
 */
using renritia.Modules.ForecastModule.Model.Utilities;
using renritia.Components.Trade;
using renritia.Modules.ForecastModule.ViewModel;

namespace renritia.Modules.ForecastModule.Controllers
{
    public delegate void ForecastGotEventHandler(mForecastGotEventArgs args);
    public delegate void ForecastHistoryGotEventHandler(mForecastHistoryGotEventArgs args);
}
