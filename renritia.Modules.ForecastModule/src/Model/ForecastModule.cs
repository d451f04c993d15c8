/*
 * Plugs the forecast feature into the host as a module, taking its lifecycle handling from
 * aModuleFactory and adding identity, controller wiring and UI registration. Initialize passes the
 * communication manager to the static ForecastModuleController and then runs the base
 * initialization. AddViews registers menu items, notify-icon entries, toolbar buttons, a form and
 * a settings page with the region aggregator, each tagged with ModuleGuid. All of these UI objects
 * are static members of ViewController, so every instance of this class registers the same
 * objects. Theme changes go straight to ViewController, while Activate, Deactivate, Load and
 * UnLoad only delegate to the base.
 */
using System;

using System.Windows.Forms;

using renritia.Interfaces;
using renritia.Controllers;
using renritia.Components.Modules;
using renritia.VisualStyles.Themes;

namespace renritia.Modules.ForecastModule.Model
{
    [Serializable()]
    public class ForecastModule : aModuleFactory, IModule
    {
        public ForecastModule()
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

        public override void Initialize(dmCommunicationManager inCommunicationManager, IRegionAggregator inRegionAggregator, aWindowTheme inWindowTheme)
        {
            // CommunicationManager is static on the controller, so the most recent Initialize call
            // decides the value for all of its users; it is set before base.Initialize so it is
            // already in place whatever the base does.
            Controllers.ForecastModuleController.CommunicationManager = inCommunicationManager;

            base.Initialize(inCommunicationManager, inRegionAggregator, inWindowTheme);
        }

        public override void AddViews()
        {
            // Each mRegion holds the region type that picks the target area, ModuleGuid to mark
            // this module as owner, the UI object itself and an empty string. The aggregator
            // receives the items in the order of these calls, so reordering lines changes their
            // sequence within a region such as ToolsNew or NotifyIconMenu.
            RegionAggregator.AddItem(new renritia.Components.Regions.mRegion(renritia.Components.Regions.RegionType.MainMenuView, ModuleGuid, renritia.Modules.ForecastModule.Controllers.ViewController.OpenForecastFormMenuItem, string.Empty));
            RegionAggregator.AddItem(new renritia.Components.Regions.mRegion(renritia.Components.Regions.RegionType.MainMenuView, ModuleGuid, renritia.Modules.ForecastModule.Controllers.ViewController.ForecastMenuItem, string.Empty));
            RegionAggregator.AddItem(new renritia.Components.Regions.mRegion(renritia.Components.Regions.RegionType.MainMenuView, ModuleGuid, renritia.Modules.ForecastModule.Controllers.ViewController.ForecastHistoryMenuItem, string.Empty));
            RegionAggregator.AddItem(new renritia.Components.Regions.mRegion(renritia.Components.Regions.RegionType.MainMenuView, ModuleGuid, renritia.Modules.ForecastModule.Controllers.ViewController.OutsideForecastMenuItem, string.Empty));
            RegionAggregator.AddItem(new renritia.Components.Regions.mRegion(renritia.Components.Regions.RegionType.MainMenuAddons, ModuleGuid, renritia.Modules.ForecastModule.Controllers.ViewController.EconomicCalendarMenuItem, string.Empty));
            RegionAggregator.AddItem(new renritia.Components.Regions.mRegion(renritia.Components.Regions.RegionType.NotifyIconMenu, ModuleGuid, renritia.Modules.ForecastModule.Controllers.ViewController.Notify_EconomicCalendarMenuItem, string.Empty));
            RegionAggregator.AddItem(new renritia.Components.Regions.mRegion(renritia.Components.Regions.RegionType.MainMenuAddons, ModuleGuid, renritia.Modules.ForecastModule.Controllers.ViewController.OnlineMenuItem, string.Empty));
            RegionAggregator.AddItem(new renritia.Components.Regions.mRegion(renritia.Components.Regions.RegionType.NotifyIconMenu, ModuleGuid, renritia.Modules.ForecastModule.Controllers.ViewController.Notify_OnlineMenuItem, string.Empty));
            // A new ToolStripSeparator is built for each use because a WinForms ToolStripItem can
            // belong to only one owner strip at a time; the same holds for the separator added to
            // ToolsNew below.
            RegionAggregator.AddItem(new renritia.Components.Regions.mRegion(renritia.Components.Regions.RegionType.NotifyIconMenu, ModuleGuid, new ToolStripSeparator(), string.Empty));
            RegionAggregator.AddItem(new renritia.Components.Regions.mRegion(renritia.Components.Regions.RegionType.NotifyIconMenu, ModuleGuid, renritia.Modules.ForecastModule.Controllers.ViewController.Notify_ForecastMenuItem, string.Empty));
            // The forecast form itself is registered in the frmMainRight region rather than in a
            // menu or toolbar.
            RegionAggregator.AddItem(new renritia.Components.Regions.mRegion(renritia.Components.Regions.RegionType.frmMainRight, ModuleGuid, renritia.Modules.ForecastModule.Controllers.ViewController.ForecastForm, string.Empty));
            RegionAggregator.AddItem(new renritia.Components.Regions.mRegion(renritia.Components.Regions.RegionType.ToolsNew, ModuleGuid, renritia.Modules.ForecastModule.Controllers.ViewController.ForecastToolStripButton, string.Empty));
            RegionAggregator.AddItem(new renritia.Components.Regions.mRegion(renritia.Components.Regions.RegionType.ToolsNew, ModuleGuid, renritia.Modules.ForecastModule.Controllers.ViewController.ForecastHistoryToolStripButton, string.Empty));
            RegionAggregator.AddItem(new renritia.Components.Regions.mRegion(renritia.Components.Regions.RegionType.ToolsNew, ModuleGuid, new ToolStripSeparator(), string.Empty));
            RegionAggregator.AddItem(new renritia.Components.Regions.mRegion(renritia.Components.Regions.RegionType.ToolsNew, ModuleGuid, renritia.Modules.ForecastModule.Controllers.ViewController.EconomicCalendarToolStripButton, string.Empty));
            RegionAggregator.AddItem(new renritia.Components.Regions.mRegion(renritia.Components.Regions.RegionType.ToolsNew, ModuleGuid, renritia.Modules.ForecastModule.Controllers.ViewController.OnlineToolStripSplitButton, string.Empty));
            // The settings page goes into the OptionsControl region.
            RegionAggregator.AddItem(new renritia.Components.Regions.mRegion(renritia.Components.Regions.RegionType.OptionsControl, ModuleGuid, renritia.Modules.ForecastModule.Controllers.ViewController.ForecastSettingsPage, string.Empty));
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
        /// The base implementation is not called; the theme reaches the views only through the
        /// static ViewController.ApplyTheme.
        /// </summary>
        public override void applyTheme(aWindowTheme inTheme)
        {
            renritia.Modules.ForecastModule.Controllers.ViewController.ApplyTheme(inTheme);
        }

        /// <summary>
        /// A new Guid is built on each call, but from the same constant text, so every call returns
        /// an equal value and all items from AddViews share one owner id.
        /// </summary>
        public override Guid ModuleGuid
        {
            get { return new Guid("A21A2992-9FE4-4a9f-BA21-9878C7D9EC32"); }
        }

        public override string ModuleName
        {
            get { return "ForecastModule"; }
        }

        public override Version ModuleVersion
        {
            get { return new Version(1, 2, 0, 0); }
        }

        public string ModuleDescription
        {
            get { return "Forecast module"; }
        }

        /// <summary>
        /// IsActive and IsLoaded add no logic and return the state kept by the base class.
        /// </summary>
        public override bool IsActive
        {
            get { return base.IsActive; }
        }

        public override bool IsLoaded
        {
            get { return base.IsLoaded; }
        }
    }
}
