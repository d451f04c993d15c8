/*
 * Extends Candle with one more value, OpenInt, which Candle.CopyTo does not copy.
 */
namespace renritia.Components.Trade
{
    public class FuturesCandle : Candle
    {
        public double OpenInt { get; set; }
    }
}
