// Stand-in for the forecast server's remote object (not available): implements
// renritia.Interfaces.ICommunicationController over the plain data folder of DataFolder.cs.
// Billing is not available either: PayForOrder records the payment description and the order
// stays unpaid; only MarkPaid, called in-process by a test, marks an order paid.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using renritia.Components;
using renritia.Components.Analytics;
using renritia.Components.Communication;
using renritia.Components.Order;
using renritia.Components.Trade;
using renritia.Components.User;
using renritia.Controllers;
using renritia.Interfaces;
using renritia.Utilities;

namespace renritia.Stubs.ForecastServer
{
    public class CommunicationController : MarshalByRefObject, ICommunicationController
    {
        readonly DataFolder mData;
        readonly object mLock = new object();
        readonly Timer mQuotesTimer;

        public event ForecastNotificationsEventHandler ForecastNotificationsEvent;

        public CommunicationController(string inDataFolder)
            : this(inDataFolder, TimeSpan.FromSeconds(5))
        {
        }

        /// <summary>
        /// The data folder's quote files are checked every inCheckPeriod for newer cues.
        /// </summary>
        public CommunicationController(string inDataFolder, TimeSpan inCheckPeriod)
        {
            mData = new DataFolder(inDataFolder);
            mQuotesTimer = new Timer(delegate { CheckQuotes(); }, null, inCheckPeriod, inCheckPeriod);
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }

        #region Notifications

        /// <summary>
        /// Re-reads changed quote files and raises ForecastNotificationsEvent once for every strategy
        /// with a cue newer than the newest one known before.
        /// </summary>
        public void CheckQuotes()
        {
            List<int> strategies;
            lock (mLock)
            {
                DateTime before = NewestCue();
                if (!mData.RefreshQuotes()) return;
                strategies = mData.Quotes.Values.SelectMany(q => q.Candles).Where(c => c.Date > before)
                    .SelectMany(c => c.ForecastList).Select(f => f.Strategy).Distinct().ToList();
            }
            ForecastNotificationsEventHandler handlers = ForecastNotificationsEvent;
            if (handlers == null) return;
            foreach (int strategy in strategies)
                foreach (ForecastNotificationsEventHandler handler in handlers.GetInvocationList())
                {
                    try
                    {
                        handler(this, new mForecastNotificationsEventArgs { StrategyNumber = strategy });
                    }
                    catch (Exception)
                    {
                        // a client that went away stops getting notifications
                        ForecastNotificationsEvent -= handler;
                    }
                }
        }

        DateTime NewestCue()
        {
            return mData.Quotes.Values.SelectMany(q => q.Candles).Select(c => c.Date).DefaultIfEmpty(DateTime.MinValue).Max();
        }

        #endregion

        #region Connection and accounts

        public bool IsConnectionAvailable()
        {
            return true;
        }

        public bool IsConnectionAvailable(mAuthEventArgs args, out int outHashCode)
        {
            outHashCode = GetHashCode();
            lock (mLock) return User(args) != null;
        }

        public DateTime LastForecastDate
        {
            get { lock (mLock) return NewestCue(); }
        }

        public dmError Auth(mAuthEventArgs args)
        {
            lock (mLock) return User(args) != null ? dmError.NoError : dmError.IncorrectUserError;
        }

        /// <summary>
        /// The account whose number is args.Login and whose password the salted hash was made from.
        /// </summary>
        Account User(mAuthEventArgs args)
        {
            Account account = mData.Accounts.Find(a => a.Number == args.Login);
            try
            {
                if (account != null && args.CryptHash != null && DataController.verifyCryptHash(account.Number.ToString(), account.Password, args.CryptHash))
                    return account;
            }
            catch (FormatException)
            {
            }
            return null;
        }

        public dmError CreateNewAccount(mNewAccountCreatingEventArgs args, out int outNewAccountNumber)
        {
            lock (mLock)
            {
                Account account = new Account { Number = Math.Max(100000, mData.Accounts.Select(a => a.Number).DefaultIfEmpty(0).Max()) + 1, Password = args.Password };
                account.Data = new PersonalData { Surname = args.Surname, Name = args.Name, Country = args.Country, State = args.State, City = args.City,
                    Phone = args.Phone, Email = args.Email, KnownFrom = args.KnownFrom, IsReceivedPost = args.IsReceivedPost };
                mData.Accounts.Add(account);
                mData.SaveAccounts();
                outNewAccountNumber = account.Number;
                return dmError.NoError;
            }
        }

        public dmError RecoveryPassword(mPasswordRecoveringEventArgs args)
        {
            lock (mLock)
            {
                Account account = mData.Accounts.Find(a => a.Number == args.UserNumber
                    && string.Equals(a.Data.Email, args.Email, StringComparison.OrdinalIgnoreCase));
                if (account == null) return dmError.IncorrectUserError;
                // no mail here: the message the real server would send is logged
                Console.WriteLine("password of account {0} sent to {1}", account.Number, account.Data.Email);
                return dmError.NoError;
            }
        }

        public dmError GetPersonalData(mAuthEventArgs args, out PersonalData outPersonalData)
        {
            outPersonalData = null;
            lock (mLock)
            {
                Account account = User(args);
                if (account == null) return dmError.IncorrectUserError;
                outPersonalData = account.Data;
                return dmError.NoError;
            }
        }

        public dmError SetPersonalData(mAuthEventArgs args, mPersonalDataChangingEventArgs inDataArgs)
        {
            lock (mLock)
            {
                Account account = User(args);
                if (account == null) return dmError.IncorrectUserError;
                account.Data = inDataArgs.PersonalData;
                mData.SaveAccounts();
                return dmError.NoError;
            }
        }

        #endregion

        #region Forecasts

        List<SubscriptionRecord> CurrentSubscriptions(Account inAccount)
        {
            DateTime now = DateTime.Now;
            return mData.Subscriptions.FindAll(s => s.Account == inAccount.Number && s.Start <= now && now <= s.Finish);
        }

        QuoteFile QuotesOf(int inStrategy)
        {
            return mData.Quotes.Values.FirstOrDefault(q => q.Strategies.Contains(inStrategy));
        }

        public dmError GetForecasts(mAuthEventArgs args, out List<Forecast> outForecastList)
        {
            outForecastList = new List<Forecast>();
            lock (mLock)
            {
                Account account = User(args);
                if (account == null) return dmError.IncorrectUserError;
                foreach (int strategy in CurrentSubscriptions(account).Select(s => s.Strategy).Distinct())
                {
                    QuoteFile q = QuotesOf(strategy);
                    if (q != null && q.Candles.Count > 0)
                        outForecastList.Add(q.Candles[q.Candles.Count - 1].ForecastList.Find(f => f.Strategy == strategy));
                }
                return dmError.NoError;
            }
        }

        /// <summary>
        /// The days are counted back from the newest cue in the data folder.
        /// </summary>
        public dmError GetLastForecastListByDate(mAuthEventArgs args, mLastForecastEventArgs forecastArgs, out List<Forecast> outLastForecastList)
        {
            outLastForecastList = new List<Forecast>();
            lock (mLock)
            {
                Account account = User(args);
                if (account == null) return dmError.IncorrectUserError;
                DateTime from = NewestCue().AddDays(-forecastArgs.LastDaysCount);
                foreach (int strategy in CurrentSubscriptions(account).Select(s => s.Strategy).Distinct())
                {
                    QuoteFile q = QuotesOf(strategy);
                    if (q != null)
                        outLastForecastList.AddRange(q.Candles.Where(c => c.Date > from).Select(c => c.ForecastList.Find(f => f.Strategy == strategy)));
                }
                return dmError.NoError;
            }
        }

        /// <summary>
        /// Pauses the running subscriptions until DelayDate: they start then and end as much later.
        /// </summary>
        public dmError DelayForecasts(mAuthEventArgs args, mDelayForecastsEventArgs delayArgs)
        {
            lock (mLock)
            {
                Account account = User(args);
                if (account == null) return dmError.IncorrectUserError;
                DateTime now = DateTime.Now;
                TimeSpan delay = delayArgs.DelayDate - now;
                if (delay <= TimeSpan.Zero) return dmError.ArgumentError;
                foreach (SubscriptionRecord s in mData.Subscriptions.FindAll(s => s.Account == account.Number && s.Finish > now))
                {
                    s.Finish += delay;
                    s.Start = s.Start <= now ? delayArgs.DelayDate : s.Start + delay;
                }
                mData.SaveSubscriptions();
                return dmError.NoError;
            }
        }

        public dmError GetAnalyticsInfo(mAuthEventArgs args, out List<AnalyticsHistoryItem> outAnalyticsItemList)
        {
            outAnalyticsItemList = new List<AnalyticsHistoryItem>();
            lock (mLock)
            {
                Account account = User(args);
                if (account == null) return dmError.IncorrectUserError;
                outAnalyticsItemList.AddRange(mData.Subscriptions.Where(s => s.Account == account.Number).Select(s =>
                    new AnalyticsHistoryItem(s.Strategy, s.Start, s.Finish) { SuscriptionNumber = s.ID, SmsInforming = s.Sms }));
                return dmError.NoError;
            }
        }

        public dmError GetChartData(mAuthEventArgs args, mGettingChartDataEventArgs chartDataArgs, out List<CandleData> outCandleDataList)
        {
            outCandleDataList = new List<CandleData>();
            lock (mLock)
            {
                if (User(args) == null) return dmError.IncorrectUserError;
                QuoteFile q = mData.Quotes.Values.FirstOrDefault(f => f.Instrument != null
                    && f.Instrument.Number == chartDataArgs.InstrumentNumber && f.TF == chartDataArgs.TF);
                if (q == null) return dmError.ArgumentError;
                outCandleDataList.AddRange(q.Candles.Where(c => c.Date > chartDataArgs.StartDate));
                return dmError.NoError;
            }
        }

        #endregion

        #region Orders

        dmOrder OrderOf(Account inAccount, int inOrderID)
        {
            return mData.Orders.Find(o => o.ID == inOrderID && o.CustomerID == inAccount.Number);
        }

        public dmError GetFinanceInfo(mAuthEventArgs args, out List<aOrderFactory> outOrderBills)
        {
            outOrderBills = new List<aOrderFactory>();
            lock (mLock)
            {
                Account account = User(args);
                if (account == null) return dmError.IncorrectUserError;
                outOrderBills.AddRange(mData.Orders.Where(o => o.CustomerID == account.Number));
                return dmError.NoError;
            }
        }

        public dmError CreateOrder(mAuthEventArgs args, mCreateOrderEventArgs orderArgs)
        {
            lock (mLock)
            {
                Account account = User(args);
                if (account == null) return dmError.IncorrectUserError;
                if (orderArgs.Order == null) return dmError.ArgumentError;
                dmOrder order = new dmOrder
                {
                    ID = mData.Orders.Select(o => o.ID).DefaultIfEmpty(0).Max() + 1,
                    CustomerID = account.Number,
                    AddDate = DateTime.Now,
                    OrderStatus = StatusType.Waited,
                    Currency = orderArgs.Order.Currency == 0 ? Currency.USD : orderArgs.Order.Currency,
                    Sum = orderArgs.Order.Items.Sum(i => i.Sum)
                };
                order.Items.AddRange(orderArgs.Order.Items);
                mData.Orders.Add(order);
                mData.SaveOrders();
                return dmError.NoError;
            }
        }

        public dmError CancelOrder(mAuthEventArgs args, mOrderEventArgs orderArgs)
        {
            lock (mLock)
            {
                Account account = User(args);
                if (account == null) return dmError.IncorrectUserError;
                dmOrder order = OrderOf(account, orderArgs.OrderID);
                if (order == null) return dmError.ArgumentError;
                order.OrderStatus = StatusType.Cancelled;
                mData.SaveOrders();
                return dmError.NoError;
            }
        }

        /// <summary>
        /// Billing stand-in: the payment description is recorded and the order stays unpaid.
        /// </summary>
        public dmError PayForOrder(mAuthEventArgs args, mPayForOrderEventArgs payArgs)
        {
            lock (mLock)
            {
                Account account = User(args);
                if (account == null) return dmError.IncorrectUserError;
                dmOrder order = OrderOf(account, payArgs.OrderID);
                if (order == null) return dmError.ArgumentError;
                order.PaymentMethod.Description = payArgs.PaymentDescription;
                mData.SaveOrders();
                return dmError.NoError;
            }
        }

        /// <summary>
        /// For tests only (not part of ICommunicationController): marks an order paid and adds the
        /// subscriptions it buys, from now for the bought number of months.
        /// </summary>
        public dmError MarkPaid(int inOrderID)
        {
            lock (mLock)
            {
                dmOrder order = mData.Orders.Find(o => o.ID == inOrderID);
                if (order == null) return dmError.ArgumentError;
                order.OrderStatus = StatusType.Paid;
                order.WorkDate = DateTime.Now;
                foreach (aOrderItemFactory item in order.Items)
                {
                    simpleSignalOrderItem signal = item as simpleSignalOrderItem;
                    proposalOrderItem proposal = item as proposalOrderItem;
                    if (signal != null) AddSubscriptions(order.CustomerID, new[] { signal.Strategy }, signal.Duration, signal.SmsInforming);
                    if (proposal != null) AddSubscriptions(order.CustomerID, proposal.StrategyList, proposal.Duration, proposal.SmsInforming);
                }
                mData.SaveOrders();
                mData.SaveSubscriptions();
                return dmError.NoError;
            }
        }

        void AddSubscriptions(int inAccount, IEnumerable<int> inStrategies, Duration inDuration, bool inSms)
        {
            int months = inDuration == Duration.Month_3 ? 3 : inDuration == Duration.Month_6 ? 6 : inDuration == Duration.Month_12 ? 12 : 1;
            foreach (int strategy in inStrategies)
                mData.Subscriptions.Add(new SubscriptionRecord { ID = mData.Subscriptions.Select(s => s.ID).DefaultIfEmpty(0).Max() + 1,
                    Account = inAccount, Strategy = strategy, Start = DateTime.Now, Finish = DateTime.Now.AddMonths(months), Sms = inSms });
        }

        public dmError GetOrderDetails(mAuthEventArgs args, mOrderEventArgs orderArgs, out aOrderFactory outOrder)
        {
            outOrder = null;
            lock (mLock)
            {
                Account account = User(args);
                if (account == null) return dmError.IncorrectUserError;
                outOrder = OrderOf(account, orderArgs.OrderID);
                return outOrder == null ? dmError.ArgumentError : dmError.NoError;
            }
        }

        public dmError GetOrderItems(mAuthEventArgs args, mOrderEventArgs orderArgs, out List<aOrderItemFactory> outOrderDetailsList)
        {
            outOrderDetailsList = new List<aOrderItemFactory>();
            lock (mLock)
            {
                Account account = User(args);
                if (account == null) return dmError.IncorrectUserError;
                dmOrder order = OrderOf(account, orderArgs.OrderID);
                if (order == null) return dmError.ArgumentError;
                outOrderDetailsList.AddRange(order.Items);
                return dmError.NoError;
            }
        }

        #endregion
    }
}
