/*
 * A sell limit order that tests each candle for a fill, reports a sell forecast and carries type
 * code 3 for OfferCreator.
 */
#region

using System;

#endregion

namespace renritia.Components.Trade.Offers
{
    [Serializable]
    public class SellLimitOffer : aOffer
    {
        public SellLimitOffer() {}

        public SellLimitOffer(DateTime inDateFrom, double inPrice, int inVolume)
            : base(inDateFrom, inPrice, inVolume) {}

        #region Методы

        public override bool IsExecutedByCandle(Candle inCandle, out double outPrice)
        {
            // -1 is left only when no fill happens.
            outPrice = -1;
            // Fills once the high reaches Price, at Price when the low is also at or under it, and
            // otherwise at the open. For example, Price 50 with open 52, high 53 and low 51 fills
            // at 52.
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
            return ForecastType.Sell;
        }

        /// <summary>
        /// 3 pairs with case 3 in OfferCreator.CreateOffer.
        /// </summary>
        public override int getID()
        {
            return 3;
        }

        #endregion
    }
}
