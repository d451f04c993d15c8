/*
 * Contract for startup logic: a bootstrapper exposes the communication manager, region aggregator
 * and theme it holds. Run applies its startup steps to a module catalog and reports the outcome as
 * a ModuleError.
 */
using renritia.Controllers;
using renritia.Interfaces;
using renritia.VisualStyles.Themes;
using renritia.Components.Modules;

namespace renritia.Interfaces
{
    ///——————————————————————————————————————————————————————————————————————————————————
    internal interface IModuleBootstrapper
    {
        #region Attributes
        dmCommunicationManager CommunicationManager { get; }
        IRegionAggregator RegionAggregator { get; }
        aWindowTheme Theme { get; }
        #endregion

        #region Methods
        ModuleError Run(ModuleCatalog inCatalog);
        #endregion
    }
}
