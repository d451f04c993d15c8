/*
 * Serializable description of a payment method; Name and the three links can be set only inside
 * this assembly, while Description can be set from anywhere.
 */
using System;
using renritia.Interfaces.Payment;

namespace renritia.Components.Payment
{
    [Serializable]
    public class dmPaymentMethod : IPayment
    {
        public dmPaymentMethod()
        { }

        public string Description { get; set; }
        
        public string Name { get; internal set; }

        public Uri LocationLink { get; internal set; }

        public Uri HelpLink { get; internal set; }

        public Uri OfficialSiteLink { get; internal set; }

    }
}
