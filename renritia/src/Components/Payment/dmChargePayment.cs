/*
 * Payment method with no members of its own, which can be created only inside this assembly.
 */
namespace renritia.Components.Payment
{
    public class dmChargePayment: dmPaymentMethod
    {
        internal dmChargePayment()
        { }
    }
}
