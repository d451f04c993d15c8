/*
 * Order item for a single strategy number, with its own duration and SMS flag.
 */
using System;

namespace renritia.Components.Order
{
    [Serializable]
    public class simpleSignalOrderItem : aOrderItemFactory
    {
        public simpleSignalOrderItem()
        { }

        public int Strategy{ get; set; }

        public Duration Duration { get; set; }

        public bool SmsInforming { get; set; }
    }
}
