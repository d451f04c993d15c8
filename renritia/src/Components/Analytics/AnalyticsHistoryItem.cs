/*
 * Holds one serializable record that links a strategy number to a start and finish time, with a
 * subscription number and an SMS flag, and sorts records by finish time only.
 */
using System;

namespace renritia.Components.Analytics
{
    [Serializable] 
    public class AnalyticsHistoryItem : IComparable<AnalyticsHistoryItem>
    {
        public AnalyticsHistoryItem() { }

        /// <summary>
        /// Leaves SuscriptionNumber at 0 and SmsInforming at false; set them through their
        /// properties if needed.
        /// </summary>
        public AnalyticsHistoryItem(
            int inStrategyNumber,
            DateTime inStartDate,
            DateTime inFinishDate )
        {
            StrategyNumber = inStrategyNumber;
            StartDate = inStartDate;
            FinishDate = inFinishDate;
        }
      
        public int SuscriptionNumber { get; set; }
        public int StrategyNumber { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime FinishDate { get; set; }
        public bool SmsInforming { get; set; }

        #region IComparable<AnalyticsHistoryItem> Members

        /// <summary>
        /// An earlier FinishDate sorts first, and two items with the same finish time compare as 0
        /// whatever their other values.
        /// </summary>
        public int CompareTo( AnalyticsHistoryItem otherItem )
        {
            return FinishDate.CompareTo( otherItem.FinishDate );
        }

        #endregion
    }
}
