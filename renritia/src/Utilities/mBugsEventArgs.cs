/*
 * Wraps one Exception for BugsEventHandler subscribers; it is null until assigned.
 */
using System;

namespace renritia.Utilities
{
    [Serializable]
    public class mBugsEventArgs : EventArgs
    {
        Exception mException;

        #region Constructors

        public mBugsEventArgs()
        {
        }

        public Exception Exception
        {
            get { return mException; }
            set { mException = value; }
        }

        #endregion Constructors
    }
}
