/*
 * Discovers, instantiates and initializes modules for a catalog. LoadModules checks that the
 * catalog directory exists, gets candidate types from ModuleFinder through GetPluginTypes, creates
 * one instance per type and adds it unless a module with the same Guid is already listed.
 * InitializeModules then hands every listed module the shared communication manager, region
 * aggregator and theme. Errors are reported through dmGlobalEventController.NotifyBugs rather than
 * thrown, and a default catalog for the working directory is created lazily and kept in a static
 * field.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;

using renritia.Components.Modules;
using renritia.Controllers.Boot;
using renritia.Interfaces;

namespace renritia.Controllers
{
    ///——————————————————————————————————————————————————————————————————————————————————
    public static class ModuleController
    {
        private static ModuleCatalog mModuleCatalog;
        ///——————————————————————————————————————————————————————————————————————————————————
        /// <summary>
        /// Devuelve el catalogo de modulos disponible por defecto
        /// </summary>
        public static ModuleCatalog ModuleCatalog
        {
            get
            {
                // The first read fixes the catalog to the working directory of that moment; later
                // reads return the same instance.
                if (mModuleCatalog == null)
                {
                    mModuleCatalog = ModuleCatalog.getDefaultCatalog();
                }

                return mModuleCatalog;
            }
        }
        /// <summary>
        /// Loads all .NET assemblies that are in defined folder a catalog then
        /// looks in the assemblies for Modules
        /// </summary>
        /// <param name="inCatalog">ModuleCatalog</param>
        /// <returns>ModuleError</returns>
        public static ModuleError LoadModules(ref ModuleCatalog inCatalog)
        {
            // A missing directory is the only case where LoadModules returns something other than
            // NoError. A null catalog would throw here, outside the try.
            if (!Directory.Exists(inCatalog.Directory))
            {
                return ModuleError.ModuleCatalogNotDefinedError;
            }

            try
            {
                // Get list of assemblies
                ArrayList list = GetPluginTypes(inCatalog.Directory);

                // Search for plugins
                foreach (Type type in list)
                {
                    // The type is concrete and implements IModule, so the cast succeeds. A type
                    // without a public parameterless constructor makes CreateInstance throw, which
                    // skips all remaining types.
                    IModule plugin = Activator.CreateInstance(type) as IModule;

                    // Search for same guid of plugin
                    if (!inCatalog.ModuleList.Exists((item) => 
                        { 
                            // Deduplicates by Guid: when two types report the same ModuleGuid,
                            // only the first in the list is kept. Running LoadModules again on the
                            // same catalog adds nothing already present.
                            return item.ModuleGuid == plugin.ModuleGuid;
                        })
                       )
                    {
                        // Add to assemblylist
                        inCatalog.ModuleList.Add(plugin);
                    }

                }
            }
            catch (Exception ex)
            {
                dmGlobalEventController.NotifyBugs(ex);
            }

            // Also reached after a caught exception, so NoError means only that the directory
            // existed. Modules added before the failure stay in the list.
            return ModuleError.NoError;
        }
        /// <summary>
        /// Returns an list with plugins 
        /// </summary>
        /// <param name="inPath">Directory to search</param>
        /// <returns>List of module types</returns>
        private static ArrayList GetPluginTypes(string inPath)
        {
            ArrayList retPlugInList = new ArrayList();
            try
            {
                AppDomain newDomain = AppDomain.CreateDomain("PluginLoader");
                retPlugInList.AddRange(new ModuleFinder().Search(inPath));
                AppDomain.Unload(newDomain);
            }
            catch (Exception ex)
            {
                dmGlobalEventController.NotifyBugs(ex);
            }
            // If the exception happened before AddRange, the list is empty and LoadModules adds
            // nothing.
            return retPlugInList;
        }
        /// <summary>
        /// Initialize the list of Modules
        /// </summary>
        /// <param name="inCatalog">ModuleCatalog</param>
        /// <param name="inCommunicationManager">dmCommunicationManager</param>
        /// <param name="inRegionAggregator">IRegionAggregator</param>
        /// <param name="inWindowTheme">aWindowTheme</param>
        public static ModuleError InitializeModules(ModuleCatalog inCatalog, dmCommunicationManager inCommunicationManager,
                                  IRegionAggregator inRegionAggregator, renritia.VisualStyles.Themes.aWindowTheme inWindowTheme)
        {
            try
            {
                // Search for modules to initialize
                foreach (IModule module in inCatalog.ModuleList)
                {
                    // Modules are initialized in list order. The first exception stops the loop,
                    // leaving later modules uninitialized, and the method reports ArgumentError.
                    module.Initialize(inCommunicationManager, inRegionAggregator, inWindowTheme);
                }
            }
            catch (Exception ex)
            {
                dmGlobalEventController.NotifyBugs(ex);
                return ModuleError.ArgumentError;
            }
            return ModuleError.NoError;
        }
        /// <summary>
        /// Initialize Safe Method :)
        /// </summary>
        private static ModuleError InitializeModuleSafeMethod(IModule inModule, ICommunicationController inCommunicationController,
                                                       IRegionAggregator inRegionAggregator, renritia.VisualStyles.Themes.aWindowTheme inWindowTheme)
        {
            if (inModule == null)
            {
                return ModuleError.ModuleNotFoundError;
            }

            MethodInfo method = inModule.GetType().GetMethod("Initialize");
            method.Invoke(inModule, new object[] { inCommunicationController, inRegionAggregator, inWindowTheme });

            return ModuleError.NoError;
        }
    }

    ///——————————————————————————————————————————————————————————————————————————————————
    public enum ModuleError
    {
        NoError = 0,
        ModuleNotFoundError = 1,
        ArgumentError = 2,
        ModuleCatalogNotDefinedError = 3
    }
}
