/*
 * A strategy identified by Number, on a TimeFrame and a FinanceInstrument, with a price and with
 * enabled and selected flags; ConditionalStrategy adds no members of its own. The three-argument
 * constructors use price 50.0, the value of defaultPrice, with Enabled set to true. Both full
 * constructors set IsSelected to true, while the parameterless constructors leave Price at 0 and
 * both flags false.
 */
using renritia.Components.Trade.Offers;
using System;

namespace renritia.Components.Trade
{
    [Serializable]
    public class Strategy
    {
        public const double defaultPrice = 50;
        private FinanceInstrument _fn;
        private int _Number;
        private TimeFrame _TF;
        private double _Price;
        private bool _Enabled;
        private bool _IsSelected;

        #region Constructors

        public Strategy() { }

        /// <summary>
        /// Passes the literal 50.0 rather than defaultPrice, so changing the constant does not
        /// change this default.
        /// </summary>
        public Strategy(int number, TimeFrame tf, FinanceInstrument fn)
            : this(number, tf, 50.0, fn, true) { }        

        public Strategy(int number, TimeFrame tf, double price, FinanceInstrument fn, bool enabled)
        {
            this.Number = number;
            this.TF = tf;
            this.Price = price;
            this.fn = fn;
            this.Enabled = enabled;
            this.IsSelected = true;
        }

        #endregion

        #region Properties        

        public FinanceInstrument fn { get { return _fn; } set { _fn = value; } }
        public int Number { get { return _Number; } set { _Number = value; } }
        public TimeFrame TF { get { return _TF; } set { _TF = value; } }
        public double Price { get { return _Price; } set { _Price = value; } }
        public bool Enabled { get { return _Enabled; } set { _Enabled = value; } }
        public bool IsSelected { get { return _IsSelected; } set { _IsSelected = value; } }

        #endregion 
    }

    [Serializable]
    public class ConditionalStrategy : Strategy
    {
        public ConditionalStrategy() { }

        public ConditionalStrategy(int number, TimeFrame tf, FinanceInstrument fn)
            : base(number, tf, 50.0, fn, true) { }

        public ConditionalStrategy(int number, TimeFrame tf, double price, FinanceInstrument fn, bool enabled) 
            : base(number, tf, price, fn, enabled) { }

    }
}
