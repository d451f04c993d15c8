/*
 * Holds a directory path together with the list of modules found there. Instances come only from
 * the two static factories, because both constructors are protected. ModuleController fills
 * ModuleList by scanning Directory, and no code changes the path after construction.
 */
using System;
using System.Collections.Generic;

using renritia.Interfaces;

namespace renritia.Components.Modules
{
    ///——————————————————————————————————————————————————————————————————————————————————
    /// <summary>
    /// Catalogo de modulos ubicados en un directorio
    /// </summary>
    [Serializable()]
    public class ModuleCatalog : IModuleCatalog
    {
        ///——————————————————————————————————————————————————————————————————————————————————
        private string mDirectory;
        /// <summary>
        /// The path constructor creates this list empty; the parameterless constructor leaves it
        /// null.
        /// </summary>
        private List<IModule> mModuleList;

        ///——————————————————————————————————————————————————————————————————————————————————
        #region Constructors
        protected ModuleCatalog() { }
        protected ModuleCatalog(string inDirectory)
        {
            mDirectory  = inDirectory;
            mModuleList = new List<IModule>();
        }
        #endregion

        #region Factory Methods
        public static ModuleCatalog getCatalog(string inPath)
        {
            return new ModuleCatalog(inPath);
        }
        public static ModuleCatalog getDefaultCatalog()
        {
            // Reads the process's working directory at the moment of the call, so a later
            // directory change does not affect a catalog that already exists.
            return new ModuleCatalog(string.Format("{0}", System.IO.Directory.GetCurrentDirectory()));
        }
        #endregion

        #region Attributes
        public string Directory
        {
            get { return mDirectory; }
            private set { mDirectory = value; }
        }
        public List<IModule> ModuleList
        {
            get { return mModuleList; }
            set { mModuleList = value; }
        }
        #endregion
    }
}
