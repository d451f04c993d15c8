/*
 * Records one strategy's signal: the strategy number, a ForecastType cue, an actual date and an
 * actual price. Shorter constructors fill omitted values with ForecastType.Stop, DateTime.MinValue
 * and double.MinValue. The parameterless constructor leaves every value at its type default
 * instead.
 */
using System;

namespace renritia.Components.Trade
{
    [Serializable]
    public class Forecast : IEquatable<Forecast>
    {
        #region Constructors

        public Forecast() { }

        public Forecast(int inStrategyNumber)
            : this(inStrategyNumber, ForecastType.Stop, DateTime.MinValue, double.MinValue) { }

        public Forecast(int inStrategyNumber, ForecastType inCue)
            : this(inStrategyNumber, inCue, DateTime.MinValue, double.MinValue) { }

        public Forecast(int inStrategyNumber, ForecastType inCue, DateTime inActualDate)
            : this(inStrategyNumber, inCue, inActualDate, double.MinValue) { }

        public Forecast(int inStrategyNumber, ForecastType inCue, DateTime inActualDate, double inActualPrice)
        {
            Strategy = inStrategyNumber;
            Cue = inCue;
            ActualDate = inActualDate;
            ActualPrice = inActualPrice;
        }

        #endregion

        #region Interface Methods

        public virtual Forecast Clone()
        {
            return MemberwiseClone() as Forecast;
        }
        #endregion
        #region Properties
        public int Strategy { get; set; }
        public ForecastType Cue { get; set; }
        public DateTime ActualDate { get; set; }
        public double ActualPrice { get; set; }
        #endregion

        #region IEquatable<Forecast> Members

        /// <summary>
        /// Two forecasts are equal when Strategy and Cue match, whatever their date and price.
        /// GetHashCode XORs the same two values, so equal forecasts hash alike.
        /// </summary>
        public bool Equals(Forecast other)
        {
            if (other != null && this.Cue == other.Cue && this.Strategy == other.Strategy)
                return true;
            else
                return false;
        }

        public override int GetHashCode()
        {
            return Strategy.GetHashCode() ^ Cue.GetHashCode();
        }

        #endregion
    }
}
