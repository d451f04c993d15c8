/*
 * Payment method that keeps a fixed table of purse identifiers keyed by currency code. The
 * internal constructor fills the table once, so instances can be created only inside this
 * assembly. GetPurseByCurrency looks up one currency, and WebMoneyItem is the read-only pair that
 * the table holds.
 */
using System.Collections.Generic;

namespace renritia.Components.Payment
{
    public class WebMoney : dmPaymentMethod
    {
        private List<WebMoneyItem> purseList;

        internal WebMoney() : base()
        {
            purseList = new List<WebMoneyItem>();
            FillPurseList();
        }

        private void FillPurseList()
        {
            purseList.AddRange(new WebMoneyItem[]{
                    new WebMoneyItem("EUR", "E000000000000"),
                    new WebMoneyItem("USD", "Z000000000000"),
                    new WebMoneyItem("UAH", "U000000000000"),
                    new WebMoneyItem("RUB", "R000000000000"),
            });
        }

        /// <summary>
        /// Scans the table in order using an exact, case-sensitive comparison and returns the first
        /// matching purse, or null for an unknown currency code.
        /// </summary>
        public string GetPurseByCurrency(string inCurrency)
        {
            foreach (var item in purseList)
                if (item.Currency == inCurrency)
                    return item.Purse;
        
            return null;
        }

        /// <summary>
        /// Returns the table itself, not a copy, so items that a caller adds or removes change
        /// later lookups.
        /// </summary>
        public List<WebMoneyItem> GetPurseList()
        {
            return purseList;
        }
    }   

    public class WebMoneyItem
    {
        public WebMoneyItem()
        { }

        public WebMoneyItem(string currency, string purse)
        {
            _Currency = currency;
            _Purse = purse;
        }

        #region Delegate property

        private string _Currency;

        public string Currency
        {
            get { return _Currency; }
        }

        private string _Purse;

        public string Purse
        {
            get { return _Purse; }
        }

        #endregion

    }
}
