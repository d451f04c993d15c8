/*
 * Represents one price bar with a date, open, high, low, close and volume, plus helpers to copy it
 * and to blend its four prices. All stored values are DateTime or double, so Clone and CopyTo give
 * copies that share no state with the source.
 */
using System;

namespace renritia.Components.Trade
{
    [Serializable]
    public class Candle
    {
        #region Constructor
        public Candle() { }

        public Candle(DateTime date, double open, double high, double low, double close)
        {
            Date = date;
            Open = open;
            High = high;
            Low = low;
            Close = close;
        }

        public Candle(DateTime date, double open, double high, double low, double close, double volume)
        {
            Date = date;
            Open = open;
            High = high;
            Low = low;
            Close = close;
            Volume = volume;
        }
        #endregion

        #region Interface Methods
        public Candle Clone()
        {
            return (Candle)this.MemberwiseClone();
        }
        /// <summary>
        /// Weighted mean of the four prices, divided by the sum of the weights. Open 10, High 12,
        /// Low 8, Close 11 with weights 0, 1, 1, 2 gives (12 + 8 + 22) / 4 = 10.5. Weights that sum
        /// to zero give NaN or an infinity, not an exception.
        /// </summary>
        public double GetWeightLevel(double inOpenWeight, double inHighWeight, double inLowWeight, double inCloseWeight)
        {
            return (Open * inOpenWeight + High * inHighWeight + Low * inLowWeight + Close * inCloseWeight) / (inOpenWeight + inHighWeight + inLowWeight + inCloseWeight);
        }
        /// <summary>
        /// Writes only the six Candle values, so fields of a subclass, such as a forecast list,
        /// stay as they were in the target.
        /// </summary>
        public void CopyTo(Candle candle)
        {
            candle.Date = this.Date;
            candle.Open = this.Open;
            candle.High = this.High;
            candle.Low = this.Low;
            candle.Close = this.Close;
            candle.Volume = this.Volume;
        }
        #endregion

        #region Properties

        /// <summary>
        /// The test is strict: a bar whose Close equals its Open is not positive.
        /// </summary>
        public bool IsPositive
        {
            get
            {
                return Close > Open;
            }
        }

        public DateTime Date { get; set; }
        public double Open { get; set; }
        public double High { get; set; }
        public double Low { get; set; }
        public double Close { get; set; }
        public double Volume { get; set; }

        #endregion
    }
}
