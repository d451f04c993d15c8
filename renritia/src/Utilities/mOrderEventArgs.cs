/*
 * Identifies an order by its int OrderID in a serializable event argument; the ID is 0 when not
 * set.
 */
using System;
using renritia.Components.Order;

namespace renritia.Utilities
{
    [Serializable]
    public class mOrderEventArgs : EventArgs
    {
        int mOrderID;

        #region Constructors

        public mOrderEventArgs()
        {
        }

        public int OrderID
        {
            get { return mOrderID; }
            set { mOrderID = value; }
        }

        #endregion Constructors
    }
}
