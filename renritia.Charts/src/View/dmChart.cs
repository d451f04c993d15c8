/*
 * A Windows Forms user control that plots one financial instrument in a single chart. Candles go
 * in the "Price" area, each selected strategy gets a profit curve on the secondary Y axis, and a
 * funds curve averages those curves. Draw is the main path: it builds statistics from the
 * control's trading parameters, trims and filters the candles, binds the price data, and runs each
 * selected strategy through DataController to get its curve and reports. It then averages the
 * curves into the funds series and returns per-strategy plus combined statistics. Appearance lives
 * in the chart itself and moves to and from an mChartSettings object through GetSettings and
 * SetSettings, which the settings dialog and InitializeSettings use. Assigning TimeFrame rebuilds
 * the strategy series and title and raises TimeFrameChangedEvent, and many public operations
 * report exceptions to dmGlobalEventController instead of throwing them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms.DataVisualization.Charting;
using renritia.Components.Trade;
using System.Globalization;
using System.Windows.Forms;
using renritia.Components;
using renritia.Controllers;
using renritia.Utilities;
using System.Linq;
using renritia.Components.Threading;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using renritia.Charts.Controllers;
using renritia.Charts.Model.Settings;

namespace renritia.Charts.View
{
    /// <summary>
    /// Holds one Chart, chart1, which InitializeComponent builds with one chart area, one legend,
    /// one title and two fixed series named Price and Funds. Strategy series are added beside these
    /// two and named by strategy number.
    /// </summary>
    public class dmChart : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Builds the control without applying the shared chart settings; they can be applied later
        /// through InitializeSettings.
        /// </summary>
        public dmChart(renritia.Components.Trade.FinanceInstrument inFinanceInstrument)
            : this(inFinanceInstrument, false)
        {
        }

        public dmChart(renritia.Components.Trade.FinanceInstrument inFinanceInstrument, bool IsSettingsInitialize)
            : base()
        {
            InitializeComponent();
            // The instrument is assigned before InitializeSettings because SetSettings goes
            // through SetTimeFrameSafe, which locks on the instrument and looks up its timeframes.
            FinanceInstrument = inFinanceInstrument;
            if (IsSettingsInitialize)
            {
                InitializeSettings();
            }
            // Only the tooltip handler is attached here; Click and AxisScrollBarClicked are
            // attached inside InitializeComponent.
            initEvents();
        }

        private void initEvents()
        {
            chart1.GetToolTipText += new EventHandler<ToolTipEventArgs>(chart1_GetToolTipText);
        }

        /// <summary>
        /// Apply custom local settings (each chart has identical settings).
        /// </summary>
        public void InitializeSettings()
        {
            // Every chart receives the same dmChartController.ChartSettings object. Applying it
            // also assigns TimeFrame, which rebuilds the strategy series, updates the title and
            // raises both change events.
            SetSettings(dmChartController.ChartSettings);
        }

        /// <summary>
        /// Rebuilds one hidden FastLine series for each strategy known for the current instrument
        /// and timeframe, on the secondary Y axis of the Price area. Each series is named by its
        /// strategy number, the name EnableSeries, Chart_AddStrategyProfitData and GetFundsCurve
        /// use to find it. Old strategy series are removed first so a rebuild never leaves two
        /// series with one name.
        /// </summary>
        private void Chart_UpdateStrategySeries()
        {
            RemoveSeries();
            List<Strategy> src = DataController.SubscriptionObject.getAllStr(FinanceInstrument, TimeFrame);
            // The list comes from the shared subscription object, so it is locked while
            // enumerated; other code locking the same list cannot change it mid-loop.
            lock (src)
            {
                foreach (var item in src)
                {
                    Series s = new Series();
                    s.BorderColor = Color.FromArgb(180, 26, 59, 105);
                    s.ChartArea = PriceSeriesName;
                    s.ChartType = SeriesChartType.FastLine;
                    s.Name = item.Number.ToString();
                    s.IsXValueIndexed = true;
                    s.XValueType = ChartValueType.DateTime;
                    s.YAxisType = AxisType.Secondary;
                    // Kept hidden until EnableSeries turns on the strategies selected for a draw.
                    s.Enabled = false;
                    chart1.Series.Add(s);
                }
            }
        }
       
        public event EventHandler SettingsChangedEvent;
        public event TimeFrameChangedEventHandler TimeFrameChangedEvent;

        /// <summary>
        /// PriceSeriesName names both the price series and the only chart area, which every axis,
        /// grid and stripe property below reads through it.
        /// </summary>
        public const string PriceSeriesName = "Price";
        public const string FundsSeriesName = "Funds";
        public const string TopTitleName = "TopTitle";
        public const string LegendName = "Legend1";

        public ChartColorPalette Chart_ColorScheme
        {
            get
            {
                return chart1.Palette;
            }
            set
            {
                chart1.Palette = value;
            }
        }

        public Color Chart_QuotesColor
        {
            get
            {
                return chart1.Series[PriceSeriesName].Color;
            }
            set
            {
                chart1.Series[PriceSeriesName].Color = value;
            }
        }

        public Color Chart_FundsColor
        {
            get
            {
                return chart1.Series[FundsSeriesName].Color;
            }
            set
            {
                chart1.Series[FundsSeriesName].Color = value;
            }
        }

        public Color Chart_BackColor
        {
            get
            {
                return chart1.BackColor;
            }
            set
            {
                chart1.BackColor = value;
            }
        }

        /// <summary>
        /// Stripes are the interlaced bands along the X axis of the Price area.
        /// </summary>
        public Color Chart_StripesColor
        {
            get
            {
                return chart1.ChartAreas[PriceSeriesName].AxisX.InterlacedColor;
            }
            set
            {
                chart1.ChartAreas[PriceSeriesName].AxisX.InterlacedColor = value;
            }
        }

        public Color Chart_AxisXColor
        {
            get
            {
                return chart1.ChartAreas[PriceSeriesName].AxisX.LineColor;
            }
            set
            {
                chart1.ChartAreas[PriceSeriesName].AxisX.LineColor = value;
            }
        }

        /// <summary>
        /// The secondary axes are the ones the funds and strategy series are plotted against.
        /// </summary>
        public Color Chart_AxisX2Color
        {
            get
            {
                return chart1.ChartAreas[PriceSeriesName].AxisX2.LineColor;
            }
            set
            {
                chart1.ChartAreas[PriceSeriesName].AxisX2.LineColor = value;
            }
        }

        public Color Chart_AxisYColor
        {
            get
            {
                return chart1.ChartAreas[PriceSeriesName].AxisY.LineColor;
            }
            set
            {
                chart1.ChartAreas[PriceSeriesName].AxisY.LineColor = value;
            }
        }

        public Color Chart_AxisY2Color
        {
            get
            {
                return chart1.ChartAreas[PriceSeriesName].AxisY2.LineColor;
            }
            set
            {
                chart1.ChartAreas[PriceSeriesName].AxisY2.LineColor = value;
            }
        }

        public Color Chart_BorderColor
        {
            get
            {
                return chart1.BorderlineColor;
            }
            set
            {
                chart1.BorderlineColor = value;
            }
        }

        public Color Chart_TitleColor
        {
            get
            {
                return chart1.Titles[TopTitleName].ForeColor;
            }
            set
            {
                chart1.Titles[TopTitleName].ForeColor = value;
            }
        }

        public Color Chart_GridXColor
        {
            get
            {
                return chart1.ChartAreas[PriceSeriesName].AxisX.MajorGrid.LineColor;
            }
            set
            {
                chart1.ChartAreas[PriceSeriesName].AxisX.MajorGrid.LineColor = value;
            }
        }

        public Color Chart_GridYColor
        {
            get
            {
                return chart1.ChartAreas[PriceSeriesName].AxisY.MajorGrid.LineColor;
            }
            set
            {
                chart1.ChartAreas[PriceSeriesName].AxisY.MajorGrid.LineColor = value;
            }
        }

        public SeriesChartType Chart_SeriesType
        {
            get
            {
                return chart1.Series[PriceSeriesName].ChartType;
            }
            set
            {
                chart1.Series[PriceSeriesName].ChartType = value;
            }
        }

        /// <summary>
        /// Only stored. Chart_AddCandleData reads it to decide whether to place forecast markers,
        /// so a change shows on the next Draw.
        /// </summary>
        public bool Chart_IsForecastMarkerShow { get; set; }
        
        public bool Chart_IsLegend
        {
            get
            {
                return chart1.Legends[LegendName].Enabled;
            }
            set
            {
                chart1.Legends[LegendName].Enabled = value;
            }
        }

        public bool Chart_IsTitle
        {
            get
            {
                return chart1.Titles[TopTitleName].Visible;
            }
            set
            {
                chart1.Titles[TopTitleName].Visible = value;
            }
        }

        /// <summary>
        /// Only stored. Chart_AddStrategyProfitData reads it to decide whether to attach a tooltip
        /// to every profit point, so a change shows on the next Draw.
        /// </summary>
        public bool Chart_IsDescriptions { get; set; }

        public bool Chart_IsStripes
        {
            get
            {
                return chart1.ChartAreas[PriceSeriesName].AxisX.IsInterlaced;
            }
            set
            {
                chart1.ChartAreas[PriceSeriesName].AxisX.IsInterlaced = value;
            }
        }

        public bool Chart_IsGridX
        {
            get
            {
                return chart1.ChartAreas[PriceSeriesName].AxisX.MajorGrid.Enabled;
            }
            set
            {
                chart1.ChartAreas[PriceSeriesName].AxisX.MajorGrid.Enabled = value;
            }
        }

        public bool Chart_IsGridY
        {
            get
            {
                return chart1.ChartAreas[PriceSeriesName].AxisY.MajorGrid.Enabled;
            }
            set
            {
                chart1.ChartAreas[PriceSeriesName].AxisY.MajorGrid.Enabled = value;
            }
        }

        public ChartQuolity Chart_Qaulity
        {
            get
            {
                // Only exactly All and Text map to High and Middle; Graphics or any other
                // combination reads as Low, so such a value set through Chart_AntiAliasing does
                // not survive a save and reload of settings.
                switch (chart1.AntiAliasing)
                {
                    case AntiAliasingStyles.All:
                        return ChartQuolity.High;
                    case AntiAliasingStyles.Text:
                        return ChartQuolity.Middle;
                    default:
                        return ChartQuolity.Low;
                }
            }
            set
            {
                // Middle maps to Text and High maps to All; Low, or any other value, turns
                // anti-aliasing off.
                chart1.AntiAliasing = (value == ChartQuolity.Middle) ? AntiAliasingStyles.Text
                    : ((value == ChartQuolity.High) ? AntiAliasingStyles.All : AntiAliasingStyles.None);
            }
        }

        /// <summary>
        /// Gives raw access to the anti-aliasing style, without the three-level mapping that
        /// Chart_Qaulity applies.
        /// </summary>
        public AntiAliasingStyles Chart_AntiAliasing
        {
            get
            {
                return chart1.AntiAliasing;
            }
            set
            {
                chart1.AntiAliasing = value;
            }
        }

        public string Chart_TitleText
        {
            get
            {
                return chart1.Titles[TopTitleName].Text;
            }
            set
            {
                chart1.Titles[TopTitleName].Text = value;
            }
        }

        private void NotifySettingsChanged()
        {
            // Raised at the end of SetSettings, after every property has been applied, so handlers
            // see the full new state.
            if (SettingsChangedEvent != null)
                SettingsChangedEvent(this, EventArgs.Empty);
        }

        private void NotifyTimeFrameChanged()
        {
            // Raised on every TimeFrame assignment, even when the value did not change; the
            // arguments carry the value now in place.
            if (TimeFrameChangedEvent != null)
            {
                var args = new TimeFrameChangedEventArgs();
                args.TimeFrame = TimeFrame;
                TimeFrameChangedEvent(this, args);
            }
        }

        /// <summary>
        /// Opens settings form
        /// </summary>
        public void OpenSettings()
        {
            // The settings form is shared through ViewController, so it is loaded with this
            // chart's current state before each showing. Only an OK result applies its Settings
            // back, which also raises SettingsChangedEvent.
            ViewController.ChartSettingsForm.LoadSettings(GetSettings());
            if (ViewController.ChartSettingsForm.ShowDialog() == DialogResult.OK)
            {
                SetSettings(ViewController.ChartSettingsForm.Settings);
            }
        }

        /// <summary>
        /// Get current settings.
        /// </summary>
        /// <returns>Current settings.</returns>
        private mChartSettings GetSettings()
        {
            // Colors are stored as ARGB integers so SetSettings can rebuild them with
            // Color.FromArgb. If any getter throws, the fields not yet copied keep their
            // mChartSettings defaults and the partly filled object is still returned.
            mChartSettings s = new mChartSettings();
            try
            {
                s.ColorQuotes = Chart_QuotesColor.ToArgb();
                s.ColorFunds = Chart_FundsColor.ToArgb();
                s.ColorStripes = Chart_StripesColor.ToArgb();
                s.ColorBack = Chart_BackColor.ToArgb();
                s.ColorAxisX = Chart_AxisXColor.ToArgb();
                s.ColorAxisX2 = Chart_AxisX2Color.ToArgb();
                s.ColorAxisY = Chart_AxisYColor.ToArgb();
                s.ColorAxisY2 = Chart_AxisY2Color.ToArgb();
                s.ColorBorder = Chart_BorderColor.ToArgb();
                s.ColorTitle = Chart_TitleColor.ToArgb();
                s.ColorGridX = Chart_GridXColor.ToArgb();
                s.ColorGridY = Chart_GridYColor.ToArgb();
                s.Palette = Chart_ColorScheme;
                s.SeriesChartType = Chart_SeriesType;
                s.TimeFrame = TimeFrame;
                s.ChartQuolity = Chart_Qaulity;
                s.IsForecastsShow = Chart_IsForecastMarkerShow;
                s.IsTitleShow = Chart_IsTitle;
                s.IsLegendShow = Chart_IsLegend;
                s.IsDescriptionsShow = Chart_IsDescriptions;
                s.IsGridXShow = Chart_IsGridX;
                s.IsGridYShow = Chart_IsGridY;
                s.IsStripesShow = Chart_IsStripes;
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
            }
            return s;
        }

        /// <summary>
        /// Set new settings.
        /// </summary>
        /// <param name="inSettings">New settings.</param>
        private void SetSettings(mChartSettings inSettings)
        {
            try
            {
                // Steps run in this order. If one throws, the steps before it stay applied, the
                // rest are skipped and SettingsChangedEvent is not raised.
                Chart_QuotesColor = Color.FromArgb(inSettings.ColorQuotes);
                Chart_FundsColor = Color.FromArgb(inSettings.ColorFunds);
                Chart_StripesColor = Color.FromArgb(inSettings.ColorStripes);
                Chart_BackColor = Color.FromArgb(inSettings.ColorBack);
                Chart_AxisXColor = Color.FromArgb(inSettings.ColorAxisX);
                Chart_AxisX2Color = Color.FromArgb(inSettings.ColorAxisX2);
                Chart_AxisYColor = Color.FromArgb(inSettings.ColorAxisY);
                Chart_AxisY2Color = Color.FromArgb(inSettings.ColorAxisY2);
                Chart_BorderColor = Color.FromArgb(inSettings.ColorBorder);
                Chart_TitleColor = Color.FromArgb(inSettings.ColorTitle);
                Chart_GridXColor = Color.FromArgb(inSettings.ColorGridX);
                Chart_GridYColor = Color.FromArgb(inSettings.ColorGridY);
                Chart_ColorScheme = inSettings.Palette;
                Chart_SeriesType = inSettings.SeriesChartType;
                // The stored timeframe is applied only if the instrument offers it, so the
                // TimeFrame that results can differ from inSettings.TimeFrame.
                SetTimeFrameSafe(inSettings.TimeFrame);
                Chart_Qaulity = inSettings.ChartQuolity;
                Chart_IsForecastMarkerShow = inSettings.IsForecastsShow;
                Chart_IsTitle = inSettings.IsTitleShow;
                Chart_IsLegend = inSettings.IsLegendShow;
                Chart_IsDescriptions = inSettings.IsDescriptionsShow;
                Chart_IsGridX = inSettings.IsGridXShow;
                Chart_IsGridY = inSettings.IsGridYShow;
                Chart_IsStripes = inSettings.IsStripesShow;
                NotifySettingsChanged();
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
            }
        }

        // Update chart title.
        private void UpdateTitleText()
        {
            // The title is the instrument's name in the current culture, a comma and space, then
            // the timeframe's ToString. The TimeFrame setter calls this through ThreadSafeWrapper
            // on every assignment.
            Chart_TitleText = string.Format("{0}, {1}",
                FinanceInstrument.GetName(CultureInfo.CurrentCulture), TimeFrame.ToString());
        }

        /// <summary>
        /// Clear data from all series.
        /// </summary>
        private void ClearSeries()
        {
            // Empties and hides every series, the fixed Price and Funds series included. Draw then
            // re-enables only the fixed series and the selected strategies, so unselected strategy
            // series stay hidden and empty.
            lock (chart1.Series)
            {
                foreach (var item in chart1.Series)
                {
                    item.Points.Clear();
                    item.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Remove all strategy series.
        /// </summary>
        private void RemoveSeries()
        {
            lock (chart1.Series)
            {
                // Enumerates the ActiveSeries snapshot rather than chart1.Series, because removing
                // items from the collection being enumerated would break the loop.
                foreach (var item in ActiveSeries)
                {
                    // Price and Funds are kept; every other series is a strategy series and is
                    // removed.
                    if (item.Name != FundsSeriesName && item.Name != PriceSeriesName)
                        chart1.Series.Remove(item);
                }
            }
        }

        /// <summary>
        /// Enable series with selected Experts.
        /// </summary>
        /// <param name="inStrategyList">Selected Experts list.</param>
        private void EnableSeries(List<Strategy> inStrategyList)
        {
            lock (inStrategyList)
            {
                foreach (var item in inStrategyList)
                {
                    // Expects a series named by each selected strategy's number, as created by
                    // Chart_UpdateStrategySeries for the current timeframe.
                    chart1.Series[item.Number.ToString()].Enabled = true;
                }
            }
            // The fixed series are re-enabled here because ClearSeries hid them.
            chart1.Series[PriceSeriesName].Enabled = true;
            chart1.Series[FundsSeriesName].Enabled = true;
        }

        /// <summary>
        /// Draw main series with quotes.
        /// </summary>
        /// <param name="inCandleDataList">quotes to draw.</param>
        private void Chart_AddCandleData(List<CandleData> inCandleDataList)
        {
            // X comes from each candle's Date and the four Y values are bound in the order High,
            // Low, Open, Close, matching the Price series' YValuesPerPoint of 4. The tooltip
            // handler reads YValues 0 to 3 in this same order.
            chart1.Series[PriceSeriesName].Points.DataBindXY(inCandleDataList, "Date",
                inCandleDataList, "High,Low,Open,Close");
            // Add market forecast points if only one is selected.
            if (SelectedStrategyList.Count == 1 && Chart_IsForecastMarkerShow)
            {
                // count tracks the list index of cd. It equals the point index because exactly one
                // point was bound per candle, in list order.
                int count = 0;
                CandleData prev = null;
                int selected_str = SelectedStrategyList[0].Number;
                inCandleDataList.ForEach(cd =>
                {
                    // Set marker only if forecast has been changed.
                    if (prev != null)
                    {
                        ForecastType prevStrategy = prev.ForecastList.Find(item => item.Strategy == selected_str).Cue;
                        ForecastType currentStrategy = cd.ForecastList.Find(item => item.Strategy == selected_str).Cue;
                        // A marker goes on a candle only when its cue for the selected strategy
                        // differs from the previous candle's, so the first candle is never marked.
                        // For example, cues Buy, Buy, Sell, Sell, Stop give a Sell marker at point
                        // 2 and a Stop marker at point 4. A cue other than Buy, Sell or Stop gets
                        // no marker.
                        if (prevStrategy != currentStrategy)
                        {
                            switch (currentStrategy)
                            {
                                case ForecastType.Buy:
                                    // The marker image path is the application's startup folder
                                    // joined directly to the path kept in ViewController.
                                    chart1.Series[PriceSeriesName].Points[count].MarkerImage = Application.StartupPath
                                        + ViewController.mChart_MarkerBuyPath;
                                    break;
                                case ForecastType.Sell:
                                    chart1.Series[PriceSeriesName].Points[count].MarkerImage = Application.StartupPath
                                        + ViewController.mChart_MarkerSellPath;
                                    break;
                                case ForecastType.Stop:
                                    chart1.Series[PriceSeriesName].Points[count].MarkerImage = Application.StartupPath
                                        + ViewController.mChart_MarkerStopPath;
                                    break;
                            }
                        }
                    }
                    // Keeps a clone of this candle so the next iteration can compare its cue
                    // against it.
                    prev = (CandleData)cd.Clone();
                    count++;
                });
            }
        }

        /// <summary>
        /// Draw Strategy profit curve.
        /// </summary>
        /// <param name="inCandleDataList">Quotes for time axis values.</param>
        /// <param name="inProfitCurve">Value for profit curve.</param>
        /// <param name="inStrategyNumber">Strategy number.</param>
        private void Chart_AddStrategyProfitData(List<CandleData> inCandleDataList, List<double> inProfitCurve, int inStrategyNumber)
        {
            // An empty Y field name binds the doubles themselves, with X taken from each candle's
            // Date. The profit curve is expected to hold one value per candle, since count indexes
            // both the points and inProfitCurve.
            chart1.Series[inStrategyNumber.ToString()].Points.DataBindXY(
                inCandleDataList, "Date", inProfitCurve, "");
            if (Chart_IsDescriptions)
            {
                int count = 0;
                inCandleDataList.ForEach(cd =>
                {
                    // Each point's tooltip shows the candle time, the strategy number, the curve
                    // value rounded to two decimals (1234.5678 shows as 1234.57) and that candle's
                    // forecast cue for the strategy.
                    chart1.Series[inStrategyNumber.ToString()].Points[count].ToolTip =
                        string.Format("Time: {0}\nExpert: #{1}\nFunds: {2}\nForecast: {3}",
                        cd.Date.ToString(), inStrategyNumber, Math.Round(inProfitCurve[count], 2).ToString(),
                        cd.ForecastList.Find(fcitem => fcitem.Strategy == inStrategyNumber).Cue.ToString());
                    count++;
                });
            }
        }

        /// <summary>
        /// Draw funds curve.
        /// </summary>
        /// <param name="inCandleDataList">Quotes for time axis values.</param>
        /// <param name="inFundsCurve">Funds values.</param>
        private void Chart_AddFundsData(List<CandleData> inCandleDataList, List<double> inFundsCurve)
        {
            // Bound like a profit curve: X from candle Date, Y taken directly from the doubles.
            chart1.Series[FundsSeriesName].Points.DataBindXY(inCandleDataList, "Date",
                inFundsCurve, "");
        }

        /// <summary>
        /// Averages, point by point, the first Y value of every selected strategy's series, giving
        /// one entry per Price point. For example, two strategies at 100 and 120 at the same point
        /// give 110. It reads curves already bound to the chart, so Draw calls it only after all
        /// profit data is added. With no selected strategy, each entry is 0 divided by 0, which is
        /// NaN for doubles. After an exception, the entries built so far are returned.
        /// </summary>
        private List<double> GetFundsCurve()
        {
            List<double> FundsCurve = new List<double>();
            try
            {
                for (int i = 0; i < chart1.Series[PriceSeriesName].Points.Count; i++)
                {
                    double funds = 0;
                    foreach (var item in SelectedStrategyList)
                    {
                        funds += chart1.Series[item.Number.ToString()].Points[i].YValues[0];
                    }
                    FundsCurve.Add(funds / SelectedStrategyList.Count);
                }
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
            }
            return FundsCurve;
        }

        /// <summary>
        /// Draw new series with trade statistics.
        /// </summary>
        /// <param name="inCandleDataList">List of quotes with Experts markers.</param>
        /// <param name="outReportResultList">ReportResults.</param>
        public List<Statistics> Draw(List<CandleData> inCandleDataList, out List<ReportResult> outReportResultList)
        {
            var statisticsList = new List<Statistics>();
            outReportResultList = new List<ReportResult>();
            chart1.SuspendLayout();
            try
            {
                // The "General" statistics supply the period and single-direction settings used to
                // cut the candles, and later receive the combined results.
                Statistics defaultStatistics = getStatistics("General");
                List<CandleData> candleList = DataController.GetCandleDataInterval(inCandleDataList,
                    defaultStatistics.StartPeriod, defaultStatistics.EndPeriod);
                // A single-direction type of Stop means no direction filtering, even when
                // SingleDirection is on.
                if (defaultStatistics.SingleDirection && defaultStatistics.SingleDirectionForecastType != ForecastType.Stop)
                {
                    DataController.FilterCandleDataListBySingleDirection(
                        ref candleList, defaultStatistics.SingleDirectionForecastType);
                }
                // Clearing happens before the count check, so an empty interval leaves a blank
                // chart instead of the previous data. In that case the statistics list and the
                // report list come back empty.
                ClearSeries();
                if (candleList.Count != 0)
                {
                    // Enabling must come before binding, because EnableSeries finds each strategy
                    // series by name.
                    EnableSeries(SelectedStrategyList);
                    Chart_AddCandleData(candleList);
                    List<double> profitCurve = null;
                    List<ReportResult> reportResultList = null;
                    // profitCurve and reportResultList are filled (out) and read after each
                    // call; each strategy's reports join the combined list before its own
                    // statistics are finalised.
                    foreach (var item in SelectedStrategyList)
                    {
                        Statistics stat = getStatistics(item.Number.ToString());
                        DataController.GetProfitCurve(candleList, item.Number,
                            FinanceInstrument, stat, out profitCurve, out reportResultList);
                        Chart_AddStrategyProfitData(candleList, profitCurve, item.Number);
                        outReportResultList.AddRange(reportResultList);
                        // stat is passed by ref, so the value added to statisticsList is the
                        // finalised one.
                        DataController.SetStatisticsFinalResults(reportResultList, profitCurve, ref stat);
                        statisticsList.Add(stat);
                    }
                    // Reads the profit curves just bound to the chart, so this call must follow
                    // the loop.
                    List<double> FundsCurve = GetFundsCurve();
                    Chart_AddFundsData(candleList, FundsCurve);
                    // The combined statistics are finalised from the reports of every strategy
                    // together and from the averaged funds curve. They are added last, after one
                    // entry per strategy in selection order.
                    DataController.SetStatisticsFinalResults(outReportResultList, FundsCurve, ref defaultStatistics);
                    statisticsList.Add(defaultStatistics);
                    SetPriceSeriesChartType(Chart_SeriesType);
                    // Resets zoom so the new data is shown in full.
                    ViewReset();
                }
                
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
            }
            // Placed outside the try so layout resumes even after a failure; on failure the
            // statistics gathered so far are still returned.
            chart1.ResumeLayout(true);
            return statisticsList;
        }

        /// <summary>
        /// Resets the zoom of both axes in the Price area. The scroll bar's zoom-reset button and
        /// Draw both call it.
        /// </summary>
        public void ViewReset()
        {
            chart1.ChartAreas[PriceSeriesName].AxisX.ScaleView.ZoomReset();
            chart1.ChartAreas[PriceSeriesName].AxisY.ScaleView.ZoomReset();
        }

        /// <summary>
        /// Builds a fresh Statistics from the control's current trading parameters on every call,
        /// so changes to those parameters apply only to later calls. Draw names the combined entry
        /// "General" and each strategy entry by its number.
        /// </summary>
        public Statistics getStatistics(string inName)
        {
            return new Statistics(inName, StartDepo, LotType, LotSize, BrokerageType, BrokerageSize, UseOvernightBrokerage,
                    OvernightBrokerageSize, MinimalBrokerageSize, MarginSize, WarrantyProvisionSize, StartDate,
                    FinishDate, OnlyIntradayTrading, SingleDirection, SingleDirectionForecastType);
        }

        public Statistics getStatistics()
        {
            return getStatistics("Default");
        }

        #region Chart zoom
        /// <summary>
        /// Fits the Y axis to the visible X range. Because X is indexed, the view bounds are point
        /// positions, rounded to integers by Convert.ToInt32. The lowest and highest values
        /// dmChartController finds among the Price points in that range are then widened by 15% of
        /// their span on each side. For example, a low of 100 and a high of 120 give a margin of 3
        /// and a Y view from 97 to 123.
        /// </summary>
        private void Chart_Resize()
        {
            try
            {
                // Set minimum.
                int minView = Convert.ToInt32(chart1.ChartAreas[PriceSeriesName].AxisX.ScaleView.ViewMinimum);
                int maxView = Convert.ToInt32(chart1.ChartAreas[PriceSeriesName].AxisX.ScaleView.ViewMaximum);
                double chartMinimum = dmChartController.FindMinPointValue(
                    chart1.Series[PriceSeriesName].Points, minView, maxView);
                double chartMaximum = dmChartController.FindMaxPointValue(
                    chart1.Series[PriceSeriesName].Points, minView, maxView);
                double margin = (chartMaximum - chartMinimum) * 0.15;
                chart1.ChartAreas[PriceSeriesName].AxisY.ScaleView.Zoom(chartMinimum - margin, chartMaximum + margin);
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
            }
        }

        private void chart1_Click(object sender, EventArgs e)
        {
            // A click refits the Y axis to the current X view, for example after scrolling.
            Chart_Resize();
        }

        private void chart1_AxisScrollBarClicked(object sender, ScrollBarEventArgs e)
        {
            // Only the zoom-reset button is handled here; other scroll bar buttons are ignored.
            if (e.ButtonType == ScrollBarButtonType.ZoomReset)
            {
                ViewReset();
            }
        }

        private void chart1_GetToolTipText(object sender, ToolTipEventArgs e)
        {
            try
            {
                // Only Price data points get text from this handler. Strategy points carry their
                // own ToolTip, set in Chart_AddStrategyProfitData.
                if (e.HitTestResult.ChartElementType == ChartElementType.DataPoint)
                {
                    DataPoint point = (DataPoint)e.HitTestResult.Object;
                    if (e.HitTestResult.Series.Equals(chart1.Series[PriceSeriesName]))
                    {
                        // XValue holds the candle date as an OLE Automation date number, which
                        // FromOADate turns back into a DateTime.
                        DateTime time = DateTime.FromOADate(point.XValue);
                        // Y values are read in their bound order, High, Low, Open, Close, while
                        // the text lists Open first.
                        double high = point.YValues[0];
                        double low = point.YValues[1];
                        double open = point.YValues[2];
                        double close = point.YValues[3];
                        e.Text = string.Format("Time: {0}\nOpen: {1}\nHigh: {2}\nLow: {3}\nClose: {4}",
                            time.ToString(), open.ToString(), high.ToString(), low.ToString(), close.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                dmGlobalEventController.NotifyBugs(ex);
            }
        }

        public void ZoomIn()
        {
            try
            {
                double viewMinimum = chart1.ChartAreas[PriceSeriesName].AxisX.ScaleView.ViewMinimum;
                double viewMaximum = chart1.ChartAreas[PriceSeriesName].AxisX.ScaleView.ViewMaximum;
                // Halves the visible width around its centre. For example, a view from 100 to 200
                // has centre 150 and quarter-width 25, giving 125 to 175. Chart_Resize then fits
                // the Y axis.
                int min = Convert.ToInt32((viewMaximum + viewMinimum) / 2 - (viewMaximum - viewMinimum) / 4);
                int max = Convert.ToInt32((viewMaximum + viewMinimum) / 2 + (viewMaximum - viewMinimum) / 4);
                chart1.ChartAreas[PriceSeriesName].AxisX.ScaleView.Zoom(min, max);
                Chart_Resize();
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
            }
        }

        public void ZoomOut()
        {
            try
            {
                double viewMinimum = chart1.ChartAreas[PriceSeriesName].AxisX.ScaleView.ViewMinimum;
                double viewMaximum = chart1.ChartAreas[PriceSeriesName].AxisX.ScaleView.ViewMaximum;
                // Doubles the visible width around its centre. For example, a view from 100 to 200
                // becomes 50 to 250.
                int min = Convert.ToInt32((viewMaximum + viewMinimum) / 2 - (viewMaximum - viewMinimum));
                int max = Convert.ToInt32((viewMaximum + viewMinimum) / 2 + (viewMaximum - viewMinimum));
                chart1.ChartAreas[PriceSeriesName].AxisX.ScaleView.Zoom(min, max);
                Chart_Resize();
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
            }
        }

        /// <summary>
        /// Hide/show funds serie.
        /// </summary>
        /// <param name="inVisible">True to set visible.</param>
        public void ChangeVisibleFunds(bool inVisible)
        {
            try
            {
                // Only toggles visibility. The next Draw re-enables the series through
                // EnableSeries whatever this set.
                chart1.Series[FundsSeriesName].Enabled = inVisible;
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
            }
        }

        /// <summary>
        /// Hide/show price serie.
        /// </summary>
        /// <param name="inVisible">True to set visible.</param>
        public void ChangeVisiblePrice(bool inVisible)
        {
            try
            {
                chart1.Series[PriceSeriesName].Enabled = inVisible;
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
            }
        }
        #endregion

        #region Chart options
        /// <summary>
        /// Copies chart image to clipboard.
        /// </summary>
        public void CopyChart()
        {
            try
            {
                MemoryStream ms = new MemoryStream();
                // The chart is rendered as a BMP into memory, and that image is loaded into a
                // Bitmap for the clipboard.
                chart1.SaveImage(ms, ImageFormat.Bmp);
                Bitmap bmp = new Bitmap(ms);
                Clipboard.SetDataObject(bmp);
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
            }
        }

        /// <summary>
        /// Open save dialog to save chart image.
        /// </summary>
        public void SaveAsChart()
        {
            try
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "Bitmap (*.bmp)|*.bmp" +
                    "|JPEG (*.jpg)|*.jpg" +
                    "|EMF (*.emf)|*.emf" +
                    "|PNG (*.png)|*.png" +
                    "|GIF (*.gif)|*.gif" +
                    "|TIFF (*.tif)|*.tif";
                // FilterIndex is 1-based, so 2 preselects the JPEG entry.
                sfd.FilterIndex = 2;
                sfd.RestoreDirectory = true;
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // The format follows the file name's ending, matched case-insensitively; any
                    // other ending is saved as Bmp.
                    ChartImageFormat ext = ChartImageFormat.Bmp;
                    if (sfd.FileName.EndsWith("bmp", StringComparison.OrdinalIgnoreCase))
                    {
                        ext = ChartImageFormat.Bmp;
                    }
                    else if (sfd.FileName.EndsWith("jpg", StringComparison.OrdinalIgnoreCase))
                    {
                        ext = ChartImageFormat.Jpeg;
                    }
                    else if (sfd.FileName.EndsWith("emf", StringComparison.OrdinalIgnoreCase))
                    {
                        ext = ChartImageFormat.Emf;
                    }
                    else if (sfd.FileName.EndsWith("gif", StringComparison.OrdinalIgnoreCase))
                    {
                        ext = ChartImageFormat.Gif;
                    }
                    else if (sfd.FileName.EndsWith("png", StringComparison.OrdinalIgnoreCase))
                    {
                        ext = ChartImageFormat.Png;
                    }
                    else if (sfd.FileName.EndsWith("tif", StringComparison.OrdinalIgnoreCase))
                    {
                        ext = ChartImageFormat.Tiff;
                    }
                    // The format is chosen from the end of the whole file name. For example,
                    // "chart.PNG" saves as Png, but "chart.jpeg" ends in "peg" and saves as Bmp.
                    chart1.SaveImage(sfd.FileName, ext);
                }
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
            }
        }

        /// <summary>
        /// Open print preview dialog.
        /// </summary>
        public void PrintPreview()
        {
            try
            {
                // The page setup dialog is shown first, then the preview.
                chart1.Printing.PageSetup();
                chart1.Printing.PrintPreview();
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
            }
        }

        /// <summary>
        /// Open print dialog.
        /// </summary>
        public void Print()
        {
            try
            {
                // Passing true shows the print dialog before printing.
                chart1.Printing.Print(true);
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
            }
        }

        /// <summary>
        /// Set new series chart type.
        /// </summary>
        /// <param name="inSeriesType">New chart type.</param>
        public void SetPriceSeriesChartType(SeriesChartType inSeriesType)
        {
            try
            {
                // Wrapped so that a failure while applying the chart type is reported instead of
                // thrown; Draw calls this after binding new data.
                Chart_SeriesType = inSeriesType;
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Set only in the constructor. SetTimeFrameSafe also uses it as a lock object.
        /// </summary>
        public FinanceInstrument FinanceInstrument
        {
            get
            {
                return mFinanceInstrument;
            }
            private set
            {
                mFinanceInstrument = value;
            }
        }

        public TimeFrame TimeFrame
        {
            get
            {
                return mTimeFrame;
            }
            set
            {
                // Strategy series are rebuilt only when the value actually changes; the title
                // update and the event happen on every assignment. Both UI updates go through
                // ThreadSafeWrapper.Wrap.
                TimeFrame before = mTimeFrame;
                mTimeFrame = value;
                if (before != mTimeFrame)
                {
                    ThreadSafeWrapper.Wrap(new ThreadSafeWrapperDelegate(Chart_UpdateStrategySeries));
                }
                ThreadSafeWrapper.Wrap(new ThreadSafeWrapperDelegate(UpdateTitleText));
                NotifyTimeFrameChanged();
            }
        }

        // Set timeframe if available.
        private void SetTimeFrameSafe(TimeFrame inTF)
        {
            List<TimeFrame> FiTF;
            lock (FinanceInstrument)
            {
                FiTF = DataController.SubscriptionObject.getFITF(FinanceInstrument);
                // When the instrument does not offer inTF, the last entry of the list from getFITF
                // is used, found by reversing the list and taking its first item. For example,
                // with M1, M5, H1 and an unavailable inTF, H1 is chosen. An empty list throws at
                // FiTF[0], which SetSettings reports.
                if (FiTF.Contains(inTF))
                {
                    TimeFrame = inTF;
                }
                else
                {
                    FiTF.Reverse();
                    TimeFrame = FiTF[0];
                }
            }
        }

        /// <summary>
        /// Fetched anew on each access for the current instrument and timeframe and never cached.
        /// Chart_AddCandleData, Draw and GetFundsCurve each read it separately.
        /// </summary>
        public List<Strategy> SelectedStrategyList
        {
            get
            {
                return DataController.SubscriptionObject.getAllSelectedStr(FinanceInstrument, TimeFrame);
            }
        }

        /// <summary>
        /// Returns a snapshot copy of the series collection, taken under lock, so that RemoveSeries
        /// can remove items while it iterates.
        /// </summary>
        private List<Series> ActiveSeries
        {
            get
            {
                List<Series> list = new List<Series>();
                lock (chart1.Series)
                {
                    foreach (var item in chart1.Series)
                    {
                        list.Add(item);
                    }
                }
                return list;
            }
        }
        #endregion

        #region getters & setters
        /// <summary>
        /// These trading parameters are plain fields read only by getStatistics, so a change takes
        /// effect on the next Draw.
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                return mStartDate;
            }
            set
            {
                mStartDate = value;
            }
        }

        public DateTime FinishDate
        {
            get
            {
                return mFinishDate;
            }
            set
            {
                mFinishDate = value;
            }
        }

        public double StartDepo
        {
            get
            {
                return mStartDepo;
            }
            set
            {
                mStartDepo = value;
            }
        }

        public LotType LotType
        {
            get
            {
                return mLotType;
            }
            set
            {
                mLotType = value;
            }
        }

        public double LotSize
        {
            get
            {
                return mLotSize;
            }
            set
            {
                mLotSize = value;
            }
        }

        public BrokerageType BrokerageType
        {
            get
            {
                return mBrokerageType;
            }
            set
            {
                mBrokerageType = value;
            }
        }

        public double BrokerageSize
        {
            get
            {
                return mBrokerageSize;
            }
            set
            {
                mBrokerageSize = value;
            }
        }

        public bool UseOvernightBrokerage
        {
            get
            {
                return mUseOvernightBrokerage;
            }
            set
            {
                mUseOvernightBrokerage = value;
            }
        }

        public double OvernightBrokerageSize
        {
            get
            {
                return mOvernightBrokerageSize;
            }
            set
            {
                mOvernightBrokerageSize = value;
            }
        }

        public double MinimalBrokerageSize
        {
            get
            {
                return mMinimalBrokerageSize;
            }
            set
            {
                mMinimalBrokerageSize = value;
            }
        }

        public double MarginSize
        {
            get
            {
                return mMarginSize;
            }
            set
            {
                mMarginSize = value;
            }
        }

        public double WarrantyProvisionSize
        {
            get
            {
                return mWarrantyProvisionSize;
            }
            set
            {
                mWarrantyProvisionSize = value;
            }
        }

        public bool OnlyIntradayTrading
        {
            get
            {
                return mOnlyIntradayTrading;
            }
            set
            {
                mOnlyIntradayTrading = value;
            }
        }

        public bool SingleDirection
        {
            get
            {
                return mSingleDirection;
            }
            set
            {
                mSingleDirection = value;
            }
        }

        /// <summary>
        /// A value of Stop disables direction filtering in Draw, even when SingleDirection is true.
        /// </summary>
        public ForecastType SingleDirectionForecastType
        {
            get
            {
                return mSingleDirectionForecastType;
            }
            set
            {
                mSingleDirectionForecastType = value;
            }
        }

        /// <summary>
        /// Exposes the inner chart for direct access by callers.
        /// </summary>
        public Chart Chart
        {
            get
            {
                return chart1;
            }
        }
        #endregion

        #region private fields
        private FinanceInstrument mFinanceInstrument;
        private TimeFrame mTimeFrame;
        private List<CandleData> mCandleDataList;
        private DateTime mStartDate;
        private DateTime mFinishDate;
        private double mStartDepo;
        private LotType mLotType;
        private double mLotSize;
        private BrokerageType mBrokerageType;
        private double mBrokerageSize;
        private bool mUseOvernightBrokerage;
        private double mOvernightBrokerageSize;
        private double mMinimalBrokerageSize;
        private double mMarginSize;
        private double mWarrantyProvisionSize;
        private bool mOnlyIntradayTrading;
        private bool mSingleDirection;
        private ForecastType mSingleDirectionForecastType;
        #endregion

        #region auto gen
        private IContainer components = null;

        /// <summary>
        /// Disposes the container for designer components; chart1, as a child control, is disposed
        /// by the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the Price chart area with interlaced X bands, a Y axis that does not start from
        /// zero and a secondary Y axis titled Funds. It adds the legend and title by their constant
        /// names, then the Price series as a 4-value Stock series and the Funds series as a
        /// FastLine on the secondary axis. Both series are X-indexed, so points are placed by
        /// position and gaps between dates leave no empty space. It also attaches the Click and
        /// AxisScrollBarClicked handlers.
        /// </summary>
        private void InitializeComponent()
        {
            ChartArea chartArea1 = new ChartArea();
            Legend legend1 = new Legend();
            Series series1 = new Series();
            Series series2 = new Series();
            Title title1 = new Title();
            this.chart1 = new Chart();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.SuspendLayout();
            // 
            // chart1
            // 
            this.chart1.BackColor = Color.FromArgb(211, 223, 240);
            this.chart1.BackGradientStyle = GradientStyle.TopBottom;
            this.chart1.BackSecondaryColor = Color.White;
            this.chart1.BorderlineColor = Color.FromArgb(26, 59, 105);
            this.chart1.BorderlineDashStyle = ChartDashStyle.Solid;
            this.chart1.BorderlineWidth = 2;
            this.chart1.BorderSkin.SkinStyle = BorderSkinStyle.Emboss;
            chartArea1.Area3DStyle.Inclination = 15;
            chartArea1.Area3DStyle.IsRightAngleAxes = false;
            chartArea1.Area3DStyle.Perspective = 10;
            chartArea1.Area3DStyle.Rotation = 10;
            chartArea1.Area3DStyle.WallWidth = 0;
            chartArea1.AxisX.InterlacedColor = Color.LightSteelBlue;
            chartArea1.AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;
            chartArea1.AxisX.IsInterlaced = true;
            chartArea1.AxisX.LabelAutoFitStyle = LabelAutoFitStyles.DecreaseFont;
            chartArea1.AxisX.LabelStyle.Font = new Font("Candara", 8F, FontStyle.Bold);
            chartArea1.AxisX.MajorGrid.LineColor = Color.LightGray;
            chartArea1.AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dash;
            chartArea1.AxisX.ScrollBar.ButtonColor = Color.CornflowerBlue;
            chartArea1.AxisX.ScrollBar.Size = 10D;
            chartArea1.AxisY.IntervalAutoMode = IntervalAutoMode.VariableCount;
            chartArea1.AxisY.IsStartedFromZero = false;
            chartArea1.AxisY.LabelAutoFitStyle = LabelAutoFitStyles.DecreaseFont;
            chartArea1.AxisY.LabelStyle.Font = new Font("Candara", 8F, FontStyle.Bold);
            chartArea1.AxisY.MajorGrid.LineColor = Color.LightGray;
            chartArea1.AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dash;
            chartArea1.AxisY.ScrollBar.ButtonColor = Color.CornflowerBlue;
            chartArea1.AxisY.Title = PriceSeriesName;
            chartArea1.AxisY.TitleFont = new Font("Candara", 12F, FontStyle.Bold);
            chartArea1.AxisY.ToolTip = PriceSeriesName;
            chartArea1.AxisY2.IntervalAutoMode = IntervalAutoMode.VariableCount;
            chartArea1.AxisY2.IsStartedFromZero = false;
            chartArea1.AxisY2.LabelAutoFitStyle = LabelAutoFitStyles.DecreaseFont;
            chartArea1.AxisY2.LabelStyle.Font = new Font("Candara", 8F, FontStyle.Bold);
            chartArea1.AxisY2.MajorGrid.Enabled = false;
            chartArea1.AxisY2.MajorGrid.LineDashStyle = ChartDashStyle.NotSet;
            chartArea1.AxisY2.Title = FundsSeriesName;
            chartArea1.AxisY2.TitleFont = new Font("Candara", 12F, FontStyle.Bold);
            chartArea1.AxisY2.ToolTip = FundsSeriesName;
            chartArea1.BackColor = Color.FromArgb(64, 165, 191, 228);
            chartArea1.BackGradientStyle = GradientStyle.TopBottom;
            chartArea1.BackSecondaryColor = Color.White;
            chartArea1.BorderColor = Color.FromArgb(64, 64, 64, 64);
            chartArea1.BorderDashStyle = ChartDashStyle.Solid;
            chartArea1.CursorX.LineColor = Color.Gray;
            chartArea1.Name = PriceSeriesName;
            chartArea1.ShadowColor = Color.Transparent;
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.Dock = DockStyle.Fill;
            legend1.Alignment = StringAlignment.Far;
            legend1.BackColor = Color.Transparent;
            legend1.DockedToChartArea = PriceSeriesName;
            legend1.Font = new Font("Candara", 8F, FontStyle.Bold);
            legend1.IsTextAutoFit = false;
            legend1.LegendStyle = LegendStyle.Column;
            legend1.Name = LegendName;
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new Point(0, 0);
            this.chart1.Name = "chart1";
            this.chart1.Palette = ChartColorPalette.Chocolate;
            series1.BorderColor = Color.FromArgb(180, 26, 59, 105);
            series1.ChartArea = PriceSeriesName;
            series1.ChartType = SeriesChartType.Stock;
            series1.Color = Color.DimGray;
            series1.CustomProperties = "PointWidth=0.8";
            series1.IsXValueIndexed = true;
            series1.Legend = LegendName;
            series1.Name = PriceSeriesName;
            series1.XValueType = ChartValueType.DateTime;
            series1.YValuesPerPoint = 4;
            series2.BorderColor = Color.FromArgb(180, 26, 59, 105);
            series2.BorderWidth = 2;
            series2.ChartArea = PriceSeriesName;
            series2.ChartType = SeriesChartType.FastLine;
            series2.Color = Color.Maroon;
            series2.IsXValueIndexed = true;
            series2.Legend = LegendName;
            series2.Name = FundsSeriesName;
            series2.XValueType = ChartValueType.DateTime;
            series2.YAxisType = AxisType.Secondary;
            this.chart1.Series.Add(series1);
            this.chart1.Series.Add(series2);
            this.chart1.Size = new Size(669, 356);
            this.chart1.TabIndex = 1;
            this.chart1.Text = "chart1";
            title1.Alignment = ContentAlignment.TopCenter;
            title1.Font = new Font("Candara", 12F, FontStyle.Bold);
            title1.ForeColor = SystemColors.ActiveCaption;
            title1.Name = TopTitleName;
            title1.ShadowOffset = 1;
            title1.Text = "title1";
            title1.TextStyle = TextStyle.Shadow;
            this.chart1.Titles.Add(title1);
            this.chart1.AxisScrollBarClicked += new EventHandler<ScrollBarEventArgs>(chart1_AxisScrollBarClicked);
            this.chart1.Click += new EventHandler(chart1_Click);
            // 
            // dmChart
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.chart1);
            this.Name = "dmChart";
            this.Size = new Size(669, 356);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.ResumeLayout(false);
        }

        private Chart chart1;
        #endregion
    }
}
