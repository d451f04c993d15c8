/*
 * Declares the callback signature that receives a list of analytics history items.
 */
using renritia.Components.Analytics;
using System.Collections.Generic;

namespace renritia.Modules.PersonalOfficeModule.Controllers
{
    internal delegate void GotAnalyticsInfoEventHandler(List<AnalyticsHistoryItem> outAnalyticsItemList);
}
