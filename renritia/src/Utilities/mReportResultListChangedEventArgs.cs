/*
 * Carries a list of ReportResult items for a list-changed event.
 */
using System;
using System.Collections.Generic;
using renritia.Components;

namespace renritia.Utilities
{
    [Serializable]
    public class mReportResultListChangedEventArgs : EventArgs
    {
        List<ReportResult> mReportResultList;

        #region Constructors

        public mReportResultListChangedEventArgs()
        {
        }

        public List<ReportResult> ReportResultList
        {
            get { return mReportResultList; }
            // Stores the given list reference, so later changes to that list show through this
            // property; it is null until set.
            set { mReportResultList = value; }
        }

        #endregion Constructors
    }
}
