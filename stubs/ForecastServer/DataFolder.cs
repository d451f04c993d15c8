// Stand-in for the forecast server's database (not available): reads and writes a data folder
// in a plain tab-separated format of this stand-in's own.
//   accounts.txt       number, password, e-mail, surname, name, country, state, city, phone, known from, receives post (0/1)
//   subscriptions.txt  id, account, strategy number, start, finish, sms (0/1)
//   orders.txt         "order" id, account, added, worked, status, sum, currency, payment description
//                      "item"  order id, kind (signal|proposal|briefcase|manage|robot), sum, description,
//                              duration, sms (0/1), strategy numbers (comma-separated), proposal name, market type
//   quotes/<instrument ShortName>_<time frame>.txt
//                      header "date open high low close volume" then one column per strategy number;
//                      rows: candle date, prices, volume, then one cue (Buy, Sell or Stop) per strategy.
// Dates are "yyyy-MM-dd HH:mm", numbers use the invariant culture; lines starting with # are comments.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using renritia.Components;
using renritia.Components.Order;
using renritia.Components.Trade;
using renritia.Components.User;
using renritia.Controllers;

namespace renritia.Stubs.ForecastServer
{
    public class Account
    {
        public int Number;
        public string Password;
        public PersonalData Data = new PersonalData();
    }

    public class SubscriptionRecord
    {
        public int ID, Account, Strategy;
        public DateTime Start, Finish;
        public bool Sms;
    }

    public class QuoteFile
    {
        public FinanceInstrument Instrument;
        public TimeFrame TF;
        public List<int> Strategies = new List<int>();
        public List<CandleData> Candles = new List<CandleData>();
        public DateTime WriteTime;
    }

    public class DataFolder
    {
        const string DateFormat = "yyyy-MM-dd HH:mm";
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        public readonly string Folder;
        public List<Account> Accounts = new List<Account>();
        public List<SubscriptionRecord> Subscriptions = new List<SubscriptionRecord>();
        public List<dmOrder> Orders = new List<dmOrder>();
        public Dictionary<string, QuoteFile> Quotes = new Dictionary<string, QuoteFile>();

        public DataFolder(string inFolder)
        {
            Folder = inFolder;
            foreach (string[] f in Rows("accounts.txt"))
            {
                Account a = new Account { Number = int.Parse(f[0]), Password = f[1] };
                a.Data.Email = f[2]; a.Data.Surname = f[3]; a.Data.Name = f[4]; a.Data.Country = f[5];
                a.Data.State = f[6]; a.Data.City = f[7]; a.Data.Phone = f[8]; a.Data.KnownFrom = f[9];
                a.Data.IsReceivedPost = f[10] == "1";
                Accounts.Add(a);
            }
            foreach (string[] f in Rows("subscriptions.txt"))
                Subscriptions.Add(new SubscriptionRecord { ID = int.Parse(f[0]), Account = int.Parse(f[1]), Strategy = int.Parse(f[2]),
                    Start = Date(f[3]), Finish = Date(f[4]), Sms = f[5] == "1" });
            foreach (string[] f in Rows("orders.txt"))
            {
                if (f[0] == "order")
                {
                    dmOrder o = new dmOrder { ID = int.Parse(f[1]), CustomerID = int.Parse(f[2]), AddDate = Date(f[3]), WorkDate = Date(f[4]),
                        OrderStatus = (StatusType)Enum.Parse(typeof(StatusType), f[5]), Sum = double.Parse(f[6], Inv),
                        Currency = (Currency)Enum.Parse(typeof(Currency), f[7]) };
                    o.PaymentMethod.Description = f[8];
                    Orders.Add(o);
                }
                else
                    Orders.First(o => o.ID == int.Parse(f[1])).Items.Add(ReadItem(f));
            }
            RefreshQuotes();
        }

        #region Quotes

        /// <summary>
        /// Reads the quote files that are new or changed since the last call; true when any was read.
        /// </summary>
        public bool RefreshQuotes()
        {
            bool changed = false;
            string dir = Path.Combine(Folder, "quotes");
            if (!Directory.Exists(dir)) return false;
            foreach (string file in Directory.GetFiles(dir, "*.txt"))
            {
                DateTime time = File.GetLastWriteTimeUtc(file);
                QuoteFile q;
                if (Quotes.TryGetValue(file, out q) && q.WriteTime == time) continue;
                Quotes[file] = ReadQuotes(file, time);
                changed = true;
            }
            return changed;
        }

        static QuoteFile ReadQuotes(string inFile, DateTime inTime)
        {
            string[] name = Path.GetFileNameWithoutExtension(inFile).Split('_');
            QuoteFile q = new QuoteFile { WriteTime = inTime, TF = (TimeFrame)Enum.Parse(typeof(TimeFrame), name[1]),
                Instrument = DataController.SubscriptionObject.getFI(name[0]) };
            foreach (string line in File.ReadAllLines(inFile))
            {
                if (line.Trim().Length == 0 || line.StartsWith("#")) continue;
                string[] f = line.Split('\t');
                if (f[0] == "date")
                {
                    q.Strategies = f.Skip(6).Select(int.Parse).ToList();
                    continue;
                }
                CandleData c = new CandleData { Date = Date(f[0]), Open = double.Parse(f[1], Inv), High = double.Parse(f[2], Inv),
                    Low = double.Parse(f[3], Inv), Close = double.Parse(f[4], Inv), Volume = double.Parse(f[5], Inv) };
                for (int i = 0; i < q.Strategies.Count; i++)
                    c.ForecastList.Add(new Forecast(q.Strategies[i], (ForecastType)Enum.Parse(typeof(ForecastType), f[6 + i]), c.Date, c.Close));
                q.Candles.Add(c);
            }
            return q;
        }

        #endregion

        #region Saving

        public void SaveAccounts()
        {
            Write("accounts.txt", "number\tpassword\te-mail\tsurname\tname\tcountry\tstate\tcity\tphone\tknown from\treceives post",
                Accounts.Select(a => Line(a.Number, a.Password, a.Data.Email, a.Data.Surname, a.Data.Name, a.Data.Country,
                    a.Data.State, a.Data.City, a.Data.Phone, a.Data.KnownFrom, a.Data.IsReceivedPost ? 1 : 0)));
        }

        public void SaveSubscriptions()
        {
            Write("subscriptions.txt", "id\taccount\tstrategy\tstart\tfinish\tsms",
                Subscriptions.Select(s => Line(s.ID, s.Account, s.Strategy, s.Start, s.Finish, s.Sms ? 1 : 0)));
        }

        public void SaveOrders()
        {
            List<string> lines = new List<string>();
            foreach (dmOrder o in Orders)
            {
                lines.Add(Line("order", o.ID, o.CustomerID, o.AddDate, o.WorkDate, o.OrderStatus, o.Sum, o.Currency, o.PaymentMethod.Description));
                foreach (aOrderItemFactory item in o.Items)
                    lines.Add(WriteItem(o.ID, item));
            }
            Write("orders.txt", "order\tid\taccount\tadded\tworked\tstatus\tsum\tcurrency\tpayment description\n" +
                "# item\torder\tkind\tsum\tdescription\tduration\tsms\tstrategies\tproposal name\tmarket type", lines);
        }

        static string WriteItem(int inOrderID, aOrderItemFactory inItem)
        {
            string kind = inItem.GetType().Name.Replace("OrderItem", "");
            Duration duration = Duration.None;
            bool sms = false;
            string strategies = "", name = "";
            MarketType market = default(MarketType);
            if (inItem is simpleSignalOrderItem)
            {
                simpleSignalOrderItem s = (simpleSignalOrderItem)inItem;
                duration = s.Duration; sms = s.SmsInforming; strategies = s.Strategy.ToString();
            }
            else if (inItem is proposalOrderItem)
            {
                proposalOrderItem p = (proposalOrderItem)inItem;
                duration = p.Duration; sms = p.SmsInforming; strategies = string.Join(",", p.StrategyList);
                name = p.Name; market = p.MarketType;
            }
            return Line("item", inOrderID, kind, inItem.Sum, inItem.Description, duration, sms ? 1 : 0, strategies, name, market);
        }

        static aOrderItemFactory ReadItem(string[] f)
        {
            aOrderItemFactory item;
            Duration duration = (Duration)Enum.Parse(typeof(Duration), f[5]);
            List<int> strategies = f[7].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
            switch (f[2])
            {
                case "simpleSignal":
                    item = new simpleSignalOrderItem { Strategy = strategies[0], Duration = duration, SmsInforming = f[6] == "1" };
                    break;
                case "proposal":
                    item = new proposalOrderItem(f[8], (MarketType)Enum.Parse(typeof(MarketType), f[9]), strategies) { Duration = duration, SmsInforming = f[6] == "1" };
                    break;
                case "briefcase": item = new briefcaseOrderItem(); break;
                case "manage": item = new manageOrderItem(); break;
                default: item = new robotOrderItem(); break;
            }
            item.Sum = double.Parse(f[3], Inv);
            item.Description = f[4];
            return item;
        }

        #endregion

        #region Plain format

        public static DateTime Date(string inText)
        {
            return DateTime.ParseExact(inText, DateFormat, Inv);
        }

        static string Line(params object[] inFields)
        {
            return string.Join("\t", inFields.Select(v =>
                v is DateTime ? ((DateTime)v).ToString(DateFormat, Inv)
                : v is double ? ((double)v).ToString("R", Inv)
                : (Convert.ToString(v, Inv) ?? "").Replace('\t', ' ').Replace('\n', ' ').Replace('\r', ' ')));
        }

        IEnumerable<string[]> Rows(string inFile)
        {
            string path = Path.Combine(Folder, inFile);
            if (!File.Exists(path)) return new string[0][];
            return File.ReadAllLines(path).Where(l => l.Trim().Length > 0 && !l.StartsWith("#")).Select(l => l.Split('\t')).ToList();
        }

        void Write(string inFile, string inHeader, IEnumerable<string> inLines)
        {
            File.WriteAllLines(Path.Combine(Folder, inFile), new[] { "# " + inHeader }.Concat(inLines));
        }

        #endregion
    }
}
