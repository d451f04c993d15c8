/*
 * Static helpers that backtest trading forecasts over candle series and support the rest of the
 * program with cost maths, exchange-session times, user hashing, settings files, links, language
 * mapping and text edits. In the backtest path, MixCandlesForecasts attaches forecasts to candles,
 * and GetProfitCurve walks the candles to build an equity curve and a list of ReportResult orders.
 * It uses CloseSpecifiedOrder, UpdateBrokerage and GetVolume along the way, and
 * SetStatisticsFinalResults then turns the output into summary figures. GetPeriodicallyStatistics
 * repeats that chain for each time window. The only shared state is a forecast list and a
 * Subscription, both created lazily on first access. Many methods catch exceptions and hand them
 * to dmGlobalEventController.NotifyBugs, returning partial or empty results instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Globalization;
using System.Diagnostics;
using renritia.Components;
using renritia.Components.Analytics;
using renritia.Components.Order;
using renritia.Components.Settings;
using renritia.Components.Store;
using renritia.Components.Trade;
using renritia.Components.Trade.Exchange;
using static renritia.Components.Trade.Exchange.ExchangeSchedule;
using renritia.Components.Trade.Offers;
using renritia.Components.User;
using renritia.Interfaces;
using renritia.Parameters;
using renritia.Cryptography;
using renritia.Cryptography.Password;
using renritia.Utilities;

namespace renritia.Controllers
{
    /// <summary>
    /// Every member is static, so the two cached objects below are shared by all callers in the
    /// process.
    /// </summary>
    public static class DataController
    {
        #region Folders

        public const string histFolder = "history";
        public const string helpFolder = "help";
        public const string reportFolder = "reports";
        public const string soundsFolder = "sounds";
        public const string feedsFolder = "feeds";
        public const string lessonsFolder = "lessons";
        /// <summary>
        /// These three account values are passed unchanged both to dmUserList.LoadUserList and to
        /// dmUser.SavePass, so loading and saving receive the same folder and file arguments.
        /// </summary>
        public const string accountFolder = @"accounts";
        public const string accountConfigFolder = @"config";
        public const string accountConfigFileName = "default";

        #endregion

        /// <summary>
        /// Stays null until the ForecastList getter first runs; code inside this class reaches it
        /// directly only after that getter has created it.
        /// </summary>
        private static List<Forecast> _forecastList;
        private static string _financeData;
        /// <summary>
        /// Created on first access through SubscriptionObject and then reused by cost computation,
        /// period statistics and market-type lookup.
        /// </summary>
        private static Subscription _subsObject;
        private static mAuthEventArgs _authEventArgs;

        /// <summary>
        /// Выделение уникальных точек из истории прогнозов.
        /// </summary>
        public static List<Forecast> GetDisctinctForecastHistory(List<Forecast> inForecastHistoryList)
        {
            // Keeps only the points where a strategy's cue changes from one item to the next. For
            // example, one strategy with cues Buy, Buy, Sell, Sell, Stop yields the third and
            // fifth items. The first item, and the first item of each new strategy run, is never
            // returned.
            List<Forecast> returnResult = new List<Forecast>();
            try
            {
                // An empty or one-item list returns an empty result. A null list throws inside the
                // try, so the error is reported and the empty result is returned.
                if (inForecastHistoryList.Count > 1)
                {
                    // Tracks the strategy of the current run, so cue changes are compared only
                    // between neighbours that share a strategy.
                    int prevStrategy = inForecastHistoryList[0].Strategy;
                    for (int i = 0; i < inForecastHistoryList.Count - 1; i++)
                    {
                        if (inForecastHistoryList[i + 1].Strategy == prevStrategy)
                        {
                            if (inForecastHistoryList[i].Cue != inForecastHistoryList[i + 1].Cue)
                            {
                                returnResult.Add(inForecastHistoryList[i + 1]);
                            }
                        }
                        else
                        {
                            // When the strategy changes, the run restarts at this item and the
                            // item itself is not added, because it has no earlier cue in its own
                            // run to differ from.
                            prevStrategy = inForecastHistoryList[i + 1].Strategy;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are reported and not rethrown, so callers may get a partly filled
                // list.
                dmGlobalEventController.NotifyBugs(ex);
            }

            return returnResult;
        }

        /// <summary>
        /// Filtering of forecasts by date
        /// </summary>
        public static List<Forecast> FilterForecastsByDate(List<Forecast> inForecastHistoryList, DateTime inStartDate)
        {
            // The start date is inclusive: a forecast whose ActualDate equals inStartDate is kept.
            return inForecastHistoryList.FindAll(item => item.ActualDate >= inStartDate);
        }

        #region data read&write functions

        /// <summary>
        /// Retrieve file path depend on folders and file name.
        /// </summary>
        public static string getSettingsFilePath(string inSettingsDirectory, string inSettingsFile, string inSettingsExtension)
        {
            // Builds "<current directory>\dir\file.ext" with hard-coded backslashes, so the result
            // depends on the process working directory at the time of the call.
            string res = String.Format(@"{0}\{1}\{2}.{3}", Directory.GetCurrentDirectory(), inSettingsDirectory, inSettingsFile, inSettingsExtension);
            
            return res;
        }

        /// <summary>
        /// Physical storing of specified File
        /// </summary>
        /// <param name="inSettings">Properties to be stored</param>
        /// <param name="inSettingsDirectory">Folder, where final file will locate</param>
        /// <param name="inSettingsFile">Filename</param>
        /// <param name="inSettingsExtension">Extension</param>
        public static void SaveSettingsData(ImSettings inSettings, string inSettingsDirectory, string inSettingsFile, string inSettingsExtension)
        {
            try
            {
                // The folder is created first so that the settings manager has an existing
                // directory to write the file into.
                CreateFolderIfNeed(inSettingsDirectory);
                mSettingsManager _sm = new mSettingsManager(inSettings, new mStoreXMLStrategy(), getSettingsFilePath(inSettingsDirectory, inSettingsFile, inSettingsExtension));
                _sm.Save();
            }
            catch (Exception ex)
            {
                // Save failures are only reported, so a caller cannot tell from this method
                // whether the file was written.
                dmGlobalEventController.NotifyBugs(ex);
            }
        }

        #endregion

        #region data properties

        /// <summary>
        /// Возвращает список прогнозов основной стратегии.
        /// </summary>
        public static List<Forecast> ForecastList
        {
            get
            {
                // Lazy creation guarantees that the getter never returns null.
                if (_forecastList == null)
                {
                    _forecastList = new List<Forecast>();
                }
                return _forecastList;
            }
        }

        /// <summary>
        /// Устанавливает список прогнозов основной стратегии.
        /// </summary>
        public static void SetForecastList(List<Forecast> inForecastList)
        {
            // Going through the getter first makes sure _forecastList exists before AddRange. The
            // same list instance is refilled rather than replaced, so references taken earlier
            // from ForecastList see the new contents. A null argument makes AddRange throw after
            // the list has already been cleared.
            ForecastList.Clear();
            _forecastList.AddRange(inForecastList);
        }

        public static Subscription SubscriptionObject
        {
            get
            {
                // A new Subscription is created only once; every later call returns the same
                // object.
                if (_subsObject == null)
                {
                    _subsObject = new Subscription();
                }

                return _subsObject;
            }
        }

        #endregion

        /// <summary>
        /// Фильтрация списка аналитик по дате окончания
        /// </summary>
        public static List<AnalyticsHistoryItem> getFutureAnalyticsInfo(List<AnalyticsHistoryItem> inAnalyticsList)
        {
            // Compares against the local DateTime.Now, and the test is strict: an item finishing
            // exactly now is dropped.
            return inAnalyticsList.FindAll(item => (item.FinishDate > DateTime.Now));
        }

        /// <summary>
        /// Добавление продолжительности к дате
        /// </summary>
        public static DateTime AddDuration(DateTime inDate, Duration inDuration)
        {
            switch (inDuration)
            {
                // AddMonths clamps to the end of the target month, so a date on day 31 plus three
                // months can land on day 30 or earlier.
                case Duration.Month_3:
                    return inDate.AddMonths(3);

                case Duration.Month_6:
                    return inDate.AddMonths(6);

                case Duration.Month_12:
                    return inDate.AddMonths(12);

                // Any Duration value not listed above, including one-month values, adds a single
                // month.
                default:
                    return inDate.AddMonths(1);
            }
        }

        public static double getAnalyticsOrderSum(List<simpleSignalOrderItem> inOrderItemList)
        {
            double res = 0;
            inOrderItemList.ForEach(delegate(simpleSignalOrderItem order){
                // Each order is priced by the shared Subscription from its strategy, duration and
                // SMS flag. An empty list gives 0.
                res += DataController.SubscriptionObject.ComputeCost(order.Strategy, order.Duration, order.SmsInforming);
            });

            return res;
        }

        public static List<CandleData> MixCandlesForecastsFast(List<Candle> inCandleList, List<Forecast> inForecastList)
        {
            List<CandleData> _res = new List<CandleData>();
            // Pairs candles and forecasts by index, so both lists must be in the same order. If
            // the forecast list is shorter, the index error for that candle is caught and the
            // candle is left out of the result.
            for (int i = 0; i < inCandleList.Count; i++)
            {
                try{
                    CandleData cd = new CandleData();
                    inCandleList[i].CopyTo(cd);
                    // Exactly one forecast is appended per candle, unlike MixCandlesForecasts,
                    // which matches by date.
                    cd.ForecastList.Add(inForecastList[i]);
                    _res.Add(cd);
                }
                catch (Exception ex)
                {
                    dmGlobalEventController.NotifyBugs(ex);
                }
            }
            return _res;
        }

        /// <summary>
        /// Интеграция списка котировок: в котировки добавляются соответствующие им прогнозы (по времени)
        /// </summary>
        public static List<CandleData> MixCandlesForecasts(List<Candle> inCandleList, List<Forecast> inForecastList)
        {
            List<CandleData> res = new List<CandleData>();

            inCandleList.ForEach(delegate(Candle c)
            {
                try
                {
                    CandleData inCandleData = new CandleData();
                    c.CopyTo(inCandleData);
                    // Only forecasts whose ActualDate equals the candle date exactly are attached;
                    // a candle with no match gets an empty list. Each candle scans the whole
                    // forecast list.
                    inCandleData.ForecastList = inForecastList.FindAll(delegate(Forecast items) { return (items.ActualDate == c.Date); });
                    res.Add(inCandleData);
                }
                catch (Exception ex)
                {
                    dmGlobalEventController.NotifyBugs(ex);
                }
            });
            return res;
        }

        /// <summary>
        /// Computing final profit
        /// </summary>
        public static double GetFinalProfit(List<ReportResult> inReportResultList)
        {
            double res = 0;
            inReportResultList.ForEach(delegate(ReportResult rr) { res += rr.Profit; });
            
            return res;
        }

        public static double GetFinalVolume(List<ReportResult> inReportResultList)
        {
            double res = 0;
            // Traded volume is summed as opening price times lot for every result, open or closed.
            inReportResultList.ForEach(delegate(ReportResult rr) { res += (rr.OpenPrice * rr.Lot); });

            return res;
        }

        /// <summary>
        /// Computes approximate volume value in futures contracts
        /// </summary>
        public static double GetFinalMarketVolume(List<CandleData> inCandleDataList, FinanceInstrument inFI)
        {
            double res = 0;

            inCandleDataList.ForEach(delegate(CandleData cd)
            {
                // Volume is multiplied by a weighted price with weights 0.35 on open, 0.35 on
                // close and 0.15 each on high and low, which add up to 1. For example, O=100,
                // C=102, H=105 and L=99 give 70.7 + 30.6 = 101.3, so a volume of 1000 adds 101300.
                res += cd.Volume * ((cd.Open + cd.Close)*0.35 + 0.15 * (cd.High + cd.Low));
            });

            return res;
        }

        public static double GetFinalBrokerage(List<ReportResult> inReportResultList)
        {
            double res = 0;

            inReportResultList.ForEach(delegate(ReportResult rr) { res += rr.Brokerage; });

            return res;
        }

        public static double GetFinalMargin(List<ReportResult> inReportResultList)
        {
            double res = 0;

            inReportResultList.ForEach(delegate(ReportResult rr) { res += rr.Margin; });

            return res;
        }

        /// <summary>
        /// Получение "кривой капитала" на основании данных о котировках
        /// </summary>
        /// <param name="inCandleDataList">Список данных</param>
        /// <param name="inStrategyNumber">Номер стратегии</param>
        /// <param name="inFinanceInstrument">Финансовый инструмент</param>
        /// <param name="inStatistics">Свойства статистики</param>
        /// <param name="outProfitCurve">"Кривая капитала"</param>
        public static void GetProfitCurve(
            List<CandleData> inCandleDataList, int inStrategyNumber, FinanceInstrument inFinanceInstrument, Statistics inStatistics,
            out List<double> outProfitCurve, out List<ReportResult> outReportList)
        {
            // Volume is the size of the position currently held. overnight accumulates margin
            // interest for that position. lastBrokerage is the brokerage accrued today,
            // lastOvernightBrokerage is the most recent single brokerage charge, and overnightBrok
            // is the overnight-rate charge for that same trade. Margin is the running equity,
            // which starts from the deposit.
            double Volume = 0, overnight = 0, lastBrokerage = 0, overnightBrok = 0, lastOvernightBrokerage = 0,
                   Margin = 0, currentMargin = 0;
            ForecastType prevForecast = ForecastType.Stop;
            outProfitCurve = new List<double>();
            outReportList = new List<ReportResult>();
            
            try
            {
                Margin = 0;
                overnight = 0;
                lastBrokerage = 0;
                overnightBrok = 0;
                lastOvernightBrokerage = 0;

                Margin = inStatistics.Depo;

                // Two starting points are added. With one point appended per loop pass and the
                // last point removed at the end, n candles give an n-point curve; for example, 5
                // candles give 2 + 4 - 1 = 5 points.
                outProfitCurve.Add(Math.Round(Margin, 2));
                outProfitCurve.Add(Math.Round(Margin, 2));
                
                // The loop starts at 1 because each step needs the previous candle, whose forecast
                // decides what is held from the current open.
                for (int i = 1; i < inCandleDataList.Count; ++i)
                {
                    bool isLastDate = (i == (inCandleDataList.Count - 1)),
                         inDayInterval;
                    CandleData cdCurrent = inCandleDataList[i],
                               cdPrevious = inCandleDataList[i - 1],
                               cdNext = new CandleData();
                    if (!isLastDate)
                    {
                        cdNext = inCandleDataList[i + 1];
                    }

                    // A new trading day starts whenever IsTheSameDate reports that the previous
                    // and current candles differ. That triggers daily interest, brokerage
                    // settlement and, in intraday mode, a forced close.
                    inDayInterval = (!cdPrevious.IsTheSameDate(cdCurrent));

                    // Each candle's own forecast is traded on the next candle: the cue is read
                    // from the previous candle and applied from the current open. If the previous
                    // candle has no forecast for this strategy, the cue is taken as Stop.
                    ForecastType currentForecast = cdPrevious.ForecastList.Find(delegate(Forecast fcItem) { return (fcItem.Strategy == inStrategyNumber); })?.Cue ?? ForecastType.Stop;

                    // Costs are charged to equity only here, at a day change or on the last
                    // candle, and not at each trade.
                    if (inDayInterval || isLastDate)
                    {
                        // сначала вычисляем % за маржу, затем стираем предыдущий ГБП за текущий день (мы только что начали торговать)
                        if (prevForecast == ForecastType.Sell && inStatistics.Margin != 0)
                        {
                            // A short position held over the boundary pays one day of annual
                            // margin interest on the previous close times the held volume. The
                            // amount is also added to overnight, which becomes the Margin of the
                            // order when it closes.
                            currentMargin = CalcIntervalMargin(inStatistics.Margin, cdPrevious.Close, Volume);
                            overnight += currentMargin;
                            Margin -= currentMargin;
                        }
                        if (prevForecast != ForecastType.Stop && inStatistics.UseOvernightBrokerage && !inStatistics.OnlyIntradayTrading)
                        {
                            // A held position that carries overnight swaps the last trade's
                            // regular charge for the overnight one. For example, a day total of 10
                            // made of two 5s with an overnight charge of 8 deducts 10 + 8 - 5 =
                            // 13.
                            Margin -= lastBrokerage + overnightBrok - lastOvernightBrokerage;
                        }
                        else
                        {
                            Margin -= lastBrokerage;
                        }
                            
                        // Resetting here keeps charges from one day from being deducted again on
                        // the next boundary.
                        lastBrokerage = 0;
                        lastOvernightBrokerage = 0;
                        overnightBrok = 0;
                    }
                    
                    // In intraday-only mode a new day forces the position closed at the previous
                    // candle's close, and the last candle always does. The comparison with false
                    // simply means a day change took place.
                    if ((inStatistics.OnlyIntradayTrading && inDayInterval!=false) || isLastDate)
                    {
                        if (CloseSpecifiedOrder(outReportList, cdPrevious.Date, cdPrevious.Close, inStatistics, inFinanceInstrument, overnight))
                        {
                            UpdateBrokerage(inStatistics, Volume, cdPrevious.Close, inFinanceInstrument.Lot, ref lastBrokerage, ref lastOvernightBrokerage, ref overnightBrok);
                        }

                        // Setting Stop here means a non-Stop cue on this candle opens a fresh
                        // position below, even if it matches the cue that was just closed.
                        prevForecast = ForecastType.Stop;
                        
                        overnight = 0;
                    }
                    else if (currentForecast != prevForecast)
                    {
                        // When the cue changes, the old position is closed at the current open,
                        // and the brokerage for that close is accrued with the volume that was
                        // held.
                        if (CloseSpecifiedOrder(outReportList, cdCurrent.Date, cdCurrent.Open, inStatistics, inFinanceInstrument, overnight))
                        {
                            UpdateBrokerage(inStatistics, Volume, cdCurrent.Open, inFinanceInstrument.Lot, ref lastBrokerage, ref lastOvernightBrokerage, ref overnightBrok);
                        }
                        overnight = 0;
                    }

                    // A new order opens only on a change to Buy or Sell. A repeated cue keeps the
                    // existing order and its volume.
                    if (currentForecast != ForecastType.Stop && currentForecast != prevForecast)
                    {
                        // The size is based on the equity at this moment, so in percent lot mode
                        // it grows and shrinks with the curve.
                        Volume = GetVolume(inStatistics.Lot, Margin, cdCurrent.Open, inStatistics.LotKind, inFinanceInstrument.Lot, inStatistics.WarrantyProvision);
                        ReportResult rr = new ReportResult(inStrategyNumber, cdCurrent.Date, cdCurrent.Open, Volume, 
                            inStatistics.BrokerageType, 0, 0, inStatistics.WarrantyProvision, currentForecast);
                        outReportList.Add(rr);

                        UpdateBrokerage(inStatistics, Volume, cdCurrent.Open, inFinanceInstrument.Lot, ref lastBrokerage, ref lastOvernightBrokerage, ref overnightBrok);
                    }

                    double interval = 0;
                    // Because && binds tighter than ||, this reads as (intraday and the next
                    // candle is on another day) or last candle. cdNext is an empty CandleData on
                    // the last candle, and this branch keeps its prices out of the calculation.
                    if (inStatistics.OnlyIntradayTrading && !cdCurrent.IsTheSameDate(cdNext) || isLastDate)
                    {
                        // The cue's integer value multiplies the price move to give the direction.
                        // Price move divided by PriceTick times PriceTickCost turns price into
                        // money. For example, a move of 0.5 with tick 0.01, tick cost 1 and volume
                        // 10 gives 500. At a session end the gain runs from open to close of the
                        // current candle.
                        interval = ((int)currentForecast) * (cdCurrent.Close - cdCurrent.Open) * Volume * inFinanceInstrument.PriceTickCost / inFinanceInstrument.PriceTick;
                    }
                    else
                    {
                        // Otherwise the position is marked from this candle's open to the next
                        // candle's open, which is where a changed cue would act.
                        interval = ((int)currentForecast) * (cdNext.Open - cdCurrent.Open) * Volume * inFinanceInstrument.PriceTickCost / inFinanceInstrument.PriceTick;
                    }
                
                    // Only the interval is rounded before it is added; costs were subtracted
                    // earlier, without rounding here.
                    Margin = Margin + Math.Round(interval, 2);
                    outProfitCurve.Add(Math.Round(Margin, 2));
                    prevForecast = currentForecast;
                }
            }
            catch (Exception ex)
            {
                dmGlobalEventController.NotifyBugs(ex);
            }

            // Removes the extra point so that the curve length equals the candle count.
            outProfitCurve.RemoveAt(outProfitCurve.Count - 1);
        }

        public static void GetProfitCurveWithOffers(List<CandleData> inCandleDataList, int inStrategyNumber, FinanceInstrument inFinanceInstrument, Statistics inStatistics,
            out List<double> outProfitCurve, out List<ReportResult> outReportList)
        {
            double overnight = 0, lastBrokerage = 0, overnightBrok = 0, lastOvernightBrokerage = 0,
                   Margin = 0, currentMargin = 0;
            outProfitCurve = new List<double>();
            outReportList = new List<ReportResult>();

            try
            {
                Margin = 0;
                overnight = 0;
                lastBrokerage = 0;
                overnightBrok = 0;
                lastOvernightBrokerage = 0;

                Margin = inStatistics.Depo;
                outProfitCurve.Add(Math.Round(Margin, 2));
                outProfitCurve.Add(Math.Round(Margin, 2));
                
                // Starts at 2 because the forecast from two candles back, prevForecast, supplies
                // the volume that is held across the previous candle.
                for (int i = 2; i < inCandleDataList.Count; ++i)
                {
                    bool isLastDate = (i == (inCandleDataList.Count - 1)),
                         inDayInterval;
                    CandleData cdPreprevious = inCandleDataList[i - 2],
                               cdPrevious = inCandleDataList[i - 1],
                               cdCurrent = inCandleDataList[i],
                               cdNext = new CandleData();
                    if (!isLastDate)
                    {
                        cdNext = inCandleDataList[i + 1];
                    }

                    // The day boundary is tested one step earlier than in GetProfitCurve, between
                    // the candles two back and one back.
                    inDayInterval = (!cdPreprevious.IsTheSameDate(cdPrevious));
                    
                    // A candle with no limit forecast of this strategy counts as Stop, with no
                    // volume and no offers.
                    LimitForecast prevForecast = (cdPreprevious.ForecastList.Find(
                        delegate(Forecast fcItem) { return (fcItem.Strategy == inStrategyNumber); }) as LimitForecast) ?? new LimitForecast(inStrategyNumber);
                    LimitForecast currentForecast = (cdPrevious.ForecastList.Find(
                        delegate(Forecast fcItem) { return (fcItem.Strategy == inStrategyNumber); }) as LimitForecast) ?? new LimitForecast(inStrategyNumber);
                    LimitForecast nextForecast = (cdCurrent.ForecastList.Find(
                        delegate(Forecast fcItem) { return (fcItem.Strategy == inStrategyNumber); }) as LimitForecast) ?? new LimitForecast(inStrategyNumber);

                    // Each forecast's offers are executed against the candle that follows it, the
                    // same one-candle lag GetProfitCurve uses. On the last step nextForecast runs
                    // against an empty CandleData.
                    prevForecast.ExecuteAllOffers(cdPrevious);
                    currentForecast.ExecuteAllOffers(cdCurrent);
                    nextForecast.ExecuteAllOffers(cdNext);
                
                    if (inDayInterval || isLastDate)
                    {
                        // сначала вычисляем % за маржу, затем стираем предыдущий ГБП за текущий день (мы только что начали торговать)
                        if (currentForecast.Cue == ForecastType.Sell && inStatistics.Margin != 0)
                        {
                            // The interest volume comes from the offers of prevForecast that were
                            // actually executed, scaled by the statistics lot and passed through
                            // GetVolume with the current equity.
                            currentMargin = CalcIntervalMargin(inStatistics.Margin, cdPrevious.Close, GetVolume(inStatistics.Lot * prevForecast.GetExecutedVolume(), Margin, cdPrevious.Close, inStatistics.LotKind, inFinanceInstrument.Lot, inStatistics.WarrantyProvision));
                            overnight += currentMargin;
                            Margin -= currentMargin;
                        }
                        // Unlike GetProfitCurve, this deducts the overnight adjustment without
                        // first checking whether a position was held.
                        if (inStatistics.UseOvernightBrokerage && !inStatistics.OnlyIntradayTrading)
                        {
                            Margin -= lastBrokerage + overnightBrok - lastOvernightBrokerage;
                        }
                        else
                        {
                            Margin -= lastBrokerage;
                        }
                        
                        lastBrokerage = 0;
                        lastOvernightBrokerage = 0;
                        overnightBrok = 0;
                    }

                    // The gain is the held volume times the instrument lot times the
                    // tick-converted move of the previous candle. It runs from open to close at a
                    // session end or on the last candle, and from open to the current open
                    // otherwise.
                    int Abs_Volume = prevForecast.Volume;
                    double interval = (inStatistics.OnlyIntradayTrading && !cdCurrent.IsTheSameDate(cdNext) || isLastDate) ?
                        ((cdPrevious.Close - cdPrevious.Open) * Abs_Volume * inFinanceInstrument.Lot * inFinanceInstrument.PriceTickCost / inFinanceInstrument.PriceTick)
                        :
                        ((cdCurrent.Open - cdPrevious.Open) * Abs_Volume * inFinanceInstrument.Lot * inFinanceInstrument.PriceTickCost / inFinanceInstrument.PriceTick);
                
                    Margin = Margin + Math.Round(interval, 2);

                    // Each executed offer closes or opens orders through ExecuteOrderListByOffer,
                    // and equity is then moved by the gap between the fill price and the previous
                    // open for that offer's volume.
                    foreach(aOffer offer in prevForecast.OfferList.FindAll(item => item.IsExecuted))
                    {
                        ExecuteOrderListByOffer(ref outReportList, offer, inStatistics, inFinanceInstrument, overnight, Margin, inStrategyNumber, ref lastBrokerage, ref lastOvernightBrokerage, ref overnightBrok);
                        Margin = Margin + (offer.ExcutedPrice - cdPrevious.Open) * GetVolume(inStatistics.Lot * offer.Volume, Margin, offer.ExcutedPrice, inStatistics.LotKind, inFinanceInstrument.Lot, inStatistics.WarrantyProvision) * inFinanceInstrument.PriceTickCost / inFinanceInstrument.PriceTick;
                        Abs_Volume += offer.GetDirectVolume();
                    }

                    outProfitCurve.Add(Math.Round(Margin, 2));
                }
            }
            catch (Exception ex)
            {
                dmGlobalEventController.NotifyBugs(ex);
            }

            // n candles give 2 + (n - 2) - 1 = n - 1 points when n is at least 2, and 1 point when
            // n is smaller.
            outProfitCurve.RemoveAt(outProfitCurve.Count - 1);
        }
        /// <summary>
        /// Разделение списка котировок на группы и последующее получение статистики для каждой из групп
        /// </summary>
        /// <param name="inCandleDataList">Список котировок</param>
        /// <param name="inStrategyNumber">Номер стратегии, для которой требуется выделить список прогнозов</param>
        /// <param name="inFrequency">Размер групп выделения</param>
        /// <param name="inStatistics">Свойства статистики</param>
        /// <param name="outStatisticsList">Результаты</param>
        public static void GetPeriodicallyStatistics(List<CandleData> inCandleDataList, int inStrategyNumber, StatisticsFrequency inFrequency,
                                                     Statistics inStatistics, out List<Statistics> outStatisticsList)
        {
            outStatisticsList = new List<Statistics>();
            // An empty candle list returns an empty result without touching the subscription.
            if (inCandleDataList.Count == 0)
            {
                return;
            }
            try
            {
                List<CandleData> currentPeriodList = new List<CandleData>();
                DateTime currentStartDate = inCandleDataList[0].Date;
                // The instrument is cloned once from the subscribed strategy and used for every
                // period. The call throws inside the try if the subscription has no such strategy,
                // and then the list stays empty.
                FinanceInstrument currentFinanceInstrument = SubscriptionObject.getStrategy(inStrategyNumber).fn.Clone();
                // Each pass takes the candles from currentStartDate up to, but not including,
                // start plus one frequency span. The loop stops at the first window holding fewer
                // than two candles, since a one-candle curve would have no interval.
                while ((currentPeriodList = DataController.GetNextPeriodByFrequency(inCandleDataList, inFrequency, currentStartDate, out DateTime currentFinishPeriod)).Count > 1)
                {
                    Statistics currentStatistics = inStatistics.Clone();
                    currentStatistics.StartPeriod = currentStartDate;
                    // Every candle in the window is earlier than currentFinishPeriod, so this
                    // always resolves to the date of the window's last candle.
                    currentStatistics.EndPeriod = (currentFinishPeriod < currentPeriodList[currentPeriodList.Count - 1].Date) ? currentFinishPeriod : currentPeriodList[currentPeriodList.Count - 1].Date;
                    List<double> outProfitCurve = null;
                    List<ReportResult> outReportList = null;
                            
                    // Each period starts again from the original deposit because inStatistics is
                    // cloned. The period's report list is therefore independent of the other
                    // periods.
                    GetProfitCurve(currentPeriodList, inStrategyNumber, currentFinanceInstrument, currentStatistics, out outProfitCurve, out outReportList);

                    SetStatisticsFinalResults(outReportList, outProfitCurve, ref currentStatistics);

                    currentStatistics.MarketVolume = GetFinalMarketVolume(currentPeriodList, currentFinanceInstrument);

                    currentPeriodList = null;

                    // The next window starts at the last candle date of this one, inclusively, so
                    // that candle is also the first candle of the next period.
                    currentStartDate = currentStatistics.EndPeriod;
                    outStatisticsList.Add(currentStatistics);
                }
            }
            catch (Exception ex)
            {
                dmGlobalEventController.NotifyBugs(ex);
            }
        }

        public static List<CandleData> GetNextPeriodByFrequency(List<CandleData> inCandleDataList, StatisticsFrequency inFrequency, DateTime inStartDate, out DateTime outFinishDate)
        {
            // The end is copied to a local because an out parameter cannot be captured by the
            // lambda below.
            outFinishDate = inStartDate.Add(ConvertFrequencyToTimeSpan(inFrequency));
            DateTime _finishDate = outFinishDate;
            return inCandleDataList.FindAll(item => ((item.Date >= inStartDate) && (item.Date < _finishDate)));
        }

        public static TimeSpan ConvertFrequencyToTimeSpan(StatisticsFrequency inFrequency)
        {
            switch (inFrequency)
            {
                case StatisticsFrequency.Weekly:
                    return TimeSpan.FromDays(7);

                case StatisticsFrequency.Monthly:
                    // Months and quarters are fixed day counts, so windows drift against calendar
                    // month boundaries.
                    return TimeSpan.FromDays(30);

                case StatisticsFrequency.Quarterly:
                    return TimeSpan.FromDays(90);

                case StatisticsFrequency.Yearly:
                default:
                    return TimeSpan.FromDays(365);
            }
        }

        public static void SetStatisticsFinalResults(List<ReportResult> inFinalReport, List<double> inFundsCurve, ref Statistics inStatistics)
        {
            // CueCount includes every order, including those still open.
            inStatistics.CueCount = inFinalReport.Count;
                    
            // A win must be closed, meaning its CloseDate is set, and have a profit of zero or
            // more, so a break-even trade counts as a win.
            inStatistics.WinCueCount = inFinalReport.FindAll(delegate(ReportResult rrItem) { return ((rrItem.Profit >= 0) && (rrItem.CloseDate != DateTime.MinValue)); }).Count;
                    
            // Collects the distinct ExpertNumber values; the total profit is split among them
            // below.
            List<int> uniqueItems = new List<int>();
            inFinalReport.ForEach(delegate(ReportResult item)
            {
                if (!uniqueItems.Contains(item.ExpertNumber))
                { uniqueItems.Add(item.ExpertNumber); }
            });
            
            // Depo is overwritten with the total profit per distinct expert. With an empty report
            // this is 0.0 / 0 and gives NaN.
            inStatistics.Depo = Math.Round(DataController.GetFinalProfit(inFinalReport) / uniqueItems.Count, 2);
                    
            double tempSumForAverageProfit = 0,
                   tempSumForAverageLoss = 0;
            foreach (ReportResult rr in inFinalReport)
            {
                if (rr.Profit >= 0)
                {
                    tempSumForAverageProfit += Math.Abs(rr.Profit);
                }
                else
                {
                    tempSumForAverageLoss += Math.Abs((-1) * rr.Profit);
                }
            }
            
            // With no wins this divides by zero and gives NaN or infinity rather than throwing,
            // since the operands are doubles.
            inStatistics.AverageProfit = Math.Round(tempSumForAverageProfit / inStatistics.WinCueCount, 2);
            inStatistics.AverageLoss = Math.Round(tempSumForAverageLoss / Convert.ToDouble(inStatistics.CueCount - inStatistics.WinCueCount), 2);
            // Counts years as the year difference plus the day-of-year difference over 365. For
            // example, start day 300 and end day 100 two years later give 2 - 0.548 = 1.452 years,
            // and 40 cues / 1.452 = 27.55 rounds to 28.
            inStatistics.AverageYearCueCount = (int)Math.Round(((double)(inStatistics.CueCount) / ((double)(inStatistics.EndPeriod.Year - inStatistics.StartPeriod.Year)
                + (inStatistics.EndPeriod.DayOfYear - inStatistics.StartPeriod.DayOfYear) / (double)365.0)), 0);
            // The drawdown is measured in money on the equity curve, not as a percentage.
            inStatistics.MaxDrawDown = Math.Round(getMaxDrawDown(inFundsCurve), 2);

            inStatistics.TradeVolume = GetFinalVolume(inFinalReport);
            inStatistics.TotalBrokerage = GetFinalBrokerage(inFinalReport);            
        }

        private static void ExecuteOrderListByOffer(ref List<ReportResult> outReportList, aOffer inOffer, Statistics inStat, FinanceInstrument inFinanceInstrument, double inMargin, double inFunds, int inStrategyNumber,
            ref double outCurrDayBrokerage, ref double outLastBrokerage, ref double outCurrOvernightBrokerage)
        {
            ReportResult lastReportResult = null;
            // This looks for the most recent order that IsClosed reports as open, and closes it
            // against the offer only when the offer's direction differs.
            if ((lastReportResult = outReportList.FindLast(item => !item.IsClosed)) != null)
            {
                // Only an opposite offer closes the open order. A same-direction offer falls
                // through and opens an additional order with its full volume.
                if (lastReportResult.Forecast != inOffer.GetForecastType())
                {
                    lastReportResult.ClosePrice = inOffer.ExcutedPrice;
                    lastReportResult.CloseDate = inOffer.ExecutedDate;
                    // Non-intraday orders use the overnight rate when that option is on, otherwise
                    // the regular rate. Both are calculated on the opening price.
                    lastReportResult.Brokerage = (inStat.UseOvernightBrokerage && !lastReportResult.IsIntraday) ? DataController.CalcOvernightBrokerage(inStat, lastReportResult.Lot, lastReportResult.OpenPrice, inFinanceInstrument.Lot) : DataController.CalcBrokerage(inStat, lastReportResult.Lot, lastReportResult.OpenPrice, inFinanceInstrument.Lot);
                    // Doubling charges both the entry and the exit of the order.
                    lastReportResult.Brokerage *= 2;
                    if (lastReportResult.Brokerage < inStat.MinimalBrokerage) { lastReportResult.Brokerage = inStat.MinimalBrokerage; }
                    lastReportResult.Margin = inMargin;
                    // Profit is direction times the tick-converted move times the lot, minus the
                    // doubled brokerage and the accumulated margin interest.
                    lastReportResult.Profit = ((int)(lastReportResult.Forecast) * (lastReportResult.ClosePrice - lastReportResult.OpenPrice) * lastReportResult.Lot * inFinanceInstrument.PriceTickCost / inFinanceInstrument.PriceTick) - lastReportResult.Brokerage - lastReportResult.Margin;
                    // One unit of the offer is used up by the close, and the caller's offer object
                    // is changed. An offer of volume 1 only closes; an offer of volume 2 closes
                    // and opens one unit the other way.
                    inOffer.Volume--;
                }
            }
            // Whatever volume remains opens a new order at the offer's fill price and date, sized
            // from the current equity.
            if (inOffer.Volume != 0)
            {
                double Volume = GetVolume((inStat.Lot * inOffer.Volume), inFunds, inOffer.ExcutedPrice, inStat.LotKind, inFinanceInstrument.Lot, inStat.WarrantyProvision);
                ReportResult rr = new ReportResult(inStrategyNumber, inOffer.ExecutedDate, inOffer.ExcutedPrice, Volume, 
                    inStat.BrokerageType, 0, 0, inStat.WarrantyProvision, inOffer.GetForecastType());
                outReportList.Add(rr);

                // The instrument lot passed here is scaled by the offer volume, which changes the
                // per-contract divisor for pips-based brokerage.
                DataController.UpdateBrokerage(inStat, Volume, inOffer.ExcutedPrice, inFinanceInstrument.Lot * inOffer.Volume, ref outCurrDayBrokerage, ref outLastBrokerage, ref outCurrOvernightBrokerage);
            }
        }

        private static bool CloseSpecifiedOrder(List<ReportResult> inReportList, DateTime inCloseDate, double inClosePrice, Statistics inStat, FinanceInstrument inFinanceInstrument, double inMargin)
        {
            bool isClosed = false;
            ReportResult lastSpecifiedOrder;
            // An order counts as open while its CloseDate is DateTime.MinValue and its ClosePrice
            // is 0. The most recent such order opened on or before the close date is the one
            // closed.
            if ((lastSpecifiedOrder = inReportList.FindLast(rrItem => ((rrItem.OpenDate <= inCloseDate) && (rrItem.CloseDate == DateTime.MinValue) && (rrItem.ClosePrice == 0)))) != null)
            {
                isClosed = true;
                lastSpecifiedOrder.ClosePrice = inClosePrice;
                lastSpecifiedOrder.CloseDate = inCloseDate;
                // For example, with a percent rate of 0.05, lot 100 and open price 50, the charge
                // is 0.05 × 100 × 50 / 100 = 2.5. Doubled it becomes 5, and it is raised to
                // MinimalBrokerage if that is higher.
                lastSpecifiedOrder.Brokerage = (inStat.UseOvernightBrokerage && !lastSpecifiedOrder.IsIntraday) ? DataController.CalcOvernightBrokerage(inStat, lastSpecifiedOrder.Lot, lastSpecifiedOrder.OpenPrice, inFinanceInstrument.Lot) : DataController.CalcBrokerage(inStat, lastSpecifiedOrder.Lot, lastSpecifiedOrder.OpenPrice, inFinanceInstrument.Lot);
                lastSpecifiedOrder.Brokerage *= 2;
                if (lastSpecifiedOrder.Brokerage < inStat.MinimalBrokerage) 
                {
                    lastSpecifiedOrder.Brokerage = inStat.MinimalBrokerage; 
                }
                lastSpecifiedOrder.Margin = inMargin;
                // For example, a buy opened at 50 and closed at 52 with lot 100, tick 0.01 and
                // tick cost 0.01 earns 2 × 100 = 200 before brokerage and margin are subtracted.
                lastSpecifiedOrder.Profit = ((int)(lastSpecifiedOrder.Forecast) * (lastSpecifiedOrder.ClosePrice - lastSpecifiedOrder.OpenPrice) * lastSpecifiedOrder.Lot * inFinanceInstrument.PriceTickCost / inFinanceInstrument.PriceTick) - lastSpecifiedOrder.Brokerage - lastSpecifiedOrder.Margin;
            }
                    
            return isClosed;
        }

        /// <summary>
        /// Выделение длительности удержания позиции
        /// </summary>
        /// <param name="inCandleList">Список котировок</param>
        /// <param name="inStrategyCount">Номер стратегии</param>
        public static double GetInMarket(List<CandleData> inCandleList, int inStrategyCount)
        {
            // strategyordinalnumber - номер индикатора данной стратегии в массиве прогнозов
            Forecast f;
            int _StrategyOrdinalNumber = -1;
            if (inCandleList.Count > 0)
            {
                // The strategy's position in the first candle's forecast list is found once and
                // then assumed to be the same for every candle. A candle whose list is too short
                // to hold that position throws, and nothing here catches it.
                if ((f = inCandleList[0].ForecastList.Find(item => item.Strategy == inStrategyCount)) != null)
                {
                    _StrategyOrdinalNumber = inCandleList[0].ForecastList.IndexOf(f);
                    if (_StrategyOrdinalNumber != -1)
                    {
                        // FindIndex returns -1 when there is no signal, and then 0 is returned.
                        int FirstCurrencyDay = inCandleList.FindIndex(item => item.ForecastList[_StrategyOrdinalNumber].Cue != ForecastType.Stop);
                        // The days counted run from the first signal up to, but not including, the
                        // last candle.
                        int CurrencyDaysCount = inCandleList.Count - FirstCurrencyDay - 1;
                        if (FirstCurrencyDay >= 0 && CurrencyDaysCount > 0)
                        {
                            List<CandleData> subList = inCandleList.GetRange(FirstCurrencyDay, CurrencyDaysCount);
                            int SignalDaysCount = subList.FindAll(item => item.ForecastList[_StrategyOrdinalNumber].Cue != ForecastType.Stop).Count;

                            // For example, with 10 candles and the first signal at index 2, 7
                            // candles (indices 2 to 8) are checked; 5 non-Stop among them give 5 /
                            // 7 ≈ 0.714.
                            return ((double)(SignalDaysCount) / CurrencyDaysCount);
                        }
                    }
                }
            }

            return (double)(0);
        }
        
        public static double GetWinsForecastPercent(List<CandleData> inCandleList, int inStrategyCount)
        {
            // ga - кол-во полезных прогнозов; gz - кол-во неудачных прогнозов
            int ga = 0, gz = 0;
            int i;
            Forecast f;
            // Each forecast is judged by the body of the following candle, so the last candle is
            // never judged.
            for (i = 0; i < inCandleList.Count - 1; i++)
            {
                if ((f = inCandleList[i].ForecastList.Find(item => item.Strategy == inStrategyCount)) != null)
                {
                    if (f.Cue != ForecastType.Stop)
                    {
                        // A hit is counted when the cue equals the sign of the next candle's close
                        // minus its open converted to ForecastType, so the code relies on Buy and
                        // Sell matching those sign values. A flat next candle is never a hit and
                        // is counted in gz instead.
                        ga += Convert.ToInt32(f.Cue == (ForecastType)(System.Math.Sign(inCandleList[i + 1].Close - inCandleList[i + 1].Open)));
                        if (inCandleList[i + 1].Close == inCandleList[i + 1].Open)
                        {
                            gz++;
                        }
                    }
                    else
                    {
                        gz++;
                    }
                }
            }
            // The denominator is the full candle count minus gz. For example, 5 candles with
            // forecasts on the first four, giving 2 hits, 1 miss and 1 Stop, produce 2 / (5 - 1) =
            // 0.5. An empty list gives NaN.
            return ((double)ga / (double)(inCandleList.Count - gz));
        }

        #region cost functions
        /// <summary>
        /// Вычисление комиссии
        /// </summary>
        public static double CalcBrokerage(Statistics inStat, double inVolume, double OpenPrice, double inFinanceInstrumentLot)
        {
            // Applies the regular brokerage rate from the statistics; the minimum floor is applied
            // by callers.
            return CalcEveryBrokerage(inStat.BrokerageType, inStat.Brokerage, inVolume, OpenPrice, inFinanceInstrumentLot);
        }

        private static void UpdateBrokerage(Statistics inStat, double inVolume, double OpenPrice, double inFinanceInstrumentLot, ref double outCurrDayBrokerage, ref double outLastBrokerage, ref double outCurrOvernightBrokerage)
        {
            // The regular charge for this single trade is raised to the minimum and then added to
            // the day total. Callers pass their day total, last-charge and overnight variables in
            // that order.
            outLastBrokerage = DataController.CalcBrokerage(inStat, inVolume, OpenPrice, inFinanceInstrumentLot);
            if (outLastBrokerage < inStat.MinimalBrokerage) { outLastBrokerage = inStat.MinimalBrokerage; }
            outCurrDayBrokerage = outCurrDayBrokerage + outLastBrokerage;
            // The overnight charge for the same trade is kept without the minimum floor and is
            // used only if the position is carried over the day boundary.
            outCurrOvernightBrokerage = DataController.CalcOvernightBrokerage(inStat, inVolume, OpenPrice, inFinanceInstrumentLot);
        }

        /// <summary>
        /// Вычисление ночного комиссионного сбора
        /// </summary>
        public static double CalcOvernightBrokerage(Statistics inStat, double inVolume, double OpenPrice, double inFinanceInstrumentLot)
        {
            return CalcEveryBrokerage(inStat.BrokerageType, inStat.OvernightBrokerage, inVolume, OpenPrice, inFinanceInstrumentLot);
        }

        private static double CalcEveryBrokerage(BrokerageType inBrokerageType, double inSpecifiedBrokerage, double inVolume, double OpenPrice, double inFinanceInstrumentLot)
        {
            double res = inSpecifiedBrokerage;
            // Pips: the rate is charged per instrument lot, so a rate of 2 with volume 300 and lot
            // 100 gives 6.
            if (inBrokerageType == BrokerageType.Pips)
            {
                res *= inVolume / inFinanceInstrumentLot;
            }
            else if (inBrokerageType == BrokerageType.Percent)
            {
                // Percent: the rate is a percentage of the notional value, volume times price. Any
                // other brokerage type is charged as a flat amount equal to the rate.
                res *= inVolume * OpenPrice / 100;
            }

            return Math.Round(res, 2);
        }

        /// <summary>
        /// Вычисление "маржевой" комиссии
        /// </summary>
        /// <param name="inMarginSize">Процентное соотношение маржи в годовом представлении</param>
        /// <param name="inClosePrice">Цена закрытия котировки</param>
        /// <param name="inVolume">Объем</param>
        public static double CalcIntervalMargin(double inMarginSize, double inClosePrice, double inVolume)
        {
            // Turns an annual percentage into one day's interest. For example, price 100, volume
            // 1000 and 10% a year give 100000 × 0.1 / 365 = 27.397, which rounds to 27.4.
            return Math.Round((inClosePrice * inVolume * inMarginSize / 100) / 365, 2);
        }
        #endregion

        public static void FilterCandleDataListBySingleDirection(ref List<CandleData> outCandleDataList, ForecastType inDirection)
        {
            // Forecast objects are changed in place, so every other list holding the same objects
            // also sees the other direction turned into Stop.
            foreach (CandleData cd in outCandleDataList)
            {
                cd.ForecastList.ForEach(delegate(Forecast fc){
                    if (fc.Cue != inDirection)
                    { fc.Cue = ForecastType.Stop; }
                });
            }
        }

        #region auxiliary functions
        /// <summary>
        /// Вычисление максимума из двух значений
        /// </summary>
        public static double Max(double a, double b)
        {
            // When the values are equal, or when b is NaN, a is returned.
            if (a < b) return b;
            return a;
        }

        private static double GetVolume(double inStatLot, double inFunds, double inCost, LotType inLotType, double inFinanceInstrumentLot, double inWarrantyProvision)
        {
            double res = 0;
            // Fix: the statistics lot is a number of instrument lots. Any lot type other than Fix
            // or Percent gives a volume of 0.
            if (inLotType == LotType.Fix)
            {
                res = inStatLot * inFinanceInstrumentLot;
            }
            else if (inLotType == LotType.Percent)
            {
                // The provision is divided by 100 until it is no more than 1, so 15 becomes 0.15
                // and 150 becomes 0.015.
                while (inWarrantyProvision > 1)
                {
                    inWarrantyProvision /= 100;
                }
                // Percent: the statistics lot is the share of funds to commit. For example, funds
                // 100000, share 0.5, price 50, instrument lot 10 and provision 0.2 give
                // floor(50000 / 100) = 500 lots, which is 5000 units. The result is always a whole
                // number of instrument lots.
                res = Math.Floor(inFunds * inStatLot / (inCost * inFinanceInstrumentLot * inWarrantyProvision)) * inFinanceInstrumentLot;
            }
            return res;
        }

        /// <summary>
        /// Выделение свойств курсов валют по интервалу дат
        /// </summary>
        public static List<CandleData> GetCandleDataInterval(List<CandleData> inCandleDataList, DateTime inStartDate, DateTime inFinishDate)
        {
            // Both ends are inclusive, unlike GetNextPeriodByFrequency, which excludes the end
            // date.
            return inCandleDataList.FindAll( cdItem => (cdItem.Date >= inStartDate) && (cdItem.Date <= inFinishDate) );
        }

        /// <summary>
        /// Вычисление максимальной просадки по ряду значений
        /// </summary>
        public static double getMaxDrawDown(List<double> inValues)
        {
            // md holds the largest drop found so far and u the running peak. Because the peak
            // starts at 0, a curve that begins below zero counts its first value as a drop. An
            // empty list gives 0.
            double md = 0;
            double u = 0;
            foreach (double cd in inValues)
            {
                double v = (double)cd;
                double a = v;
                double k = a - u;
                // Equalling the peak resets it as well. For example, the values 100, 120, 90, 130,
                // 110 have drops of 30 and 20, so the result is 30.
                if (k >= 0) { u = a; }
                else
                {
                    if (md < Math.Abs(k))
                    { md = Math.Abs(k); }
                }
            }
            return md;
        }
        #endregion

        /// <summary>
        /// Вычисляет даты следующих точек в соответствии с Time Frame.
        /// </summary>
        public static DateTime AddTimeFrameToDateTime(DateTime inDateTime, Strategy strategy)
        {
            // Adds one bar of the strategy's timeframe and then moves the result into the
            // exchange's trading session.
            switch (strategy.TF)
            {
                case TimeFrame.M1:
                    return ProcessDateTimeByExchange(inDateTime.AddMinutes(1), strategy.fn.Exchange);
                case TimeFrame.M15:
                    return ProcessDateTimeByExchange(inDateTime.AddMinutes(15), strategy.fn.Exchange);
                case TimeFrame.M30:
                    return ProcessDateTimeByExchange(inDateTime.AddMinutes(30), strategy.fn.Exchange);
                case TimeFrame.H1:
                    return ProcessDateTimeByExchange(inDateTime.AddHours(1), strategy.fn.Exchange); 
                case TimeFrame.H4:
                    return ProcessDateTimeByExchange(inDateTime.AddHours(4), strategy.fn.Exchange);
                case TimeFrame.D1:
                    return ProcessDateTimeByExchange(inDateTime.AddDays(1), strategy.fn.Exchange);
                case TimeFrame.W1:
                    return ProcessDateTimeByExchange(inDateTime.AddDays(7), strategy.fn.Exchange); 
                // Unlisted timeframes add nothing and only adjust the time to the session.
                default:
                    return ProcessDateTimeByExchange(inDateTime, strategy.fn.Exchange);
            }
        }

        /// <summary>
        /// Корректирует дату/время исходя из расписания торговой сессии.
        /// </summary>
        public static DateTime ProcessDateTimeByExchange(DateTime time, Exchange exchange)
        {
            // Without an exchange, or with an empty WorkDays list, the time comes back unchanged.
            if (exchange == null) { return time; }
            // A time on a day off moves to the start of the next day until a working day is reached.
            while (exchange.Schedule.WorkDays.Count > 0 && !exchange.Schedule.WorkDays.Exists(w => time.DayOfWeek.Equals(w.DayOfWeek)))
            {
                time = time.Date.AddDays(1);
            }
            // By this point the time falls on a working day, so at most the matching entry decides
            // the result.
            foreach (WorkDay item in exchange.Schedule.WorkDays)
            {
                if (time.DayOfWeek.Equals(item.DayOfWeek))
                {
                    
                    // At or after the session finish, the time moves to the next work day's start.
                    // For example, if getNextWorkDay returns Monday for Friday, Friday evening
                    // becomes Monday at Monday's start time.
                    if (time.TimeOfDay >= item.TimeDuration.FinishTime)
                    {
                        WorkDay tempNextWorkday = exchange.Schedule.getNextWorkDay(item);
                        while (time.DayOfWeek != tempNextWorkday.DayOfWeek)
                        {
                            time = time.AddDays(1);
                        }
                        // time.AddDays keeps the time of day, so .Date is used to drop it before
                        // the session start is added.
                        return time.Date + tempNextWorkday.TimeDuration.StartTime;
                    }
                    // A time before the session start moves to the start on the same day. A time
                    // inside the session is returned unchanged.
                    if (time.TimeOfDay < item.TimeDuration.StartTime)
                    {
                        return time.Date + item.TimeDuration.StartTime;
                    } 
                }
            }
            return time;
        }

        #region Work with user list functions

        public static dmUserList LoadUserList()
        {
            dmUserList _userList = new dmUserList();
            // The list loads itself from the three account constants; this method only creates it
            // and passes the location.
            _userList.LoadUserList(accountFolder, accountConfigFolder, accountConfigFileName);

            return _userList;
        }

        public static void SaveUser(dmUser indmUser)
        {
            // Saving goes through the user object, using the same constants that LoadUserList
            // receives.
            indmUser.SavePass(accountFolder, accountConfigFolder, accountConfigFileName);
        }
        
        public static string GeneratePassword(int passLength)
        {
            // The length is passed straight through to the generator.
            return SimplePasswordGenerator.GenerateRandomString(passLength);
        }

        public static string getCryptString(string value)
        {
            // Passes an explicit empty byte array as the second argument, unlike the one-argument
            // ComputeHash calls below. This value is what the LoginAndPass variants mix in.
            return dmHasher.ComputeHash(value, new byte[0]);
        }

        /// <summary>
        /// Возвращает хешик от строки.
        /// </summary>
        /// <param name="inLogin">Логин пользователя.</param>
        /// <param name="inPass">Пароль пользователя (незахешированный).</param>
        public static string getCryptHashForPlainLogin(string inLogin, string inPass)
        {
            // Hashes the login directly joined to the raw password, with no separator.
            return dmHasher.ComputeHash(inLogin + inPass);
        }

        public static string getCryptHashForPlainLoginAndPass(string inLogin, string inPass)
        {
            // Hashes the login joined to getCryptString of the password, so the raw password never
            // enters this outer hash directly.
            return dmHasher.ComputeHash(inLogin + getCryptString(inPass));
        }

        public static bool verifyCryptHashForPlainLogin(string inLogin, string inPass, string hashValue)
        {
            return dmHasher.VerifyHash(inLogin + inPass, hashValue);
        }

        public static bool verifyCryptHashForPlainLoginAndPass(string inLogin, string inPass, string hashValue)
        {
            return dmHasher.VerifyHash(inLogin + getCryptString(inPass), hashValue);
        }

        public static bool verifyCryptHash(string inLogin, string inPass, string hashValue)
        {
            // Accepts a stored hash made either way. The hashed-password form is tried first, and
            // the plain form is tried only if that fails.
            return (dmHasher.VerifyHash(inLogin + getCryptString(inPass), hashValue) || dmHasher.VerifyHash(inLogin + inPass, hashValue));
        }

        #endregion

        #region File handle functions
        public static void CreateFolderIfNeed(string inFolderName)
        {
            // The folder is resolved under the current working directory.
            // Directory.CreateDirectory also creates any missing parent folders, and exceptions
            // are not caught here.
            string folderName = String.Format("{0}\\{1}\\",Directory.GetCurrentDirectory(),inFolderName);

            if (!Directory.Exists(folderName))
            {
                Directory.CreateDirectory(folderName);
            }
        }
        #endregion

        #region Web-site navigate functions
        
        /// <summary>
        ///  Open Terms page
        /// </summary>
        public static void OpenTerms(CultureInfo inCultureInfo)
        {
            // Builds SiteURL + SiteTermsPath + "Terms_<language>.pdf", with the Language enum name
            // as the suffix, and opens it through OpenLink.
            DataController.OpenLink(String.Format("{0}{1}Terms_{2}.pdf",
                mParameters.SiteURL, mParameters.SiteTermsPath, DataController.getLanguage(inCultureInfo).ToString()));
        }

        /// <summary>
        /// Open Help page
        /// </summary>
        public static void OpenHelp(CultureInfo inCultureInfo)
        {
            DataController.OpenLink(String.Format("{0}{1}HELP_{2}.pdf",
                mParameters.SiteURL, mParameters.SiteHelpPath, DataController.getLanguage(inCultureInfo).ToString()));
        }

        /// <summary>
        /// Run Skype id
        /// </summary>
        public static void OpenSkype()
        {
            // Opens the configured link as it is; formatting with "{0}" only turns it into a
            // string.
            OpenLink(String.Format("{0}", mParameters.SkypeURL));
        }

        /// <summary>
        /// Run ICQ id
        /// </summary>
        public static void OpenICQ()
        {
            OpenLink(String.Format("{0}", mParameters.ICQURL));
        }

        /// <summary>
        /// Run email client
        /// </summary>
        public static void OpenEmail()
        {
            // The mailto: prefix lets the system's registered mail handler open a new message to
            // the support address.
            OpenLink(String.Format("mailto:{0}", mParameters.SupportEmail));
        }

        #region Generic open link function

        /// <summary>
        /// Run Internet link
        /// </summary>
        public static void OpenLink(string inLink)
        {
            try
            {
                // The link is handed to the operating system to open. Any failure is reported
                // through NotifyBugs and is not passed on to the caller.
                System.Diagnostics.Process.Start(inLink);
            }
            catch (Exception ex)
            {
                dmGlobalEventController.NotifyBugs(ex);
            }
        }

        #endregion

        /// <summary>
        /// Run Homepage
        /// </summary>
        public static void OpenHomepage()
        {
            OpenLink(string.Format("{0}", mParameters.SiteURL));
        }

        #endregion

        #region Direct URLs

        public static string getEconomicCalendarDirectURL(string inDomain, int inTimeZoneID)
        {
            // Each URL is the configured start, the domain, the configured end and, for the
            // calendar, the time-zone id, joined with no separators.
            return string.Format("{0}{1}{2}{3}", mParameters.EconomicCalendarDirectURLStart, inDomain, mParameters.EconomicCalendarDirectURLEnd, inTimeZoneID.ToString());
        }

        public static string getIndicesOnlineDirectURL(string inDomain)
        {
            return string.Format("{0}{1}{2}", mParameters.IndicesLiveDirectURLStart, inDomain, mParameters.IndicesLiveDirectURLEnd);
        }

        public static string getCurrencyExchangeRatesOnlineDirectURL(string inDomain)
        {
            return string.Format("{0}{1}{2}", mParameters.CurrencyExchangeRatesLiveDirectURLStart, inDomain, mParameters.CurrencyExchangeRatesLiveDirectURLEnd);
        }

        public static string getCommodityFuturesOnlineDirectURL(string inDomain)
        {
            return string.Format("{0}{1}{2}", mParameters.CommodityFuturesLiveDirectURLStart, inDomain, mParameters.CommodityFuturesLiveDirectURLEnd);
        }

        #endregion

        #region language functions

        /// <summary>
        /// Возвращает все доступные языки в списке.
        /// </summary>
        public static List<Language> getLanguages()
        {
            List<Language> res = new List<Language>();
            // Only these three languages can be chosen, even though getCulture maps more.
            res.AddRange(new Language[] { 
                Language.English,
                Language.Russian, 
                Language.Ukrainian
            });

            return res;
        }

        /// <summary>
        /// Gets dm Language by defined Language Name object. Получает язык по его записи.
        /// </summary>
        [System.ComponentModel.Description("Gets dm Language by defined Language Name object. Получает язык по его записи.")]
        public static Language getLanguage(string inLanguageName)
        {
            foreach (Language lang in getLanguages())
            {
                // The match is on the exact, case-sensitive enum name. Any other text falls back
                // to English.
                if (lang.ToString() == inLanguageName)
                {
                    return lang;
                }
            }
            return Language.English;
        }

        /// <summary>
        /// Gets dm Language by defined CultureInfo object. Получает язык по объекту CultureInfo.
        /// </summary>
        [System.ComponentModel.Description("Gets dm Language by defined CultureInfo object. Получает язык по объекту CultureInfo.")]
        public static Language getLanguage(CultureInfo inCultureInfo)
        {
            Language res = Language.English;
            // Find's result replaces the initial English value. If no listed language has the same
            // culture name, Find returns default(Language).
            res = getLanguages().Find(item => (DataController.getCulture(item).Name == inCultureInfo.Name));
            
            return res;
        }

        public static CultureInfo getCulture(Language name)
        {
            // Each language maps to a fixed culture name; any language not listed gets en-US. A
            // new CultureInfo is created on every call.
            switch (name)
            {
                case Language.Chinese:
                    return new CultureInfo("ch-CH");

                case Language.French:
                    return new CultureInfo("fr-FR");

                case Language.German:
                    return new CultureInfo("ge-Ge");

                case Language.Polish:
                    return new CultureInfo("pl-PL");

                case Language.Russian:
                    return new CultureInfo("ru-RU");

                case Language.Spanish:
                    return new CultureInfo("es-Es");

                case Language.Ukrainian:
                    return new CultureInfo("uk-UA");

                default:
                    return new CultureInfo("en-US");
            }
        }

        #endregion

        /// <summary>
        /// Получает все типы рынка из списка стратегий.
        /// </summary>
        public static List<MarketType> GetAllMarketTypes()
        {
            List<MarketType> ret = new List<MarketType>();

            // Market types are collected in the order they first appear among the subscribed
            // strategies, without duplicates.
            foreach (Strategy strat in DataController.SubscriptionObject._strategies)
            {
                if (!ret.Contains(strat.fn.MarketType))
                {
                    ret.Add(strat.fn.MarketType);
                }
            }

            return ret;
        }

        public static MarketType GetMarketTypeByName(string inMarketTypeName)
        {
            // Matches the enum name exactly. If none matches, Find returns default(MarketType).
            return DataController.GetAllMarketTypes().Find(item=>(item.ToString() == inMarketTypeName));
        }

        /// <summary>
        /// Перевод ForecastType в строку для БД
        /// </summary>
        public static string FTtoStr(ForecastType ft)
        {
            // Sell becomes "0", Buy becomes "1", and every other value becomes the text "NULL".
            switch (ft)
            {
                case ForecastType.Sell:
                    return "0";

                case ForecastType.Buy:
                    return "1";

                default:
                    return "NULL";
            }
        }

        public static void ClearStringFromTags(ref string inString, params string[] inTagList)
        {
            // A null or empty string is left as it is, and so is the ref argument.
            if (inString == null || inString.Length == 0) { return; }
            foreach (string currentTag in inTagList)
            {
                // The tag is split into everything but its last character and that last character.
                // For example, "<img>" gives "<img" and ">", so any "<img ...>" is removed
                // whatever its attributes.
                string[] openCloseTags = StripTag(currentTag);
                Int32 openTagIndex = 0, closeTagIndex = 0;
                // Starting both indices at 0 lets the loop run once. It repeats while both parts
                // are found with the closing character after the opening part, and stops once the
                // first closing character lies before the first opening part.
                while (openTagIndex != -1 && closeTagIndex != -1 && closeTagIndex >= openTagIndex)
                {
                    openTagIndex = inString.IndexOf(openCloseTags[0]);
                    closeTagIndex = inString.IndexOf(openCloseTags[1]);
                    if (openTagIndex != -1 && closeTagIndex != -1 && closeTagIndex > openTagIndex)
                    {
                        // Removes from the opening part through the first closing character
                        // inclusive. For example, "x<img a>y" with tag "<img>" becomes "xy".
                        inString = inString.Remove(openTagIndex, closeTagIndex - openTagIndex + 1);
                    }
                }
            }
        }

        private static String[] StripTag(string inTag)
        {
            // A tag shorter than two characters leaves both entries null.
            String[] res = new String[2];
            if(inTag.Length >= 2)
            {
                res[0] = inTag.Substring(0, inTag.Length - 1);
                res[1] = inTag.Substring(inTag.Length - 1, 1);
            }
            return res;
        }

        // Change strings in file
        public static void ChangeStringInFile(string fPath, string changeString, string finalString)
        {
            if(File.Exists(fPath))
            {
                string _FileLines = File.ReadAllText(fPath);

                // Only the first occurrence is replaced, and a missing file or missing text leaves
                // the file unchanged. String.IndexOf(string) uses a culture-sensitive comparison.
                int _StartIndexChangeString = _FileLines.IndexOf(changeString);
                if (_StartIndexChangeString == -1)
                {
                    return;
                }

                _FileLines = _FileLines.Remove(_StartIndexChangeString, changeString.Length);
                _FileLines = _FileLines.Insert(_StartIndexChangeString, finalString);
                // The whole file is read into memory, then deleted and written again with the new
                // text.
                File.Delete(fPath);
                File.WriteAllText(fPath, _FileLines);
            }
        }

        // Is string exists
        public static bool IsStringExists(string fPath, string findString)
        {
            if (File.Exists(fPath))
            {
                string _FileLines = File.ReadAllText(fPath);
                // Returns true only when the file exists and contains the text, using the same
                // culture-sensitive IndexOf as ChangeStringInFile.
                if (_FileLines.IndexOf(findString) != -1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
    }
}
