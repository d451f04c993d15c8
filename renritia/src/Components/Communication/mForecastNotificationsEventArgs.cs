/*
 * Carries one strategy number and is serializable, so it is copied by value across a remoting
 * boundary.
 */
using System;

namespace renritia.Components.Communication
{
    [Serializable]
    public class mForecastNotificationsEventArgs : EventArgs
    {
        private int mStrategyNumber;

        public int StrategyNumber
        {
            get { return mStrategyNumber; }
            set { mStrategyNumber = value; }
        }      
    }
}
