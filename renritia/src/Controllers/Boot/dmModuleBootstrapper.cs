using System;
using renritia.Components.Modules;
using renritia.Interfaces;

namespace renritia.Controllers.Boot
{
    public class dmModuleBootstrapper : aModuleBootstrapper
    {
        /// <summary>
        /// initializes a new dmModuleBootstrapper
        /// </summary>
        public dmModuleBootstrapper()
        {
        }

        /// <summary>
        /// initializes a new dmModuleBootstrapper
        /// </summary>
        public dmModuleBootstrapper(dmCommunicationManager inCommunicationManager, IRegionAggregator inRegionAggregator, renritia.VisualStyles.Themes.aWindowTheme inWindowTheme)
            : base(inCommunicationManager,inRegionAggregator,inWindowTheme)
        {
        }

        /// <summary>
        /// begin boot process
        /// </summary>
        /// <param name="inCatalog">ModuleCatalog containing modules to start</param>
        /// <returns>ModuleError enum indicating whether it started successfully or not</returns>
        public override ModuleError Run(renritia.Components.Modules.ModuleCatalog inCatalog)
        {
            ModuleError merr = ModuleError.NoError;

            try
            {
                // inCatalog goes by ref, so initialization below uses whatever catalog loading
                // leaves there; loading must come first.
                if ((merr = ModuleController.LoadModules(ref inCatalog)) != ModuleError.NoError)
                    return merr;

                // Reached only after loading succeeds; the first failing step's error is returned
                // unchanged.
                if ((merr = ModuleController.InitializeModules(inCatalog, CommunicationManager, RegionAggregator, Theme)) != ModuleError.NoError)
                    return merr;

            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                // Any exception from either step, whatever its type, becomes ArgumentError; only
                // its message reaches the console.
                merr = ModuleError.ArgumentError;
            }
            return merr;

        }

    }
}
