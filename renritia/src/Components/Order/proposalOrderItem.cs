/*
 * Order item for a named proposal that covers a list of strategy numbers, with a market type, a
 * duration and an SMS flag; two items are equal when their names match.
 */
using System;
using System.Collections.Generic;

namespace renritia.Components.Order
{
    [Serializable]
    public class proposalOrderItem : aOrderItemFactory, IEquatable<proposalOrderItem>
    {
        public proposalOrderItem()
        { }

        public proposalOrderItem(string inName)
        {
            Name = inName;
        }

        public proposalOrderItem(
            string inName, 
            MarketType inMarketType,
            List<int> inStrategyList)
        {
            Name = inName;
            MarketType = inMarketType;
            StrategyList.AddRange(inStrategyList);
            Duration = Duration.Month_1;            
            // Description is built once here, while SmsInforming is still false; setting
            // SmsInforming later does not change Description unless GetDescription is called
            // again.
            Description = GetDescription();
        }        

        /// <summary>
        /// Shallow copy: if StrategyList already exists, the copy and the original share that list.
        /// </summary>
        public proposalOrderItem Clone()
        {
            proposalOrderItem newProposal = MemberwiseClone() as proposalOrderItem;

            return newProposal;
        }

        public string GetDescription()
        {
            string ret = string.Format("Proposal: {0} SMS: {1} Experts: ", Name, SmsInforming.ToString());

            foreach (var number in StrategyList)
                ret += string.Format("#{0}, ", number);

            // Drops the trailing ", ". For name A, SMS false and strategies 3 and 7 this gives
            // "Proposal: A SMS: False Experts: #3, #7"; with no strategies the text ends in
            // "Experts".
            ret = ret.Substring(0, ret.Length - 2);

            return ret;
        }

        public string Name { get; private set; }

        private List<int> mStrategyList;
        /// <summary>
        /// The list is created on first access, so the getter never returns null, even after the
        /// parameterless constructor.
        /// </summary>
        public List<int> StrategyList 
        {
            get
            {
                if (mStrategyList == null)
                    mStrategyList = new List<int>();

                return mStrategyList;
            }
        }

        public Duration Duration { get; set; }

        public MarketType MarketType { get; set; }

        public bool SmsInforming { get; set; }

        public bool Equals(proposalOrderItem other)
        {
            return other.Name == Name;
        }
    }
}
