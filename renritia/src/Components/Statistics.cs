/*
 * Holds the settings of one test run (deposit, lot, brokerage, margin, period and trading
 * restrictions) and its result figures, such as drawdown, average profit and loss, volumes and cue
 * counts. Settings with private setters are fixed by the constructors, while Name, Depo, the
 * period and the result figures can change later. Clone makes a member-by-member copy.
 */
using System;

namespace renritia.Components
{
    public class Statistics
    {
        /// <summary>
        /// Short form: fixed lot and fixed brokerage, no overnight brokerage, zero minimal
        /// brokerage and margin, WarrantyProvision 1, no intraday-only restriction, not
        /// single-direction, and ForecastType.Stop as the direction.
        /// </summary>
        public Statistics(
            string inName,
            double depoValue,
            double lotValue,
            double inBrokerage,
            DateTime startPeriodValue,
            DateTime endPeriodValue ) :
            this(
                inName,
                depoValue,
                LotType.Fix,
                lotValue,
                BrokerageType.Fix,
                inBrokerage,
                false,
                0,
                0,
                0,
                1,
                startPeriodValue,
                endPeriodValue,
                false,
                false,
                ForecastType.Stop)
        { }

        public Statistics(
            string inName,
            double depoValue,
            LotType lotkindValue,
            double lotValue,
            BrokerageType inBrokerageType,
            double inBrokerage,
            bool inUseOvernightBrokerage,
            double inOvernightBrokerage,
            double inMinimalBrokerage,
            double inMargin,
            double inWarrantyProvision,
            DateTime startPeriodValue,
            DateTime endPeriodValue,
            bool inIsCloseEveryDay,
            bool inSingleDirection,
            ForecastType inSingleDirectionForecastType)
        {
            Name = inName;
            Depo = depoValue;
            Lot = lotValue;
            LotKind = lotkindValue;
            BrokerageType = inBrokerageType;
            Brokerage = inBrokerage;
            UseOvernightBrokerage = inUseOvernightBrokerage;
            OvernightBrokerage = inOvernightBrokerage;
            MinimalBrokerage = inMinimalBrokerage;
            Margin = inMargin;
            WarrantyProvision = inWarrantyProvision;
            StartPeriod = startPeriodValue;
            EndPeriod = endPeriodValue;
            // The constructor argument inIsCloseEveryDay sets OnlyIntradayTrading.
            OnlyIntradayTrading = inIsCloseEveryDay;
            SingleDirection = inSingleDirection;
            SingleDirectionForecastType = inSingleDirectionForecastType;
        }

        public Statistics Clone()
        {
            return MemberwiseClone() as Statistics;
        }

        public double getYearsCount()
        {
            // Adds the difference in years to the difference in day of year divided by 365. Start
            // day 100 and end day 10 two years later give 2 + (10 - 100) / 365 ≈ 1.75. The check
            // uses full timestamps, the result ignores time of day, and a reversed period gives 0.
            return ( StartPeriod <= EndPeriod ) ? EndPeriod.Year - StartPeriod.Year + ( ( EndPeriod.DayOfYear - StartPeriod.DayOfYear ) / 365.0 ) : 0;
        }

        public string Name { get; set; }

        public double Depo { get; set; }

        public double Lot { get; private set; }

        public LotType LotKind { get; private set; }

        public double Brokerage { get; private set; }

        public bool UseOvernightBrokerage { get; private set; }

        public double OvernightBrokerage { get; private set; }

        public double MinimalBrokerage { get; private set; }

        public BrokerageType BrokerageType { get; private set; }

        public double Margin { get; private set; }

        public double WarrantyProvision { get; private set; }

        public double MaxDrawDown { get; set; }

        public double AverageProfit { get; set; }

        public double AverageLoss { get; set; }

        public double TotalBrokerage { get; set; }

        public double TradeVolume { get; set; }

        public double MarketVolume { get; set; }

        public DateTime StartPeriod { get; set; }

        public DateTime EndPeriod { get; set; }        

        public bool OnlyIntradayTrading { get; private set; }

        public bool SingleDirection { get; private set; }

        public ForecastType SingleDirectionForecastType { get; private set; }

        public int CueCount { get; set; }
        public int WinCueCount { get; set; }
        public int AverageYearCueCount { get; set; }
    }
}
