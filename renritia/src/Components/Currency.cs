/*
 * Four currencies numbered 1 to 4; no member is 0, so default(Currency) matches none.
 */
namespace renritia.Components
{
    public enum Currency
    {
        USD = 1,
        UAH,
        RUR,
        EUR
    }
}
