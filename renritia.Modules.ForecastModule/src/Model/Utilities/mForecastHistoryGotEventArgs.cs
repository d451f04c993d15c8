/*
 * Event data for a forecast history result: a list of Forecast items plus the int LastDaysCount.
 * Until set, the list is null and the count is 0, and the list reference is kept as given.
 */
using System;
using System.Collections.Generic;

namespace renritia.Modules.ForecastModule.Model.Utilities
{
    [Serializable]
    public class mForecastHistoryGotEventArgs : EventArgs
    {
        private List<renritia.Components.Trade.Forecast> mForecastHistoryList;
        private int mLastDaysCount;

        public mForecastHistoryGotEventArgs()
            : base()
        {

        }

        public List<renritia.Components.Trade.Forecast> ForecastHistoryList
        {
            get { return mForecastHistoryList; }
            set { mForecastHistoryList = value; }
        }

        public int LastDaysCount
        {
            get { return mLastDaysCount; }
            set { mLastDaysCount = value; }
        }
    }
}
