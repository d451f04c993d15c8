/*
 * Connects the authentication features to the host's module system. Initialize first gives the
 * communication manager to AuthModuleController and then runs the start-up connect logic. AddViews
 * registers the account menu items, notify-icon menu items, status label, toolbar and options page
 * in regions tagged with this module's guid. Dispose releases the controller's connection checker.
 * Most other lifecycle overrides only forward to the base class.
 */
using System;
using System.Windows.Forms;
using renritia.Components.Modules;
using renritia.Components.Regions;
using renritia.Interfaces;
using renritia.Modules.AuthModule.Controllers;
using renritia.Modules.AuthModule.Model.Settings;
using renritia.Controllers;
using renritia.VisualStyles.Themes;

namespace renritia.Modules.AuthModule.Model
{
    [Serializable]
    public class AuthModule : aModuleFactory, IModule, IDisposable
    {
        #region Methods
        public AuthModule()
            : base()
        {
        }

        public override void Activate()
        {
            base.Activate();
        }

        public override void Deactivate()
        {
            base.Deactivate();
        }

        public override void Initialize(dmCommunicationManager inCommunicationManager,
            IRegionAggregator inRegionAggregator,
            renritia.VisualStyles.Themes.aWindowTheme inWindowTheme)
        {
            // Must come before IsConnectOnLaunch, because the connection checker built there is
            // configured with the communication manager present at that moment.
            AuthModuleController.CommunicationManager = inCommunicationManager;
            base.Initialize(inCommunicationManager, inRegionAggregator, inWindowTheme);
            
            // Runs after base initialization, and may start a connection and the checker straight
            // away, depending on the stored settings.
            IsConnectOnLaunch();
            // The method has an empty body; the case where only checking is enabled is already
            // handled inside ConnectOnStart.
            IsCheckConnection();            
        }

        /// <summary>
        /// Items are added in this order: four for the main account menu, three for the notify-icon
        /// menu, then one each for the status panel, tools and options.
        /// </summary>
        public override void AddViews()
        {
            RegionAggregator.AddItem(new mRegion(RegionType.MainMenuAccount, ModuleGuid, ViewController.ConnectMenuItem, String.Empty));
            RegionAggregator.AddItem(new mRegion(RegionType.MainMenuAccount, ModuleGuid, ViewController.DisconnectMenuItem, String.Empty));
            RegionAggregator.AddItem(new mRegion(RegionType.MainMenuAccount, ModuleGuid, ViewController.OpenAccountMenuItem, String.Empty));
            // Each region gets its own new separator, since a WinForms ToolStripItem can belong to
            // only one ToolStrip at a time.
            RegionAggregator.AddItem(new mRegion(RegionType.MainMenuAccount, ModuleGuid, new ToolStripSeparator(), String.Empty));

            RegionAggregator.AddItem(new mRegion(RegionType.NotifyIconMenu, ModuleGuid, ViewController.NotifyMenu_ConnectMenuItem, String.Empty));
            RegionAggregator.AddItem(new mRegion(RegionType.NotifyIconMenu, ModuleGuid, ViewController.NotifyMenu_DisconnectMenuItem, String.Empty));
            RegionAggregator.AddItem(new mRegion(RegionType.NotifyIconMenu, ModuleGuid, new ToolStripSeparator(), String.Empty));

            RegionAggregator.AddItem(new mRegion(RegionType.StatusPanel, ModuleGuid, ViewController.ConnectionStatusLabel, String.Empty));
            RegionAggregator.AddItem(new mRegion(RegionType.Tools, ModuleGuid, ViewController.ConnectToolStrip, String.Empty));

            RegionAggregator.AddItem(new mRegion(RegionType.OptionsControl, ModuleGuid, ViewController.AuthSettingsPage, String.Empty));
        }

        public override void Load()
        {
            base.Load();
        }

        public override void UnLoad()
        {
            base.UnLoad();
        }

        /// <summary>
        /// Only forwards the theme to ViewController and does not call the base implementation.
        /// </summary>
        public override void applyTheme(renritia.VisualStyles.Themes.aWindowTheme inTheme)
        {
            ViewController.ApplyTheme(inTheme);
        }

        private void IsConnectOnLaunch()
        {
            AuthModuleController.ConnectOnStart();
        }

        private void IsCheckConnection()
        {            
        }
        
        #endregion
                
        #region Properties
        /// <summary>
        /// A new Guid object is built on every call, but its value is always the same, so every
        /// region added in AddViews carries one id.
        /// </summary>
        public override Guid ModuleGuid
        {
            get { return new Guid("474f0f06-0f2a-419d-918a-cdb73f2f9a0c"); }
        }

        public override String ModuleName
        {
            get { return "AuthModule"; }
        }

        public override System.Version ModuleVersion
        {
            get { return new System.Version(1, 2, 0, 0); }
        }

        public String ModuleDescription
        {
            get { return "Authentication module"; }
        }

        public override bool IsActive
        {
            get
            {
                return base.IsActive;
            }
        }

        public override bool IsLoaded
        {
            get
            {
                return base.IsLoaded;
            }
        }
        #endregion

        #region Destructor

        /// <summary>
        /// Reading ConnectionChecker here builds the checker, and loads the settings, if it was
        /// never created, only for it to be disposed.
        /// </summary>
        public void Dispose()
        {
            AuthModuleController.ConnectionChecker.Dispose();
        }
        #endregion      
    }
}
