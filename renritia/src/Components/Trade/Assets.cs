/*
 * Collects a profit curve for one strategy number as a dictionary from Candle to profit value, and
 * reads it back as a final value or as the value at a date. Both add methods keep the first value
 * stored for a key and skip later duplicates. Both getters walk the dictionary in its enumeration
 * order and treat that order as chronological.
 */
using System;
using System.Collections.Generic;

namespace renritia.Components.Trade
{
    public class Assets
    {
        /// <summary>
        /// Candle does not override Equals or GetHashCode, so keys match by object reference: two
        /// distinct Candle objects with the same Date are both stored.
        /// </summary>
        private Dictionary<Candle, double> mProfitCurve;

        #region Constructor
        public Assets(int inStrategyNumber)
        {
            StrategyNumber = inStrategyNumber;
        }
        #endregion

        #region Interface Methods

        public void AddProfitItems(params KeyValuePair<Candle, double>[] inProfitItemsList)
        {
            foreach (KeyValuePair<Candle, double> profitItem in inProfitItemsList)
            {
                // Checking first avoids the ArgumentException that Dictionary.Add throws for a key
                // already present.
                if (!ProfitCurve.ContainsKey(profitItem.Key))
                {
                    ProfitCurve.Add(profitItem.Key, profitItem.Value);
                }
            }
        }

        public void AddProfitRange(Dictionary<Candle, double> inProfitRange)
        {
            foreach (KeyValuePair<Candle, double> profitItem in inProfitRange)
            {
                if (!ProfitCurve.ContainsKey(profitItem.Key))
                {
                    ProfitCurve.Add(profitItem.Key, profitItem.Value);
                }
            }
        }

        #endregion

        #region Get Methods
        /// <summary>
        /// Returns the value of the last entry enumerated, or 0 for an empty curve. For entries
        /// added as (c1, 10), (c2, 15), (c3, 12) the result is 12, not a sum or a maximum.
        /// </summary>
        public double getProfit()
        {
            double profit = 0;
            foreach (KeyValuePair<Candle, double> profitItem in ProfitCurve)
            {
                profit = profitItem.Value;
            }
            return profit;
        }

        /// <summary>
        /// Assumes entries were added in ascending date order. With no exact match it returns the
        /// value just before the first later date, or the last value if no entry is later. That
        /// value is 0 if the first entry is already later.
        /// </summary>
        public double getProfitOnDate(DateTime inDate)
        {
            KeyValuePair<Candle, double> previousProfitItem = new KeyValuePair<Candle, double>();
            foreach (KeyValuePair<Candle, double> profitItem in ProfitCurve)
            {
                // This is an exact DateTime comparison: an entry matches only if its Date has the
                // same ticks as inDate, so the time of day must agree as well.
                if (profitItem.Key.Date == inDate)
                {
                    return profitItem.Value;
                }
                else if (profitItem.Key.Date > inDate)
                {
                    return previousProfitItem.Value;
                }
                previousProfitItem = profitItem;
            }
            return previousProfitItem.Value;
        }
        #endregion

        #region Properties

        public int StrategyNumber { get; private set; }

        public Dictionary<Candle, double> ProfitCurve
        {
            get
            {
                if (mProfitCurve == null)
                {
                    mProfitCurve = new Dictionary<Candle, double>();
                }
                return mProfitCurve;
            }
        }

        #endregion
    }
}
