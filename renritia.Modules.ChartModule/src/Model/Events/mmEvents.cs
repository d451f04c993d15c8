/*
 * Event-argument classes carry data for the chart module's events. One holds a report save path,
 * one holds visibility flags for the selected tab, and one holds the date range, frequency,
 * statistics and strategy of a frequency report. All of them are serializable property bags with
 * public setters and no validation, so the code that raises an event has to fill them in.
 */
using System;


using renritia.Components;
using renritia.Controllers;
namespace renritia.Modules.ChartModule.Model.Events {
    #region ReportSavingEventArgs
    [Serializable]
    public class mReportSavingEventArgs : EventArgs {
        #region Fields
        /// <summary>
        /// This stays null until a caller sets Path.
        /// </summary>
        private string mPath;
        #endregion Fields

        public string Path {
            get { return this.mPath; }
            set { this.mPath = value; }
        }
    }
#endregion ReportSavingEventArgs

    #region SelectedTabChangedEventArgs
    [Serializable]
    public class mSelectedTabChangedEventArgs : EventArgs {
        #region Fields
        /// <summary>
        /// All four flags default to false, so any flag the sender doesn't set reads as hidden or
        /// absent.
        /// </summary>
        private bool mHasChart;
        private bool mStatisticsVisible;
        private bool mQuotesVisible;
        private bool mProfitVisible;
        #endregion Fields

        #region Properties
        public bool HasChart {
            get { return this.mHasChart; }
            set { this.mHasChart = value; }
        }

        public bool StatisticsVisible {
            get { return this.mStatisticsVisible; }
            set { this.mStatisticsVisible = value; }
        }

        public bool QuotesVisible {
            get { return this.mQuotesVisible; }
            set { this.mQuotesVisible = value; }
        }

        public bool ProfitVisible {
            get { return this.mProfitVisible; }
            set { this.mProfitVisible = value; }
        }
        #endregion Properties
    }
#endregion SelectedTabChangedEventArgs

    #region GotFrequencyReportEventArgs
    [Serializable]
    public class mGotFrequencyReportEventArgs : EventArgs {
        #region Fields
        /// <summary>
        /// Unset dates stay at DateTime.MinValue. The setters don't check that StartDate comes
        /// before FinishDate.
        /// </summary>
        private DateTime mStartDate;
        private DateTime mFinishDate;
        private renritia.Components.StatisticsFrequency mFrequency;
        private renritia.Components.Statistics mStatistics;
        /// <summary>
        /// This is a plain integer with no range check. Its meaning depends on whoever raises and
        /// handles the event.
        /// </summary>
        private int mStrategy;
        #endregion Fields

        #region Properties
        public DateTime StartDate {
            get { return this.mStartDate; }
            set { this.mStartDate = value; }
        }

        public DateTime FinishDate {
            get { return this.mFinishDate; }
            set { this.mFinishDate = value; }
        }

        public renritia.Components.StatisticsFrequency Frequency {
            get { return this.mFrequency; }
            set { this.mFrequency = value; }
        }

        public renritia.Components.Statistics Statistics {
            get { return this.mStatistics; }
            set { this.mStatistics = value; }
        }

        public int Strategy {
            get { return this.mStrategy; }
            set { this.mStrategy = value; }
        }
        #endregion Properties
    }
#endregion GotFrequencyReportEventArgs
}
