/*
 * Carries one date in a serializable event argument; left unset, DelayDate is DateTime.MinValue.
 */
using System;

namespace renritia.Utilities
{
    [Serializable]
    public class mDelayForecastsEventArgs : EventArgs
    {
        DateTime mDelayDate;
        #region Constructors

        public mDelayForecastsEventArgs()
        {
        }
        public DateTime DelayDate {
            get { return mDelayDate; }
            set { mDelayDate = value; }
        }

        #endregion Constructors
    }
}
