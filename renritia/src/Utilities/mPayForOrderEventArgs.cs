/*
 * Carries an order ID and a payment description text for paying an order; when unset, these are 0
 * and null.
 */
using System;

namespace renritia.Utilities
{
    [Serializable]
    public class mPayForOrderEventArgs : EventArgs
    {
        int mOrderID;
        string mPaymentDescription;
        
        #region Constructors

        public mPayForOrderEventArgs()
        {
        }

        public int OrderID
        {
            get { return mOrderID; }
            set { mOrderID = value; }
        }
        public string PaymentDescription
        {
            get { return mPaymentDescription; }
            set { mPaymentDescription = value; }
        }

        #endregion Constructors
    }
}
