using System;
using renritia.Interfaces;
using renritia.Components.Modules;
using renritia.Components.Regions;
using renritia.Controllers;
using renritia.VisualStyles.Themes;
using renritia.Modules.PersonalOfficeModule.Controllers;

namespace renritia.Modules.PersonalOfficeModule.Model
{
    // MODULE inherites from aModuleFactory and implements IModule.
    // The aModuleFactory abstract class provides a default implementation for much of the IModule interface.
    [Serializable]
    public class PersonalOfficeModule : aModuleFactory, IModule
    {
        #region constructors
        /// <summary>
        /// Parameterless so the host can create the module by reflection.
        /// </summary>
        public PersonalOfficeModule() : base()
        {
        }
        #endregion

        #region public methods
        /// <summary>
        /// Only defers to the base class; the module keeps no extra activation state.
        /// </summary>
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
            // Set before the base initialization so the controller can already reach the server if
            // the base class touches the views during setup.
            PersonalOfficeModuleController.CommunicationManager = inCommunicationManager;
            base.Initialize(inCommunicationManager, inRegionAggregator, inWindowTheme);
        }

        // The views are added to the region aggregator.
        public override void AddViews()
        {
            // Both entries go to the Account menu under this module's Guid; ViewController caches
            // them, so repeated calls register the same instances.
            RegionAggregator.AddItem(new mRegion(RegionType.MainMenuAccount, ModuleGuid, ViewController.PesonalDataMenuItem));
            RegionAggregator.AddItem(new mRegion(RegionType.MainMenuAccount, ModuleGuid, ViewController.ServiceMenuItem));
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
        /// Stores the theme for the views; the views are not restyled here.
        /// </summary>
        public override void applyTheme(aWindowTheme inTheme)
        {
            ViewController.ApplyTheme(inTheme);
        }
        #endregion

        #region more properties (pretty constant for the most part)

        // A unique identifier for your module.
        public override Guid ModuleGuid { get { return new Guid("b85462bf-b06f-4b39-8984-8a21b7d1cb51"); } }

        // The name of the module, and its version number
        public override String ModuleName { get { return "PersonalOfficeModule"; } }
        /// <summary>
        /// Reported to the host as the module version.
        /// </summary>
        public override Version ModuleVersion { get { return new Version(1, 1, 0, 0); } }

        // A module description
        public String ModuleDescription { get { return "Personal office module"; } }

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
    }
}
