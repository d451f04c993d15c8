/*
 * Concrete order whose Clone is shallow, so the copy shares the original's Items list and
 * PaymentMethod.
 */
using System;

namespace renritia.Components.Order
{
    [Serializable]
    public class dmOrder : aOrderFactory
    {
        public dmOrder()
        {
        }

        public dmOrder Clone()
        {
            return MemberwiseClone() as dmOrder;
        }
    }
}
