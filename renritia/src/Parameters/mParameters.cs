/*
 * Holds the application's fixed settings as private static fields, each read through a static
 * get-only property: server address and ports, connection timing, file extensions, integer keys,
 * message delimiter characters, text encoding, delay limits and site links. The class has no
 * setters, so values change only by editing the initializers here. Only CurrentSubsVersion does
 * work on read, parsing and caching a Version on first access. QuotesSerializer and UserSerializer
 * copy their file extensions from here into their own static fields when those types initialize.
 */
using System;
using System.Text;

namespace renritia.Parameters
{
    public class mParameters
    {

        #region Singleton
        /// <summary>
        /// Private and the only constructor, so no instance can be created; every member is reached
        /// statically.
        /// </summary>
        private mParameters() { }
        #endregion


        #region Data

        /// <summary>
        /// Kept as text and parsed on demand by CurrentSubsVersion; it has to stay a valid
        /// System.Version string of two to four numeric parts, or the first read of that property
        /// throws.
        /// </summary>
        static private string _CurrentSubsVersionString = "2.4.0.0";
        /// <summary>
        /// Cache for the parsed version; null means it hasn't been parsed yet.
        /// </summary>
        static private Version _CurrentSubsVersion = null;
        static private string _AcceptMessage = "Access accepted.";
        static private string _DeniedMessage = "Access denied.";
        static private string _SupportEmail = "support@tradingdesk.example";
        static private string _SkypeURL = @"skype:tradingdesk.support?call";
        static private string _ICQURL = @"http://icq.com/people/cmd.php?uin=000000000&action=message";
        static private string _SupportURL = "http://tradingdesk.example/?page_id=11";
        static private string _SiteURL = @"http://tradingdesk.example/";
        static private string _SiteHelpPath = @"renritia/help/";

        static private string _SiteTermsPath = @"renritia/terms/";
        static private string _RssUrl = "";
        /// <summary>
        /// Holds the same text as _SiteURL; ServerPort, ServerNewPort, ChartServerPort and
        /// EmailServerPort are four separate port numbers exposed alongside it.
        /// </summary>
        static private string _ServerIP = "http://tradingdesk.example/";
        static private int _ServerPort = 700;
        static private int _ServerNewPort = 770;
        static private int _ChartServerPort = 701;
        static private int _EmailServerPort = 702;
        static private bool _IsShowStartForm = true;
        /// <summary>
        /// Connection timing values; no unit is fixed here, so each reader decides how to interpret
        /// them.
        /// </summary>
        static private int _ConnectProcessSleepTime = 5;
        /// <summary>
        /// Declared uint, so this count can't go negative.
        /// </summary>
        static private uint _CheckUnavailableConnectionSecCount = 3;
        static private int _StandbyPingTime = 10000;

        /// <summary>
        /// File extensions are stored without a leading dot.
        /// </summary>
        static private string _UserSavePassExtension = "dat";
        static private string _UserSerialiazerExtension = "dmu";
        static private string _QuotesSerialiazerExtension = "dmq";
        /// <summary>
        /// A single tab character, exposed as UserPassSplit.
        /// </summary>
        static private string _UserPassSplit = "\t";

        /// <summary>
        /// Integer keys exposed as UserKey, LogFileKey and NetKey; they are plain ints, the same
        /// type as the key parameter of ICrypto's Encrypt and Decrypt.
        /// </summary>
        static private int _UserKey = 94;
        static private int _LogFileKey = 63;
        static private int _netKey = 53;

        /// <summary>
        /// Delimiter characters: property Split1 returns \x0001, Split2 returns \x0003 and Split3
        /// returns \x0002, so field order here is not numeric order; keep that mapping when
        /// editing.
        /// </summary>
        static private string _Split1 = "\x0001";
        static private string _Split3 = "\x0002";
        static private string _Split2 = "\x0003";

        /// <summary>
        /// Terminators; together with the three split fields these are five different control
        /// characters, so none of them can be taken for another when scanning text.
        /// </summary>
        static private string _MessageEnd = "\x0005";
        static private string _ForecastMessageEnd = "\x0007";
        /// <summary>
        /// Kept as a string, not a DateTime, so every reader of DefaultChartStartDate has to parse
        /// it.
        /// </summary>
        static private string _DefaultChartStartDate = "01.01.1970 00:00:00";

        /// <summary>
        /// Stored as a negative number; CueDaysDelay hands callers the sign unchanged.
        /// </summary>
        static private int _CueDaysDelay = -15;

        /// <summary>
        /// One Encoding.UTF8 instance shared by every caller of DefaultSendEncoding.
        /// </summary>
        static private System.Text.Encoding _DefaultSendEncoding = System.Text.Encoding.UTF8;

        /// <summary>
        /// Delay bounds of 14 and 90 days; the minimum stays below the maximum.
        /// </summary>
        static private TimeSpan _minDelayTimeSpan = TimeSpan.FromDays(14);
        static private TimeSpan _maxDelayTimeSpan = TimeSpan.FromDays(90);

        /// <summary>
        /// Exposed as StartSlashFormShowTime; like the other timing values, its unit isn't fixed
        /// here.
        /// </summary>
        static private int _StartSlashFormShowTime = 3000;

        static private string _EconomicCalendarURL = @"http://tradingdesk.example/?page_id=454";

        /// <summary>
        /// Direct links are split into Start and End pieces, returned separately through internal
        /// properties, so only this assembly can read them.
        /// </summary>
        static private string _EconomicCalendarDirectURLStart = @"http://ecal.forexpros.";
        static private string _EconomicCalendarDirectURLEnd = "/e_cal.php?duration=daily&top_text_color=FFFFFF&header_text_color=FFFFFF&bg1=FFFFFF&bg2=afc4de&border=CBCBCB&timezone_ID=";

        static private string _IndicesLiveDirectURLStart = @"http://indrates.forexpros.";
        static private string _IndicesLiveDirectURLEnd = "/index.php?pairs_ids=171;179;178;27;172;174;177;168;167;176;20;169;166;170;&header-text-color=%23FFFFFF&header-bg=%23b3b8bd&curr-name-color=%230059b0&inner-text-color=%23000000&green-text-color=%232A8215&green-background=%23B7F4C2&green-background=%23B7F4C2&red-text-color=%23DC0001&red-background=%23FFE2E2&inner-border-color=%23CBCBCB&border-color=%23cbcbcb&bg1=%23afc3de&bg2=%23ffffff&last_update=hide";

        static private string _CommodityFuturesLiveDirectURLStart = @"http://comrates.forexpros.";
        static private string _CommodityFuturesLiveDirectURLEnd = "/index.php?pairs_ids=8830;8836;8849;8833;&header-text-color=%23FFFFFF&header-bg=%23b3b8bd&curr-name-color=%230059b0&inner-text-color=%23000000&green-text-color=%232A8215&green-background=%23B7F4C2&green-background=%23B7F4C2&red-text-color=%23DC0001&red-background=%23FFE2E2&inner-border-color=%23CBCBCB&border-color=%23cbcbcb&bg1=%23afc3de&bg2=%23ffffff&open=show&last_update=hide";

        static private string _CurrencyExchangeRatesLiveDirectURLStart = @"http://fxrates.forexpros.";
        static private string _CurrencyExchangeRatesLiveDirectURLEnd = "/index_exchange.php?params&inner-border-color=%23CBCBCB&border-color=%23cbcbcb&bg1=%23afc3de&bg2=%23ffffff&inner-text-color=%23000000&currency-name-color=%230059b0&header-text-color=%23FFFFFF";

        #endregion Data

        #region Properties

        #region Subscriptions

        /// <summary>
        /// Parses _CurrentSubsVersionString on the first read and returns the cached Version object
        /// on later reads.
        /// </summary>
        static public System.Version CurrentSubsVersion
        {
            get
            {
                // Null only before the first read; after that the stored Version is reused.
                if (_CurrentSubsVersion == null)
                    _CurrentSubsVersion = new Version(_CurrentSubsVersionString);
                return _CurrentSubsVersion;
            }
        }

        #endregion Subscriptions

        static public string SupportEmail { get { return _SupportEmail; } }
        static public string EconomicCalendarURL { get { return _EconomicCalendarURL; } }
        static internal string EconomicCalendarDirectURLStart { get { return _EconomicCalendarDirectURLStart; } }
        static internal string EconomicCalendarDirectURLEnd { get { return _EconomicCalendarDirectURLEnd; } }
        static internal string IndicesLiveDirectURLStart { get { return _IndicesLiveDirectURLStart; } }
        static internal string IndicesLiveDirectURLEnd { get { return _IndicesLiveDirectURLEnd; } }
        static internal string CurrencyExchangeRatesLiveDirectURLStart { get { return _CurrencyExchangeRatesLiveDirectURLStart; } }
        static internal string CurrencyExchangeRatesLiveDirectURLEnd { get { return _CurrencyExchangeRatesLiveDirectURLEnd; } }
        static internal string CommodityFuturesLiveDirectURLStart { get { return _CommodityFuturesLiveDirectURLStart; } }
        static internal string CommodityFuturesLiveDirectURLEnd { get { return _CommodityFuturesLiveDirectURLEnd; } }

        static public string SiteURL { get { return _SiteURL; } }
        static public string SiteHelpPath { get { return _SiteHelpPath; } }
        static public string SiteTermsPath { get { return _SiteTermsPath; } }
        static public string SupportURL { get { return _SupportURL; } }
        static public string SkypeURL { get { return _SkypeURL; } }
        static public string ICQURL { get { return _ICQURL; } }
        static public string RssUrl { get { return _RssUrl; } }
        static public string ServerIP { get { return _ServerIP; } }
        static public int ServerPort { get { return _ServerPort; } }
        static public int ServerNewPort { get { return _ServerNewPort; } }
        static public int ChartServerPort { get { return _ChartServerPort; } }
        static public int EmailServerPort { get { return _EmailServerPort; } }

        static public bool IsShowStartForm { get { return _IsShowStartForm; } }

        static public int ConnectProcessSleepTime { get { return _ConnectProcessSleepTime; } }
        static public uint CheckUnavailableConnectionSecCount { get { return _CheckUnavailableConnectionSecCount; } }
        static public int StandbyPingTime { get { return _StandbyPingTime; } }

        static public string Split1 { get { return _Split1; } }
        static public string Split2 { get { return _Split2; } }
        static public string Split3 { get { return _Split3; } }

        static public string MessageEnd { get { return _MessageEnd; } }
        static public string ForecastMessageEnd { get { return _ForecastMessageEnd; } }
        static public string DefaultChartStartDate { get { return _DefaultChartStartDate; } }
        static public int UserKey { get { return _UserKey; } }
        static public int LogFileKey { get { return _LogFileKey; } }
        static public int NetKey { get { return _netKey; } }
        /// <summary>
        /// Returns the shared UTF8 instance set in the field initializer.
        /// </summary>
        public static Encoding DefaultSendEncoding { get { return _DefaultSendEncoding; } }
        public static TimeSpan MinDelayTimeSpan { get { return _minDelayTimeSpan; } }
        public static TimeSpan MaxDelayTimeSpan { get { return _maxDelayTimeSpan; } }
        public static string AcceptMessage { get { return _AcceptMessage; } }
        public static string DeniedMessage { get { return _DeniedMessage; } }
        public static int CueDaysDelay { get { return _CueDaysDelay; } }

        public static int StartSlashFormShowTime { get { return _StartSlashFormShowTime; } }

        /// <summary>
        /// Internal extension getters; QuotesSerializer and UserSerializer read the quotes and user
        /// extensions through these.
        /// </summary>
        internal static string UserSerialiazerExtension { get { return _UserSerialiazerExtension; } }
        internal static string QuotesSerialiazerExtension { get { return _QuotesSerialiazerExtension; } }
        internal static string UserPassSplit { get { return _UserPassSplit; } }
        internal static string UserSavePassExtension { get { return _UserSavePassExtension; } }

        #endregion Properties
    }
}
