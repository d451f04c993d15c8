/*
 * Serves as a static hub for the chart module's WinForms interface. It creates single instances of
 * the chart aggregator, the dialogs, the toolbar buttons and the menu items on first use, caches
 * them, and routes their clicks to the chart in the currently selected tab. It also handles chart
 * control events: fetched candles are merged into the stored candle set for an instrument and time
 * frame, and the report result list passed by a chart becomes a general report with a totals row.
 * Frequency reports are computed on a background thread while a loading form is shown, and showing
 * that form disables the chart tabs. All state sits in static fields shared by every caller, and
 * the table hover handlers read Theme, so ApplyTheme has to run before them.
 */
namespace renritia.Modules.ChartModule.Controllers
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Resources;
    using System.Threading;
    using System.Windows.Forms;

    using renritia.Modules.ChartModule.Model.Events;
    using renritia.Modules.ChartModule.Model.Report;
    using renritia.Modules.ChartModule.ViewModel.Addons;
    using renritia.Modules.ChartModule.ViewModel.Chart;
    using renritia.Modules.ChartModule.ViewModel.Menu;
    using renritia.Modules.ChartModule.ViewModel.Reports;
    using renritia.Modules.ChartModule.ViewModel.Threading;

    using renritia.Components;
    using renritia.Components.Controls.Menu;
    using renritia.Components.Threading;
    using renritia.Components.Trade;

    using renritia.Controllers;
    using renritia.Modules.ChartModule.ViewModel.ToolStrip;
    using renritia.Utilities;
    using renritia.VisualStyles.Themes;

    #endregion

    internal static class ViewController
    {
        /// <summary>
        /// Created on first read of the ResourceManager property, which supplies every localized
        /// caption and label in this class.
        /// </summary>
        private static ResourceManager _resourceManager;
        private static ChartAggregatorControl mChartAggregator;
        private static frmLoading _frmLoading;
        private static frmSpecifications _frmSpecifications;
        private static frmCalculator _frmCalculator;
        private static frmGeneralReport _frmGeneralReport;
        private static frmFrequencyReport _frmFrequencyReport;
        private static statisticsMenuItem _StatisticsMenuItem;
        private static treePanelMenuItem _treePanelMenuItem;
        private static SpecificationsMenuItem _SpecificationsMenuItem;
        private static CalculatorMenuItem _CalculatorMenuItem;
        private static dmMenuItem _dmMenuItem;
        /// <summary>
        /// Holds the list most recently passed by a chart's changing event. Code here reads it
        /// through ReportResultList, which never returns null.
        /// </summary>
        private static List<ReportResult> mReportResultList;
        /// <summary>
        /// Both strips start out null and are built once by their properties. Later reads return
        /// the same ToolStrip instances.
        /// </summary>
        private static ToolStrip _ChartToolStrip, _ViewToolStrip;
        private static SpecificationsToolStripButton _SpecificationsToolStripButton;
        private static CalculatorToolStripButton _CalculatorToolStripButton;
        private static StatisticsToolStripButton _StatisticsToolStripButton;
        private static TreePanelToolStripButton _TreePanelToolStripButton;
        private static ChartMenuSimpleToolStripButton _ChartMenuToolStripButton_ZoomIn;
        private static ChartMenuSimpleToolStripButton _ChartMenuToolStripButton_ZoomOut;
        private static ChartMenuSimpleToolStripButton _ChartMenuToolStripButton_Refresh;
        private static ChartMenuSimpleToolStripButton _ChartMenuToolStripButton_CreateReport;
        private static ChartMenuSimpleToolStripButton _ChartMenuToolStripButton_CreateFrequencyReport;
        private static ChartMenuSimpleToolStripButton _ChartMenuToolStripButton_Copy;
        private static ChartMenuSimpleToolStripButton _ChartMenuToolStripButton_SaveAs;
        private static ChartMenuSimpleToolStripButton _ChartMenuToolStripButton_PrintPreview;
        private static ChartMenuSimpleToolStripButton _ChartMenuToolStripButton_Print;

        /// <summary>
        /// Set by ApplyTheme. The table hover handlers read the row colors from it.
        /// </summary>
        public static aWindowTheme Theme { get; set; }

        /// <summary>
        /// Stores the list reference from the event rather than copying its items. Report actions
        /// raised later (save, print, export) therefore work on this same list. If the event
        /// carries null, the next read of ReportResultList replaces it with a new empty list.
        /// </summary>
        public static void ChartControl_ReportResultListChangingEvent(object sender, mReportResultListChangedEventArgs args)
        {
            mReportResultList = args.ReportResultList;
        }

        public static void ChartControl_ReportResultListOpeningEvent(object sender, EventArgs args)
        {
            // Builds one table row per report result, appends a totals row and shows the general
            // report as a modal dialog. Any exception is handed to NotifyBugs and is not rethrown.
            try
            {
                var reportItems = new List<ReportItem>();
                ReportResultList.ForEach(
                    rr =>
                        {
                            var reportItem = new ReportItem();
                            reportItem.FromReportResult(rr);
                            reportItems.Add(reportItem);
                        });
                // The totals row reuses the item's columns. Lot holds the localized total-volume
                // label followed by a colon, and WarrantyProvision holds the total-profit label.
                // Volume, Brokerage, Margin and Profit hold the DataController totals rounded to
                // two decimals, so a total of 3.14159 is shown as "3.14". The text is formatted
                // with the current culture.
                reportItems.Add(
                    new ReportItem
                        {
                            Lot =
                                string.Format(
                                    "{0}:",
                                    ResourceManager.GetString(
                                        "Report_TotalVolumeText", 
                                        Properties.Resources.Culture)), 
                            Volume =
                                System.Math.Round(DataController.GetFinalVolume(ReportResultList), 2).ToString(), 
                            Brokerage =
                                System.Math.Round(DataController.GetFinalBrokerage(ReportResultList), 2).ToString(), 
                            Margin = System.Math.Round(DataController.GetFinalMargin(ReportResultList), 2).ToString(), 
                            WarrantyProvision =
                                string.Format(
                                    "{0}:", 
                                    ResourceManager.GetString(
                                        "Report_TotalProfitText", 
                                        Properties.Resources.Culture)), 
                            Profit = System.Math.Round(DataController.GetFinalProfit(ReportResultList), 2).ToString()
                        });
                // The same form instance is refilled and reopened on every request. Its table is
                // replaced before ShowDialog blocks until the user closes it.
                GeneralReportForm.FillReportTable(reportItems);
                GeneralReportForm.ShowDialog();
            }
            catch (Exception ex)
            {
                dmGlobalEventController.NotifyBugs(ex);
            }
        }

        /// <summary>
        /// Fetches candles for the requested instrument and time frame and stores them. Data is
        /// stored on NoError, and on NotContainStrategiesError only when some candles came back.
        /// Every other error code drops the result without notice.
        /// </summary>
        public static void ChartControl_GetChartDataEvent(object sender, mGettingChartDataEventArgs args)
        {
            try
            {
                List<CandleData> candleDataList = null;
                // The result candles come back through the out parameter. The returned code
                // decides below whether they are stored.
                dmError error = ChartModuleController.CommunicationManager.GetChartData(args, out candleDataList);

                switch (error)
                {
                    case dmError.NoError:
                        // The numeric instrument from the event is mapped to its
                        // FinanceInstrument, because storage is keyed by instrument and time
                        // frame.
                        OnGotChartData(DataController.SubscriptionObject.getFI(args.InstrumentNumber), args.TF, candleDataList);
                        break;
                    case dmError.NotContainStrategiesError:
                        if (candleDataList != null)
                        {
                            OnGotChartData(DataController.SubscriptionObject.getFI(args.InstrumentNumber), args.TF, candleDataList);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                dmGlobalEventController.NotifyBugs(ex);
            }
        }

        /// <summary>
        /// Appends the received candles to the stored set for this instrument and time frame.
        /// Received candles whose date is already stored are skipped, so a repeated fetch does not
        /// add the same candles again.
        /// </summary>
        private static void OnGotChartData(FinanceInstrument inFI, TimeFrame inTF, List<CandleData> inCandleDataList)
        {
            try
            {
                // Loads the candle set already stored for this instrument and time frame. The
                // received candles are merged into it instead of replacing it.
                var cdsd = ChartModuleController.LoadChartData(inFI, inTF);
                // A received candle is appended only if no stored candle has an equal Date. For
                // example, stored dates A and B with received dates B and C append only C. The
                // check scans the whole stored list once for each received candle.
                cdsd.CandleDataList.AddRange(
                    inCandleDataList.FindAll(nc => !cdsd.CandleDataList.Exists(c => c.Date == nc.Date)));
                // Saves when something was received, even if every received candle was a
                // duplicate. It also saves when the stored set is still empty, so an empty set is
                // written once. It skips the save only when nothing arrived and data already
                // exists.
                if (cdsd.CandleDataList.Count == 0 || inCandleDataList.Count > 0)
                {
                    ChartModuleController.SaveChartData(inFI, inTF, cdsd);
                }
            }
            catch (Exception ex)
            {
                dmGlobalEventController.NotifyBugs(ex);
            }
        }

        /// <summary>
        /// Maps a chart-type tag to a series type. Any other tag, null included, falls to the
        /// default and gives FastLine.
        /// </summary>
        public static System.Windows.Forms.DataVisualization.Charting.SeriesChartType ConvertTagToSeriesType(string inTag)
        {
            switch (inTag)
            {
                case "Candlesticks": return System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Candlestick;
                case "Bars": return System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Stock;
                default: return System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            }
        }

        /// <summary>
        /// The match is case-sensitive. "W1", "h1", any unknown tag and null all give W1 through
        /// the default branch.
        /// </summary>
        public static TimeFrame ConvertTagToTimeFrame(string inTag)
        {
            switch (inTag)
            {
                case "M15": return TimeFrame.M15;
                case "M30": return TimeFrame.M30;
                case "H1": return TimeFrame.H1;
                case "H4": return TimeFrame.H4;
                case "D1": return TimeFrame.D1;
                default: return TimeFrame.W1;
            }
        }

        /// <summary>
        /// Builds the view strip on first access from the cached specifications, calculator and
        /// tree-panel buttons. Later calls return the same strip.
        /// </summary>
        public static ToolStrip ViewToolStrip
        {
            get
            {
                if (_ViewToolStrip == null)
                {
                    _ViewToolStrip = new ToolStrip();
                    // Layout is suspended while the items are added and resumed once at the end,
                    // so the strip lays itself out a single time rather than once per item.
                    _ViewToolStrip.SuspendLayout();
                    _ViewToolStrip.Items.AddRange(new ToolStripItem[] { 
                        SpecificationsToolStripButton,
                        CalculatorToolStripButton,
                        new ToolStripSeparator(), 
                        TreePanelToolStripButton
                    });
                    _ViewToolStrip.Dock = DockStyle.Top;
                    _ViewToolStrip.ResumeLayout(false);
                    _ViewToolStrip.PerformLayout();
                }
                return _ViewToolStrip;
            }
        }

        /// <summary>
        /// Builds the chart strip once, in this order: refresh; statistics; zoom in and out; the
        /// two report buttons; copy, save, print preview and print. Separators divide the groups.
        /// Reordering the array changes the toolbar layout.
        /// </summary>
        public static ToolStrip ChartToolStrip
        {
            get
            {
                if (_ChartToolStrip == null)
                {
                    _ChartToolStrip = new ToolStrip();
                    _ChartToolStrip.SuspendLayout();
                    _ChartToolStrip.Items.AddRange(new ToolStripItem[] { 
                        ChartMenuToolStripButton_Refresh,
                        new ToolStripSeparator(), 
                        StatisticsToolStripButton, 
                        new ToolStripSeparator(), 
                        ChartMenuToolStripButton_ZoomIn, 
                        ChartMenuToolStripButton_ZoomOut, 
                        new ToolStripSeparator(), 
                        ChartMenuToolStripButton_CreateReport,
                        ChartMenuToolStripButton_CreateFrequencyReport,
                        new ToolStripSeparator(), 
                        ChartMenuToolStripButton_Copy, 
                        ChartMenuToolStripButton_SaveAs, 
                        ChartMenuToolStripButton_PrintPreview,
                        ChartMenuToolStripButton_Print
                    });
                    _ChartToolStrip.Dock = DockStyle.Top;
                    _ChartToolStrip.ResumeLayout(false);
                    _ChartToolStrip.PerformLayout();
                }
                return _ChartToolStrip;
            }
        }

        /// <summary>
        /// Each button property below follows the same pattern. It is created once with localized
        /// text, an icon and a click callback, with false as the final constructor argument, and
        /// then cached.
        /// </summary>
        private static SpecificationsToolStripButton SpecificationsToolStripButton
        {
            get
            {
                if (_SpecificationsToolStripButton == null)
                {
                    // The callback reads SpecificationsForm at click time rather than at
                    // construction, so the button does not create the form until it is clicked.
                    // The specifications menu item calls the same form, so toolbar and menu toggle
                    // one shared instance.
                    _SpecificationsToolStripButton = new SpecificationsToolStripButton(
                        ResourceManager.GetString("SpecificationsMenuItemText", Properties.Resources.Culture),
                        Properties.Resources.specifications, args => SpecificationsForm.OnVisibleChange(), false);
                }
                return _SpecificationsToolStripButton;
            }
        }

        private static CalculatorToolStripButton CalculatorToolStripButton
        {
            get
            {
                if (_CalculatorToolStripButton == null)
                {
                    _CalculatorToolStripButton = new CalculatorToolStripButton(
                        ResourceManager.GetString("CalculatorMenuItemText", Properties.Resources.Culture),
                        Properties.Resources.calculator, args => CalculatorForm.OnVisibleChange(), false);
                }
                return _CalculatorToolStripButton;
            }
        }

        private static StatisticsToolStripButton StatisticsToolStripButton
        {
            get
            {
                if (_StatisticsToolStripButton == null)
                {
                    // Shares its click path, OnStatisticsMenuItemClick, with StatisticsMenuItem,
                    // so both act only on the selected tab.
                    _StatisticsToolStripButton = new StatisticsToolStripButton(
                        ResourceManager.GetString("StatisticsMenuItemText", Properties.Resources.Culture),
                        Properties.Resources.statisticsIcon, args => OnStatisticsMenuItemClick(), false);
                }
                return _StatisticsToolStripButton;
            }
        }

        private static TreePanelToolStripButton TreePanelToolStripButton
        {
            get
            {
                if (_TreePanelToolStripButton == null)
                {
                    // Toggles the instrument list of the shared aggregator, as the tree-panel menu
                    // item does.
                    _TreePanelToolStripButton = new TreePanelToolStripButton(
                        ResourceManager.GetString("TreePanelMenuItemText", Properties.Resources.Culture),
                        Properties.Resources.tree_diagramm, args => ChartAggregator.OnInstrumentListVisibleChange(), false);
                }
                return _TreePanelToolStripButton;
            }
        }

        private static ChartMenuSimpleToolStripButton ChartMenuToolStripButton_ZoomIn
        {
            get
            {
                if (_ChartMenuToolStripButton_ZoomIn == null)
                {
                    // Both zoom buttons act on the chart of whichever tab is selected when they
                    // are clicked, not on the tab that was selected when the button was created.
                    _ChartMenuToolStripButton_ZoomIn = new ChartMenuSimpleToolStripButton(
                        ResourceManager.GetString("ChartMenu_ZoomInText", Properties.Resources.Culture),
                        Properties.Resources.GraphicZoomPlus, args => OnSelectedChartZoomIn(), false);
                }
                return _ChartMenuToolStripButton_ZoomIn;
            }
        }

        private static ChartMenuSimpleToolStripButton ChartMenuToolStripButton_ZoomOut
        {
            get
            {
                if (_ChartMenuToolStripButton_ZoomOut == null)
                {
                    _ChartMenuToolStripButton_ZoomOut = new ChartMenuSimpleToolStripButton(
                        ResourceManager.GetString("ChartMenu_ZoomOutText", Properties.Resources.Culture),
                        Properties.Resources.GraphicZoomMinus, args => OnSelectedChartZoomOut(), false);
                }
                return _ChartMenuToolStripButton_ZoomOut;
            }
        }

        private static ChartMenuSimpleToolStripButton ChartMenuToolStripButton_Refresh
        {
            get
            {
                if (_ChartMenuToolStripButton_Refresh == null)
                {
                    // Refresh asks the selected tab to request chart data again. That request
                    // presumably comes back through ChartControl_GetChartDataEvent, which merges
                    // only candles with new dates.
                    _ChartMenuToolStripButton_Refresh = new ChartMenuSimpleToolStripButton(
                        ResourceManager.GetString("ChartMenu_RefreshText", Properties.Resources.Culture),
                        Properties.Resources.refresh, args => OnSelectedChartRefreshCick(), false);
                }
                return _ChartMenuToolStripButton_Refresh;
            }
        }

        private static ChartMenuSimpleToolStripButton ChartMenuToolStripButton_CreateReport
        {
            get
            {
                if (_ChartMenuToolStripButton_CreateReport == null)
                {
                    // Opens the general report for the selected tab. The tab raises its own
                    // notification, and the report form is filled from ReportResultList.
                    _ChartMenuToolStripButton_CreateReport = new ChartMenuSimpleToolStripButton(
                        ResourceManager.GetString("ChartMenu_CreateReportText", Properties.Resources.Culture),
                        Properties.Resources.report, args => OnSelectedChartCreateReportCick(), false);
                }
                return _ChartMenuToolStripButton_CreateReport;
            }
        }

        private static ChartMenuSimpleToolStripButton ChartMenuToolStripButton_CreateFrequencyReport
        {
            get
            {
                if (_ChartMenuToolStripButton_CreateFrequencyReport == null)
                {
                    // Asks the selected tab to open the frequency report. The calculation itself
                    // starts when FrequencyReportForm raises its result event.
                    _ChartMenuToolStripButton_CreateFrequencyReport = new ChartMenuSimpleToolStripButton(
                        ResourceManager.GetString("ChartMenu_CreateFrequencyReportText",
                                                  Properties.Resources.Culture), Properties.Resources.report_frequency,
                        args => OnSelectedChartCreateFrequencyReportCick(), false);
                }
                return _ChartMenuToolStripButton_CreateFrequencyReport;
            }
        }

        private static ChartMenuSimpleToolStripButton ChartMenuToolStripButton_Copy
        {
            get
            {
                if (_ChartMenuToolStripButton_Copy == null)
                {
                    _ChartMenuToolStripButton_Copy = new ChartMenuSimpleToolStripButton(
                        ResourceManager.GetString("ChartMenu_CopyText", Properties.Resources.Culture),
                        Properties.Resources.copy, args => OnSelectedChartCopy(), false);
                }
                return _ChartMenuToolStripButton_Copy;
            }
        }

        private static ChartMenuSimpleToolStripButton ChartMenuToolStripButton_SaveAs
        {
            get
            {
                if (_ChartMenuToolStripButton_SaveAs == null)
                {
                    _ChartMenuToolStripButton_SaveAs = new ChartMenuSimpleToolStripButton(
                        ResourceManager.GetString("ChartMenu_SaveText", Properties.Resources.Culture),
                        Properties.Resources.save_as, args => OnSelectedChartSaveAs(), false);
                }
                return _ChartMenuToolStripButton_SaveAs;
            }
        }

        private static ChartMenuSimpleToolStripButton ChartMenuToolStripButton_PrintPreview
        {
            get
            {
                if (_ChartMenuToolStripButton_PrintPreview == null)
                {
                    _ChartMenuToolStripButton_PrintPreview = new ChartMenuSimpleToolStripButton(
                        ResourceManager.GetString("ChartMenu_PrintPreviewText", Properties.Resources.Culture),
                        Properties.Resources.print_preview, args => OnSelectedChartPrintPreview(), false);
                }
                return _ChartMenuToolStripButton_PrintPreview;
            }
        }

        private static ChartMenuSimpleToolStripButton ChartMenuToolStripButton_Print
        {
            get
            {
                if (_ChartMenuToolStripButton_Print == null)
                {
                    _ChartMenuToolStripButton_Print = new ChartMenuSimpleToolStripButton(
                        ResourceManager.GetString("ChartMenu_PrintText", Properties.Resources.Culture),
                        Properties.Resources.print, args => OnSelectedChartPrint(), false);
                }
                return _ChartMenuToolStripButton_Print;
            }
        }

        /// <summary>
        /// Each menu item is built once with localized text, an icon, a keyboard shortcut and a
        /// callback. This one uses Ctrl+S and runs the same action as the statistics toolbar
        /// button.
        /// </summary>
        public static statisticsMenuItem StatisticsMenuItem
        {
            get
            {
                if (_StatisticsMenuItem == null)
                {
                    _StatisticsMenuItem = new statisticsMenuItem(
                        ResourceManager.GetString("StatisticsMenuItemText", Properties.Resources.Culture),
                        Properties.Resources.statisticsIcon, (Keys.S | Keys.Control),
                        args => OnStatisticsMenuItemClick());
                }
                return _StatisticsMenuItem;
            }
        }

        public static treePanelMenuItem TreePanelMenuItem
        {
            get
            {
                if (_treePanelMenuItem == null)
                {
                    _treePanelMenuItem = new treePanelMenuItem(
                        ResourceManager.GetString("TreePanelMenuItemText", Properties.Resources.Culture),
                        Properties.Resources.tree_diagramm, (Keys.I | Keys.Control),
                        args => ChartAggregator.OnInstrumentListVisibleChange());
                }
                return _treePanelMenuItem;
            }
        }

        public static SpecificationsMenuItem SpecificationsMenuItem
        {
            get
            {
                if (_SpecificationsMenuItem == null)
                {
                    // Ctrl+H toggles the shared specifications form.
                    _SpecificationsMenuItem = new SpecificationsMenuItem(
                        ResourceManager.GetString("SpecificationsMenuItemText", Properties.Resources.Culture),
                        Properties.Resources.specifications, (Keys.H | Keys.Control),
                        args => SpecificationsForm.OnVisibleChange());
                }
                return _SpecificationsMenuItem;
            }
        }

        public static CalculatorMenuItem CalculatorMenuItem
        {
            get
            {
                if (_CalculatorMenuItem == null)
                {
                    // Ctrl+Shift+C toggles the shared calculator form.
                    _CalculatorMenuItem = new CalculatorMenuItem(
                        ResourceManager.GetString("CalculatorMenuItemText", Properties.Resources.Culture),
                        Properties.Resources.calculator, (Keys.C | Keys.Control | Keys.Shift),
                        args => CalculatorForm.OnVisibleChange());
                }
                return _CalculatorMenuItem;
            }
        }

        /// <summary>
        /// The Charts menu contains only the statistics item. The other menu items are exposed
        /// through their own properties.
        /// </summary>
        public static dmMenuItem ChartsMenuItem
        {
            get
            {
                if (_dmMenuItem == null)
                {
                    _dmMenuItem = new dmMenuItem(
                        ResourceManager.GetString("ChartsMenuItemText", Properties.Resources.Culture));
                    // Adds the cached StatisticsMenuItem instance, so this item and any other
                    // holder of that property share one object.
                    _dmMenuItem.DropDownItems.AddRange(new ToolStripItem[] { StatisticsMenuItem });
                }
                return _dmMenuItem;
            }
        }

        /// <summary>
        /// The single chart aggregator, docked to fill its parent. Reading it creates the control,
        /// so the menu, toolbar and theme code here all act on this one instance.
        /// </summary>
        public static ChartAggregatorControl ChartAggregator
        {
            get
            {
                if (mChartAggregator == null)
                {
                    mChartAggregator = new ChartAggregatorControl();
                    mChartAggregator.Dock = DockStyle.Fill;
                }
                return mChartAggregator;
            }
        }

        public static frmLoading LoadingForm
        {
            get
            {
                if (_frmLoading == null)
                {
                    _frmLoading = new frmLoading();
                    // Subscribed once, when the form is created. Each show or hide of the loading
                    // form then toggles the chart tabs through _frmLoading_VisibleChanged.
                    _frmLoading.VisibleChanged += _frmLoading_VisibleChanged;
                }
                return _frmLoading;
            }
        }

        public static frmSpecifications SpecificationsForm
        {
            get
            {
                if (_frmSpecifications == null)
                {
                    _frmSpecifications = new frmSpecifications();
                }
                return _frmSpecifications;
            }
        }

        public static frmCalculator CalculatorForm
        {
            get
            {
                if (_frmCalculator == null)
                {
                    _frmCalculator = new frmCalculator();
                }
                return _frmCalculator;
            }
        }

        public static frmGeneralReport GeneralReportForm
        {
            get
            {
                if (_frmGeneralReport == null)
                {
                    // The four report handlers are attached only here, when the form is first
                    // created. Repeated reads therefore never attach them twice.
                    _frmGeneralReport = new frmGeneralReport();
                    _frmGeneralReport.ReportSavingEvent += _frmGeneralReport_ReportSavingEvent;
                    _frmGeneralReport.ReportExportingToExcelEvent += _frmGeneralReport_ReportExportingToExcelEvent;
                    _frmGeneralReport.ReportPrintingEvent += _frmGeneralReport_ReportPrintingEvent;
                    _frmGeneralReport.ReportPrintPreviewingEvent += _frmGeneralReport_ReportPrintPreviewingEvent;
                }
                return _frmGeneralReport;
            }
        }

        public static frmFrequencyReport FrequencyReportForm
        {
            get
            {
                if (_frmFrequencyReport == null)
                {
                    _frmFrequencyReport = new frmFrequencyReport();
                    // Attached once, when the form is created. The handler runs the frequency
                    // calculation on a separate thread.
                    _frmFrequencyReport.mGotFrequencyReportParralelEvent += _frmFrequencyReport_mGotFrequencyReportParralelEvent;
                }
                return _frmFrequencyReport;
            }
        }

        /// <summary>
        /// Runs on the thread that raised the event. It shows the loading form, which disables the
        /// chart tabs, before starting the worker, so the tabs stay disabled while the calculation
        /// runs.
        /// </summary>
        private static void _frmFrequencyReport_mGotFrequencyReportParralelEvent(object sender, mGotFrequencyReportEventArgs args)
        {
            LoadingForm.Show();
            Thread thr = new Thread(_frmFrequencyReport_mGotFrequencyReportEvent);
            // As a background thread, the worker does not keep the process alive if the
            // application exits mid-calculation.
            thr.IsBackground = true;
            // The event arguments are passed as the thread's object parameter and cast back in the
            // worker.
            thr.Start(args);
        }

        /// <summary>
        /// Worker thread body. It resolves the strategy, loads that strategy's stored candles and
        /// computes statistics per period over the chosen date range. The result is handed to
        /// FrequencyReportForm.
        /// </summary>
        private static void _frmFrequencyReport_mGotFrequencyReportEvent(object inArgs)
        {
            try
            {
                // The parameter arrives as object. The as cast yields null for any other type, and
                // the method then returns early.
                var args = inArgs as mGotFrequencyReportEventArgs;
                if (args == null)
                {
                    return;
                }
                Strategy strategy = DataController.SubscriptionObject.getStrategy(args.Strategy);
                if (strategy == null)
                {
                    return;
                }
                // Candles are loaded by the strategy's instrument and time frame, from the same
                // store that OnGotChartData fills.
                var candleDataStorageDevice = ChartModuleController.LoadChartData(strategy.fn, strategy.TF);
                List<Statistics> statisticsList = null;
                // The date filter is inclusive at both ends, so a candle dated exactly StartDate
                // or FinishDate is included. An empty range passes an empty list to the statistics
                // calculation.
                DataController.GetPeriodicallyStatistics(
                    candleDataStorageDevice.CandleDataList.FindAll(
                        item => item.Date >= args.StartDate && item.Date <= args.FinishDate), args.Strategy,
                    args.Frequency,
                    args.Statistics, out statisticsList);
                // This is called from the worker thread, so the form is updated through its Safe
                // method.
                FrequencyReportForm.FillTableSafe(statisticsList);
            }
            catch (Exception ex)
            {
                dmGlobalEventController.NotifyBugs(ex);
            }
            // Placed after the try/catch, so the loading form is hidden after a completed
            // calculation or a reported exception, which re-enables the chart tabs.
            LoadingForm.HideSafe();
        }

        private static void _frmGeneralReport_ReportPrintPreviewingEvent(object sender, mReportSavingEventArgs args)
        {
            // Every report action below passes whatever ReportResultList holds when the form
            // raises the event. That is the list last set by the changing event, not a copy made
            // when the report opened.
            ChartModuleController.PrintPreview(ReportResultList, args.Path);
        }

        private static void _frmGeneralReport_ReportPrintingEvent(object sender, mReportSavingEventArgs args)
        {
            ChartModuleController.PrintReport(ReportResultList, args.Path);
        }

        private static void _frmGeneralReport_ReportExportingToExcelEvent(object sender, EventArgs e)
        {
            ChartModuleController.ExportToExcel(ReportResultList, 13);
        }

        private static void _frmGeneralReport_ReportSavingEvent(object sender, mReportSavingEventArgs args)
        {
            // The target path comes from the event arguments supplied by the report form.
            ChartModuleController.SaveReport(ReportResultList, args.Path);
        }

        public static ResourceManager ResourceManager
        {
            get
            {
                // Created on first use from the named resource set in the assembly that contains
                // Model.ChartModule, then reused.
                return _resourceManager ?? (_resourceManager = new ResourceManager(
                    "renritia.Modules.ChartModule.mResources.Strings",
                    typeof(Model.ChartModule).Assembly));
            }
        }

        /// <summary>
        /// Never returns null. With no list set, it creates and stores an empty one, which the
        /// report and totals code then read.
        /// </summary>
        public static List<ReportResult> ReportResultList { get { return mReportResultList ?? (mReportResultList = new List<ReportResult>()); } }

        /// <summary>
        /// Theme is stored first, so the table hover colors use it even if applying it to a control
        /// throws. Reading ChartAggregator and SpecificationsForm here creates them if they do not
        /// exist yet.
        /// </summary>
        public static void ApplyTheme(aWindowTheme inTheme)
        {
            try
            {
                Theme = inTheme;
                ChartAggregator.applyTheme(inTheme);
                SpecificationsForm.applyTheme(inTheme);
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
            }
        }

        /// <summary>
        /// The sender is cast to frmLoading, so this handler must only be attached to the loading
        /// form. The tabs are enabled exactly when that form is hidden.
        /// </summary>
        private static void _frmLoading_VisibleChanged(object sender, EventArgs e)
        {
            ChartAggregator.EnableTabControl(!((frmLoading)sender).Visible);
        }

        /// <summary>
        /// Like every selected-chart action below, this does nothing when no tab is selected.
        /// </summary>
        private static void OnStatisticsMenuItemClick()
        {
            if (ChartAggregator.SelectedTab != null)
            {
                ChartAggregator.SelectedTab.OnStatisticsVisibleChange();
            }
        }

        public static void OnSelectedChartZoomIn()
        {
            if (ChartAggregator.SelectedTab != null)
            {
                // Zoom is passed to ThreadSafeWrapper.Wrap as a delegate, whereas the other chart
                // actions are called directly.
                ThreadSafeWrapper.Wrap(ChartAggregator.SelectedTab.Chart.ZoomIn);
            }
        }

        public static void OnSelectedChartOpenProperties()
        {
            if (ChartAggregator.SelectedTab != null)
            {
                ChartAggregator.SelectedTab.Chart.OpenSettings();
            }
        }

        public static void OnSelectedChartZoomOut()
        {
            if (ChartAggregator.SelectedTab != null)
            {
                ThreadSafeWrapper.Wrap(ChartAggregator.SelectedTab.Chart.ZoomOut);
            }
        }

        public static void OnSelectedChartCopy()
        {
            if (ChartAggregator.SelectedTab != null)
            {
                ChartAggregator.SelectedTab.Chart.CopyChart();
            }
        }

        public static void OnSelectedChartSaveAs()
        {
            if (ChartAggregator.SelectedTab != null)
            {
                ChartAggregator.SelectedTab.Chart.SaveAsChart();
            }
        }

        public static void OnSelectedChartPrintPreview()
        {
            if (ChartAggregator.SelectedTab != null)
            {
                ChartAggregator.SelectedTab.Chart.PrintPreview();
            }
        }

        public static void OnSelectedChartPrint()
        {
            if (ChartAggregator.SelectedTab != null)
            {
                ChartAggregator.SelectedTab.Chart.Print();
            }
        }

        public static void OnSelectedChartChangeVisiblePrice(bool inVisible)
        {
            if (ChartAggregator.SelectedTab != null)
            {
                ChartAggregator.SelectedTab.Chart.ChangeVisiblePrice(inVisible);
            }
        }

        public static void OnSelectedChartChangeVisibleFunds(bool inVisible)
        {
            if (ChartAggregator.SelectedTab != null)
            {
                ChartAggregator.SelectedTab.Chart.ChangeVisibleFunds(inVisible);
            }
        }

        public static void OnSelectedChartCreateReportCick()
        {
            if (ChartAggregator.SelectedTab != null)
            {
                ChartAggregator.SelectedTab.NotifyReportListOpening();
            }
        }

        public static void OnSelectedChartCreateFrequencyReportCick()
        {
            if (ChartAggregator.SelectedTab != null)
            {
                ChartAggregator.SelectedTab.NotifyFrequencyReportListOpening();
            }
        }

        public static void OnSelectedChartRefreshCick()
        {
            if (ChartAggregator.SelectedTab != null)
            {
                ChartAggregator.SelectedTab.NotifyGetChartData();
            }
        }

        /// <summary>
        /// Hover highlight for report tables. Row index -1 is the header row and is left alone. Any
        /// row other than the first selected row gets the theme's move color. Theme must already be
        /// set by ApplyTheme, otherwise the exception is passed to NotifyBugs.
        /// </summary>
        public static void SomeTable_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                DataGridView dgv = sender as DataGridView;
                if (e.RowIndex != -1)
                {
                    // Only the first entry of SelectedRows is compared, so with several rows
                    // selected, the others still get the hover color.
                    if (e.RowIndex != dgv.SelectedRows[0].Index)
                    {
                        dgv.Rows[e.RowIndex].DefaultCellStyle.BackColor = Theme.MoveColor;
                    }
                }
            }
            catch (Exception ex)
            {
                dmGlobalEventController.NotifyBugs(ex);
            }
        }

        /// <summary>
        /// Restores the theme's unchecked color on the row the pointer left, skipping the header
        /// row. A failure is reported through NotifyBugs rather than rethrown.
        /// </summary>
        public static void SomeTable_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridView dgv = sender as DataGridView;
                if (e.RowIndex != -1)
                {
                    dgv.Rows[e.RowIndex].DefaultCellStyle.BackColor = Theme.UncheckedColor;
                }
            }
            catch (Exception ex)
            {
                dmGlobalEventController.NotifyBugs(ex);
            }
        }
    }
}
