/*
 * Carries a chart data request: instrument number, time frame and start date, all set after
 * construction.
 */
using System;
using renritia.Components;

namespace renritia.Utilities
{
    [Serializable]
    public class mGettingChartDataEventArgs : EventArgs
    {
        int mInstrumentNumber;
        /// <summary>
        /// Unset TF is 0, which is not a named TimeFrame, and unset StartDate is DateTime.MinValue.
        /// </summary>
        TimeFrame mTF;
        DateTime mStartDate;

        #region Constructors

        public mGettingChartDataEventArgs()
        {
        }
        public int InstrumentNumber
        {
            get { return mInstrumentNumber; }
            set { mInstrumentNumber = value; }
        }
        public TimeFrame TF
        {
            get { return mTF; }
            set { mTF = value; }
        }
        public DateTime StartDate
        {
            get { return mStartDate; }
            set { mStartDate = value; }
        }
        #endregion Constructors
    }
}
