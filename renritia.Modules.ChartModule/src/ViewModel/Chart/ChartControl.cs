/*
 * Hosts one chart window for a financial instrument: a dmChart docked in ChartObjectPanel, a
 * context menu for series type, time frame, strategies, zoom, export and reports, and a statistics
 * panel whose inputs (period, balance, lot and brokerage settings, plus the expand panel's extra
 * settings) drive each test run. mInitializeComponent must be called once after construction; it
 * loads the instrument and wires events, and only then lets the Chart getter build the dmChart.
 * Reloads go through NotifyGetChartData: a BackgroundWorker raises GetChartDataEvent off the UI
 * thread, and on completion the stored candles are pulled, the period is clamped to them, the
 * chart is drawn and its per-strategy statistics fill StatisticsTable. The form's TimeFrame
 * changes only when the chart raises TimeFrameChangedEvent; its setter then re-checks the menu,
 * rebuilds the strategies submenu and reloads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using renritia.Charts.View;
using renritia.Components;
using renritia.Modules.ChartModule.Controllers;
using renritia.Modules.ChartModule.Properties;
using renritia.Controllers;
using renritia.Utilities;
using renritia.Components.Trade;
using System.Windows.Forms.DataVisualization.Charting;
using renritia.Interfaces;
using renritia.VisualStyles.Themes;
using System.Resources;
using Microsoft.Win32;
using renritia.Controls;
using renritia.Components.Controls.Header;



namespace renritia.Modules.ChartModule.ViewModel.Chart
{
    /// <summary>
    /// Класс формы "График".
    /// </summary>
    public partial class ChartControl : Form, IWinControllable, IdmControl
    {
        /// <summary>
        /// Событие получения информации о графике.
        /// </summary>
        public event GetChartDataEventHandler GetChartDataEvent;

        /// <summary>
        /// Событие изменения видимости окна статистики
        /// </summary>
        public event StatisticsVisibleChangedEventHandler StatisticsVisibleChangedEvent;

        /// <summary>
        /// Raised by DrawChart after a draw completes, carrying the transaction list Chart.Draw
        /// returned; InitEvents subscribes ViewController to it.
        /// </summary>
        public event ReportResultListChangedEventHandler ReportResultListChangingEvent;

        /// <summary>
        /// Raised only by NotifyReportListOpening, with empty event args.
        /// </summary>
        public event EventHandler ReportListOpeningEvent;

        /// <summary>
        /// Backing field for FinanceInstrument; initInstrumentData assigns it directly, and the
        /// getter replaces null with an empty instrument.
        /// </summary>
        private FinanceInstrument mFinanceInstrument;
        /// <summary>
        /// Written only through the private TimeFrame setter, so every change runs
        /// OnTimeFrameChanged.
        /// </summary>
        private TimeFrame mTimeFrame;
        /// <summary>
        /// Created on first access to Chart and never replaced, so the dmChart keeps whatever
        /// FinanceInstrument held at that moment.
        /// </summary>
        private dmChart mChart;

        #region Доступ к элементам

        #region Период

        /// <summary>
        /// Start of the test period as held by the fromValue picker; DrawGotCandles may move it
        /// forward to the first candle.
        /// </summary>
        private DateTime DateFrom
        {
            get
            {
                return fromValue.Value;
            }
            set
            {
                fromValue.Value = value;
            }
        }

        /// <summary>
        /// End of the test period from tillValue; DrawGotCandles may pull it back to the last
        /// candle.
        /// </summary>
        private DateTime DateTill
        {
            get
            {
                return tillValue.Value;
            }
            set
            {
                tillValue.Value = value;
            }
        }

        #endregion

        #region Некоторые параметры тестирования

        /// <summary>
        /// Начальный баланс
        /// </summary>
        private double StartBalance
        {
            get
            {
                return (double)startBalanceValue.Value;
            }
            set
            {
                // NumericUpDown throws ArgumentOutOfRangeException for a value outside its Minimum
                // and Maximum, so callers must stay within the control's range.
                startBalanceValue.Value = (decimal)value;
            }
        }

        private LotType LotType
        {
            get
            {
                // The selected index is cast straight to the enum, so the combo's items must stay
                // in LotType order; before InitTradeItems sets index 0, SelectedIndex is -1 and
                // that -1 passes through the cast.
                return (LotType)lotTypeValue.SelectedIndex;
            }
            set
            {
                lotTypeValue.SelectedIndex = (int)value;
            }
        }

        private double LotSize
        {
            get
            {
                // Fixed lots are whole numbers and other lot types keep four decimals, matching
                // the DecimalPlaces OnLotTypeValueChanged gives the control. Math.Round rounds
                // halves to even, so a fixed 2.5 reads as 2, while 0.123456 of another type reads
                // as 0.1235.
                if (LotType == LotType.Fix)
                {
                    return Math.Round((double)lotSizeValue.Value, 0);
                }
                else
                {
                    return Math.Round((double)lotSizeValue.Value, 4);
                }
            }
            set
            {
                lotSizeValue.Value = (decimal)value;
            }
        }

        private BrokerageType BrokerageType
        {
            get
            {
                // Same index-to-enum cast as LotType, so the brokerage combo's items must stay in
                // BrokerageType order.
                return (BrokerageType)brokerageTypeValue.SelectedIndex;
            }
            set
            {
                brokerageTypeValue.SelectedIndex = (int)value;
            }
        }

        private double BrokerageSize
        {
            get
            {
                return (double)brokerageSizeValue.Value;
            }
            set
            {
                brokerageSizeValue.Value = (decimal)value;
            }
        }

        /// <summary>
        /// This and the properties down to SingleDirectionForecastType only forward to
        /// chartAdditionalExpandPanel1, so DrawChart reads these settings whether the panel is
        /// expanded or not.
        /// </summary>
        private bool UseOvernightBrokerage
        {
            get
            {
                return chartAdditionalExpandPanel1.UseOvernightBrokerage;
            }
            set
            {
                chartAdditionalExpandPanel1.UseOvernightBrokerage = value;
            }
        }

        private double OvernightBrokerageSize
        {
            get
            {
                return chartAdditionalExpandPanel1.OvernightBrokerageSize;
            }
            set
            {
                chartAdditionalExpandPanel1.OvernightBrokerageSize = value;
            }
        }

        private double MinimalBrokerageSize
        {
            get
            {
                return chartAdditionalExpandPanel1.MinimalBrokerageSize;
            }
            set
            {
                chartAdditionalExpandPanel1.MinimalBrokerageSize = value;
            }
        }

        private double MarginSize
        {
            get
            {
                return chartAdditionalExpandPanel1.MarginSize;
            }
            set
            {
                chartAdditionalExpandPanel1.MarginSize = value;
            }
        }

        private double WarrantyProvisionSize
        {
            get
            {
                return chartAdditionalExpandPanel1.WarrantyProvisionSize;
            }
            set
            {
                chartAdditionalExpandPanel1.WarrantyProvisionSize = value;
            }
        }

        private bool OnlyIntradayTrading
        {
            get
            {
                return chartAdditionalExpandPanel1.OnlyIntradayTrading;
            }
            set
            {
                chartAdditionalExpandPanel1.OnlyIntradayTrading = value;
            }
        }

        private bool SingleDirection
        {
            get
            {
                return chartAdditionalExpandPanel1.SingleDirection;
            }
            set
            {
                chartAdditionalExpandPanel1.SingleDirection = value;
            }
        }

        private ForecastType SingleDirectionForecastType
        {
            get
            {
                return chartAdditionalExpandPanel1.SingleDirectionForecastType;
            }
            set
            {
                chartAdditionalExpandPanel1.SingleDirectionForecastType = value;
            }
        }

        #endregion

        /// <summary>
        /// Control.Visible reports effective visibility, so this is also false while the form
        /// itself is hidden.
        /// </summary>
        public bool IsStatisticsVisible { get { return StatisticsPanel.Visible; } }

        public string CultureName { get; set; }

        public TimeFrame TimeFrame
        {
            get
            {
                return mTimeFrame;
            }
            // Only OnChartTimeFrameChanged sets it, and each assignment re-runs OnTimeFrameChanged
            // even when the value is unchanged.
            private set
            {
                mTimeFrame = value;
                OnTimeFrameChanged();
            }
        }

        public FinanceInstrument FinanceInstrument
        {
            get
            {
                // Lazily creates an empty instrument so callers never get null, including when
                // getFI returned null in initInstrumentData.
                if (mFinanceInstrument == null)
                {
                    mFinanceInstrument = new FinanceInstrument();
                }
                return mFinanceInstrument;
            }
            set
            {
                mFinanceInstrument = value;
            }
        }

        public dmChart Chart
        {
            get
            {
                // Built on first access with the current FinanceInstrument; in
                // mInitializeComponent that first access happens in InitializeChartNotifications,
                // after initInstrumentData has loaded the instrument.
                if (mChart == null)
                {
                    mChart = new dmChart(FinanceInstrument);
                }
                return mChart;
            }
        }
        #endregion

        #region COMMON

        public void Save()
        {
            // Only clears the Modified flag when a WinInfo is attached; nothing else is written
            // here.
            if (WinInfo != null)
                if (WinInfo.Modified == true)
                    WinInfo.Modified = false;
        }

        public WinInfo WinInfo { get; set; }

        #endregion

        #region конструктор

        public ChartControl()
        {
            // Builds only the designer controls; mInitializeComponent must follow before the chart
            // exists or any data loads.
            InitializeComponent();
        }

        #endregion

        #region Хэндлеры

        #region Создание

        #endregion

        /// <summary>
        /// Order matters: the instrument is loaded before InitEvents first touches Chart, since
        /// that access creates the dmChart with it; the trade combos get index 0 so their numeric
        /// limits are set; handlers are attached before Chart.InitializeSettings, so any event it
        /// raises reaches this form. Calling this twice would subscribe every handler a second
        /// time.
        /// </summary>
        public void mInitializeComponent(aWindowTheme inTheme, String inFIShortName)
        {
            applyTheme(inTheme);
            
            initInstrumentData(inFIShortName);

            InitTradeItems();

            InitEvents();

            initChart();

            initHeaderButtons();

            Chart.InitializeSettings();
        }

        private void initInstrumentData(string inFIShortName)
        {
            // Assigns the field rather than the property; if getFI returns null, the
            // FinanceInstrument getter used on the next line substitutes an empty instrument.
            mFinanceInstrument = DataController.SubscriptionObject.getFI(inFIShortName);

            // Enables the time frame menu items for the time frames the subscription reports for
            // this instrument.
            EnableTimeFrameMenuItems(DataController.SubscriptionObject.getFITF(FinanceInstrument));
        }

        private void InitTradeItems()
        {
            // Setting index 0 raises SelectedIndexChanged, which runs OnLotTypeValueChanged and
            // OnBrokerageTypeValueChanged and so sets the numeric controls' limits for the first
            // type of each.
            lotTypeValue.SelectedIndex = 0;
            brokerageTypeValue.SelectedIndex = 0;
        }

        private void InitEvents()
        {
            // Data requests, report result lists and report list opening are all handled by
            // ViewController.
            GetChartDataEvent += new GetChartDataEventHandler(ViewController.ChartControl_GetChartDataEvent);
            ReportResultListChangingEvent += new ReportResultListChangedEventHandler(ViewController.ChartControl_ReportResultListChangingEvent);
            ReportListOpeningEvent += new EventHandler(ViewController.ChartControl_ReportResultListOpeningEvent);
            // Lets StatisticsPanel grow or shrink by the expand panel's height difference when it
            // expands or collapses.
            chartAdditionalExpandPanel1.ExpandedChangedEvent += new renritia.Delegates.ExpandedChangedEventHandler(chartAdditionalExpandPanel1_ExpandedChangedEvent);
            
            InitializeChartNotifications();
        }

        private void InitializeChartNotifications()
        {
            // OnChartSettingsChanged has an empty body, so chart settings changes cause no action
            // here.
            Chart.SettingsChangedEvent += (sender, e) => { OnChartSettingsChanged(); };
            // The only path by which this form's TimeFrame changes.
            Chart.TimeFrameChangedEvent += Chart_TimeFrameChangedEvent;
        }

        private void initChart()
        {
            try
            {
                // The chart carries the form's context menu, so right-clicking the chart opens
                // ChartContextMenu.
                Chart.ContextMenuStrip = ChartContextMenu;

                Chart.Dock = DockStyle.Fill;
                ChartObjectPanel.Controls.Add(Chart);
            }
            catch (Exception exc)
            {
                // A failure here is reported and initialization goes on, with the chart left out
                // of the panel.
                dmGlobalEventController.NotifyBugs(exc);
            }
        }

        private void initHeaderButtons()
        {
            // The header's hide button toggles the statistics panel the same way as the Statistics
            // menu item.
            dmHideButton1.ClickAction = args => { OnStatisticsVisibleChange(); };
        }

        #endregion

        #region Обработка событий

        #region Вспомогательные

        public ChartControl Clone()
        {
            // MemberwiseClone is shallow: the copy shares this form's controls, chart, instrument
            // and event subscribers.
            return (ChartControl)this.MemberwiseClone();
        }

        public void OnStatisticsVisibleChange()
        {
            // Changing Visible raises StatisticsPanel.VisibleChanged, which forwards the new state
            // through NotifyStatisticsVisibleChanged.
            StatisticsPanel.Visible = !StatisticsPanel.Visible;
            OnUpdateItems();
        }

        private void OnUpdateItems()
        {
            var value = StatisticsPanel.Visible;
            // Keeps the Statistics menu check in step with the panel, whichever of the menu item
            // or the hide button made the change.
            ChartContextMenu_Statistics.Checked = value;
        }

        #endregion

        #region Оповещение о событиях

        private void NotifyReportResultListChanging(List<ReportResult> inReportResultList)
        {
            // Raised only when something is subscribed; the list is handed over as is.
            if (ReportResultListChangingEvent != null)
            {
                mReportResultListChangedEventArgs e = new mReportResultListChangedEventArgs();
                e.ReportResultList = inReportResultList;
                ReportResultListChangingEvent(this, e);
            }
        }


        /// <summary>
        /// Called from StatisticsPanel's VisibleChanged handler, reporting the panel's visibility
        /// at that moment.
        /// </summary>
        private void NotifyStatisticsVisibleChanged()
        {
            if (StatisticsVisibleChangedEvent != null)
            {
                mControlVisibleEventArgs e = new mControlVisibleEventArgs();
                e.Visible = StatisticsPanel.Visible;
                StatisticsVisibleChangedEvent(this, e);
            }
        }

        #endregion

        #region Горячие клавиши

        #endregion

        private void CenterLabels()
        {
            // Shifting right by one halves the free width: a 300-pixel panel with a 100-pixel
            // label puts the label at 100. A label wider than the panel gets a negative Left, such
            // as -25 for a 100-pixel panel and a 150-pixel label.
            StatisticsHeaderLabel.Left = (StatisticsHeaderPanel.Width - StatisticsHeaderLabel.Width) >> 1;
        }

        /// <summary>
        /// Событие изменения размеров формы-графика
        /// </summary>
        private void OnSizeChanged()
        {
            CenterLabels();
        }

        /// <summary>
        /// Shows the loading form, then loads on a BackgroundWorker; worker_RunWorkerCompleted
        /// draws the result and hides the loading form whether the work failed or not.
        /// </summary>
        public void NotifyGetChartData()
        {
            ViewController.LoadingForm.Show();
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.DoWork += NotifyGetChartDataForWorker;
            worker.RunWorkerCompleted += worker_RunWorkerCompleted;
            worker.RunWorkerAsync();
            
        }

        /// <summary>
        /// Runs on the worker thread, so GetChartDataEvent subscribers run off the UI thread and
        /// must not touch controls. With no subscriber nothing is requested, yet completion still
        /// draws whatever ChartModuleController.pullCSD returns.
        /// </summary>
        private void NotifyGetChartDataForWorker(object sender, DoWorkEventArgs e)
        {
            if (GetChartDataEvent != null)
            {
                mGettingChartDataEventArgs args = new mGettingChartDataEventArgs();
                // Reads the stored candles for this instrument and time frame; the request below
                // starts at the last stored candle date.
                CandleDataStorageDevice csd = ChartModuleController.LoadChartData(FinanceInstrument, TimeFrame);
                // When the storage reports that deletion is needed, the stored history for this
                // instrument and time frame is deleted before the request is raised.
                if (csd.IsDeleteNecessary())
                {
                        ChartModuleController.DeleteHistory(FinanceInstrument, TimeFrame);
                        // The cached device shares this list: emptied, the whole history is reloaded.
                        csd.CandleDataList.Clear();
                }
                // The args carry the instrument number, the time frame and the date from which
                // data is wanted.
                args.InstrumentNumber = FinanceInstrument.Number;
                args.TF = TimeFrame;
                args.StartDate = csd.getLastCandleDate();
                GetChartDataEvent(this, args);
            }
        }


        public void NotifyReportListOpening()
        {
            // Raises ReportListOpeningEvent when it has subscribers and does nothing else.
            if (ReportListOpeningEvent != null)
            {
                ReportListOpeningEvent(this, EventArgs.Empty);
            }
        }

        public void NotifyFrequencyReportListOpening()
        {         
                // With no selected strategy nothing opens; otherwise the frequency report form
                // gets the selected strategies, the period from the pickers and the chart's
                // statistics, then is shown modally.
                if (Chart.SelectedStrategyList.Count > 0)
                {
                    Modules.ChartModule.Controllers.ViewController.FrequencyReportForm.ImplProperties(Chart.SelectedStrategyList, DateFrom, DateTill,Chart.getStatistics());                
                    Modules.ChartModule.Controllers.ViewController.FrequencyReportForm.ShowDialog();
                 }
            }

       #endregion

        #region Прорисовка котировок

        /// <summary>
        /// Отрисовать котировки на свечном графике
        /// </summary>
        /// <param name="inCSD">котировки</param>
        private void DrawGotCandles(CandleDataStorageDevice inCSD)
        {
            try
            {
                // Clamps the period to the data: a From date before the first candle moves forward
                // to it, a Till date after the last candle moves back to it, and dates already
                // inside stay as chosen. A DateTimePicker throws for values below its MinDate, and
                // the catch below reports that.
                DateFrom = DateFrom < inCSD.getFirstCandleDate() ? inCSD.getFirstCandleDate() : DateFrom;
                DateTill = DateTill > inCSD.getLastCandleDate() ? inCSD.getLastCandleDate() : DateTill;
                // Draws first, fills the table from the statistics that draw returned, then marks
                // the series type the chart actually uses.
                FillStatisticsTable( DrawChart(inCSD));
                CheckSeriesTypeTSMI(Chart.Chart_SeriesType);
            }
            catch (Exception exc)
            {
                dmGlobalEventController.NotifyBugs(exc);
            }
        }

        private List<Statistics> DrawChart(CandleDataStorageDevice inCSD)
        {
            // If Chart.Draw throws, this list is returned empty and FillStatisticsTable simply
            // clears the table.
            List<Statistics> statisticsList = new List<Statistics>();
            try
            {
                List<ReportResult> reportResultList;
                lock (statisticsList)
                {
                    //  region Задание параметров графику тестирования тестирования
                    Chart.StartDate = DateFrom;
                    // Every test parameter is copied from the form onto the chart before Draw;
                    // since this runs at completion, Draw uses the inputs as they are when the
                    // data arrives, not when the refresh was requested.
                    Chart.FinishDate = DateTill;
                    //  region Параметры управления капиталом
                    Chart.StartDepo = StartBalance;
                    Chart.LotType = LotType;
                    // Read after LotType is set, and its getter rounds according to the current
                    // lot type.
                    Chart.LotSize = LotSize;
                    Chart.BrokerageSize = BrokerageSize;
                    Chart.BrokerageType = BrokerageType;
                    Chart.UseOvernightBrokerage = UseOvernightBrokerage;
                    Chart.OvernightBrokerageSize = OvernightBrokerageSize;
                    Chart.MinimalBrokerageSize = MinimalBrokerageSize;
                    Chart.MarginSize = MarginSize;
                    Chart.WarrantyProvisionSize = WarrantyProvisionSize;
                    Chart.OnlyIntradayTrading = OnlyIntradayTrading;

                    Chart.SingleDirection = SingleDirection;
                    Chart.SingleDirectionForecastType = SingleDirectionForecastType;

                    //  endregion

                    statisticsList.AddRange(Chart.Draw(inCSD.CandleDataList, out reportResultList));
                }
                //  region получение списка транзакций = как результат тестирования
                NotifyReportResultListChanging(reportResultList);
                //  endregion
            }
            catch (Exception exc)
            {
                // A failure in Draw also skips NotifyReportResultListChanging, so subscribers keep
                // the previous transaction list.
                dmGlobalEventController.NotifyBugs(exc);
            }
            //  endregion
            return statisticsList;
        }

        private void ClearStatisticsTable()
        {
            StatisticsTable.Rows.Clear();
        }

        private void FillStatisticsTable(List<Statistics> inStatisticsList)
        {
            try
            {
                // Clearing first keeps the counter i equal to each new row's index, since
                // AllowUserToAddRows is off and the grid has no placeholder row.
                ClearStatisticsTable();
                int i = 0;
                foreach (Statistics s in  inStatisticsList)
                {
                    StatisticsTable.Rows.Add();
                    // Cells are addressed by column index in the designer's order: expert number,
                    // total trades, profit trades, average yearly trades, profit, average profit,
                    // average loss, maximum drawdown. Users may reorder columns, which changes
                    // only DisplayIndex, so these indexes still hold.
                    StatisticsTable.Rows[i].Cells[0].Value = s.Name;
                    StatisticsTable.Rows[i].Cells[1].Value =  s.CueCount;
                    StatisticsTable.Rows[i].Cells[2].Value = s.WinCueCount;
                    StatisticsTable.Rows[i].Cells[3].Value = s.AverageYearCueCount;
                    // Depo and AverageProfit are stored as text, the other cells as their raw
                    // values.
                    StatisticsTable.Rows[i].Cells[4].Value = s.Depo.ToString();
                    StatisticsTable.Rows[i].Cells[5].Value = s.AverageProfit.ToString();
                    StatisticsTable.Rows[i].Cells[6].Value =  s.AverageLoss;
                    StatisticsTable.Rows[i].Cells[7].Value = s.MaxDrawDown;
                    i++;
                }
            }
            catch (Exception exc)
            {
                dmGlobalEventController.NotifyBugs(exc);
            }
        }

        private void ChartContextMenu_Experts_Add(List<Strategy> expList)
        {
            // The submenu is rebuilt from scratch on each time frame change, dropping the previous
            // items and their handlers.
            ChartContextMenu_Experts.DropDownItems.Clear();

            lock (expList)
            {
                foreach (Strategy st in expList)
                {
                    ToolStripMenuItem mm_item = new ToolStripMenuItem();
                    // Checked is set before the CheckedChanged handler is attached, so building
                    // the menu does not trigger reloads.
                    mm_item.Checked = st.IsSelected;
                    mm_item.CheckOnClick = true;
                    // The strategy number as text is the item's Name, Text (after a #) and Tag;
                    // OnExpertsCheckedChanged matches strategies by that Tag.
                    mm_item.Name = st.Number.ToString();
                    mm_item.Size = new System.Drawing.Size(152, 22);
                    mm_item.Text = "#" + st.Number.ToString();
                    mm_item.Tag = st.Number.ToString();

                    mm_item.CheckedChanged += new EventHandler(mm_item_CheckedChanged);
                    ChartContextMenu_Experts.DropDownItems.Add(mm_item);
                }
            }
        }


        private void mm_item_CheckedChanged(object sender, EventArgs e)
        {
            OnExpertsCheckedChanged(sender, e);
        }

        private void OnExpertsCheckedChanged(object sender, EventArgs e)
        {
            // CheckOnClick has already flipped Checked, so it holds the new selection state.
            ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;

            Strategy expert;
            // Finds the first strategy in the shared subscription list whose number as text equals
            // the item's Tag; an item with no match changes nothing.
            lock (DataController.SubscriptionObject._strategies)
            {
                var tt = DataController.SubscriptionObject._strategies;
                if ((expert = tt.Find(item => item.Number.ToString() == tsmi.Tag.ToString())) != null)
                {
                    expert.IsSelected = tsmi.Checked;
                    // When at least one strategy stays selected for that instrument and time
                    // frame, the chart reloads; otherwise the check is put back. Putting it back
                    // raises CheckedChanged again on the same thread, the lock is re-entered,
                    // IsSelected is set back to true and, if the strategy then counts as selected,
                    // a reload follows.
                    if (DataController.SubscriptionObject.getAllSelectedStr(expert.fn, expert.TF).Count > 0)
                    {
                        NotifyGetChartData();
                    }
                    else
                    {
                        tsmi.Checked = !tsmi.Checked;
                    }
                }
            }
        }

        private void SetTitle()
        {
            // The title is the instrument's short name and the time frame joined by a comma and a
            // space.
            Text = String.Format("{0}, {1}", FinanceInstrument.ShortName, TimeFrame);
        }

        #endregion

        #region Меню чарта

        /// <summary>
        /// Увеличить масштаб
        /// </summary>
        private void OnZoomIn()
        {
            // These menu actions pass no reference to this form; ViewController decides which
            // chart is affected.
            ViewController.OnSelectedChartZoomIn();
        }

        /// <summary>
        /// Открыть окно свойств
        /// </summary>
        private void OnProperties()
        {
            ViewController.OnSelectedChartOpenProperties();
        }

        /// <summary>
        /// Уменьшить масштаб
        /// </summary>
        private void OnZoomOut()
        {
            ViewController.OnSelectedChartZoomOut();
        }

        /// <summary>
        /// Копировать
        /// </summary>
        private void OnCopy()
        {
            ViewController.OnSelectedChartCopy();
        }

        /// <summary>
        /// Сохранить как метафайл
        /// </summary>
        private void OnSaveAs()
        {
            ViewController.OnSelectedChartSaveAs();
        }

        /// <summary>
        /// Предварительный просмотр печати
        /// </summary>
        private void OnPrintPreview()
        {
            ViewController.OnSelectedChartPrintPreview();
        }

        /// <summary>
        /// Печать графика
        /// </summary>
        private void OnPrint()
        {
            ViewController.OnSelectedChartPrint();
        }

        /// <summary>
        /// Изменить видимость цен
        /// </summary>
        /// <param name="inVisible"></param>
        private void OnChangeVisiblePrice(bool inVisible)
        {
            ViewController.OnSelectedChartChangeVisiblePrice(inVisible);
        }

        private void OnDeleteHistory()
        {
            // Uses the parameterless DeleteHistory, unlike the per-instrument call made while
            // loading data.
            ChartModuleController.DeleteHistory();
        }

        #region Доп. настойки основного окна

        private void OnLotTypeValueChanged()
        {
            // Fixed lots step by whole units up to 9999999; other types are capped at 1 with four
            // decimals and 0.01 steps. Lowering Maximum makes NumericUpDown clamp a larger Value,
            // so switching a fixed lot of 5 to another type leaves 1.
            if(LotType == LotType.Fix)
            {
                lotSizeValue.Maximum = 9999999;
                lotSizeValue.DecimalPlaces = 0;
                lotSizeValue.Increment = 1;
            }
            else
            {
                lotSizeValue.Maximum = 1;
                lotSizeValue.DecimalPlaces = 4;
                lotSizeValue.Increment = (decimal)0.01;
            }
        }

        private void OnBrokerageTypeValueChanged()
        {
            // Percent brokerage is capped at 1 and any other type allows up to 9999999; a size
            // above 1 is clamped to 1 when switching to Percent.
            if (BrokerageType == BrokerageType.Percent)
            {
                brokerageSizeValue.Maximum = 1;
            }
            else
            {
                brokerageSizeValue.Maximum = 9999999;
            }
        }

        /// <summary>
        /// Изменить видимость объемов
        /// </summary>
        /// <param name="inVisible"></param>
        private void OnChangeVisibleFunds(bool inVisible)
        {
            ViewController.OnSelectedChartChangeVisibleFunds(inVisible);
        }


        /// <summary>
        /// Создать отчет
        /// </summary>
        private void OnCreateReportCick()
        {
            ViewController.OnSelectedChartCreateReportCick();
        }

        private void OnCreateFrequencyReportCick()
        {
            ViewController.OnSelectedChartCreateFrequencyReportCick();
        }
        #endregion

        #region Типы чарта

        private void ChartSeriesTypeClear()
        {
            // Unchecks every series type item; callers then check the one in use.
            foreach (ToolStripMenuItem TSMI in ChartContextMenu_Type.DropDownItems)
            {
                TSMI.Checked = false;
            }
        }

        /// <summary>
        /// Изменение типа серии.
        /// </summary>
        /// <param name="sender">Объект, вызвавший событие.</param>
        private void OnChartSeriesTypeSet(object sender)
        {
            try
            {
                ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
                // Type items have no CheckOnClick, so Checked is still the old state and clicking
                // the type already in use does nothing.
                if (!tsmi.Checked)
                {
                    ChartSeriesTypeClear();
                    // ViewController converts the item's Tag (Line, Candlesticks or Bars) to a
                    // SeriesChartType.
                    Chart.SetPriceSeriesChartType(
                        ViewController.ConvertTagToSeriesType(tsmi.Tag.ToString()));
                    tsmi.Checked = true;
                }
            }
            catch (Exception exc)
            {
                dmGlobalEventController.NotifyBugs(exc);
            }
        }

        private void CheckSeriesTypeTSMI(SeriesChartType inType)
        {
            try
            {
                foreach (ToolStripMenuItem TSMI in ChartContextMenu_Type.DropDownItems)
                {
                    // Checks the first item whose tag maps to the chart's current type; if none
                    // maps, the existing checks stay as they are.
                    if (ViewController.ConvertTagToSeriesType(TSMI.Tag.ToString()) == inType)
                    {
                        ChartSeriesTypeClear();
                        TSMI.Checked = true;
                        break;
                    }

                }
            }
            catch (Exception exc)
            {
                dmGlobalEventController.NotifyBugs(exc);
            }
        }

        #endregion

        #region Настройки

        private void OnChartSettingsChanged()
        {
        }

        #endregion

        #region Таймфреймы

        private void OnChartTimeFrameChanged(TimeFrame inTimeFrame)
        {
            TimeFrame = inTimeFrame;
        }

        private void TimeFramesClear()
        {
            foreach (ToolStripMenuItem TSMI in ChartContextMenu_TimeFrame.DropDownItems)
            {
                TSMI.Checked = false;
            }
        }

        private ToolStripMenuItem FindMenuItemByTimeFrame(TimeFrame inTimeFrame)
        {
            foreach (ToolStripMenuItem TSMI in ChartContextMenu_TimeFrame.DropDownItems)
            {
                // Returns the first item whose tag maps to the time frame, or null if none does.
                if (ViewController.ConvertTagToTimeFrame(TSMI.Tag.ToString()) == inTimeFrame)
                {
                    return TSMI;
                }
            }
            return null;
        }

        private void EnableTimeFrameMenuItems(List<TimeFrame> inTFList)
        {
            try
            {
                foreach (TimeFrame aTF in inTFList)
                {
                    // Only enables, never disables. A time frame with no menu item yields null
                    // here; the resulting exception is reported and ends the loop, so later time
                    // frames in the list stay as they were.
                    FindMenuItemByTimeFrame(aTF).Enabled = true;
                }
            }
            catch (Exception exc)
            {
                dmGlobalEventController.NotifyBugs(exc);
            }
        }

        private void OnTimeFrameSet(object sender)
        {
            try
            {
                ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
                // Clicking the checked time frame does nothing; otherwise only the chart's time
                // frame is set, and the menu checks, strategies submenu and reload follow only if
                // the chart raises TimeFrameChangedEvent.
                if (!tsmi.Checked)
                {
                    Chart.TimeFrame =
                        ViewController.ConvertTagToTimeFrame(tsmi.Tag.ToString());
                }
            }
            catch (Exception exc)
            {
                dmGlobalEventController.NotifyBugs(exc);
            }
        }

        private void OnTimeFrameChanged()
        {
            try
            {
                ToolStripMenuItem tsmi;
                // A time frame without a menu item leaves the menu, strategies and data untouched;
                // otherwise that item alone is checked, the strategies submenu is rebuilt for the
                // new time frame and a reload starts.
                if ((tsmi = FindMenuItemByTimeFrame(TimeFrame)) != null)
                {
                    TimeFramesClear();
                    tsmi.Checked = true;
                    ChartContextMenu_Experts_Add(DataController.SubscriptionObject.getAllStr(FinanceInstrument, TimeFrame));
                    NotifyGetChartData();
                }
            }
            catch (Exception exc)
            {
                dmGlobalEventController.NotifyBugs(exc);
            }
        }
        #endregion

        private void OnChartAdditionalExpandPanel1_ExpandedChanged(Boolean inIsExpanded)
        {
            try
            {
                if (inIsExpanded)
                {
                    // Grows the panel by the expand panel's height difference and shrinks it by
                    // the same amount on collapse, so heights of 120 and 20 move it by 100. Each
                    // expand must be matched by a collapse or the panel height drifts.
                    StatisticsPanel.Height += chartAdditionalExpandPanel1.ExpandedHeight - chartAdditionalExpandPanel1.UnexpandedHeight;
                }
                else
                {
                    StatisticsPanel.Height -= chartAdditionalExpandPanel1.ExpandedHeight - chartAdditionalExpandPanel1.UnexpandedHeight;

                }
            }
            catch (Exception exc)
            {
                dmGlobalEventController.NotifyBugs(exc);
            }
        }

        #endregion

        #region Реакции на события

        private void ChartControl_SizeChanged(object sender, EventArgs e)
        {
            OnSizeChanged();
        }

        #region Меню чарта

        private void ChartContextMenu_Properties_Click(object sender, EventArgs e)
        {
            OnProperties();
        }

        private void ChartContextMenu_ZoomIn_Click(object sender, EventArgs e)
        {
            OnZoomIn();
        }

        private void ChartContextMenu_ZoomOut_Click(object sender, EventArgs e)
        {
            OnZoomOut();
        }

        private void ChartContextMenu_Refresh_Click(object sender, EventArgs e)
        {
            ViewController.OnSelectedChartRefreshCick();
        }

        private void ChartContextMenu_Copy_Click(object sender, EventArgs e)
        {
            OnCopy();
        }

        private void ChartContextMenu_SaveAs_Click(object sender, EventArgs e)
        {
            OnSaveAs();
        }

        private void ChartContextMenu_PrintPreview_Click(object sender, EventArgs e)
        {
            OnPrintPreview();
        }

        private void ChartContextMenu_Print_Click(object sender, EventArgs e)
        {
            OnPrint();
        }

        private void ChartContextMenu_Quotes_Click(object sender, EventArgs e)
        {
            // CheckOnClick toggles Checked before Click is raised, so the handler passes the new
            // state.
            OnChangeVisiblePrice(((ToolStripMenuItem)sender).Checked);
        }

        private void ChartContextMenu_Profit_Click(object sender, EventArgs e)
        {
            OnChangeVisibleFunds(((ToolStripMenuItem)sender).Checked);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Reloads using the inputs currently in the statistics panel.
            NotifyGetChartData();
        }

        private void ChartContextMenu_Type_Click(object sender, EventArgs e)
        {
            OnChartSeriesTypeSet(sender);
        }

        private void ChartContextMenu_TimeFrame_Click(object sender, EventArgs e)
        {
            OnTimeFrameSet(sender);
        }
        #endregion

        #region События формы

        private void ChartControl_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                Dispose();
                GC.Collect();

            }
            catch (Exception exc)
            {
                dmGlobalEventController.NotifyBugs(exc);
            }
        }

        #endregion

        #region Общие доп элементы

        private void ChartContextMenu_CreateReport_Click(object sender, EventArgs e)
        {
            OnCreateReportCick();
        }

        private void ChartContextMenu_CreateFrequencyReport_Click(object sender, EventArgs e)
        {
            OnCreateFrequencyReportCick();
        }

        private void ChartContextMenu_DeleteHistory_Click(object sender, EventArgs e)
        {
            OnDeleteHistory();
        }
        #endregion
        
        #region Общие реакции на события

        private void Chart_TimeFrameChangedEvent(object sender, renritia.Utilities.TimeFrameChangedEventArgs args)
        {
            // Entry point for time frame changes reported by the chart and the only route to the
            // private TimeFrame setter.
            OnChartTimeFrameChanged(args.TimeFrame);
        }

        #endregion

        #region Дополнительные

        private void StatisticsPanel_VisibleChanged(object sender, EventArgs e)
        {
            NotifyStatisticsVisibleChanged();
        }

        private void ChartContextMenu_Statistics_Click(object sender, EventArgs e)
        {
            OnStatisticsVisibleChange();
        }
        #endregion

        #region Дополнительные доп. настройки основного окна
        private void lotTypeValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnLotTypeValueChanged();
        }

        private void brokerageTypeValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnBrokerageTypeValueChanged();
        }
        #endregion

        #region EventHandlers

        private void StatisticsTable_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Hover styling of the grid is delegated to ComputerGraphicsController with the
            // current theme.
            ComputerGraphicsController.SomeTable_CellMouseMove(sender, e, ViewController.Theme);
        }

        private void StatisticsTable_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            ComputerGraphicsController.SomeTable_CellMouseLeave(sender, e, ViewController.Theme);
        }

        private void chartAdditionalExpandPanel1_ExpandedChangedEvent(object sender, mControlVisibleEventArgs args)
        {
            OnChartAdditionalExpandPanel1_ExpandedChanged(args.Visible);
        }

        void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            // An exception thrown in DoWork arrives here as e.Error and is reported instead of
            // drawing; otherwise the candles stored for the instrument and time frame are pulled
            // and drawn on this thread.
            if (e.Error != null)
            {
                dmGlobalEventController.NotifyBugs(e.Error);
            }
            else
            {
                DrawGotCandles(ChartModuleController.pullCSD(FinanceInstrument, TimeFrame));
            }
            // Hidden in both branches, pairing the Show in NotifyGetChartData.
            ViewController.LoadingForm.Hide();
        }

        #endregion
    
        #region Обработка нажатий клавиш

        #endregion

        #region Перетаскивание файлов на окно

        #endregion

        #region Обработка событий мыши

        #endregion

        #endregion

        #region Protected methods

        /// <summary>
        /// Очищает ресурсы, занятые объектом <see cref="ChartControl"/>.
        /// </summary>
        /// <param name="disposing">Значение <b>true</b>, если действия выполняются из Dispose();
        /// *** метода <see cref="IDisposable">IDisposable</see>, иначе <b>false</b>.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container owns ChartContextMenu and toolTip1, which the designer
            // creates with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region IDmControl Members

        public void applyTheme(aWindowTheme inTheme)
        {            
            try
            {
                // A theme that is not a MainWindowTheme gives null here; the exception on the next
                // line is written to the console and the rest of the theme is not applied.
                MainWindowTheme theme = inTheme as MainWindowTheme;
                StatisticsPanel.BackColor = theme.MainMenuColor;
                StatisticsHeaderPanel.BackgroundImage = theme.ToolHeaderBackgroundImage;
                btnRefresh.BackgroundImage = theme.ToolHeaderBackgroundImage;
                btnDefault.BackgroundImage = theme.ToolHeaderBackgroundImage;
                // The selection colour comes from the base theme's CheckedColor, not from the
                // MainWindowTheme cast.
                StatisticsTable.DefaultCellStyle.SelectionBackColor = inTheme.CheckedColor;           
                chartAdditionalExpandPanel1.applyTheme(inTheme);
            }
            catch (Exception e)
            {   
                Console.WriteLine(e);
            }
        }            

        #endregion

    }
}
