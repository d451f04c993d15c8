/*
 * A sell stop order that tests each candle for a fill, reports a sell forecast and carries type
 * code 4 for OfferCreator.
 */
#region

using System;

#endregion

namespace renritia.Components.Trade.Offers
{
    [Serializable]
    public class SellStopOffer : aOffer
    {
        public SellStopOffer() {}

        public SellStopOffer(DateTime inDateFrom, double inPrice, int inVolume)
            : base(inDateFrom, inPrice, inVolume) {}

        #region Методы

        public override bool IsExecutedByCandle(Candle inCandle, out double outPrice)
        {
            outPrice = -1;
            // Fills once the low reaches Price, at Price when the high is also at or above it, and
            // otherwise at the open. For example, Price 50 with open 47, high 49 and low 46 fills
            // at 47.
            if (inCandle.Low <= Price)
            {
                if (inCandle.High >= Price)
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
        /// 4 pairs with case 4 in OfferCreator.CreateOffer.
        /// </summary>
        public override int getID()
        {
            return 4;
        }

        #endregion
    }
}
