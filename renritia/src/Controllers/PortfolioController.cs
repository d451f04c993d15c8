/*
 * Computes a portfolio's profit on a given date and the largest drop of that profit below its
 * running peak. The profit on a date is each asset's profit on that date, weighted by the quantity
 * held. The drop check walks a sorted union of all dates found in the assets' profit curves and
 * evaluates the portfolio profit on each one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using renritia.Components.Trade;

namespace renritia.Controllers
{
    public static class PortfolioController
    {
        #region Portfolio Profit retieving Methods

        /// <summary>
        /// Each dictionary value is the quantity held, so an asset with profit 2.5 and quantity 4
        /// adds 10. An empty AssetsList yields 0.
        /// </summary>
        public static double getPortfolioProfitOnDate(Portfolio inPortfolio, DateTime inDate)
        {
            double result = 0;
            foreach (KeyValuePair<Assets, int> kvp in inPortfolio.AssetsList)
            {
                result += kvp.Key.getProfitOnDate(inDate) * kvp.Value;
            }
            return result;
        }

        /// <summary>
        /// Dates are collected from every asset's ProfitCurve candles. The Contains check removes
        /// duplicates, so a date shared by several assets appears once, and the list is then sorted
        /// ascending.
        /// </summary>
        private static List<DateTime> getAllPortfolioDates(Portfolio inPortfolio)
        {
            List<DateTime> result = new List<DateTime>();
            foreach (KeyValuePair<Assets, int> kvp in inPortfolio.AssetsList)
            {
                foreach (KeyValuePair<Candle, double> kvp2 in kvp.Key.ProfitCurve)
                {
                    if (!result.Contains(kvp2.Key.Date))
                    {
                        result.Add(kvp2.Key.Date);
                    }
                }
            }
            result.Sort(DateTimeSortFunction);
            return result;
        }

        public static int DateTimeSortFunction(DateTime obj1, DateTime obj2)
        {
            return obj1.CompareTo(obj2);
        }

        #endregion

        #region Portfolio Subsidence Methods
        /// <summary>
        /// prevProfit starts at 0 and only rises, so it tracks the running peak. For profits 5, 3,
        /// 8, 2 the drops are 2 and then 6, and the result is 6. If the profit never falls below an
        /// earlier peak, the result is 0.
        /// </summary>
        public static double getMaxPortfolioSubs(Portfolio inPortfolio)
        {
            double result = 0;
            double prevProfit = 0; double dif;
            double currentProfit;
            foreach (DateTime t in getAllPortfolioDates(inPortfolio))
            {
                currentProfit = getPortfolioProfitOnDate(inPortfolio, t);
                dif = currentProfit - prevProfit;
                if (dif >= 0)
                {
                    prevProfit = currentProfit;
                }
                else
                    if (result < Math.Abs(dif))
                    {
                        result = Math.Abs(dif);
                    }
            }
            return result;
        }
 
        #endregion

    }
}
