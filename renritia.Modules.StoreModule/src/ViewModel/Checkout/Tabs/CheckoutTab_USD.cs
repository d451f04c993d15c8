using renritia.Components;

namespace renritia.Modules.StoreModule.ViewModel.Checkout.Tabs
{
    /// <summary>
    /// E-money and exchangers, internet banking and brokers.
    /// </summary>
    public class CheckoutTab_USD : CheckoutTab
    {
        public CheckoutTab_USD()
            : base(Currency.USD, "WebMoney", "MObmen", "Obmennik", "ROBOXchange", "NCHANGE", "InternetBanking", "Broker")
        {
        }
    }
}
