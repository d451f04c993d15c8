/*
 * Holds a set of assets with a count per asset, plus profit and subs figures kept rounded to two
 * decimals. Portfolios are copied member by member through CopyTo, and getAssets hands out the
 * keys as a separate list.
 */
#region

using System;
using System.Collections.Generic;

#endregion

namespace renritia.Components.Trade
{
	public class Portfolio
	{
	    private double _profit;
        private double _subs;

        /// <summary>
        /// Keys are assets and values are counts; AddAssets only ever stores a count of 1.
        /// </summary>
        private Dictionary<Assets, int> mAssetsList = new Dictionary<Assets, int>();
		public Portfolio(){}

        public Dictionary<Assets, int> AssetsList
        {
            get
            {
                // Rebuilds the dictionary if the field was ever nulled, so callers never get null
                // back.
                if (mAssetsList == null)
                    mAssetsList = new Dictionary<Assets, int>();
                return mAssetsList;
            }
        }

        public double Profit
        {
            get { return _profit; }
            set
            {
                // Rounds on every write, so 3.14159 is stored as 3.14; Math.Round rounds midpoints
                // to the even digit.
                _profit = Math.Round(value, 2);
            }
        }

        public double Subs
        {
            get { return _subs; }
            set
            {
                // Same two-decimal rounding as Profit.
                _subs = Math.Round(value, 2);
            }
        }

	    public void AddAssets(params Assets[] inAssetsList)
        {
            foreach (var item in inAssetsList)
            {
                // An asset already present is skipped rather than counted again, so repeating an
                // asset in one call or across calls leaves its count at 1.
                if (!AssetsList.ContainsKey(item))
                {
                    AssetsList.Add(item, 1);
                }
            }
        }

        public void CopyTo(Portfolio copyPortfolio)
        {
            foreach (KeyValuePair<Assets, int> item in AssetsList)
            {
                // Dictionary.Add throws if the target already holds the same asset, so the target
                // should start empty.
                copyPortfolio.AssetsList.Add(item.Key, item.Value);
            }
            // Assigning through the properties rounds again, which leaves already rounded values
            // unchanged.
            copyPortfolio.Profit = Profit;
            copyPortfolio.Subs = Subs;
        }

        public List<Assets> getAssets()
        {
            // A new list is built on every call, so changing it does not touch the portfolio; the
            // order is the dictionary's enumeration order.
            var assetList = new List<Assets>();
            foreach (KeyValuePair<Assets, int> item in AssetsList)
            {
                assetList.Add(item.Key);
            }
            return assetList;
        }
	}
}
