/*
 * Keeps the authentication module's shared state in static members: the communication manager
 * handed in by the module, the connection checker, and the auth settings stored as an XML file
 * under a config folder of the current directory. Reading AuthSettings loads and parses that file
 * again every time, and assigning it writes the file at once. The connection checker is created on
 * first access and configured from one settings snapshot and from whatever CommunicationManager
 * holds at that moment, so CommunicationManager has to be set first. ConnectOnStart uses the
 * settings to decide whether to connect at start-up and whether to start the checker.
 */
using System;
using System.Threading;
using System.IO;
using renritia.Modules.AuthModule;
using renritia.Parameters;
using renritia.Controllers;
using renritia.Components.Connection;
using renritia.Components.Threading;
using renritia.Interfaces;
using renritia.Components.Settings;
using renritia.Modules.AuthModule.Model.Settings;
using renritia.Components.Modules;
using renritia.Components.Store;
using renritia.Modules.AuthModule.ViewModel;
using renritia.Modules.AuthModule.ViewModel.Menu;
using renritia.Modules.AuthModule.ViewModel.Status;
using renritia.Modules.AuthModule.ViewModel.ToolStrip;
using renritia.Modules.AuthModule.ViewModel.Settings;
using renritia.Patterns.Singleton;
using renritia.Components.Regions;
using renritia.VisualStyles.Themes;

namespace renritia.Modules.AuthModule.Controllers
{
    public static class AuthModuleController
    {
        private static dmCommunicationManager _communicationManager;

        private static string mAuthSettingsFolder = "config";
        private static string mAuthSettingsFile = "connection";

        #region dmConnectionChecker
        /// <summary>
        /// Created on the first read of ConnectionChecker and then reused; the settings change
        /// later does not reconfigure it.
        /// </summary>
        private static ConnectionCheckerFactory _ConnectionChecker;
        private static Thread _ConnectionThread;

        /// <summary>
        /// Lock object that serializes building and configuring the checker.
        /// </summary>
        private static object syncRoot = new Object();
        public static ConnectionCheckerFactory ConnectionChecker
        {
            get
            {
                if (_ConnectionChecker == null)
                {
                    lock (syncRoot)
                    {
                        // Settings are read once into a local because every AuthSettings read
                        // parses the file again; the five setConfig values then come from the same
                        // snapshot.
                        mAuthSettings auth_settings = AuthSettings;
                        _ConnectionChecker = Singleton<dmServerConnectionChecker, LazyAllocator<dmServerConnectionChecker>>.Instance;
                        ((dmServerConnectionChecker)_ConnectionChecker).setConfig(
                        auth_settings.CheckConnectionSecCount,
                        mParameters.CheckUnavailableConnectionSecCount,
                        auth_settings.CheckConnectionFrom,
                        auth_settings.CheckConnectionTill,
                        CommunicationManager);
                    }
                }
                return _ConnectionChecker;
            }
        }

        /// <summary>
        /// Passes ConnectOnStart as a delegate to ThreadSafeWrapper.Wrap instead of calling it
        /// directly.
        /// </summary>
        public static void ThreadSafeConnect()
        {
            ThreadSafeWrapper.Wrap(new ThreadSafeWrapperDelegate(ConnectOnStart));
        }

        /// <summary>
        /// If connect-on-start-up is on, the auth form's connect is invoked before the checker
        /// starts; if only connection checking is on, the checker starts without connecting; if
        /// both are off, nothing happens. Each condition reloads the settings file.
        /// </summary>
        public static void ConnectOnStart()
        {
            if (AuthSettings.IsConnectOnStartUp)
            {
                ViewController.AuthForm.InvokeOnConnect();
                ConnectionChecker.SafeStart();
            }
            else if (AuthSettings.IsCheckConnection)
            {
                ConnectionChecker.SafeStart();
            }
        }

        #endregion

        #region Load and save setting
        
        /// <summary>
        /// The path is built from the current working directory, not the executable's folder, with
        /// a hard-coded backslash; for example a directory C:\app and an extension of xml give
        /// C:\app\config\connection.xml.
        /// </summary>
        public static string getAuthSettingsFilePath()
        {
            string file_path = String.Format("{0}\\{1}\\{2}.{3}",
            Directory.GetCurrentDirectory(),
            mAuthSettingsFolder,
            mAuthSettingsFile,
            mSettings.Extension);
            return file_path;
        }

        /// <summary>
        /// Never throws: any exception is reported through NotifyBugs, and defaults are returned
        /// both then and when loading yields no object.
        /// </summary>
        private static mAuthSettings LoadAuthSettingsData()
        {
            mAuthSettings result = new mAuthSettings();
            try
            {
                DataController.CreateFolderIfNeed(mAuthSettingsFolder);
                mSettingsManager man = new mSettingsManager(result, new mStoreXMLStrategy(), getAuthSettingsFilePath());
                man.Load();
                // After Load, the manager's object replaces the fresh instance passed in, so a
                // file that loads no object gives null here.
                result = (mAuthSettings)man.mSettingsObj;
                if (result == null)
                {
                    result = mAuthSettings.getDefault();
                }
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
                result = mAuthSettings.getDefault();
            }

            return result;
        }

        /// <summary>
        /// Failures are only reported through NotifyBugs, so the caller cannot tell whether the
        /// save succeeded.
        /// </summary>
        private static void SaveAuthSettingsData(mAuthSettings inSettings)
        {
            try
            {
                DataController.CreateFolderIfNeed(mAuthSettingsFolder);
                mSettingsManager man = new mSettingsManager(inSettings, new mStoreXMLStrategy(), getAuthSettingsFilePath());
                man.Save();
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
            }
        }

        /// <summary>
        /// Each get returns a newly loaded object, so changes to it are kept only after it is
        /// assigned back through the setter.
        /// </summary>
        public static mAuthSettings AuthSettings
        {
            get
            {
                return LoadAuthSettingsData();
            }
            set
            {
                SaveAuthSettingsData(value);
            }
        }

        #endregion

        #region CommunicationManager
        /// <summary>
        /// A plain stored reference that the module sets in Initialize; ConnectionChecker reads it
        /// only when it first builds the checker.
        /// </summary>
        public static dmCommunicationManager CommunicationManager
        {
            get
            {
                return _communicationManager;
            }
            set
            {
                _communicationManager = value;
            }
        }
        #endregion
    }
}
