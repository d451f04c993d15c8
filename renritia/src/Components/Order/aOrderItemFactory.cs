/*
 * Base for the order item types, giving each one an amount and a text description.
 */
using System;

namespace renritia.Components.Order
{
    using Interfaces.Order;

    [Serializable]
    public abstract class aOrderItemFactory : IOrderItem
    {
        protected aOrderItemFactory()
        { }

        #region IOrderItem Members

        public double Sum{ get; set; }

        public string Description{ get; set; }

        #endregion
    }
}
