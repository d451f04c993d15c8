namespace renritia.Modules.ForecastModule.mResources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("renritia.Modules.ForecastModule.mResources.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string CommodityFuturesLiveMenuItemText {
            get {
                return ResourceManager.GetString("CommodityFuturesLiveMenuItemText", resourceCulture);
            }
        }
        
        internal static string CurrencyExchangeRatesLiveMenuItemText {
            get {
                return ResourceManager.GetString("CurrencyExchangeRatesLiveMenuItemText", resourceCulture);
            }
        }
        
        internal static string EconomicCalendarMenuItemText {
            get {
                return ResourceManager.GetString("EconomicCalendarMenuItemText", resourceCulture);
            }
        }
        
        internal static string ForecastHistoryMenuItemText {
            get {
                return ResourceManager.GetString("ForecastHistoryMenuItemText", resourceCulture);
            }
        }
        
        internal static string ForecastMenuItemText {
            get {
                return ResourceManager.GetString("ForecastMenuItemText", resourceCulture);
            }
        }
        
        internal static string IndicesLiveMenuItemText {
            get {
                return ResourceManager.GetString("IndicesLiveMenuItemText", resourceCulture);
            }
        }
        
        internal static string InformationWindowsDomain {
            get {
                return ResourceManager.GetString("InformationWindowsDomain", resourceCulture);
            }
        }
        
        internal static string OnlineMenuItemText {
            get {
                return ResourceManager.GetString("OnlineMenuItemText", resourceCulture);
            }
        }
        
        internal static string OpenForecastFormText {
            get {
                return ResourceManager.GetString("OpenForecastFormText", resourceCulture);
            }
        }
        
        internal static string OutsideForecastFormText {
            get {
                return ResourceManager.GetString("OutsideForecastFormText", resourceCulture);
            }
        }
        
        internal static string OutsideForecastMenuItemText {
            get {
                return ResourceManager.GetString("OutsideForecastMenuItemText", resourceCulture);
            }
        }
        
        internal static string Settings_ForecastManageButton {
            get {
                return ResourceManager.GetString("Settings_ForecastManageButton", resourceCulture);
            }
        }
        
        internal static string StatusConnectedText {
            get {
                return ResourceManager.GetString("StatusConnectedText", resourceCulture);
            }
        }
        
        internal static string StatusDisconnectedText {
            get {
                return ResourceManager.GetString("StatusDisconnectedText", resourceCulture);
            }
        }
        
        internal static string StatusStandbyText {
            get {
                return ResourceManager.GetString("StatusStandbyText", resourceCulture);
            }
        }
        
        internal static string StatusUnavailableText {
            get {
                return ResourceManager.GetString("StatusUnavailableText", resourceCulture);
            }
        }
    }
}
