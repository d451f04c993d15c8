using renritia.Components;

namespace renritia.Modules.StoreModule.ViewModel.Checkout.Tabs
{
    /// <summary>
    /// Ukrainian terminals and banks, and the Ukrainian e-purses.
    /// </summary>
    public class CheckoutTab_UAH : CheckoutTab
    {
        public CheckoutTab_UAH()
            : base(Currency.UAH, "QIWI", "CityPay", "PrivatBank_Terminal", "EasySoft", "iBox", "nonStop", "RegulPay",
                   "UkrSibbank_Bank", "PrivatBank_Bank", "PravexBank_Bank", "WebMoney", "WalletOne")
        {
        }
    }
}
