/*
 * Holds a fixed catalog of tradable instruments, the numbered strategies bound to them and named
 * bundles of those strategies, and prices subscriptions to them. The constructor fills the catalog
 * in a fixed order: instruments first, then strategies that hold references to those instruments,
 * then bundles that name strategies only by number. Lookup methods search these in-memory lists by
 * number, short name, time frame or market type. The cost methods look up each strategy's Price,
 * add SMS fees, apply duration and bundle discounts and report the saving. Helpers round prices to
 * an instrument's tick, compare and copy forecast lists, and convert durations and time frames to
 * and from text.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

using renritia.Components.Order;


namespace renritia.Components.Trade
{
    /// <summary>
    /// Subscription class
    /// </summary>
    [Serializable]
    public class Subscription
    {
        #region Magic Numbers
        /// <summary>
        /// Flat fee added per month of a subscription when SMS informing is on; ComputeCost
        /// multiplies it by the month count along with the discounted price.
        /// </summary>
        private static double   _SmsInformingPrice      = 4;
        /// <summary>
        /// Base discount applied to every duration in ComputeCost as a (1 - Sale) factor; at 0.00
        /// that factor is 1 and leaves prices unchanged.
        /// </summary>
        private static double   _Sale                   = 0.00;
        /// <summary>
        /// Per-strategy discounts for longer durations, used by ComputeCost as (1 - rate) on the
        /// monthly price; 0.12 for twelve months turns a monthly price of 10 into 8.8.
        /// </summary>
        private static double   _Sale_3months           = 0.03;
        private static double   _Sale_6months           = 0.06;
        private static double   _Sale_12months          = 0.12;
        /// <summary>
        /// Bundle discounts used by ComputeProposal; they apply to the already-discounted sum of
        /// the bundle's strategy costs, so both kinds of discount stack.
        /// </summary>
        private static double   _Sale_Proposal          = 0.10;
        private static double   _Sale_Proposal_3months  = 0.20;
        private static double   _Sale_Proposal_6months  = 0.30;
        private static double   _Sale_Proposal_12months = 0.40;
        private static string   _DefaultCurrencySign     = "$";
        public static double SmsInformingPrice { get { return _SmsInformingPrice; } }
        public static double Sale { get { return _Sale; } }
        public static double Sale_3months { get { return _Sale_3months; } }
        public static double Sale_6months { get { return _Sale_6months; } }
        public static double Sale_12months { get { return _Sale_12months; } }
        public static double Sale_Proposal { get { return _Sale_Proposal; } }
        public static double Sale_Proposal_3months { get { return _Sale_Proposal_3months; } }
        public static double Sale_Proposal_6months { get { return _Sale_Proposal_6months; } }
        public static double Sale_Proposal_12months { get { return _Sale_Proposal_12months; } }
        public static string DefaultCurrencySign { get { return _DefaultCurrencySign; } }
        #endregion

        /// <summary>
        /// The call order is required: strInit passes the instrument fields to each Strategy, so
        /// running it before init would bind every strategy to null. proposalInit refers to
        /// strategies only by number, so it does not depend on strInit. The list fields are created
        /// by their initializers before this body runs.
        /// </summary>
        public Subscription()
        {
            init();
            strInit();
            proposalInit();
        }

        #region Rounding
        /// <summary>
        /// Rounds to the nearest tick with banker's rounding, so a price exactly halfway between
        /// two ticks goes to the even tick count.
        /// </summary>
        public double RoundPrice(double inPrice, FinanceInstrument inFinanceInstrument)
        {
            return RoundPrice(inPrice, inFinanceInstrument, MidpointRounding.ToEven);
        }

        /// <summary>
        /// Divides by the instrument's PriceTick to count ticks, rounds that count, and multiplies
        /// back. The second Math.Round to 4 decimals removes the binary noise that the multiply
        /// leaves, such as 1.2350000000000001. Example with tick 0.001: 1.2347 / 0.001 = 1234.7,
        /// rounded to 1235, times 0.001 gives 1.235. Only the UX instruments and the RTS futures
        /// set PriceTick in init, so callers should pass instruments that carry a tick.
        /// </summary>
        public double RoundPrice(double inPrice, FinanceInstrument inFinanceInstrument, MidpointRounding inRounding)
        {
            double _roundedPrice = inPrice;
            _roundedPrice = Math.Round(inPrice / inFinanceInstrument.PriceTick, inRounding) * inFinanceInstrument.PriceTick;
            _roundedPrice = Math.Round(_roundedPrice, 4, MidpointRounding.ToEven);

            return _roundedPrice;
        }
        #endregion

        #region forecast

        /// <summary>
        /// Strategy catalog filled by strInit; the Find and cost methods all search this list, and
        /// strategies are matched by their Number.
        /// </summary>
        public List<Strategy> _strategies = new List<Strategy>();
        /// <summary>
        /// Named bundles filled by proposalInit; each lists strategy numbers that must exist in
        /// _strategies for ComputeProposal to price them.
        /// </summary>
        public List<proposalOrderItem> _proposals = new List<proposalOrderItem>();
        /// <summary>
        /// Instrument catalog filled by init; getFI and getDistinctFI search it.
        /// </summary>
        public List<FinanceInstrument> _financeInstrumentList = new List<FinanceInstrument>();
        /// <summary>
        /// Current forecasts that IsForecastChange compares an incoming forecast against.
        /// </summary>
        public List<Forecast> _forecasts = new List<Forecast>();
        
        /// <summary>
        /// Lists are equal when their counts match and every forecast in each list has a
        /// counterpart in the other with the same strategy number and Cue. Matching is by presence,
        /// not by count, so with equal lengths [A, A, B] and [A, B, B] compare as equal. Order is
        /// ignored.
        /// </summary>
        public bool fcListIsEqual(List<Forecast> _l1, List<Forecast> _l2){
            if (_l1.Count != _l2.Count)
                return false;
            foreach (Forecast fc1 in _l1)
            { 
                if (!searchForCurrForecast(fc1, _l2))
                    return false;
            }   
            foreach (Forecast fc2 in _l2)
            {
                if (!searchForCurrForecast(fc2, _l1))
                    return false;
            }
            return true;
        }
        
        /// <summary>
        /// Resolves both forecasts' strategy ids through getStrategy and compares the resulting
        /// Numbers; each Strategy id must exist in _strategies, because getStrategy returns null
        /// for an unknown number and Number is then read from null.
        /// </summary>
        private bool searchForCurrForecast(Forecast fc1, List<Forecast> _list)
        {
            return (_list.Find
                (delegate(Forecast fcItem) { return (getStrategy(fcItem.Strategy).Number == getStrategy(fc1.Strategy).Number)&&(fcItem.Cue == fc1.Cue); }) != null);
        }
        /// <summary>
        /// Replaces the contents of _l2 with the items of _l1, keeping the same Forecast objects
        /// rather than new ones. Only _l2 is used as the lock, so other code must lock _l2 as well
        /// for the clear and refill to appear as one step; _l1 is read without a lock.
        /// </summary>
        public void fcListCopyTo(List<Forecast> _l1, List<Forecast> _l2) {
            lock (_l2) 
            {
                _l2.Clear();
                _l2.AddRange(_l1);
            }
        }

        #endregion

        #region Common
        /// <summary>
        /// Maps a time frame to its length in minutes, e.g. H4 gives 240 and D1 gives 1440. W1 and
        /// any other value fall to the default of 10080, one week; the initial value is always
        /// overwritten by the switch.
        /// </summary>
        public int TFToMinutesCount(TimeFrame inTF)
        {
            int _minutesCount = 24 * 60 * 7;

            switch (inTF)
            {
                case TimeFrame.M1:
                    _minutesCount = 1;
                    break;
                case TimeFrame.M5:
                    _minutesCount = 5;
                    break;
                case TimeFrame.M15:
                    _minutesCount = 15;
                    break;
                case TimeFrame.M30:
                    _minutesCount = 30;
                    break;
                case TimeFrame.H1:
                    _minutesCount = 60;
                    break;
                case TimeFrame.H4:
                    _minutesCount = 60 * 4;
                    break;
                case TimeFrame.D1:
                    _minutesCount = 60 * 24;
                    break;
                default:
                    _minutesCount = 60 * 24 * 7;
                    break;
            }

            return _minutesCount;
        }

        #region FI monitoring

        /// <summary>
        /// Returns the instruments that have at least one enabled strategy, in catalog order, by
        /// calling getAllStr for each instrument.
        /// </summary>
        public List<FinanceInstrument> getDistinctFI()
        {
            return _financeInstrumentList.FindAll
                            (delegate(FinanceInstrument fiITem) { return getAllStr(fiITem).Count > 0; });
        }

        #endregion

        #region List initialization

        /// <summary>
        /// Instrument objects kept in fields so strInit can bind strategies to the same references
        /// that _financeInstrumentList holds; getAllStr matches instruments by reference.
        /// </summary>
        private FinanceInstrument eurusdFI;
        private FinanceInstrument gbpusdFI;
        private FinanceInstrument usdchfFI;
        private FinanceInstrument usdjpyFI;
        private FinanceInstrument eurjpyFI;
        private FinanceInstrument eurgbpFI;
        private FinanceInstrument audusdFI;
        private FinanceInstrument sp500FI;
        private FinanceInstrument djiFI;
        private FinanceInstrument nikkei225FI;
        private FinanceInstrument nasdaqFI;
        private FinanceInstrument rtsFI;
        private FinanceInstrument microsoftFI;
        private FinanceInstrument oilFI;
        private FinanceInstrument soybeansFI;
        private FinanceInstrument cornFI;
        private FinanceInstrument wheatFI;
        private FinanceInstrument silverFI;
        private FinanceInstrument natgasFI;
        private FinanceInstrument uxFI;
        private FinanceInstrument goldFI;
        private FinanceInstrument almkFI;
        private FinanceInstrument avdkFI;
        private FinanceInstrument azstFI;
        private FinanceInstrument bavlFI;
        private FinanceInstrument ceenFI;
        private FinanceInstrument doenFI;
        private FinanceInstrument enmzFI;
        private FinanceInstrument msichFI;
        private FinanceInstrument stirFI;
        private FinanceInstrument svgzFI;
        private FinanceInstrument unafFI;
        private FinanceInstrument uscbFI;
        private FinanceInstrument utlmFI;
        private FinanceInstrument yaskFI;
        private FinanceInstrument zaenFI;
        private FinanceInstrument uxfuturFI;
        private FinanceInstrument rtsfuturFI;
        private FinanceInstrument sberFI, lkohFI, gazpFI, vtbrFI, gmknFI;
        #region subList init
        /// <summary>
        /// FI Init method
        /// </summary>
        private void init()
        {

            // Instances are created here and added to the list before their properties are set;
            // this works because the list holds references, so the later assignments are seen
            // through the list.
            eurusdFI = new FinanceInstrument();
            gbpusdFI = new FinanceInstrument();
            usdchfFI = new FinanceInstrument();
            usdjpyFI = new FinanceInstrument();
            eurjpyFI = new FinanceInstrument();
            eurgbpFI = new FinanceInstrument();
            audusdFI = new FinanceInstrument();
            sp500FI = new FinanceInstrument();
            djiFI = new FinanceInstrument();
            nikkei225FI = new FinanceInstrument();
            nasdaqFI = new FinanceInstrument();
            rtsFI = new FinanceInstrument();
            microsoftFI = new FinanceInstrument();
            oilFI = new FinanceInstrument();
            microsoftFI = new FinanceInstrument();
            soybeansFI = new FinanceInstrument();
            cornFI = new FinanceInstrument();
            wheatFI = new FinanceInstrument();
            silverFI = new FinanceInstrument();
            natgasFI = new FinanceInstrument();
            uxFI = new FinanceInstrument();
            goldFI = new FinanceInstrument();
            almkFI = new FinanceInstrument();
            avdkFI = new FinanceInstrument();
            azstFI = new FinanceInstrument();
            bavlFI = new FinanceInstrument();
            ceenFI = new FinanceInstrument();
            doenFI = new FinanceInstrument();
            enmzFI = new FinanceInstrument();
            msichFI = new FinanceInstrument();
            stirFI = new FinanceInstrument();
            svgzFI = new FinanceInstrument();
            unafFI = new FinanceInstrument();
            uscbFI = new FinanceInstrument();
            utlmFI = new FinanceInstrument();
            yaskFI = new FinanceInstrument();
            zaenFI = new FinanceInstrument();
            uxfuturFI = new FinanceInstrument();
            rtsfuturFI = new FinanceInstrument();
            sberFI = new FinanceInstrument();
            lkohFI = new FinanceInstrument();
            gazpFI = new FinanceInstrument();
            vtbrFI = new FinanceInstrument();
            gmknFI = new FinanceInstrument();
            // The list order decides the order of getDistinctFI results and which instrument a
            // Find returns first; it does not follow Number.
            _financeInstrumentList.AddRange
                (new FinanceInstrument[]
                {
                    eurusdFI, gbpusdFI, usdjpyFI, eurjpyFI, usdchfFI, eurgbpFI, audusdFI, 
                    sp500FI, djiFI, nikkei225FI, nasdaqFI, rtsFI, microsoftFI, oilFI, soybeansFI, cornFI, wheatFI, silverFI, natgasFI,
                    uxFI, goldFI, almkFI, avdkFI, azstFI, bavlFI, ceenFI, doenFI, enmzFI, msichFI, stirFI, svgzFI, unafFI, uscbFI, utlmFI,
                    yaskFI, zaenFI, uxfuturFI, rtsfuturFI, sberFI, lkohFI, gazpFI, vtbrFI, gmknFI
                });
            // Number is the key for getFI(int) and ShortName the key for getFI(string). Numbers
            // are not in list order; AUDUSD has 15 while SP500 starts at 7.
            eurusdFI.Number = 1;
            eurusdFI.ID = "EURUSD";
            eurusdFI.ShortName = "EURUSD";
            eurusdFI.Lot = 100000;
            eurusdFI.MarketType = MarketType.Exchange;

            gbpusdFI.Number = 2;
            gbpusdFI.ID = "GBPUSD";
            gbpusdFI.ShortName = "GBPUSD";
            gbpusdFI.Lot = 100000;
            gbpusdFI.MarketType = MarketType.Exchange;

            usdjpyFI.Number = 3;
            usdjpyFI.ID = "USDJPY";
            usdjpyFI.ShortName = "USDJPY";
            usdjpyFI.Lot = 1000;
            usdjpyFI.MarketType = MarketType.Exchange;

            eurjpyFI.Number = 4;
            eurjpyFI.ID = "EURJPY";
            eurjpyFI.ShortName = "EURJPY";
            eurjpyFI.Lot = 1000;
            eurjpyFI.MarketType = MarketType.Exchange;

            usdchfFI.Number = 5;
            usdchfFI.ID = "USDCHF";
            usdchfFI.ShortName = "USDCHF";
            usdchfFI.Lot = 100000;
            usdchfFI.MarketType = MarketType.Exchange;
            
            eurgbpFI.Number = 6;
            eurgbpFI.ID = "EURGBP";
            eurgbpFI.ShortName = "EURGBP";
            eurgbpFI.Lot = 100000;
            eurgbpFI.MarketType = MarketType.Exchange;

            audusdFI.Number = 15;
            audusdFI.ID = "AUDUSD";
            audusdFI.ShortName = "AUDUSD";
            audusdFI.Lot = 100000;
            audusdFI.MarketType = MarketType.Exchange;

            sp500FI.Number = 7;
            sp500FI.ID = "SP500";
            sp500FI.ShortName = "SP500";
            sp500FI.Lot = 100;
            sp500FI.MarketType = MarketType.Index;

            djiFI.Number = 8;
            djiFI.ID = "DJI";
            djiFI.ShortName = "DJI";
            djiFI.Lot = 10;
            djiFI.MarketType = MarketType.Index;

            // ShortName differs from ID here ("Nikkei 225"), so getFI(string) needs the spaced
            // form; the same holds for "Natural Gas" and the two futures.
            nikkei225FI.Number = 9;
            nikkei225FI.ID = "Nikkei225";
            nikkei225FI.ShortName = "Nikkei 225";
            nikkei225FI.Lot = 10;
            nikkei225FI.MarketType = MarketType.Index;

            nasdaqFI.Number = 10;
            nasdaqFI.ID = "NASDAQ";
            nasdaqFI.ShortName = "NASDAQ";
            nasdaqFI.Lot = 10;
            nasdaqFI.MarketType = MarketType.Index;

            rtsFI.Number = 11;
            rtsFI.ID = "RTS";
            rtsFI.ShortName = "RTS";
            rtsFI.Lot = 10;
            rtsFI.MarketType = MarketType.Index;

            microsoftFI.Number = 12;
            microsoftFI.ID = "Microsoft";
            microsoftFI.ShortName = "Microsoft";
            microsoftFI.Lot = 10;
            microsoftFI.MarketType = MarketType.Stock;

            oilFI.Number = 13;
            oilFI.ID = "Oil";
            oilFI.ShortName = "Oil";
            oilFI.Lot = 1000;
            oilFI.MarketType = MarketType.Raw;

            soybeansFI.Number = 14;
            soybeansFI.ID = "Soybeans";
            soybeansFI.ShortName = "Soybeans";
            soybeansFI.Lot = 100;
            soybeansFI.MarketType = MarketType.Commodity;

            cornFI.Number = 16;
            cornFI.ID = "Corn";
            cornFI.ShortName = "Corn";
            cornFI.Lot = 100;
            cornFI.MarketType = MarketType.Commodity;

            wheatFI.Number = 17;
            wheatFI.ID = "Wheat";
            wheatFI.ShortName = "Wheat";
            wheatFI.Lot = 100;
            wheatFI.MarketType = MarketType.Commodity;

            silverFI.Number = 18;
            silverFI.ID = "Silver";
            silverFI.ShortName = "Silver";
            silverFI.Lot = 1000;
            silverFI.MarketType = MarketType.Metal;

            natgasFI.Number = 19;
            natgasFI.ID = "NatGas";
            natgasFI.ShortName = "Natural Gas";
            natgasFI.Lot = 1000;
            natgasFI.MarketType = MarketType.Raw;

            uxFI.Number = 20;
            uxFI.ID = "UX";
            uxFI.ShortName = "UX";
            uxFI.Lot = 100;
            uxFI.MarketType = MarketType.Index;

            goldFI.Number = 21;
            goldFI.ID = "Gold";
            goldFI.ShortName = "Gold";
            goldFI.Lot = 100;
            goldFI.MarketType = MarketType.Metal;

            // UX instruments set Exchange and a PriceTick with an equal PriceTickCost, which
            // RoundPrice uses as the rounding step.
            uxfuturFI.Number = 22;
            uxfuturFI.ID = "UX_FUTUX";
            uxfuturFI.ShortName = "UX Futures";
            uxfuturFI.Lot = 1;
            uxfuturFI.MarketType = MarketType.UXFutures;
            uxfuturFI.Exchange = Exchange.Exchange.UX;
            uxfuturFI.PriceTick = 0.1;
            uxfuturFI.PriceTickCost = 0.1;


            bavlFI.Number = 23;
            bavlFI.ID = "BAVL";
            bavlFI.ShortName = "BAVL";
            bavlFI.Lot = 1000;
            bavlFI.MarketType = MarketType.UXStock;
            bavlFI.Exchange = Exchange.Exchange.UX;
            bavlFI.PriceTick = 0.05;
            bavlFI.PriceTickCost = 0.05;

            almkFI.Number = 24;
            almkFI.ID = "ALMK";
            almkFI.ShortName = "ALMK";
            almkFI.Lot = 1000;
            almkFI.MarketType = MarketType.UXStock;
            almkFI.Exchange = Exchange.Exchange.UX;
            almkFI.PriceTick = 0.0001;
            almkFI.PriceTickCost = 0.0001;
            
            avdkFI.Number = 25;
            avdkFI.ID = "AVDK";
            avdkFI.ShortName = "AVDK";
            avdkFI.Lot = 100;
            avdkFI.MarketType = MarketType.UXStock;
            avdkFI.Exchange = Exchange.Exchange.UX;
            avdkFI.PriceTick = 0.001;
            avdkFI.PriceTickCost = 0.001;

            azstFI.Number = 26;
            azstFI.ID = "AZST";
            azstFI.ShortName = "AZST";
            azstFI.Lot = 100;
            azstFI.MarketType = MarketType.UXStock;
            azstFI.Exchange = Exchange.Exchange.UX;
            azstFI.PriceTick = 0.001;
            azstFI.PriceTickCost = 0.001;

            ceenFI.Number = 27;
            ceenFI.ID = "CEEN";
            ceenFI.ShortName = "CEEN";
            ceenFI.Lot = 100;
            ceenFI.MarketType = MarketType.UXStock;
            ceenFI.Exchange = Exchange.Exchange.UX;
            ceenFI.PriceTick = 0.001;
            ceenFI.PriceTickCost = 0.001;

            enmzFI.Number = 28;
            enmzFI.ID = "ENMZ";
            enmzFI.ShortName = "ENMZ";
            enmzFI.Lot = 1;
            enmzFI.MarketType = MarketType.UXStock;
            enmzFI.Exchange = Exchange.Exchange.UX;
            enmzFI.PriceTick = 0.01;
            enmzFI.PriceTickCost = 0.01;

            msichFI.Number = 29;
            msichFI.ID = "MSICH";
            msichFI.ShortName = "MSICH";
            msichFI.Lot = 1;
            msichFI.MarketType = MarketType.UXStock;
            msichFI.Exchange = Exchange.Exchange.UX;
            msichFI.PriceTick = 1;
            msichFI.PriceTickCost = 1;

            stirFI.Number = 30;
            stirFI.ID = "STIR";
            stirFI.ShortName = "STIR";
            stirFI.Lot = 10;
            stirFI.MarketType = MarketType.UXStock;
            stirFI.Exchange = Exchange.Exchange.UX;
            stirFI.PriceTick = 0.01;
            stirFI.PriceTickCost = 0.01;

            svgzFI.Number = 31;
            svgzFI.ID = "SVGZ";
            svgzFI.ShortName = "SVGZ";
            svgzFI.Lot = 100;
            svgzFI.MarketType = MarketType.UXStock;
            svgzFI.Exchange = Exchange.Exchange.UX;
            svgzFI.PriceTick = 0.001;
            svgzFI.PriceTickCost = 0.001;

            unafFI.Number = 32;
            unafFI.ID = "UNAF";
            unafFI.ShortName = "UNAF";
            unafFI.Lot = 1;
            unafFI.MarketType = MarketType.UXStock;
            unafFI.Exchange = Exchange.Exchange.UX;
            unafFI.PriceTick = 0.1;
            unafFI.PriceTickCost = 0.1;

            uscbFI.Number = 33;
            uscbFI.ID = "USCB";
            uscbFI.ShortName = "USCB";
            uscbFI.Lot = 1000;
            uscbFI.MarketType = MarketType.UXStock;
            uscbFI.Exchange = Exchange.Exchange.UX;
            uscbFI.PriceTick = 0.0001;
            uscbFI.PriceTickCost = 0.0001;

            utlmFI.Number = 34;
            utlmFI.ID = "UTLM";
            utlmFI.ShortName = "UTLM";
            utlmFI.Lot = 1000;
            utlmFI.MarketType = MarketType.UXStock;
            utlmFI.Exchange = Exchange.Exchange.UX;
            utlmFI.PriceTick = 0.0001;
            utlmFI.PriceTickCost = 0.0001;

            yaskFI.Number = 35;
            yaskFI.ID = "YASK";
            yaskFI.ShortName = "YASK";
            yaskFI.Lot = 100;
            yaskFI.MarketType = MarketType.UXStock;
            yaskFI.Exchange = Exchange.Exchange.UX;
            yaskFI.PriceTick = 0.001;
            yaskFI.PriceTickCost = 0.001;

            zaenFI.Number = 36;
            zaenFI.ID = "ZAEN";
            zaenFI.ShortName = "ZAEN";
            zaenFI.Lot = 1;
            zaenFI.MarketType = MarketType.UXStock;
            zaenFI.Exchange = Exchange.Exchange.UX;
            zaenFI.PriceTick = 0.1;
            zaenFI.PriceTickCost = 0.1;

            doenFI.Number = 37;
            doenFI.ID = "DOEN";
            doenFI.ShortName = "DOEN";
            doenFI.Lot = 10;
            doenFI.MarketType = MarketType.UXStock;
            doenFI.Exchange = Exchange.Exchange.UX;
            doenFI.PriceTick = 0.01;
            doenFI.PriceTickCost = 0.01;

            // Unlike the UX instruments, the tick here is 5 price units while PriceTickCost is
            // 0.1, and no Exchange is set.
            rtsfuturFI.Number = 38;
            rtsfuturFI.ID = "RTS_FUTUX";
            rtsfuturFI.ShortName = "RTS Futures";
            rtsfuturFI.Lot = 1;
            rtsfuturFI.MarketType = MarketType.RTSFORTS;
            rtsfuturFI.PriceTick = 5;
            rtsfuturFI.PriceTickCost = 0.1;
            
            sberFI.Number = 39;
            sberFI.ID = "SBER";
            sberFI.ShortName = "SBER";
            sberFI.Lot = 10;
            sberFI.MarketType = MarketType.RTSStockStandard;

            lkohFI.Number = 40;
            lkohFI.ID = "LKOH";
            lkohFI.ShortName = "LKOH";
            lkohFI.Lot = 1;
            lkohFI.MarketType = MarketType.RTSStockStandard;

            gazpFI.Number = 41;
            gazpFI.ID = "GAZP";
            gazpFI.ShortName = "GAZP";
            gazpFI.Lot = 10;
            gazpFI.MarketType = MarketType.RTSStockStandard;

            vtbrFI.Number = 42;
            vtbrFI.ID = "VTBR";
            vtbrFI.ShortName = "VTBR";
            vtbrFI.Lot = 10000;
            vtbrFI.MarketType = MarketType.RTSStockStandard;

            gmknFI.Number = 43;
            gmknFI.ID = "GMKN";
            gmknFI.ShortName = "GMKN";
            gmknFI.Lot = 1;
            gmknFI.MarketType = MarketType.RTSStockStandard;
        }

        /// <summary>
        /// Strategy init method
        /// </summary>
        private void strInit()
        {
            // Each Strategy is built from a number, a time frame, a numeric argument, one of the
            // instrument fields and a flag. The numbers have gaps and are used as keys by
            // getStrategy, ComputeCost and the proposal lists, so each number must stay unique:
            // lookups return the first match only. Several instruments have more than one strategy
            // on the same time frame.
            _strategies.AddRange
                (new Strategy[] 
                  { 
                    new Strategy(1, TimeFrame.H4, 50, eurusdFI, true)
                    ,new Strategy(2, TimeFrame.H4, 50, eurusdFI, false)
                    ,new Strategy(3, TimeFrame.D1, 50, eurusdFI, false)	
                    ,new Strategy(4, TimeFrame.H4, 50, gbpusdFI, true)
                    ,new Strategy(5, TimeFrame.H4, 50, usdjpyFI, true)	
                    ,new Strategy(8, TimeFrame.H4, 50, eurjpyFI, true)
                    ,new Strategy(9, TimeFrame.W1, 50, eurusdFI, true)	
                    ,new Strategy(10, TimeFrame.W1, 50, audusdFI, false)
                    ,new Strategy(11, TimeFrame.W1, 50, usdjpyFI, true)	
                    ,new Strategy(13, TimeFrame.H4, 50, eurgbpFI, true)
                    ,new Strategy(14, TimeFrame.W1, 50, eurusdFI, false)	
                    ,new Strategy(15, TimeFrame.W1, 50, eurusdFI, false)
                    ,new Strategy(16, TimeFrame.W1, 50, eurusdFI, true)	
                    ,new Strategy(17, TimeFrame.W1, 50, eurusdFI, true)
                    ,new Strategy(18, TimeFrame.W1, 50, eurusdFI, true)	
                    ,new Strategy(19, TimeFrame.H4, 50, eurusdFI, false)
                    ,new Strategy(20, TimeFrame.H4, 50, eurusdFI, true)	
                    ,new Strategy(21, TimeFrame.W1, 50, audusdFI, true)
                    ,new Strategy(22, TimeFrame.H1, 50, eurusdFI, false)	
                    ,new Strategy(23, TimeFrame.H1, 50, eurusdFI, false)
                    ,new Strategy(24, TimeFrame.H1, 50, eurusdFI, false)	
                    ,new Strategy(25, TimeFrame.D1, 50, eurusdFI, true)
                    ,new Strategy(26, TimeFrame.D1, 50, eurusdFI, false)	
                    ,new Strategy(27, TimeFrame.D1, 50, eurusdFI, true)
                    ,new Strategy(28, TimeFrame.D1, 50, eurusdFI, true)	
                    ,new Strategy(29, TimeFrame.M30, 50, eurusdFI, false)
                    ,new Strategy(30, TimeFrame.W1, 50, gbpusdFI, true)	
                    ,new Strategy(31, TimeFrame.W1, 50, gbpusdFI, true)
                    ,new Strategy(32, TimeFrame.W1, 50, usdchfFI, true)	
                    ,new Strategy(34, TimeFrame.D1, 50, gbpusdFI, true)
                    ,new Strategy(35, TimeFrame.D1, 50, gbpusdFI, true)	
                    ,new Strategy(36, TimeFrame.D1, 50, oilFI, true)
                    
                    ,new Strategy(41, TimeFrame.D1, 25, rtsFI, true)
                    
                    ,new Strategy(43, TimeFrame.D1, 50, cornFI, true)
                    ,new Strategy(46, TimeFrame.D1, 50, cornFI, true)
                    ,new Strategy(47, TimeFrame.D1, 50, cornFI, true)
                    ,new Strategy(48, TimeFrame.D1, 50, soybeansFI, true)
                    ,new Strategy(49, TimeFrame.D1, 50, soybeansFI, true)
                    ,new Strategy(50, TimeFrame.D1, 50, soybeansFI, true)
                    ,new Strategy(51, TimeFrame.D1, 50, wheatFI, true)
                    ,new Strategy(52, TimeFrame.D1, 50, silverFI, true)
                    ,new Strategy(53, TimeFrame.D1, 50, natgasFI, true)
                    ,new Strategy(54, TimeFrame.D1, 50, natgasFI, true)
                    ,new Strategy(55, TimeFrame.D1, 25, uxFI, true)
                    
                    ,new Strategy(56, TimeFrame.H4, 50, goldFI, true)
                    
                    ,new Strategy(57, TimeFrame.M15, 20, bavlFI, true)
                    ,new Strategy(58, TimeFrame.M15, 20, almkFI, true)
                    ,new Strategy(59, TimeFrame.M15, 20, avdkFI, true)
                    ,new Strategy(60, TimeFrame.M15, 20, azstFI, true)
                    ,new Strategy(61, TimeFrame.M15, 20, ceenFI, true)
                    ,new Strategy(62, TimeFrame.M15, 20, doenFI, true)
                    ,new Strategy(63, TimeFrame.M15, 20, enmzFI, true)
                    ,new Strategy(64, TimeFrame.M15, 20, msichFI, true)
                    ,new Strategy(65, TimeFrame.M15, 20, stirFI, true)
                    ,new Strategy(68, TimeFrame.M15, 20, unafFI, true)
                    ,new Strategy(69, TimeFrame.M15, 20, unafFI, true)
                    ,new Strategy(70, TimeFrame.M15, 20, uscbFI, true)
                    ,new Strategy(71, TimeFrame.M15, 20, uscbFI, true)
                    ,new Strategy(72, TimeFrame.M15, 20, utlmFI, true)
                    ,new Strategy(74, TimeFrame.M15, 20, yaskFI, true)
                    ,new Strategy(75, TimeFrame.M15, 20, zaenFI, true)

                    ,new Strategy(77, TimeFrame.M15, 15, uxfuturFI, true)
                    ,new Strategy(78, TimeFrame.H1, 15, uxfuturFI, true)
                    ,new Strategy(79, TimeFrame.H1, 20, almkFI, true)
                    ,new Strategy(80, TimeFrame.H1, 20, almkFI, true)
                    ,new Strategy(81, TimeFrame.H1, 20, avdkFI, true)
                    ,new Strategy(82, TimeFrame.H1, 20, avdkFI, true)
                    ,new Strategy(83, TimeFrame.H1, 20, azstFI, true)
                    ,new Strategy(84, TimeFrame.H1, 20, bavlFI, true)
                    ,new Strategy(85, TimeFrame.H1, 20, ceenFI, true)
                    ,new Strategy(86, TimeFrame.H1, 20, ceenFI, true)
                    ,new Strategy(87, TimeFrame.H1, 20, enmzFI, true)
                    ,new Strategy(88, TimeFrame.H1, 20, msichFI, true)
                    ,new Strategy(90, TimeFrame.H1, 20, msichFI, true)
                    ,new Strategy(91, TimeFrame.H1, 20, stirFI, true)
                    ,new Strategy(92, TimeFrame.H1, 20, stirFI, true)
                    ,new Strategy(93, TimeFrame.H1, 20, unafFI, true)
                    ,new Strategy(94, TimeFrame.H1, 20, uscbFI, true)
                    ,new Strategy(95, TimeFrame.H1, 20, uscbFI, true)
                    ,new Strategy(96, TimeFrame.H1, 20, utlmFI, true)
                    ,new Strategy(97, TimeFrame.H1, 20, utlmFI, true)
                    ,new Strategy(98, TimeFrame.H1, 20, zaenFI, true)

                    ,new Strategy(101, TimeFrame.H1, 15, uxfuturFI, true) 
                    ,new Strategy(102, TimeFrame.H1, 20, almkFI, true)
                    ,new Strategy(103, TimeFrame.H1, 20, avdkFI, true)
                    ,new Strategy(104, TimeFrame.H1, 15, uxfuturFI, true)
                    ,new Strategy(105, TimeFrame.M15, 15, uxfuturFI, true)
                    ,new Strategy(106, TimeFrame.H1, 20, azstFI, true)
                    ,new Strategy(107, TimeFrame.H1, 100, rtsfuturFI, true)
                    
                    ,new Strategy(109, TimeFrame.H1, 60, sberFI, true)
                    ,new Strategy(110, TimeFrame.H1, 60, gazpFI, true)
                    ,new Strategy(111, TimeFrame.H1, 95, rtsfuturFI, true)
                    ,new Strategy(112, TimeFrame.H1, 20, msichFI, true)
                    ,new Strategy(113, TimeFrame.H1, 20, ceenFI, true)
                    ,new Strategy(114, TimeFrame.H1, 60, vtbrFI, true)
                    ,new Strategy(115, TimeFrame.H1, 60, vtbrFI, true)
                    ,new Strategy(116, TimeFrame.H1, 60, gmknFI, true)


                    ,new Strategy(117, TimeFrame.D1, 15, uxfuturFI, true)	
                    ,new Strategy(118, TimeFrame.D1, 20, almkFI, true)	
                    ,new Strategy(119, TimeFrame.D1, 15, uxfuturFI, true)	
                    ,new Strategy(120, TimeFrame.D1, 20, msichFI, true)	
                    ,new Strategy(121, TimeFrame.D1, 20, msichFI, true)	
                    ,new Strategy(122, TimeFrame.D1, 20, ceenFI, true)	
                    ,new Strategy(123, TimeFrame.D1, 20, uscbFI, true)		
                    ,new Strategy(124, TimeFrame.D1, 20, azstFI, true)		
                    ,new Strategy(125, TimeFrame.D1, 20, enmzFI, true)		
                    ,new Strategy(126, TimeFrame.D1, 20, enmzFI, true)
                    


                }
                );
        }

        /// <summary>
        /// Proposal init method
        /// </summary>
        private void proposalInit()
        {
            // Each bundle has a Name used by getProposal, a MarketType used by
            // getAllProposals(MarketType), and strategy numbers that ComputeProposal prices one by
            // one. A number with no matching strategy adds 0 to the total.
            _proposals.AddRange
                (new proposalOrderItem[] 
                { 
                    new proposalOrderItem("Speculant UX", MarketType.UXFutures, new List<Int32>{77, 78})
                    ,new proposalOrderItem("Speculant UX 2", MarketType.UXFutures, new List<Int32>{77, 101})
                     
                    ,new proposalOrderItem("Trader UX", MarketType.UXStock, new List<Int32>{58, 60, 61, 64})
                    ,new proposalOrderItem("Investor UX", MarketType.UXStock, new List<Int32>{80, 83, 84, 86, 88, 93, 95})
                    
                    ,new proposalOrderItem("Trader Fx", MarketType.Exchange, new List<Int32>{1, 4, 8, 13})
                    ,new proposalOrderItem("Investor Fx", MarketType.Exchange, new List<Int32>{9, 10, 11})
                }
                );
        }

        #endregion
        #endregion
        #endregion

        #region Find methods
        /// <summary>
        /// Finds the bundle by exact Name and returns the result of its Clone rather than the
        /// stored item. The name must exist: Find returns null when nothing matches and Clone is
        /// then called on null.
        /// </summary>
        public proposalOrderItem getProposal(string inName)
        {
            return _proposals.Find
                            (delegate(proposalOrderItem item) { return item.Name == inName; }).Clone();
                    
        }

        /// <summary>
        /// Returns the live list, so adding or removing items through the result changes this
        /// subscription's bundles.
        /// </summary>
        public List<proposalOrderItem> getAllProposals()
        {
            return _proposals;
        }

        /// <summary>
        /// Returns a new list holding the bundles whose MarketType equals the argument; an empty
        /// list when none match.
        /// </summary>
        public List<proposalOrderItem> getAllProposals(MarketType inMarketType)
        {
            return _proposals.FindAll
                            (delegate(proposalOrderItem item) { return item.MarketType == inMarketType; });
        }

        /// <summary>
        /// Returns the first strategy with this Number, or null when none has it.
        /// </summary>
        public Strategy getStrategy(int number)
        {
            return _strategies.Find 
                (delegate(Strategy stItem) {return stItem.Number == number;});
        }

        /// <summary>
        /// Matches the instrument by reference and keeps only enabled strategies, in catalog order.
        /// </summary>
        public List<Strategy> getAllStr(FinanceInstrument fn)
        {
            return _strategies.FindAll 
                (delegate(Strategy stItem) {return (stItem.fn == fn)&&(stItem.Enabled);});
        }

        /// <summary>
        /// Same as the single-argument overload but also requires the exact time frame.
        /// </summary>
        public List<Strategy> getAllStr(FinanceInstrument fn, TimeFrame tf)
        {
            return _strategies.FindAll
                (delegate(Strategy stItem) { return (stItem.fn == fn) && (stItem.TF == tf)&&(stItem.Enabled); });
        }

        /// <summary>
        /// Builds a new list on each call, so callers may change it freely; the order runs from
        /// shortest to longest.
        /// </summary>
        public List<Duration> getAllDurations()
        {
            List<Duration> returnList = new List<Duration>();
            returnList.AddRange(new Duration[]{Duration.Month_1, Duration.Month_3, Duration.Month_6, Duration.Month_12});
            return returnList;
        }


        /// <summary>
        /// Narrows getAllStr further to strategies whose IsSelected is true.
        /// </summary>
        public List<Strategy> getAllSelectedStr(FinanceInstrument fn)
        {
            return _strategies.FindAll
                (delegate(Strategy stItem) { return (stItem.fn == fn) && (stItem.Enabled) && (stItem.IsSelected); });
        }

        public List<Strategy> getAllSelectedStr(FinanceInstrument fn, TimeFrame tf)
        {
            return _strategies.FindAll
                (delegate(Strategy stItem) { return (stItem.fn == fn) && (stItem.TF == tf) && (stItem.Enabled) && (stItem.IsSelected); });
        }
        /// <summary>
        /// Exact, case-sensitive match on ShortName; returns the first match in list order, or
        /// null.
        /// </summary>
        public FinanceInstrument getFI(String inShortName)
        {
            return _financeInstrumentList.Find
                (delegate(FinanceInstrument fiITem) { return fiITem.ShortName == inShortName; });
        }

        /// <summary>
        /// Returns the instrument with this Number, or null when none has it.
        /// </summary>
        public FinanceInstrument getFI(int inFINumber)
        {
            return _financeInstrumentList.Find
                (delegate(FinanceInstrument fiITem) { return fiITem.Number == inFINumber; });
        }

        public List<TimeFrame> getFITF(FinanceInstrument fn)
        {
            // finds time frames
            List<TimeFrame> _TFList = new List<TimeFrame>();
            // Collects the distinct time frames of the instrument's enabled strategies in
            // first-seen order; IndexOf keeps duplicates out. An instrument with no enabled
            // strategies gives an empty list.
            foreach (Strategy item in getAllStr(fn))
            {
                if (_TFList.IndexOf(item.TF) == -1)
                    _TFList.Add(item.TF);
            }
            return _TFList;
        }
        
        /// <summary>
        /// True when _forecasts holds an entry for the same strategy whose Cue differs from the
        /// incoming one. A strategy with no stored forecast, or with the same Cue, gives false.
        /// </summary>
        public bool IsForecastChange(Forecast fc)
        {
            return (_forecasts.Find
                (delegate(Forecast fcItem) 
                        {
                            return (fcItem.Strategy == fc.Strategy)&&
                                    !(fcItem.Cue == fc.Cue);
                        }
                ) != null);
        }
        #endregion

        #region Cost methods
        /// <summary>
        /// Convenience overload that discards the saving.
        /// </summary>
        public double ComputeProposal(proposalOrderItem inProposal)
        {
            double outSaving = 0;
            return ComputeProposal(inProposal, out outSaving);
        }

        /// <summary>
        /// Sums ComputeCost for each strategy number in the bundle, records that sum, applies the
        /// bundle discount for its Duration, and returns the discounted total with the difference
        /// as the saving. Example: two strategies costing 41.1 each for three months sum to 82.2;
        /// times (1 - 0.20) gives 65.76, so outSaving is 16.44. A Duration outside the four cases
        /// leaves the sum unchanged and the saving 0.
        /// </summary>
        public double ComputeProposal(proposalOrderItem inProposal, out double outSaving)
        {
            Double _value = 0;
            foreach (int item in inProposal.StrategyList)
            {
                _value += ComputeCost(item, inProposal.Duration, inProposal.SmsInforming);
            }

            outSaving = _value;

            switch (inProposal.Duration)
            {
                case Duration.Month_1:
                    _value = _value * (1 - Sale_Proposal);
                    break;
                case Duration.Month_3:
                    _value = _value * (1 - Sale_Proposal_3months);
                    break;
                case Duration.Month_6:
                    _value = _value * (1 - Sale_Proposal_6months);
                    break;
                case Duration.Month_12:
                    _value = _value * (1 - Sale_Proposal_12months);
                    break;
            }

            outSaving = outSaving - _value;

            return _value;
        }

        /// <summary>
        /// Compute discount depends on total orders sum
        /// </summary>
        /// <param name="inTotalOrdersSum">Orders sum by USD</param>
        public double ComputeDiscount(double inTotalOrdersSum)
        {
            // Tiers have exclusive upper bounds: 24.99 gives 0, 25 gives 0.03, 99.99 gives 0.03
            // and 100 gives 0.05. Negative sums also give 0. The result is a rate, not an amount.
            if (inTotalOrdersSum < 25)
            {
                return 0;
            }
            else if (inTotalOrdersSum < 100)
            {
                return 0.03;
            }
            else if (inTotalOrdersSum < 250)
            {
                return 0.05;
            }
            else if (inTotalOrdersSum < 1000)
            {
                return 0.08;
            }
            else if (inTotalOrdersSum < 2500)
            {
                return 0.11;
            }
            else
            {
                return 0.15;
            }
        }
        
        /// <summary>
        /// Finds the strategy by Number and prices it for the duration: months times (Price
        /// discounted for the duration, times (1 - Sale)) plus the SMS fee per month. Example with
        /// Price 10 and SMS on: one month gives 10 + 4 = 14; three months give 3 * (9.7 + 4) =
        /// 41.1; twelve months give 12 * (8.8 + 4) = 153.6. Enabled is not checked here. An unknown
        /// number gives 0.
        /// </summary>
        public double ComputeCost(int inStrategyNumber, Duration inDuration, bool inSmsInforming)
        {
            double _value = 0;
            int _sms_commission = inSmsInforming ? 1 : 0;

            foreach (Strategy item in _strategies)
            {
                if (item.Number == inStrategyNumber)
                {
                    switch (inDuration)
                    {
                        case Duration.Month_1:
                            _value = item.Price * (1 - Sale) + (SmsInformingPrice * _sms_commission);
                            break;
                        case Duration.Month_3:
                            _value = 3 * (item.Price * (1 - Sale_3months) * (1 - Sale) + (SmsInformingPrice * _sms_commission));
                            break;
                        case Duration.Month_6:
                            _value = 6 * (item.Price * (1 - Sale_6months) * (1 - Sale) + (SmsInformingPrice * _sms_commission));
                            break;
                        case Duration.Month_12:
                            _value = 12 * (item.Price * (1 - Sale_12months) * (1 - Sale) + (SmsInformingPrice * _sms_commission));
                            break;
                        default:
                            // An unrecognized duration skips this strategy and keeps searching;
                            // with unique numbers the loop then ends and the method returns 0.
                            continue;
                    }
                    return _value;
                }
            }
            return 0;
        }
        #endregion

        #region Get
        /// <summary>
        /// Parses the labels produced by getDurationToString; "1 month" and any other text, null
        /// included, fall to Month_1.
        /// </summary>
        public Duration getDuration(string inDuration)
        {
            switch (inDuration)
            {
                case "3 months":
                    return Duration.Month_3;
                case "6 months":
                    return Duration.Month_6;
                case "12 months":
                    return Duration.Month_12;
                default:
                    return Duration.Month_1;
            }
        }
        /// <summary>
        /// Inverse of getDuration; Month_1 and any unlisted value give "1 month", which getDuration
        /// maps back to Month_1.
        /// </summary>
        public string getDurationToString(Duration InDuration)
        {
            switch (InDuration)
            {
                case Duration.Month_3:
                    return "3 months";
                case Duration.Month_6:
                    return "6 months";
                case Duration.Month_12:
                    return "12 months";
                default:
                    return "1 month";
            }
        }
        /// <summary>
        /// Accepts only "M15", "M30", "H1", "H4" and "D1", case-sensitive; "W1" and any other text,
        /// including "M1" and "M5", give W1.
        /// </summary>
        public TimeFrame getTF(string tf)
        {

            switch (tf)
            {
                case "M15":
                    return TimeFrame.M15;
                case "M30":
                    return TimeFrame.M30;
                case "H1":
                    return TimeFrame.H1;
                case "H4":
                    return TimeFrame.H4;
                case "D1":
                    return TimeFrame.D1;
                default:
                    return TimeFrame.W1;
            }
        }
        #endregion
    }
}
