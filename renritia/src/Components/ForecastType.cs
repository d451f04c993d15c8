/*
 * Int-backed trade direction where the sign matters: Sell is -1, Stop 0, Buy 1.
 */
namespace renritia.Components
{
    public enum ForecastType : int
    {
        Sell = -1,
        Stop = 0,
        Buy =1
    }
}
