/*
 * Carries one flag in a serializable event argument; IsFirstConnect is false unless a sender sets
 * it.
 */
using System;

namespace renritia.Utilities
{
    [Serializable]
    public class mGetForecastsEventArgs : EventArgs
    {
        bool mIsFirstConnect;
        
        #region Constructors

        public mGetForecastsEventArgs()
        {
        }

        public bool IsFirstConnect
        {
            get { return mIsFirstConnect; }
            set { mIsFirstConnect = value; }
        }

        #endregion Constructors
    }
}
