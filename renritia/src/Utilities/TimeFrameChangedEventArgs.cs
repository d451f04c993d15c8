/*
 * Carries a TimeFrame in a serializable event argument.
 */
using System;
using renritia.Components;

namespace renritia.Utilities
{
    [Serializable]
    public class TimeFrameChangedEventArgs : EventArgs
    {
        #region Constructors

        public TimeFrameChangedEventArgs()
        {
        }
        /// <summary>
        /// Unset, it is 0, which matches no named TimeFrame member because M1 is 1.
        /// </summary>
        TimeFrame mTimeFrame;
        public TimeFrame TimeFrame
        {
            get { return mTimeFrame; }
            set { mTimeFrame = value; }
        }

        #endregion Constructors
    }
}
