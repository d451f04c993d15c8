/*
 * Declares a void delegate type that receives a List of Forecast objects.
 */
using System.Collections.Generic;
using renritia.Components.Trade;

namespace renritia.Modules.ForecastModule.ViewModel
{
    public delegate void FillForecastTablesDelegate(List<Forecast> inForecastList);
}
