/*
 * A buy limit order that decides, candle by candle, whether it fills and at what price, and
 * reports itself as a buy with type code 1.
 */
#region

using System;

#endregion

namespace renritia.Components.Trade.Offers
{
    [Serializable]
    public class BuyLimitOffer : aOffer
    {
        public BuyLimitOffer() {}

        public BuyLimitOffer(DateTime inDateFrom, double inPrice, int inVolume)
            : base(inDateFrom, inPrice, inVolume) {}

        #region Методы

        public override bool IsExecutedByCandle(Candle inCandle, out double outPrice)
        {
            // -1 marks "no fill" and survives only on the false path; callers should read outPrice
            // only when true is returned.
            outPrice = -1;
            // Fills once the low reaches Price. If the high also reaches it, the fill is at Price;
            // otherwise the whole candle traded below it. For example, Price 100 with open 95,
            // high 98 and low 94 fills at the open, 95.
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
            return ForecastType.Buy;
        }


        /// <summary>
        /// 1 is the code OfferCreator maps back to this class, so the two must stay in step.
        /// </summary>
        public override int getID()
        {
            return 1;
        }

        #endregion
    }
}
