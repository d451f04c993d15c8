/*
 * A buy stop order that fills once a candle trades up to its price, reports a buy forecast and
 * carries type code 2 for OfferCreator.
 */
#region

using System;

#endregion

namespace renritia.Components.Trade.Offers
{
    [Serializable]
    public class BuyStopOffer : aOffer
    {
        public BuyStopOffer() {}

        public BuyStopOffer(DateTime inDateFrom, double inPrice, int inVolume)
            : base(inDateFrom, inPrice, inVolume) {}

        #region Методы

        public override bool IsExecutedByCandle(Candle inCandle, out double outPrice)
        {
            outPrice = -1;
            // Triggers when the high reaches Price. If the low is also at or under it, the fill is
            // at Price; otherwise the candle opened above it. For example, Price 100 with open
            // 103, high 105 and low 102 fills at 103.
            if (inCandle.High >= Price)
            {
                if (inCandle.Low <= Price)
                    outPrice = Price;
                else
                    outPrice = inCandle.Open;
                return true;
            }
            return false;
        }

        public override ForecastType GetForecastType()
        {
            return ForecastType.Buy;
        }

        /// <summary>
        /// 2 pairs with case 2 in OfferCreator.CreateOffer.
        /// </summary>
        public override int getID()
        {
            return 2;
        }

        #endregion
    }
}
