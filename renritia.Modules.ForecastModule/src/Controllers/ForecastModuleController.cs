/*
 * Builds information-window URLs from a resource domain and the saved time zone, and forwards
 * visibility toggles to forms held by ViewController. It also persists forecast settings as XML in
 * a config folder under the working directory, and keeps one shared list of current forecasts.
 * Settings are read from or written to disk on every property access; nothing is cached.
 * CommunicationManager must be assigned before UpdateCurrentForecastList finds a changed list,
 * because that method calls it without a null check.
 */
using System;
using System.Collections.Generic;
using renritia.Components.Communication;

using renritia.Components.Store;
using renritia.Components.Settings;
using renritia.Controllers;
using renritia.Interfaces;
using renritia.Components.Trade;
using renritia.Modules.ForecastModule.Model.Settings;

using System.IO;
using System.Windows.Forms;

namespace renritia.Modules.ForecastModule.Controllers
{
    public static class ForecastModuleController
    {
        private static string mForecastSettingsFolder = "config";
        private static string mForecastSettingsFile = "forecast";
        private static dmCommunicationManager _communicationManager;
        private static List<Forecast> _CurrentForecastList;

        public static string GetEconomicCalendarURL()
        {
            // Reading ForecastSettings loads the settings file from disk on each call, and the
            // TimeZone value is passed on as its integer.
            return DataController.getEconomicCalendarDirectURL(ViewController.GetResourceString("InformationWindowsDomain"), (int)ForecastSettings.TimeZone);
        }
        public static string GetIndicesOnlineURL()
        {
            return DataController.getIndicesOnlineDirectURL(ViewController.GetResourceString("InformationWindowsDomain"));
        }
        public static string GetCommodityFuturesOnlineURL()
        {
            return DataController.getCommodityFuturesOnlineDirectURL(ViewController.GetResourceString("InformationWindowsDomain"));
        }
        public static string GetCurrencyExchangeRatesOnlineURL()
        {
            return DataController.getCurrencyExchangeRatesOnlineDirectURL(ViewController.GetResourceString("InformationWindowsDomain"));
        }

        public static void UpdateCurrentForecastList(List<Forecast> inForecastList)
        {
            // The comparison runs before the list is replaced, so it sees the old contents. The
            // same list object is then refilled in place, so anyone holding a reference to it sees
            // the new items.
            if (!DataController.SubscriptionObject.fcListIsEqual(CurrentForecastList, inForecastList))
                CommunicationManager.NotifyForecastChanged();

            CurrentForecastList.Clear();
            CurrentForecastList.AddRange(inForecastList);
        }

        public static void EconomicCalendarVisibleChange()
        {
            ViewController.EconomicCalendarForm.OnVisibleChange();
        }
        public static void IndicesLiveVisibleChange()
        {
            ViewController.IndicesLiveForm.VisibleChange();
        }
        public static void CommodityFuturesLiveVisibleChange()
        {
            ViewController.CommodityFuturesLiveForm.VisibleChange();
        }
        public static void CurrencyExchangeRatesLiveVisibleChange()
        {
            ViewController.CurrencyExchangeRatesLiveForm.VisibleChange();
        }

        public static string getForecastSettingsFilePath()
        {
            // Yields "<working directory>\config\forecast.<Extension>", so the location moves if
            // the process changes its current directory.
            string settingsPath = String.Format("{0}\\{1}\\{2}.{3}", Directory.GetCurrentDirectory(), mForecastSettingsFolder, mForecastSettingsFile, mSettings.Extension);
            
            return settingsPath;
        }

        #region Settings
        private static mForecastSettings LoadForecastSettingsData()
        {
            mForecastSettings settings = new mForecastSettings();
            try
            {
                // The folder name is relative, which matches the working-directory-based path
                // built by getForecastSettingsFilePath.
                DataController.CreateFolderIfNeed(mForecastSettingsFolder);

                mSettingsManager manager = new mSettingsManager(settings, new mStoreXMLStrategy(), getForecastSettingsFilePath());
                manager.Load();

                // A null settings object after loading falls back to defaults. Any exception is
                // reported and also yields defaults, so callers get defaults instead of an
                // exception.
                if (null == (settings = (mForecastSettings)manager.mSettingsObj))
                    settings = mForecastSettings.getDefault();
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
                settings = mForecastSettings.getDefault();
            }

            return settings;
        }

        private static void SaveForecastSettingsData(mForecastSettings inSettings)
        {
            try
            {
                DataController.CreateFolderIfNeed(mForecastSettingsFolder);

                mSettingsManager manager = new mSettingsManager(inSettings, new mStoreXMLStrategy(), getForecastSettingsFilePath());
                manager.Save();
            }
            catch(Exception e)
            {
                // Save failures are reported but swallowed, and the caller is not told that
                // nothing was written.
                dmGlobalEventController.NotifyBugs(e);
            }
        }
        
        /// <summary>
        /// Each get builds a fresh object from disk. Changes to the returned object are kept only
        /// when it is assigned back through the setter.
        /// </summary>
        public static mForecastSettings ForecastSettings
        {
            get { return LoadForecastSettingsData(); }
            set { SaveForecastSettingsData(value); }
        }
        #endregion

        #region Communication

        public static dmCommunicationManager CommunicationManager 
        {
            get { return _communicationManager; }
            set
            {
                // Only the first assignment takes effect and later ones are ignored, so the event
                // handler is subscribed only once.
                if (null == _communicationManager)
                {
                    _communicationManager = value;
                    _communicationManager.ForecastNotificationsEvent += new ForecastNotificationsEventHandler(_communicationManager_ForecastNotificationsEvent);
                }
            }
        }
        #endregion

        public static List<Forecast> CurrentForecastList
        {
            // The list is created lazily on first read, and a null assigned through the setter is
            // replaced by a new empty list on the next read.
            get { return _CurrentForecastList ?? (_CurrentForecastList = new List<Forecast>()); }
            set { _CurrentForecastList = value; }
        }

        /// <summary>
        /// This handler is attached in the CommunicationManager setter, and its empty body means
        /// received notifications have no effect here.
        /// </summary>
        private static void _communicationManager_ForecastNotificationsEvent(object sender, mForecastNotificationsEventArgs args)
        {
        }
    }
}
