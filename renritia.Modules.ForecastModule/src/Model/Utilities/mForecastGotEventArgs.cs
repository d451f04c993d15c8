/*
 * Event data that carries a list of Forecast items. ForecastList is null until the sender assigns
 * it, and the list reference is stored as given, not copied.
 */
using System;
using System.Collections.Generic;

namespace renritia.Modules.ForecastModule.Model.Utilities
{
    [Serializable]
    public class mForecastGotEventArgs : EventArgs
    {
        private List<renritia.Components.Trade.Forecast> mForecastList;

        public mForecastGotEventArgs()
            : base()
        {

        }

        public List<renritia.Components.Trade.Forecast> ForecastList
        {
            get { return mForecastList; }
            set { mForecastList = value; }
        }
    }
}
