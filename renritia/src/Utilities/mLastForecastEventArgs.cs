/*
 * Carries a day count in a serializable event argument; there is no range check, so zero or
 * negative values pass through.
 */
using System;

namespace renritia.Utilities
{
    [Serializable]
    public class mLastForecastEventArgs : EventArgs
    {
        int mLastDaysCount;
        #region Constructors

        public mLastForecastEventArgs()
        {
        }
        public int LastDaysCount {
            get { return mLastDaysCount; }
            set { mLastDaysCount = value; }
        }

        #endregion Constructors
    }
}
