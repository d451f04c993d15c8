/*
 * Declares callback and event signatures for report work: a table-fill callback that takes a
 * Statistics list, and handlers for printing, saving and frequency-report results.
 */
using System.Collections.Generic;

using renritia.Components;

using renritia.Modules.ChartModule.ViewModel.Reports;
using renritia.Modules.ChartModule.Model.Events;


namespace renritia.Modules.ChartModule.ViewModel.Reports {
    public delegate void FillTableDelegate(List<Statistics> inStatisticsList);

    /// <summary>
    /// Printing reuses the saving argument type, so one argument class serves both handlers.
    /// </summary>
    public delegate void ReportPrintingEventHandler(object sender, mReportSavingEventArgs args);
    public delegate void ReportSavingEventHandler(object sender, mReportSavingEventArgs args);
    public delegate void mGotFrequencyReportEventHandler(object sender, mGotFrequencyReportEventArgs args);

}
