/*
 * Carries one DateTime in a serializable event argument; when unset, it is DateTime.MinValue.
 */
using System;

namespace renritia.Utilities
{
    [Serializable]
    public class LastQueryChangedEventArgs : EventArgs
    {
        DateTime mLastQuery;
        #region Constructors

        public LastQueryChangedEventArgs()
        {
        }
        public DateTime LastQuery {
            get { return mLastQuery; }
            set { mLastQuery = value; }
        }

        #endregion Constructors
    }
}
