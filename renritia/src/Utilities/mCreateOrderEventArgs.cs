/*
 * Carries an aOrderFactory reference in a serializable event argument; the reference is stored,
 * not copied, and is null until set.
 */
using System;
using renritia.Components.Order;

namespace renritia.Utilities
{
    [Serializable]
    public class mCreateOrderEventArgs : EventArgs
    {
        aOrderFactory mOrder;

        #region Constructors

        public mCreateOrderEventArgs()
        {
        }

        public aOrderFactory Order
        {
            get { return mOrder; }
            set { mOrder = value; }
        }

        #endregion Constructors
    }
}
