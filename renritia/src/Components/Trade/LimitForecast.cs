/*
 * A forecast that carries a list of offers and a base Volume, and derives net signed volumes from
 * them. Buy limit and buy stop offers count as positive volume and every other offer type as
 * negative. ExecuteAllOffers re-checks each offer against one candle, and GetExecutedVolume then
 * adds the signed volume of executed offers to Volume.
 */
using System;
using System.Collections.Generic;
using renritia.Components.Trade.Offers;

namespace renritia.Components.Trade
{
    [Serializable]
    public class LimitForecast : Forecast, IEquatable<object>
    {
        private List<aOffer> _OfferList;
        #region Constructors
        public LimitForecast()
            :base(){ }
        public LimitForecast(int inStrategyNumber)
            :base(inStrategyNumber, ForecastType.Stop,DateTime.MinValue, double.MinValue) { }
        public LimitForecast(int inStrategyNumber, ForecastType inCue)
            : base(inStrategyNumber, inCue) { }
        public LimitForecast(int inStrategyNumber, ForecastType inCue, DateTime inActualDate)
            : base(inStrategyNumber, inCue, inActualDate) { }
        public LimitForecast(int inStrategyNumber, ForecastType inCue, DateTime inActualDate, double inActualPrice)
            : base(inStrategyNumber, inCue, inActualDate, inActualPrice) { }

        #endregion

        #region Interface Methods
        /// <summary>
        /// Shallow copy: once the offer list exists, the clone shares that same list instance.
        /// </summary>
        public override Forecast Clone()
        {
            return MemberwiseClone() as LimitForecast;
        }
        public int GetAggregateVolume()
        {
            int granduteVolume = 0;
            foreach (aOffer offer in OfferList)
            {
                if (offer is BuyLimitOffer || offer is BuyStopOffer)
                {
                    granduteVolume += offer.Volume;
                }
                else
                {
                    granduteVolume -= offer.Volume;
                }
            }
            return granduteVolume;
        }
        /// <summary>
        /// Equals Volume plus the signed volume of executed offers, found as the total minus the
        /// unexecuted part. With Volume 2, an executed buy limit of 3 and an unexecuted sell of 1,
        /// the aggregate is 2 and the remainder is -1, so the result is 2 + 2 - (-1) = 5.
        /// </summary>
        public int GetExecutedVolume()
        {
            int remainderVolume = 0;
            foreach (aOffer offer in OfferList.FindAll(item => item.IsExecuted == false))
            {
                if (offer is BuyLimitOffer || offer is BuyStopOffer)
                {
                    remainderVolume += offer.Volume;
                }
                else
                {
                    remainderVolume -= offer.Volume;
                }
            }
            return Volume + GetAggregateVolume() - remainderVolume;
        }
        /// <summary>
        /// An offer's Execute clears its fill when the candle does not trigger it, so calling this
        /// with a later candle can undo earlier executions.
        /// </summary>
        public void ExecuteAllOffers(Candle inCandle)
        {
            foreach (aOffer offer in OfferList)
            {
                offer.Execute(inCandle);
            }
        }
        #endregion
        #region Properties
        public List<aOffer> OfferList
        {
            get
            {
                if (_OfferList == null)
                {
                    _OfferList = new List<aOffer>();
                }
                return _OfferList;
            }
        }
        public int Volume { get; set; }
        #endregion

        #region IEquatable<Forecast> Members

        /// <summary>
        /// List.Equals compares references, so this is true only when both forecasts hold the same
        /// list object, as a Clone made after the list was created does. Equal offers in separate
        /// lists do not match.
        /// </summary>
        public bool Equals(LimitForecast other)
        {
            if (other != null && this.Cue == other.Cue && this.Strategy == other.Strategy && this.OfferList.Equals(other.OfferList))
                return true;
            else
                return false;
        }

        #endregion
    }
}
