/*
 * Base for an order-like offer with a start date, price and volume. Subclasses decide whether a
 * candle fills it, at what price, and which ForecastType it has. Execute stores the fill price and
 * candle date on success and resets them to 0 and the default date otherwise, so IsExecuted
 * follows the last candle passed to Execute.
 */
using System;

namespace renritia.Components.Trade.Offers
{
    [Serializable]
    public abstract class aOffer
    {
        #region Constructors

        protected aOffer() { }
        protected aOffer(DateTime inDateFrom, double inPrice, int inVolume)
            :this(inDateFrom, inPrice, inVolume, null) { }
        protected aOffer(DateTime inDateFrom, double inPrice, int inVolume, Candle inCandle)
        {
            DateFrom = inDateFrom;
            Price = inPrice;
            Volume = inVolume;
            if (inCandle != null)
            {
                // Calls the abstract IsExecutedByCandle before any subclass constructor body runs,
                // so an override must not depend on fields that body sets.
                Execute(inCandle);
            }
        }

        #endregion

        #region Interface Methods

        public abstract bool IsExecutedByCandle(Candle inCandle, out double outPrice);
        /// <summary>
        /// Volume multiplied by the integer value of GetForecastType.
        /// </summary>
        public int GetDirectVolume()
        {
            return Volume * (int)GetForecastType();
        }
        public void Execute(Candle inCandle)
        {
            double price = 0.0;
            if (IsExecutedByCandle(inCandle, out price))
            {
                ExcutedPrice = price;
                ExecutedDate = inCandle.Date;
                IsExecuted = true;
            }
            else
            {
                ExcutedPrice = 0;
                ExecutedDate = default(DateTime);
                IsExecuted = false;
            }
        }
        
        public abstract ForecastType GetForecastType();
        public abstract int getID();

        #endregion

        #region Properties
        public DateTime DateFrom { get; set; }
        public double Price { get; set; }
        public int Volume { get; set; }
        public bool IsExecuted { get; set; }
        public double ExcutedPrice { get; set; }
        public DateTime ExecutedDate { get; set; }

        #endregion
    }
}
