/*
 * Plugs a chart-viewing module into a host shell. Initialize stores the communication manager on
 * ChartModuleController before running the base initialization. AddViews hands the host's region
 * aggregator a set of regions, each tagged with ModuleGuid: the chart aggregator for the left
 * pane, menu items for two main menus, and two tool strips. applyTheme forwards themes to
 * ViewController. Activation and loading are left to the base class.
 */
using System;
using System.Windows.Forms;

using renritia.Components.Modules;
using renritia.Components.Regions;
using renritia.Controllers;
using renritia.Interfaces;
using renritia.Modules.ChartModule.Controllers;
using renritia.VisualStyles.Themes;

namespace renritia.Modules.ChartModule.Model {
    #region Module
    [Serializable]
    public class ChartModule : aModuleFactory, IModule {
        public ChartModule(){
        }

        #region Methods
        public override void Activate() {
            base.Activate();
        }

        public override void Deactivate() {
            base.Deactivate();
        }

        public override void Initialize(dmCommunicationManager inCommunicationManager, IRegionAggregator inRegionAggregator, aWindowTheme inWindowTheme) {
            // The static controller field is set before the base call, so it is already assigned
            // for anything the base initialization runs.
            ChartModuleController.CommunicationManager = inCommunicationManager;
            base.Initialize(inCommunicationManager, inRegionAggregator, inWindowTheme);
        }

        public override void AddViews() {
            // Every region pairs a host region type with this module's Guid and a control or menu
            // item taken from ViewController.
            base.RegionAggregator.AddItem(new mRegion(RegionType.frmMainLeft, ModuleGuid, ViewController.ChartAggregator, string.Empty));

            base.RegionAggregator.AddItem(new mRegion(RegionType.MainMenuView, ModuleGuid, ViewController.TreePanelMenuItem, string.Empty));
            base.RegionAggregator.AddItem(new mRegion(RegionType.MainMenuView, ModuleGuid, ViewController.StatisticsMenuItem, string.Empty));
            // Each separator is a new instance because a ToolStripItem can belong to only one
            // owner at a time, so one separator can't be shared between menus.
            base.RegionAggregator.AddItem(new mRegion(RegionType.MainMenuView, ModuleGuid, new ToolStripSeparator(), string.Empty));

            base.RegionAggregator.AddItem(new mRegion(RegionType.MainMenuService, ModuleGuid, ViewController.SpecificationsMenuItem, string.Empty));
            base.RegionAggregator.AddItem(new mRegion(RegionType.MainMenuService, ModuleGuid, ViewController.CalculatorMenuItem, string.Empty));
            base.RegionAggregator.AddItem(new mRegion(RegionType.MainMenuService, ModuleGuid, new ToolStripSeparator(), string.Empty));

            base.RegionAggregator.AddItem(new mRegion(RegionType.Tools, ModuleGuid, ViewController.ChartToolStrip, string.Empty));
            base.RegionAggregator.AddItem(new mRegion(RegionType.Tools, ModuleGuid, ViewController.ViewToolStrip, string.Empty));
        }

        public override void Load() {
            base.Load();
        }

        public override void UnLoad() {
            base.UnLoad();
        }

        /// <summary>
        /// Only ViewController gets the theme here; the base implementation is not called.
        /// </summary>
        public override void applyTheme(aWindowTheme inTheme) {
            ViewController.ApplyTheme(inTheme);
        }
        #endregion Methods

        #region Properties

        /// <summary>
        /// A new Guid is parsed from the same constant on each read, so every call returns an equal
        /// value and all regions from AddViews carry the same identity.
        /// </summary>
        public override Guid ModuleGuid {
            get { return new Guid("C06BF1A9-6EF4-4707-A811-2C7B0C33F77C"); }
        }

        public override string ModuleName {
            get { return "ChartModule"; }
        }

        public override Version ModuleVersion {
            get { return new Version(1, 2, 0, 0); }
        }

        /// <summary>
        /// Unlike the properties around it, this one is declared without override.
        /// </summary>
        public string ModuleDescription {
            get { return "Chart viewing module"; }
        }

        public override bool IsActive {
            get { return base.IsActive; }
        }

        public override bool IsLoaded {
            get { return base.IsLoaded; }
        }

        #endregion Properties
    }
    #endregion Module
}
