/*
 * A static registry of payment methods, each built lazily on first access with a display name and
 * optional links, plus a fixed-rate converter from dollars to other currencies. PaymentMethodList
 * gathers every method property into one list the first time it is read, and getPaymentMethod
 * searches that list by name. The list holds the same instances the properties return, so a change
 * made to an object through one path is seen through the other.
 */
using System.Collections.Generic;
using renritia.Components;
using renritia.Components.Payment;

namespace renritia.Controllers
{
    public static class PaymentController
    {
        /// <summary>
        /// Fixed rates, each the number of units of the target currency per dollar; ConvertCurrency
        /// multiplies by them.
        /// </summary>
        public const double USDUAH = 8;
        public const double USDRUR = 33;
        public const double USDEUR = 0.83;

        /// <summary>
        /// Backing fields for the lazy properties below; each stays null until its property is
        /// first read.
        /// </summary>
        private static dmPaymentMethod _CityPay_Payment;
        private static dmPaymentMethod _PrivatBank_Terminal_Payment;
        private static dmPaymentMethod _EasySoft_Payment;
        private static dmPaymentMethod _iBox_Payment;
        private static dmPaymentMethod _QIWI_Payment;
        private static dmPaymentMethod _RegulPay_Payment;
        private static dmPaymentMethod _nonStop_Payment;
        private static dmPaymentMethod _UkrSibbank_Bank_Payment;
        private static dmPaymentMethod _PrivatBank_Bank_Payment;
        private static dmPaymentMethod _PravexBank_Bank_Payment;
        private static dmPaymentMethod _WebMoney_Payment;
        private static dmPaymentMethod _MObmen_Payment;
        private static dmPaymentMethod _Obmennik_Payment;
        private static dmPaymentMethod _ROBOXchange_Payment;
        private static dmPaymentMethod _NCHANGE_Payment;
        private static dmPaymentMethod _InternetBanking_Payment;
        private static dmPaymentMethod _Broker_Payment;
        private static dmPaymentMethod _WalletOne_Payment;

        /// <summary>
        /// Filled once on first read of PaymentMethodList and reused after that.
        /// </summary>
        private static List<dmPaymentMethod> _PaymentMethodList;
        public static double ConvertCurrency(double inSum, Currency inCurrency)
        {
            // Multiplies a dollar amount by the matching rate, so 10 becomes 80 for UAH, 330 for
            // RUR and 8.3 for EUR. Any other currency returns the sum unchanged.
            switch (inCurrency)
            {
                case Currency.EUR:
                    return inSum*USDEUR;
                case Currency.RUR:
                    return inSum*USDRUR;
                case Currency.UAH:
                    return inSum*USDUAH;
                default:
                    return inSum;
            }
        }

        public static dmPaymentMethod getPaymentMethod(string inName)
        {
            // The name comparison is exact and case-sensitive. List.Find returns the first match
            // in list order, or null when no name matches.
            return PaymentMethodList.Find(delegate(dmPaymentMethod item)
                                              {
                                                  return item.Name == inName;
                                              });
        }

        public static List<dmPaymentMethod> PaymentMethodList
        {
            get
            {
                // The list is built only when the field is null, so every property below is read
                // at most once from here and its instance is shared with later direct reads.
                if (_PaymentMethodList == null)
                {
                    _PaymentMethodList = new List<dmPaymentMethod>();

                    // This order is the order Find searches and the order callers see; it differs
                    // from the order the fields are declared in.
                    _PaymentMethodList.Add(QIWI_Payment);
                    _PaymentMethodList.Add(CityPay_Payment);
                    _PaymentMethodList.Add(PrivatBank_Terminal_Payment);
                    _PaymentMethodList.Add(EasySoft_Payment);
                    _PaymentMethodList.Add(iBox_Payment);
                    _PaymentMethodList.Add(nonStop_Payment);
                    _PaymentMethodList.Add(RegulPay_Payment);
                    _PaymentMethodList.Add(UkrSibbank_Bank_Payment);
                    _PaymentMethodList.Add(PrivatBank_Bank_Payment);
                    _PaymentMethodList.Add(PravexBank_Bank_Payment);
                    _PaymentMethodList.Add(WebMoney_Payment);
                    _PaymentMethodList.Add(MObmen_Payment);
                    _PaymentMethodList.Add(Obmennik_Payment);
                    _PaymentMethodList.Add(ROBOXchange_Payment);
                    _PaymentMethodList.Add(NCHANGE_Payment);
                    _PaymentMethodList.Add(InternetBanking_Payment);
                    _PaymentMethodList.Add(Broker_Payment);
                    _PaymentMethodList.Add(WalletOne_Payment);
                }

                return _PaymentMethodList;
            }
        }

        /// <summary>
        /// Built on first read with a name, an official site and a help link; no location link is
        /// set.
        /// </summary>
        public static dmPaymentMethod CityPay_Payment
        {
            get
            {
                // Each property follows the same pattern: create once, fill in the fields, then
                // return the same object on every later read.
                if (_CityPay_Payment == null)
                {
                    _CityPay_Payment = new dmPaymentMethod();
                    // The Name strings are what getPaymentMethod matches against, so renaming one
                    // breaks lookups that use the old text.
                    _CityPay_Payment.Name = "CityPay";
                    _CityPay_Payment.OfficialSiteLink = new System.Uri("http://city-pay.com.ua/");
                    _CityPay_Payment.HelpLink = new System.Uri("http://help.example/?p=360");
                }
                return _CityPay_Payment;
            }
        }

        /// <summary>
        /// Sets all three links: the official site, a location page and a help link.
        /// </summary>
        public static dmPaymentMethod PrivatBank_Terminal_Payment
        {
            get
            {
                if (_PrivatBank_Terminal_Payment == null)
                {
                    _PrivatBank_Terminal_Payment = new dmPaymentMethod();
                    _PrivatBank_Terminal_Payment.Name = "PrivatBank_Terminal";
                    _PrivatBank_Terminal_Payment.OfficialSiteLink = new System.Uri("http://www.privatbank.ua/");
                    _PrivatBank_Terminal_Payment.LocationLink = new System.Uri("http://privatbank.ua/info/index1.stm?url=/info/bass/cityes.ssc");
                    _PrivatBank_Terminal_Payment.HelpLink = new System.Uri("http://help.example/?p=382");
                }
                return _PrivatBank_Terminal_Payment;
            }
        }

        /// <summary>
        /// Sets the official site, a location page and a help link.
        /// </summary>
        public static dmPaymentMethod EasySoft_Payment
        {
            get
            {
                if (_EasySoft_Payment == null)
                {
                    _EasySoft_Payment = new dmPaymentMethod();
                    _EasySoft_Payment.Name = "EasySoft";
                    _EasySoft_Payment.OfficialSiteLink = new System.Uri("http://easysoft.ua/");
                    _EasySoft_Payment.LocationLink = new System.Uri("http://easysoft.ua/Supplier/TerminalsLocation");
                    _EasySoft_Payment.HelpLink = new System.Uri("http://help.example/?p=416");
                }
                return _EasySoft_Payment;
            }
        }

        /// <summary>
        /// Sets only a name and an official site; the location and help links are not assigned
        /// here.
        /// </summary>
        public static dmPaymentMethod iBox_Payment
        {
            get
            {
                if(_iBox_Payment == null)
                {
                    _iBox_Payment = new dmPaymentMethod();
                    _iBox_Payment.Name = "iBox";
                    _iBox_Payment.OfficialSiteLink = new System.Uri("http://ibox.com.ua/");
                }
                return _iBox_Payment;
            }
        }

        /// <summary>
        /// Sets the official site and a help link, but no location link.
        /// </summary>
        public static dmPaymentMethod RegulPay_Payment
        {
            get
            {
                if (_RegulPay_Payment == null)
                {
                    _RegulPay_Payment = new dmPaymentMethod();
                    _RegulPay_Payment.Name = "RegulPay";
                    _RegulPay_Payment.OfficialSiteLink = new System.Uri("http://regulpay.com.ua/");
                    _RegulPay_Payment.HelpLink = new System.Uri("http://help.example/?p=468");
                }
                return _RegulPay_Payment;
            }
        }

        /// <summary>
        /// Sets the official site, a location page and a help link.
        /// </summary>
        public static dmPaymentMethod nonStop_Payment
        {
            get
            {
                if (_nonStop_Payment == null)
                {
                    _nonStop_Payment = new dmPaymentMethod();
                    _nonStop_Payment.Name = "nonStop";
                    _nonStop_Payment.OfficialSiteLink = new System.Uri("http://24nonstop.com.ua/");
                    _nonStop_Payment.LocationLink = new System.Uri("http://24nonstop.com.ua/Net/?obl=127");
                    _nonStop_Payment.HelpLink = new System.Uri("http://help.example/?p=477");
                }
                return _nonStop_Payment;
            }
        }

        /// <summary>
        /// Sets the official site, a location page and a help link.
        /// </summary>
        public static dmPaymentMethod UkrSibbank_Bank_Payment
        {
            get
            {
                if (_UkrSibbank_Bank_Payment == null)
                {
                    _UkrSibbank_Bank_Payment = new dmPaymentMethod();
                    _UkrSibbank_Bank_Payment.Name = "UkrSibbank_Bank";
                    _UkrSibbank_Bank_Payment.OfficialSiteLink = new System.Uri("http://www.ukrsibbank.com/");
                    _UkrSibbank_Bank_Payment.LocationLink = new System.Uri("https://my.ukrsibbank.com/ua/branches_atms/map/");
                    _UkrSibbank_Bank_Payment.HelpLink = new System.Uri("http://help.example/?p=487");
                }
                return _UkrSibbank_Bank_Payment;
            }
        }

        /// <summary>
        /// Uses the same official site address as the terminal entry above, but a different name
        /// and different location and help links, so the two stay separate entries.
        /// </summary>
        public static dmPaymentMethod PrivatBank_Bank_Payment
        {
            get
            {
                if (_PrivatBank_Bank_Payment == null)
                {
                    _PrivatBank_Bank_Payment = new dmPaymentMethod();
                    _PrivatBank_Bank_Payment.Name = "PrivatBank_Bank";
                    _PrivatBank_Bank_Payment.OfficialSiteLink = new System.Uri("http://www.privatbank.ua/");
                    _PrivatBank_Bank_Payment.LocationLink = new System.Uri("http://maps.privatbank.ua/");
                    _PrivatBank_Bank_Payment.HelpLink = new System.Uri("http://help.example/?p=495");
                }
                return _PrivatBank_Bank_Payment;
            }
        }

        /// <summary>
        /// Sets the official site, a location page and a help link.
        /// </summary>
        public static dmPaymentMethod PravexBank_Bank_Payment
        {
            get
            {
                if (_PravexBank_Bank_Payment == null)
                {
                    _PravexBank_Bank_Payment = new dmPaymentMethod();
                    _PravexBank_Bank_Payment.Name = "PravexBank_Bank";
                    _PravexBank_Bank_Payment.OfficialSiteLink = new System.Uri("http://www.pravex.com/");
                    _PravexBank_Bank_Payment.LocationLink = new System.Uri("http://www.pravex.com/rus/clients-center/regions");
                    _PravexBank_Bank_Payment.HelpLink = new System.Uri("http://help.example/?p=500");
                }
                return _PravexBank_Bank_Payment;
            }
        }

        /// <summary>
        /// Sets the official site and a location page, but no help link.
        /// </summary>
        public static dmPaymentMethod WebMoney_Payment
        {
            get
            {
                if (_WebMoney_Payment == null)
                {
                    _WebMoney_Payment = new dmPaymentMethod();
                    _WebMoney_Payment.Name = "WebMoney";
                    _WebMoney_Payment.OfficialSiteLink = new System.Uri("http://www.webmoney.ru/");
                    _WebMoney_Payment.LocationLink = new System.Uri("https://geo.webmoney.ru/wmobjects/mycity.aspx?lang=ru");
                }
                return _WebMoney_Payment;
            }
        }

        /// <summary>
        /// The official site and the location link point to the same address, and no help link is
        /// set.
        /// </summary>
        public static dmPaymentMethod MObmen_Payment
        {
            get
            {
                if (_MObmen_Payment == null)
                {
                    _MObmen_Payment = new dmPaymentMethod();
                    _MObmen_Payment.Name = "MObmen";
                    _MObmen_Payment.OfficialSiteLink = new System.Uri("http://m-obmen.com/");
                    _MObmen_Payment.LocationLink = new System.Uri("http://m-obmen.com/");
                }
                return _MObmen_Payment;
            }
        }

        /// <summary>
        /// The site and location links share one address, and no help link is set.
        /// </summary>
        public static dmPaymentMethod Obmennik_Payment
        {
            get
            {
                if (_Obmennik_Payment == null)
                {
                    _Obmennik_Payment = new dmPaymentMethod();
                    _Obmennik_Payment.Name = "Obmennik";
                    _Obmennik_Payment.OfficialSiteLink = new System.Uri("http://obmennik.com.ua/");
                    _Obmennik_Payment.LocationLink = new System.Uri("http://obmennik.com.ua/");
                }
                return _Obmennik_Payment;
            }
        }

        /// <summary>
        /// The site and location links share one address, and no help link is set.
        /// </summary>
        public static dmPaymentMethod ROBOXchange_Payment
        {
            get
            {
                if (_ROBOXchange_Payment == null)
                {
                    _ROBOXchange_Payment = new dmPaymentMethod();
                    _ROBOXchange_Payment.Name = "ROBOXchange";
                    _ROBOXchange_Payment.OfficialSiteLink = new System.Uri("http://www.roboxchange.com/");
                    _ROBOXchange_Payment.LocationLink = new System.Uri("http://www.roboxchange.com/");
                }
                return _ROBOXchange_Payment;
            }
        }

        /// <summary>
        /// The site and location links share one address, and no help link is set.
        /// </summary>
        public static dmPaymentMethod NCHANGE_Payment
        {
            get
            {
                if (_NCHANGE_Payment == null)
                {
                    _NCHANGE_Payment = new dmPaymentMethod();
                    _NCHANGE_Payment.Name = "NCHANGE";
                    _NCHANGE_Payment.OfficialSiteLink = new System.Uri("http://n-change.net/");
                    _NCHANGE_Payment.LocationLink = new System.Uri("http://n-change.net/");
                }
                return _NCHANGE_Payment;
            }
        }

        /// <summary>
        /// The first entry in PaymentMethodList, with an official site, a location page and a help
        /// link.
        /// </summary>
        public static dmPaymentMethod QIWI_Payment
        {
            get
            {
                if (_QIWI_Payment == null)
                {
                    _QIWI_Payment = new dmPaymentMethod();
                    _QIWI_Payment.Name = "QIWI";
                    _QIWI_Payment.OfficialSiteLink = new System.Uri("http://www.qiwi.ua/");
                    _QIWI_Payment.LocationLink = new System.Uri("http://www.osmp.ua/term_adr.php");
                    _QIWI_Payment.HelpLink = new System.Uri("http://help.example/?p=406");
                }
                return _QIWI_Payment;
            }
        }

        /// <summary>
        /// Sets only the name and the official site.
        /// </summary>
        public static dmPaymentMethod WalletOne_Payment
        {
            get
            {
                if (_WalletOne_Payment == null)
                {
                    _WalletOne_Payment = new dmPaymentMethod();
                    _WalletOne_Payment.Name = "WalletOne";
                    _WalletOne_Payment.OfficialSiteLink = new System.Uri("http://www.w1.ua/");                    
                }
                return _WalletOne_Payment;
            }
        }

        /// <summary>
        /// Has a name only; every link field is left as dmPaymentMethod leaves it by default.
        /// </summary>
        public static dmPaymentMethod InternetBanking_Payment
        {
            get
            {
                if (_InternetBanking_Payment == null)
                {
                    _InternetBanking_Payment = new dmPaymentMethod();
                    _InternetBanking_Payment.Name = "InternetBanking";                
                }
                return _InternetBanking_Payment;
            }
        }

        /// <summary>
        /// Has a name only, with no links assigned.
        /// </summary>
        public static dmPaymentMethod Broker_Payment
        {
            get
            {
                if (_Broker_Payment == null)
                {
                    _Broker_Payment = new dmPaymentMethod();
                    _Broker_Payment.Name = "Broker";
           
                }
                return _Broker_Payment;
            }
        }




    }
}
