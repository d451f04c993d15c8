using renritia.Components;

namespace renritia.Modules.StoreModule.ViewModel.Checkout.Tabs
{
    /// <summary>
    /// E-money and exchangers that take roubles.
    /// </summary>
    public class CheckoutTab_RUR : CheckoutTab
    {
        public CheckoutTab_RUR()
            : base(Currency.RUR, "WebMoney", "ROBOXchange", "NCHANGE", "InternetBanking")
        {
        }
    }
}
