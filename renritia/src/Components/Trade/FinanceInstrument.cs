/*
 * Describes a tradable instrument by ID, short name, lot, market type, number, price tick, tick
 * cost, spread and exchange. It also gives a localized display name and value equality. Equals
 * compares Number, ShortName and MarketType only, so two instruments with different IDs can be
 * equal.
 */
using System;
using System.Globalization;
using System.Resources;

namespace renritia.Components.Trade
{
    [Serializable]
    public class FinanceInstrument : IEquatable<FinanceInstrument>
    {
        private int _Lot;
        private double _Spread;
        private string _id;
        private string _ShortName;
        private MarketType _MarketType;
        private int _Number;
        private double _PriceTick;
        private double _PriceTickCost;

        #region Constructors
        /// <summary>
        /// PriceTick and PriceTickCost start at 1; every other field keeps its type default, such
        /// as Number 0 and Exchange null.
        /// </summary>
        public FinanceInstrument()
        {
            PriceTick = 1;
            PriceTickCost = 1;
        }
        public FinanceInstrument(string id, string shortname, int lot, MarketType mt)
            : this()
        {
            this._id = id;
            ShortName = shortname;
            Lot = lot;
            MarketType = mt;
        }

        #endregion

        #region Properties

        public int Lot
        {
            get { return _Lot; }
            set { _Lot = value; }
        }

        public double Spread
        {
            get
            {
                return _Spread;
            }
            set
            {
                _Spread = value;
            }
        }

        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public string ShortName
        {
            get { return _ShortName; }
            set { _ShortName = value; }
        }

        public MarketType MarketType
        {
            get { return _MarketType; }
            set { _MarketType = value; }
        }

        public int Number 
        {
            get { return _Number; }
            set { _Number = value; }
        }

        public double PriceTick
        {
            get { return _PriceTick; }
            set { _PriceTick = value; }
        }

        public double PriceTickCost
        {
            get { return _PriceTickCost; }
            set { _PriceTickCost = value; }
        }

        public Components.Trade.Exchange.Exchange Exchange { get; set; }

        #endregion
        #region Interface Methods
        /// <summary>
        /// Shallow copy: the copy refers to the same Exchange object.
        /// </summary>
        public FinanceInstrument Clone()
        {
            return (FinanceInstrument)this.MemberwiseClone();
        }
        /// <summary>
        /// Looks up a resource named from the lower-cased ID plus "Text", so ID "ABC" reads key
        /// "abcText" for the given culture. Only a thrown exception, for example from a null ID or
        /// a missing resource set, falls back to ShortName. ResourceManager.GetString returns null
        /// for a key missing from a set it did find.
        /// </summary>
        public string GetName(CultureInfo inCulture)
        {
            try
            {
                ResourceManager rm = new ResourceManager("renritia.mResources.Strings", typeof(FinanceInstrument).Assembly);
                return rm.GetString(string.Format("{0}Text", ID.ToLower()), inCulture);
            }
            catch (Exception) 
            {
                return ShortName;
            }
        }
        
        public string GetShortName()
        {
            return ShortName;
        }

        public bool Equals(FinanceInstrument other)
        {
            return other != null && (this.Number == other.Number && this.ShortName == other.ShortName && this.MarketType == other.MarketType);
        }
        #endregion
    }
}
