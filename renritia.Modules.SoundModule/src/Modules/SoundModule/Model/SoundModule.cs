/*
 * Plugs the sound feature into the host application as a module. Initialize stores the
 * communication manager and creates the SoundManager, which starts listening for connection and
 * forecast events, before handing over to the base class. AddViews puts the sounds toggle in both
 * the main menu and the tray icon menu, each next to a separator, and adds the sound settings page
 * to the options control. Lifecycle members forward to the base class, and theme changes go to
 * ViewController.
 */
using System;
using System.Windows.Forms;
using renritia.Components.Modules;
using renritia.Components.Regions;
using renritia.Controllers;
using renritia.Interfaces;
using renritia.Modules.SoundModule.Model.Sounds;
using renritia.Modules.SoundModule.Controllers;
using renritia.VisualStyles.Themes;

namespace renritia.Modules.SoundModule.Model {
    [Serializable]
    public class SoundModule : aModuleFactory, IModule {
        public SoundModule()
            : base() {

        }

        public override void Activate() {
            base.Activate();
        }

        public override void Deactivate() {
            base.Deactivate();
        }

        public override void Initialize(dmCommunicationManager inCommunicationManager, IRegionAggregator inRegionAggregator, aWindowTheme inWindowTheme) {
            // Must be set before SoundManager is built, because its constructor subscribes to this
            // manager's events.
            SoundModuleController.CommunicationManager = inCommunicationManager;
            SoundModuleController.SoundManager = new SoundManager();
            base.Initialize(inCommunicationManager, inRegionAggregator, inWindowTheme);
        }

        public override void AddViews() {
            RegionAggregator.AddItem(new mRegion(RegionType.MainMenuService, ModuleGuid, ViewController.SoundsMenuItem, String.Empty));
            RegionAggregator.AddItem(new mRegion(RegionType.MainMenuService, ModuleGuid, new ToolStripSeparator(), String.Empty));
            RegionAggregator.AddItem(new mRegion(RegionType.NotifyIconMenu, ModuleGuid, new ToolStripSeparator(), String.Empty));
            // The tray menu gets a separate item, because a WinForms menu item has a single owner.
            // The clone subscribes to the settings change event, so its check mark stays in step.
            RegionAggregator.AddItem(new mRegion(RegionType.NotifyIconMenu, ModuleGuid, ViewController.SoundsMenuItem.Clone(), String.Empty));
            RegionAggregator.AddItem(new mRegion(RegionType.OptionsControl, ModuleGuid, ViewController.SoundSettingsPage, String.Empty));
        }

        public override void Load() {
            base.Load();
        }

        public override void UnLoad() {
            base.UnLoad();
        }

        public override void applyTheme(aWindowTheme inTheme) {
            ViewController.ApplyTheme(inTheme);
        }

        public override Guid ModuleGuid {
            // Builds a new Guid on each read, but always with the same value, so every region this
            // module registers carries one id.
            get { return new Guid("624d2d54-9552-42d5-9346-79a7bb2c6757"); }
        }

        public override String ModuleName {
            get { return "SoundModule"; }
        }

        public override Version ModuleVersion {
            get { return new Version(1, 2, 0, 0); }
        }

        public String ModuleDescription {
            get { return "Sound player module"; }
        }

        public override Boolean IsActive {
            get { return base.IsActive; }
        }

        public override Boolean IsLoaded {
            get { return base.IsLoaded; }
        }
    }
}
