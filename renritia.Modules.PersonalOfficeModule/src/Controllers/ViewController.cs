/*
 * Connects the module's Account menu entries, dialogs and validators to the shared communication
 * manager. The menu items, dialogs, validators and resource manager are each created on first
 * access and then reused. Clicking a menu item fetches data through
 * PersonalOfficeModuleController.CommunicationManager, which Initialize must set first. Only on
 * dmError.NoError is the data loaded into the matching dialog, which then opens modally. Requests
 * raised by the dialogs go to the same manager, and on success one of the static events here is
 * raised.
 */
using System.Collections.Generic;
using System;
using renritia.VisualStyles.Themes;
using renritia.Modules.PersonalOfficeModule.ViewModel;
using renritia.Controllers;
using renritia.Utilities;
using renritia.Interfaces;
using System.Resources;
using renritia.Modules.PersonalOfficeModule.ViewModel.Menu;
using System.Windows.Forms;
using renritia.Modules.PersonalOfficeModule.Properties;
using renritia.Modules.PersonalOfficeModule.Model;
using renritia.Components;
using renritia.Components.Expressions;
using renritia.Components.User;
using renritia.Components.Analytics;

namespace renritia.Modules.PersonalOfficeModule.Controllers
{
    internal static class ViewController
    {
        // Localization
        static ResourceManager _resourceManager = null;

        // Theme
        public static aWindowTheme Theme { get; set; }

        /// <summary>
        /// The assignment is wrapped so that any exception is reported through NotifyBugs instead
        /// of reaching the module's applyTheme caller.
        /// </summary>
        public static void ApplyTheme(aWindowTheme inTheme)
        {
            try
            {
                Theme = inTheme;
            }
            catch (Exception ex)
            {
                dmGlobalEventController.NotifyBugs(ex);
            }
        }

        #region events
        /// <summary>
        /// These fields are cached, so AddViews registers the same instances each time it runs.
        /// </summary>
        static PersonalDataMenuItem _PesonalDataMenuItem = null;
        static ServiceMenuItem _ServiceMenuItem = null;

        static ExpressionUsernumberValidator _UsernumberValidator = null;
        static ExpressionPasswordValidator _PasswordValidator = null;
        static ExpressionRecoveryCodeValidator _RecoveryCodeValidator = null;
        static ExpressionEmailValidator _EmailValidator = null;
        static ExpressionPhoneValidator _PhoneValidator = null;

        /// <summary>
        /// Each dialog is created once and reused, so its handler below is attached only once and
        /// each dialog event is forwarded a single time.
        /// </summary>
        static frmPersonalData _frmPersonalData = null;
        static frmDelaySubscriptions _frmDelaySubscriptions = null;
        static frmServices _frmServices = null;


        /// <summary>
        /// These events are static and raised with a null sender, so subscribers must not rely on
        /// the sender argument.
        /// </summary>
        internal static event EventHandler PersonalDataSetEvent;
        internal static event EventHandler DelayedForecastsEvent;
        internal static event GotAnalyticsInfoEventHandler GotAnalyticsInfoEvent;
        
        /// <summary>
        /// The null check covers the case with no subscribers, where nothing happens.
        /// </summary>
        private static void NotifyPersonalDataSet()
        {
            if (PersonalDataSetEvent != null)
            {
                PersonalDataSetEvent(null, EventArgs.Empty);
            }
        }

        private static void NotifyDelayedForecasts()
        {
            if (DelayedForecastsEvent != null)
            {
                DelayedForecastsEvent(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Subscribers receive the same list that GetAnalyticsInfo returned.
        /// </summary>
        private static void NotifyGotAnalyticsInfo(List<AnalyticsHistoryItem> inList)
        {
            if (GotAnalyticsInfoEvent != null)
            {
                GotAnalyticsInfoEvent(inList);
            }
        }
        #endregion

        #region view callbacks
        /// <summary>
        /// On any result other than NoError the method returns without a dialog or message. The
        /// first click also creates the form through PersonalDataForm.
        /// </summary>
        private static void OnPesonalDataMenuItemClick()
        {
            PersonalData outPersonalData;
            if (PersonalOfficeModuleController.CommunicationManager.GetPersonalData(out outPersonalData) != dmError.NoError)
            {
                return;
            }
            else
            {
                // The fetched data is loaded before ShowDialog so the modal form opens already
                // filled.
                PersonalDataForm.SetPersonalData(outPersonalData);
                PersonalDataForm.ShowDialog();
            }
        }

        /// <summary>
        /// Uses the same fetch as _frmServices_GettingAnalyticsInfoEvent, but here the list goes
        /// straight into the form instead of through GotAnalyticsInfoEvent.
        /// </summary>
        private static void OnServiceMenuItemClick()
        {
            List<AnalyticsHistoryItem> outAnalyticsHistory;
            if (PersonalOfficeModuleController.CommunicationManager.GetAnalyticsInfo(out outAnalyticsHistory) != dmError.NoError)
            {
                return;
            }
            else
            {
                ServicesForm.SetAnalyticsInfoData(outAnalyticsHistory);
                ServicesForm.ShowDialog();
            }
        }
        #endregion        

        /// <summary>
        /// When Resources.Culture is null, ResourceManager uses the current UI culture. A missing
        /// key yields null.
        /// </summary>
        public static string GetResourceString(string inKey)
        {
            return ResourceManager.GetString(inKey, Resources.Culture);
        }
        #region properties
        // Localization
        public static ResourceManager ResourceManager
        {
            get
            {
                // The base name and the assembly of Model.PersonalOfficeModule locate the string
                // table. It is built on first use only.
                if (_resourceManager == null)
                    _resourceManager = new ResourceManager("renritia.Modules.PersonalOfficeModule.mResources.Strings", typeof(Model.PersonalOfficeModule).Assembly);
                return _resourceManager;
            }
        }

        public static PersonalDataMenuItem PesonalDataMenuItem
        {
            get
            {
                // The click arguments are ignored. Keys.None gives the entry no shortcut key.
                if (_PesonalDataMenuItem == null)
                    _PesonalDataMenuItem = new PersonalDataMenuItem(GetResourceString("personalDataMenuItemText"), Resources.personal_data, Keys.None, args => OnPesonalDataMenuItemClick(), true);
                return _PesonalDataMenuItem;
            }
        }

        public static ServiceMenuItem ServiceMenuItem
        {
            get
            {
                if (_ServiceMenuItem == null)
                    _ServiceMenuItem = new ServiceMenuItem(GetResourceString("ServiceMenuItemText"), Resources.analytics, Keys.None, args => OnServiceMenuItemClick(), true);
                return _ServiceMenuItem;
            }
        }

        /// <summary>
        /// The form's arguments go unchanged to SetPersonalData. PersonalDataSetEvent fires only
        /// when the save returns NoError.
        /// </summary>
        static void _frmPersonalData_PersonalDataChangingEvent(object sender, mPersonalDataChangingEventArgs args)
        {
            if (PersonalOfficeModuleController.CommunicationManager.SetPersonalData(args) != dmError.NoError)
            {
                return;
            }
            NotifyPersonalDataSet();
        }

        /// <summary>
        /// The delay request is passed to DelayForecasts. Listeners hear of it only after NoError.
        /// </summary>
        static void _frmDelaySubscriptions_DelayingForecastsEvent(object sender, mDelayForecastsEventArgs args)
        {
            if (PersonalOfficeModuleController.CommunicationManager.DelayForecasts(args) != dmError.NoError)
            {
                return;
            }
            NotifyDelayedForecasts();
        }

        /// <summary>
        /// When the services form asks for fresh analytics, the result is delivered through
        /// GotAnalyticsInfoEvent instead of being set on the form directly.
        /// </summary>
        static void _frmServices_GettingAnalyticsInfoEvent(object sender, EventArgs e)
        {
            List<AnalyticsHistoryItem> outAnalyticsHistory;
            if (PersonalOfficeModuleController.CommunicationManager.GetAnalyticsInfo(out outAnalyticsHistory) != dmError.NoError)
            {
                return;
            }
            NotifyGotAnalyticsInfo(outAnalyticsHistory);
        }

        public static frmPersonalData PersonalDataForm
        {
            get
            {
                if (_frmPersonalData == null)
                {
                    _frmPersonalData = new frmPersonalData();
                    // The subscription sits inside the null check so that later reads of this
                    // property do not add it again.
                    _frmPersonalData.PersonalDataChangingEvent += _frmPersonalData_PersonalDataChangingEvent;
                }
                return _frmPersonalData;
            }
        }

        public static frmServices ServicesForm
        {
            get
            {
                if (_frmServices == null)
                {
                    _frmServices = new frmServices();
                    _frmServices.GettingAnalyticsInfoEvent += _frmServices_GettingAnalyticsInfoEvent;
                }
                return _frmServices;
            }
        }

        public static frmDelaySubscriptions DelaySubscriptionsForm
        {
            get
            {
                if (_frmDelaySubscriptions == null)
                {
                    _frmDelaySubscriptions = new frmDelaySubscriptions();
                    _frmDelaySubscriptions.DelayingForecastsEvent += _frmDelaySubscriptions_DelayingForecastsEvent;
                }
                return _frmDelaySubscriptions;
            }         
        }

        /// <summary>
        /// One email validator instance is shared by every caller of this property.
        /// </summary>
        public static ExpressionEmailValidator EmailValidator
        {
            get
            {
                if (_EmailValidator == null)
                {
                    _EmailValidator = new ExpressionEmailValidator();
                }
                return _EmailValidator;
            }
        }
        public static ExpressionPhoneValidator PhoneValidator
        {
            get
            {
                if (_PhoneValidator == null)
                {
                    _PhoneValidator = new ExpressionPhoneValidator();
                }
                return _PhoneValidator;
            }
        }
        #endregion
    }
}
