/*
 * CandleData adds a list of forecasts to a candle. CandleDataStorageDevice keeps an ordered list
 * of such candles as a settings object, and its XmlInclude attributes let XmlSerializer handle
 * Candle and CandleData items. The storage reads the first and last dates by list position and
 * derives strategy numbers from the first candle's forecasts. It then compares those numbers with
 * the strategies that DataController.SubscriptionObject offers for the same instrument and time
 * frame, to decide whether the stored data no longer matches.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using renritia.Controllers;
using renritia.Parameters;

namespace renritia.Components.Trade
{
    [Serializable]
    public class CandleData : Candle
    {
        private List<Forecast> mForecastList;

        #region Constructors
        public CandleData() { }
        #endregion

        #region Interface Methods
        /// <summary>
        /// Hides Candle.Clone. The copy shares one forecast list object with the original, so
        /// adding to one copy's ForecastList changes the other's as well.
        /// </summary>
        public new CandleData Clone()
        {
            return this.MemberwiseClone() as CandleData;
        }
        public bool IsTheSameDate(CandleData inCandleData)
        {
            // Compares the calendar day regardless of time, so two candles from the same day at
            // different hours match.
            return Date.DayOfYear == inCandleData.Date.DayOfYear && Date.Year == inCandleData.Date.Year;
        }
        #endregion

        #region Properties       
        public List<Forecast> ForecastList
        {
            get
            {
                if (mForecastList == null)
                {
                    mForecastList = new List<Forecast>();
                }
                return mForecastList;
            }
            // Null is accepted here; the next read then creates a fresh empty list.
            set
            {
                mForecastList = value;
            }
        }
        #endregion
    }

    [Serializable]
    [XmlInclude(typeof(Candle))]
    [XmlInclude(typeof(CandleData))]
    public class CandleDataStorageDevice : renritia.Components.Settings.mSettings
    {
        private List<CandleData> _candleDataList;

        #region Constructors

        public CandleDataStorageDevice()
        {
        }

        public CandleDataStorageDevice(List<CandleData> inCandleDataList)
        {
            this.CandleDataList.AddRange(inCandleDataList);
        }

        #endregion

        #region Interface Methods

        /// <summary>
        /// Shallow copy: both objects share one CandleDataList instance.
        /// </summary>
        public CandleDataStorageDevice Clone()
        {
            return this.MemberwiseClone() as CandleDataStorageDevice;
        }

        /// <summary>
        /// Relies on the list being in date order, since it returns the date at index 0 and not the
        /// earliest date.
        /// </summary>
        public DateTime getFirstCandleDate()
        {
            if (this.CandleDataList.Count > 0)
            {
                return this.CandleDataList[0].Date;
            }
            else
            {
                // With no candles, both this method and getLastCandleDate return the same
                // configured default. DateTime.Parse uses the current culture and throws
                // FormatException for text it cannot read.
                return DateTime.Parse(renritia.Parameters.mParameters.DefaultChartStartDate);
            }
        }

        public DateTime getLastCandleDate()
        {
            if (this.CandleDataList.Count > 0)
            {
                return this.CandleDataList[this.CandleDataList.Count - 1].Date;
            }
            else
            {
                return DateTime.Parse(renritia.Parameters.mParameters.DefaultChartStartDate);
            }
        }

        /// <summary>
        /// Reads only the first candle's forecasts, keeping duplicates and list order. It returns
        /// an empty list when there are no candles.
        /// </summary>
        public List<int> GetAvailableExperts()
        {
            List<int> availableExperts = new List<int>();
            if (CandleDataList.Count > 0)
            {
                foreach (Forecast forecast in CandleDataList[0].ForecastList)
                {
                    availableExperts.Add(forecast.Strategy);
                }
            }            
            return availableExperts;
        }

        /// <summary>
        /// Returns true when the stored forecasts and the subscription disagree in either
        /// direction. Stored {3, 5} against subscribed {3, 5, 7} fails the first check; stored {3,
        /// 5} against {3} fails the second. Any exception, such as a first candle with no
        /// forecasts, is written to the console and gives false, and a null from getAllStr also
        /// gives false.
        /// </summary>
        public bool IsDeleteNecessary()
        {
            try
            {
                if (CandleDataList != null && CandleDataList.Count > 0)
                {
                    // The instrument and time frame come from the strategy of the first candle's
                    // first forecast.
                    Strategy strategyFromForecast = DataController.SubscriptionObject.getStrategy(CandleDataList[0].ForecastList[0].Strategy);
                    List<Strategy> _availableSubsStrategies;
                    List<int> _availableExperts = GetAvailableExperts();
                    if ((_availableSubsStrategies = DataController.SubscriptionObject.getAllStr(strategyFromForecast.fn, strategyFromForecast.TF)) != null)
                    {
                        if (!_availableSubsStrategies.TrueForAll(item => _availableExperts.Contains(item.Number)))
                        {
                            return true;
                        }
                        if (!_availableExperts.TrueForAll(item => _availableSubsStrategies.Exists(item2 => item2.Number == item)))
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                System.Console.WriteLine(exc.Message);
            }
            return false;
        }

        #endregion 
        #region Properties

        public List<CandleData> CandleDataList
        {
            get
            {
                if (_candleDataList == null)
                {
                    _candleDataList = new List<CandleData>();
                }
                return _candleDataList;
            }
            set
            {
                _candleDataList = value;
            }
        }

        public static string Extension { get { return mParameters.QuotesSerialiazerExtension; } }

        #endregion
    }
}
