/*
 * Checks the client's core calculations against the process-wide subscription catalogue. The
 * calculations covered are the replay of forecast cues into a profit curve and trade reports,
 * portfolio profit on a date, the exchange schedule, brokerage, subscription and proposal prices,
 * order discounts, settings saved to and read from XML, and loading modules from the catalogue
 * folder. Expected values are computed from the catalogue's own prices, lots and ticks where the
 * test does not fix them, so the tests follow the sample data rather than hard-coded amounts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using renritia.Components;
using renritia.Components.Modules;
using renritia.Components.Order;
using renritia.Components.Settings;
using renritia.Components.Store;
using renritia.Components.Trade;
using renritia.Controllers;
using Xunit;

// The test classes drive WinForms on UI threads of their own; under Mono's one X11 driver they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace renritia.Tests
{
    public class CoreTests
    {
        /// <summary>
        /// The static subscription object that DataController keeps for the whole process;
        /// strategies, instruments, prices and proposals are read from it.
        /// </summary>
        private static Subscription Catalogue { get { return DataController.SubscriptionObject; } }

        /// <summary>
        /// Builds one daily candle per open, starting on 5 Jan 2026, with High = open + 1, Low =
        /// open - 1 and Close = open + 0.5, each holding one inCue forecast for inStrategy. For
        /// example, opens 100, 101, 102 give closes 100.5, 101.5, 102.5.
        /// </summary>
        private static List<CandleData> Candles(int inStrategy, ForecastType inCue, params double[] inOpens)
        {
            var l_List = new List<CandleData>();
            for (int i = 0; i < inOpens.Length; i++)
            {
                var l_Candle = new CandleData { Date = new DateTime(2026, 1, 5).AddDays(i), Open = inOpens[i], High = inOpens[i] + 1, Low = inOpens[i] - 1, Close = inOpens[i] + 0.5 };
                l_Candle.ForecastList.Add(new Forecast(inStrategy, inCue));
                l_List.Add(l_Candle);
            }
            return l_List;
        }

        [Fact]
        public void ProfitCurveReplaysTheCuesOfTheCandleBefore()
        {
            FinanceInstrument l_FI = Catalogue.getFI(1);
            Strategy l_Strategy = Catalogue.getAllStr(l_FI)[0];
            var l_Stat = new Statistics("test", 10000, 1, 0, DateTime.MinValue, DateTime.MaxValue);

            // With a Buy cue on every candle, the first trade opens at 101, the second candle's
            // open, and closes at 102.5, the third candle's close. That gives a profit of 1.5
            // price units scaled by Lot * PriceTickCost / PriceTick. The curve has one point per
            // candle and starts at the 10000 balance.
            DataController.GetProfitCurve(Candles(l_Strategy.Number, ForecastType.Buy, 100, 101, 102, 103), l_Strategy.Number, l_FI, l_Stat,
                out List<double> l_Curve, out List<ReportResult> l_Reports);

            Assert.Equal(4, l_Curve.Count);
            Assert.Equal(10000, l_Curve[0]);
            ReportResult l_Trade = l_Reports[0];
            Assert.Equal(ForecastType.Buy, l_Trade.Forecast);
            Assert.Equal(101, l_Trade.OpenPrice);
            Assert.Equal(102.5, l_Trade.ClosePrice);
            double l_Expected = (102.5 - 101) * l_FI.Lot * l_FI.PriceTickCost / l_FI.PriceTick;
            Assert.Equal(Math.Round(l_Expected, 2), Math.Round(l_Trade.Profit, 2));
            Assert.True(l_Curve[3] > l_Curve[0]);

            // The same rising prices with Sell cues must end the curve below its start.
            DataController.GetProfitCurve(Candles(l_Strategy.Number, ForecastType.Sell, 100, 101, 102, 103), l_Strategy.Number, l_FI, l_Stat,
                out l_Curve, out l_Reports);
            Assert.True(l_Curve[3] < l_Curve[0]);

            // A candle with no cue for the strategy counts as Stop: the position closes and the replay goes on.
            List<CandleData> l_Gap = Candles(l_Strategy.Number, ForecastType.Buy, 100, 101, 102, 103);
            // Candle 1 loses its cue. The position opened at 101 then closes at the open of candle
            // 2, which is 102, as the following assertion expects.
            l_Gap[1].ForecastList.Clear();
            DataController.GetProfitCurve(l_Gap, l_Strategy.Number, l_FI, l_Stat, out l_Curve, out l_Reports);
            Assert.Equal(4, l_Curve.Count);
            Assert.Equal(102, l_Reports[0].ClosePrice);

            // A cue on the very first candle is in the market from there on.
            Assert.Equal(1.0, DataController.GetInMarket(Candles(l_Strategy.Number, ForecastType.Buy, 100, 101, 102, 103), l_Strategy.Number));

            // The offers' replay takes a candle without a limit forecast as Stop and goes on to the end.
            DataController.GetProfitCurveWithOffers(l_Gap, l_Strategy.Number, l_FI, l_Stat, out l_Curve, out l_Reports);
            // No trade is opened, so every point stays at the 10000 balance; for these four
            // candles the curve has three points.
            Assert.Equal(new List<double> { 10000, 10000, 10000 }, l_Curve);
        }

        [Fact]
        public void PortfolioProfitAfterTheLastCandleIsTheLastValue()
        {
            var l_Assets = new Assets(1);
            // Profits of 10 on 5 Jan and 25 on 6 Jan. A date after both must give 25, the last
            // value, not their sum of 35.
            l_Assets.AddProfitItems(new KeyValuePair<Candle, double>(new Candle { Date = new DateTime(2026, 1, 5) }, 10),
                new KeyValuePair<Candle, double>(new Candle { Date = new DateTime(2026, 1, 6) }, 25));
            var l_Portfolio = new Portfolio();
            l_Portfolio.AddAssets(l_Assets);
            Assert.Equal(25, PortfolioController.getPortfolioProfitOnDate(l_Portfolio, new DateTime(2026, 1, 9)));
        }

        /// <summary>
        /// Both weekend days are skipped: the expected point is Monday 12 Jan at the schedule's
        /// 10:30 opening.
        /// </summary>
        [Fact]
        public void NextPointOnADayOffMovesToTheNextSessionsOpening()
        {
            // Saturday noon on the Monday-to-Friday 10:30-17:30 schedule.
            Assert.Equal(new DateTime(2026, 1, 12, 10, 30, 0), DataController.ProcessDateTimeByExchange(new DateTime(2026, 1, 10, 12, 0, 0), renritia.Components.Trade.Exchange.Exchange.UX));
        }

        [Fact]
        public void BrokerageFollowsItsType()
        {
            // The same statistics, with a brokerage value of 2, and the same call arguments are
            // used for each type; only BrokerageType changes between the three expectations of 2,
            // 300 and 6.
            Func<BrokerageType, double> l_Brokerage = inType => DataController.CalcBrokerage(
                new Statistics("b", 1000, LotType.Fix, 1, inType, 2, false, 0, 0, 0, 1, DateTime.MinValue, DateTime.MaxValue, false, false, ForecastType.Stop),
                300, 50, 100);
            Assert.Equal(2, l_Brokerage(BrokerageType.Fix));
            Assert.Equal(300, l_Brokerage(BrokerageType.Percent));
            Assert.Equal(6, l_Brokerage(BrokerageType.Pips));
        }

        [Fact]
        public void PricesTakeTheDurationDiscountAndSms()
        {
            Strategy l_Strategy = Catalogue.getAllStr(Catalogue.getFI(1))[0];
            // A 12-month price with SMS is 12 times the monthly price, reduced first by the
            // 12-month sale and then by the general sale, plus the SMS price. Duration.None costs
            // nothing.
            Assert.Equal(12 * (l_Strategy.Price * (1 - Subscription.Sale_12months) * (1 - Subscription.Sale) + Subscription.SmsInformingPrice),
                Catalogue.ComputeCost(l_Strategy.Number, Duration.Month_12, true), 6);
            Assert.Equal(0, Catalogue.ComputeCost(l_Strategy.Number, Duration.None, false));

            // Duration is set on the result of Clone, and the sum is built from the ComputeCost of
            // each listed strategy for three months.
            proposalOrderItem l_Proposal = Catalogue.getAllProposals()[0].Clone();
            l_Proposal.Duration = Duration.Month_3;
            double l_Sum = 0;
            foreach (int l_Number in l_Proposal.StrategyList) l_Sum += Catalogue.ComputeCost(l_Number, Duration.Month_3, false);
            // The proposal price is that sum less the 3-month proposal discount, and the saving is
            // the sum minus the price; both are compared to six decimals.
            double l_Price = Catalogue.ComputeProposal(l_Proposal, out double l_Saving);
            Assert.Equal(l_Sum * (1 - Subscription.Sale_Proposal_3months), l_Price, 6);
            Assert.Equal(l_Sum - l_Price, l_Saving, 6);
        }

        [Fact]
        public void DiscountGrowsWithTheOrdersSum()
        {
            // The 24.99 and 25 pair shows that 25 is the inclusive lower bound of the 3% step.
            Assert.Equal(0, Catalogue.ComputeDiscount(24.99));
            Assert.Equal(0.03, Catalogue.ComputeDiscount(25));
            Assert.Equal(0.11, Catalogue.ComputeDiscount(1000));
            Assert.Equal(0.15, Catalogue.ComputeDiscount(2500));
        }

        /// <summary>
        /// A settings type with one number and one string, used only to round-trip values through a
        /// file.
        /// </summary>
        public class CoreTestSettings : mSettings
        {
            public int Interval { get; set; }
            public string Source { get; set; }
        }

        [Fact]
        public void XmlSettingsAreSavedAndLoadedBack()
        {
            // Written under the relative folder "config" with the name "coretest". The file check
            // below expects config/coretest.cfg, so mSettings.Extension is expected to produce
            // ".cfg".
            DataController.SaveSettingsData(new CoreTestSettings { Interval = 7, Source = "here" }, "config", "coretest", mSettings.Extension);

            // A new manager starts from an empty settings object, so 7 and "here" can only come
            // from the file written above.
            var l_Manager = new mSettingsManager(new CoreTestSettings(), new mStoreXMLStrategy(),
                DataController.getSettingsFilePath("config", "coretest", mSettings.Extension));
            l_Manager.Load();
            var l_Loaded = (CoreTestSettings)l_Manager.mSettingsObj;
            Assert.Equal(7, l_Loaded.Interval);
            Assert.Equal("here", l_Loaded.Source);
            Assert.True(File.Exists(Path.Combine("config", "coretest.cfg")));
        }
    
        [Fact]
        public void CatalogLoadsTheModulesOfItsFolder()
        {
            ModuleCatalog l_Catalog = ModuleCatalog.getDefaultCatalog();
            // The module count must equal the number of *Module.dll files in the catalogue folder,
            // and AuthModule must be among them.
            Assert.Equal(ModuleError.NoError, ModuleController.LoadModules(ref l_Catalog));
            Assert.Equal(Directory.GetFiles(l_Catalog.Directory, "*Module.dll").Length, l_Catalog.ModuleList.Count);
            Assert.Contains(l_Catalog.ModuleList, m => m.GetType().Name == "AuthModule");

            // A catalogue pointed at a folder that does not exist must report
            // ModuleCatalogNotDefinedError instead of loading anything.
            ModuleCatalog l_Missing = ModuleCatalog.getCatalog(Path.Combine(l_Catalog.Directory, "no-such-folder"));
            Assert.Equal(ModuleError.ModuleCatalogNotDefinedError, ModuleController.LoadModules(ref l_Missing));
        }
    }
}
