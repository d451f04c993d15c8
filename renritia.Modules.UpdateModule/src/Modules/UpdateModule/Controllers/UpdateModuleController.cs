/*
 * Static facade for the update module. It stores and loads the update settings as an XML file
 * under the config folder. It builds and runs small operation scenarios that fetch the remote
 * update index into an update folder or delete that folder. It also owns the lazily created
 * background worker, which calls getUpdateScenario for each check. The worker's
 * UpdatesAvailableEvent is routed here and marshalled to the captured UI context before
 * ViewController shows the dialog.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

using renritia.Components.Store;
using renritia.Components.Settings;
using renritia.Components.Connection;
using renritia.Patterns.Singleton;
using renritia.Updating.Model;
using renritia.Updating.Model.BaseOperations;
using renritia.Updating.Model.Components;
using renritia.Updating.Model.Workers;
using renritia.Modules.UpdateModule.Model.Settings;
using renritia.Modules.UpdateModule.ViewModel;
using renritia.Utilities;
using renritia.Updating.Controllers;
using renritia.Controllers;
namespace renritia.Modules.UpdateModule.Controllers
{
    /// <summary>
    ///     Контроллер-фасад модуля обновления
    /// </summary>
    public static class UpdateModuleController
    {
        private static string mUpdateSettingsFolder = @"config";
        private static string mUpdateSettingsFile = @"update";

        public static String getUpdateSettingsFilePath()
        {
            String FilePath = string.Format(@"{0}\{1}\{2}.{3}", Directory.GetCurrentDirectory(), mUpdateSettingsFolder, mUpdateSettingsFile, mSettings.Extension);
            return FilePath;
        }

        /// <summary>
        /// Reads settings through mSettingsManager with the XML store; a null result or any
        /// exception (reported through NotifyBugs) falls back to getDefault, so callers never
        /// receive null.
        /// </summary>
        private static mUpdateSettings LoadUpdateSettingsData()
        {
            mUpdateSettings mus = new mUpdateSettings();
            try
            {
                DataController.CreateFolderIfNeed(mUpdateSettingsFolder);
                mSettingsManager manager = new mSettingsManager(mus, new mStoreXMLStrategy(), getUpdateSettingsFilePath());
                manager.Load();
                mus = (mUpdateSettings)manager.mSettingsObj;
                if (mus == null)
                    mus = mUpdateSettings.getDefault();
            }
            catch (Exception ex)
            {
                dmGlobalEventController.NotifyBugs(ex);
                mus = mUpdateSettings.getDefault();
            }

            return mus;
        }

        /// <summary>
        /// Failures are reported through NotifyBugs but not rethrown, so the caller is not told
        /// that saving failed.
        /// </summary>
        private static void SaveUpdateSettingsData(mUpdateSettings inSettings)
        {
            try
            {
                DataController.CreateFolderIfNeed(mUpdateSettingsFolder);
                mSettingsManager manager = new mSettingsManager(inSettings, new mStoreXMLStrategy(), getUpdateSettingsFilePath());
                manager.Save();
            }
            catch (Exception ex)
            {
                dmGlobalEventController.NotifyBugs(ex);
            }
        }

        /// <summary>
        /// Runs two scenarios in order: the first downloads the index file, named upd plus
        /// Scenario.Extension, from inUpdateScenarioURL into the update folder. Only after that
        /// does it load the scenario from UpdateController.LoadScenarioData and run it, returning
        /// the result passed out through the out parameter. Exceptions are swallowed; if the
        /// download or loading throws, the Scenario created at the top is returned.
        /// </summary>
        public static Scenario getUpdateScenario(string inUpdateScenarioURL)
        {
            Scenario updateScenario = new Scenario();

            try
            {
                DownloadFileOperation DownloadUpdateIndexFile = 
                    new DownloadFileOperation(
                        new mRemoteFile(string.Format("{0}.{1}", "upd", Scenario.Extension),
                        inUpdateScenarioURL), "update");

                Scenario FirstUpdateScenario = new Scenario();
                FirstUpdateScenario.AddItem(DownloadUpdateIndexFile);

                ScenarioController.RunScenario(FirstUpdateScenario);

                Scenario UpdateScenario = UpdateController.LoadScenarioData();

                ScenarioController.RunScenario(UpdateScenario, out updateScenario);
            }
            catch { }

            return updateScenario;
        }

        /// <summary>
        /// Runs a one-operation scenario that deletes the update directory; any exception is
        /// swallowed, so callers never see a failure from here.
        /// </summary>
        public static void DeleteUpdateFolder()
        {
            try
            {
            DeleteDirectoryOperation DeleteUpdateFolder = new DeleteDirectoryOperation(new mDirectory("update"));

            Scenario FirstUpdateScenario = new Scenario();
            FirstUpdateScenario.AddItem(DeleteUpdateFolder);

            ScenarioController.RunScenario(FirstUpdateScenario);
            }
            catch {}
        }

        /// <summary>
        /// Checks synchronously on the calling thread, creating and configuring the worker on first
        /// access. When updates are found, the worker's UpdatesAvailable setter raises the event
        /// and the dialog comes from that handler; only the negative case shows a dialog here.
        /// </summary>
        public static void IsUpdatesAvailable()
        {
            if (!((UpdateBackgroundWorker)UpdateBackgroundWorker).IsUpdatesAvailable())
                ViewController.ShowUpdatesNotAvailableDialog();
        }

        /// <summary>
        /// Runs the first operation of type OutUpdater in the scenario; if Run returns no
        /// exception, the other running instance and this process are killed, otherwise the
        /// returned exception is logged against that operation. A scenario without such an
        /// operation does nothing, and a thrown exception is logged with a new LaunchFileOperation
        /// as the operation argument.
        /// </summary>
        public static void RunOutUpdater(Scenario inScenario)
        {
            try
            {
                OperationFactory OutUpdaterOperation =
                    inScenario.OperationList.Find(item => item.OperationType == OperationType.OutUpdater);

                if (OutUpdaterOperation != null)
                {
                    Exception LaunchException = OutUpdaterOperation.Run();

                    if (LaunchException == null)
                        CloseAllCopies();
                    else
                        UpdateController.LogException(OutUpdaterOperation, LaunchException);
                }
            }
            catch(Exception ex)
            {
                UpdateController.LogException(new LaunchFileOperation(), ex);
            }
        }

        /// <summary>
        /// Process.Kill ends the current process at once, so no code after this call runs.
        /// </summary>
        public static void CloseAllCopies()
        {
            if (Utility.RunningInstance() != null)
                Utility.RunningInstance().Kill();

            Process.GetCurrentProcess().Kill();
        }

        /// <summary>
        ///     Настройи UpdateModule
        /// </summary>
        public static mUpdateSettings UpdateSettings
        {
            // Each get reloads from disk and returns a new object; changing a returned instance
            // has no effect until it is assigned back through the setter.
            get { return LoadUpdateSettingsData(); }
            set
            {
                SaveUpdateSettingsData(value);
                // Only an already created worker is reconfigured; when none exists yet, the getter
                // below reads the saved values on first access.
                if (_UpdateBackgroundWorker != null)
                    ((UpdateBackgroundWorker)_UpdateBackgroundWorker).setConfig(value.CheckUpdateHourCount, value.UpdateScenarioURL);
            }
        }

        public static dmCommunicationManager CommunicationManager
        {
            get { return _communicationManager; }
            set { _communicationManager = value; }
        }

        private static dmCommunicationManager _communicationManager;

        //Модуль проверки обнолений
        private static ConnectionCheckerFactory _UpdateBackgroundWorker = null;
        /// <summary>
        /// Lazily fetches the singleton worker, configures it from the stored settings, subscribes
        /// the handler and captures SynchronizationContext.Current. This happens only on first
        /// access, so the thread that first reads this property decides where the available-updates
        /// dialog is shown.
        /// </summary>
        public static ConnectionCheckerFactory UpdateBackgroundWorker
        {
            get 
            {
                if (_UpdateBackgroundWorker == null)
                {
                    mUpdateSettings Settings;
                    lock (UpdateSettings)
                    {
                        Settings = UpdateSettings;

                        _UpdateBackgroundWorker = Singleton<UpdateBackgroundWorker, LazyAllocator<UpdateBackgroundWorker>>.Instance;
                        ((UpdateBackgroundWorker)_UpdateBackgroundWorker).setConfig(Settings.CheckUpdateHourCount, Settings.UpdateScenarioURL);
                        ((UpdateBackgroundWorker)_UpdateBackgroundWorker).UpdatesAvailableEvent += _UpdateBackgroundWorker_UpdatesAvailableEvent;
                        _UIContext = SynchronizationContext.Current;
                    }
                }

                return _UpdateBackgroundWorker; 
            }
        }

        //Поток интерфейса, в котором показываются диалоги обновления
        private static SynchronizationContext _UIContext;

        /// <summary>
        /// Runs on the thread that raised the event; Send blocks that thread until the dialog
        /// handler returns, and without a captured context the dialog is shown directly on the
        /// raising thread.
        /// </summary>
        private static void _UpdateBackgroundWorker_UpdatesAvailableEvent(object sender, renritia.Updating.Model.Utilities.mUpdatesAvailableEventArgs e)
        {
            if (_UIContext != null)
                _UIContext.Send(state => ViewController.ShowUpdatesAvailableDialog(e), null);
            else
                ViewController.ShowUpdatesAvailableDialog(e);
        }

    }
}
