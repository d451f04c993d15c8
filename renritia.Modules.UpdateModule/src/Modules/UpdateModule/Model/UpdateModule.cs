/*
 * Entry point that plugs the update feature into the host. Initialize hands the communication
 * manager to UpdateModuleController, runs the base initialization, then starts the background
 * worker when the saved settings enable checking. AddViews registers the menu item and the
 * settings tab page, applyTheme forwards to ViewController, and Dispose disposes the worker.
 */
using System;
using System.Windows.Forms;

using renritia.Modules.UpdateModule.Controllers;
using renritia.Components.Regions;
using renritia.Components.Modules;
using renritia.Controllers;
using renritia.Interfaces;
using renritia.VisualStyles.Themes;

namespace renritia.Modules.UpdateModule.Model
{
    /// <summary>
    ///     Модуль проверки обновлений клиентского приложения
    /// </summary>
    [Serializable]
    public class UpdateModule : aModuleFactory, IModule, IDisposable
    {
        #region Public Methods

        public UpdateModule()
        { }

        public override void Activate()
        {
            base.Activate();
        }

        public override void Deactivate()
        {
            base.Deactivate();
        }

        public override void Initialize(dmCommunicationManager inCommunicationManager, IRegionAggregator inRegionAggregator, aWindowTheme inWindowTheme)
        {
            UpdateModuleController.CommunicationManager = inCommunicationManager;
            base.Initialize(inCommunicationManager, inRegionAggregator, inWindowTheme);

            // Runs after base initialization; when checking is enabled this is the first access to
            // the worker, so the synchronization context of the thread calling Initialize is the
            // one later used for dialogs.
            IsCheckUpdate();
        }

        public override void AddViews()
        {
            // The menu item gets a new Guid on each call, while the options page is keyed by
            // ModuleGuid.
            RegionAggregator.AddItem(new mRegion(RegionType.MainMenuNew, Guid.NewGuid(), ViewController.UpdateMenuItem));
            RegionAggregator.AddItem(new mRegion(RegionType.OptionsControl, ModuleGuid, ViewController.UpdateSettingsPage, string.Empty));
        }

        public override void Load()
        {
            base.Load();
        }

        public override void UnLoad()
        {
            base.UnLoad();
        }

        public override void applyTheme(aWindowTheme inTheme)
        {
            ViewController.ApplyTheme(inTheme);
        }

        #region Module info props

        public override Guid ModuleGuid
        {
            // The same fixed identifier is returned on every call, keeping the options page region
            // tied to this module.
            get { return new Guid("eb448f63-ff43-4849-8e3d-17fa878805b0"); }
        }

        public override string ModuleName
        {
            get { return "UpdateModule"; }
        }

        public override Version ModuleVersion
        {
            get { return new Version(1, 2, 0, 0); }
        }

        public string ModuleDescription
        {
            get { return "LiveUpdate module"; }
        }

        public override bool IsActive
        {
            get { return base.IsActive; }
        }

        public override bool IsLoaded
        {
            get { return base.IsLoaded; }
        }
        #endregion

        #endregion

        #region Private methods

        private void IsCheckUpdate()
        {
            // Settings are reloaded from disk; with IsCheckUpdate false no worker is started here
            // and its first access waits for a manual check.
            if (UpdateModuleController.UpdateSettings.IsCheckUpdate)
                UpdateModuleController.UpdateBackgroundWorker.SafeStart();
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            // Reading the property creates and configures the worker if it does not exist yet,
            // then disposes it.
            UpdateModuleController.UpdateBackgroundWorker.Dispose();
        }

        #endregion

    }
}
