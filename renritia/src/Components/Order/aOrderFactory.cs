/*
 * Base for serializable orders, holding the order's identity, customer, dates, status, amount,
 * currency and payment method next to its list of items. The constructor makes Items and
 * PaymentMethod non-null, and only derived classes can replace Items. Sum is stored as given and
 * is not derived from the items.
 */
using System;
using System.Collections.Generic;
using renritia.Interfaces.Order;
using renritia.Components.Payment;

namespace renritia.Components.Order
{
    [Serializable]
    public abstract class aOrderFactory : IOrder
    {
        protected List<aOrderItemFactory> mItems;

        protected aOrderFactory()
        {
            Items = new List<aOrderItemFactory>();
            PaymentMethod = new dmPaymentMethod();
        }

        public List<aOrderItemFactory> Items
        {
            get
            {
                return mItems;
            }
            protected set
            {
                mItems = value;
            }
        }

        public int ID { get; set; }

        public int CustomerID { get; set; }

        public DateTime AddDate { get; set; }

        public DateTime WorkDate { get; set; }

        public StatusType OrderStatus { get; set; }

        public double Sum { get; set; }

        public Currency Currency { get; set; }

        public dmPaymentMethod PaymentMethod { get; set; }
    }
}
