using System;
using System.Windows.Forms;

using renritia.Components.Modules;
using renritia.Controllers;
using renritia.VisualStyles.Themes;

namespace renritia.Interfaces
{
    ///——————————————————————————————————————————————————————————————————————————————————
    /// <summary>
    /// Define the methods and properties that each class must implement to be included
    /// to an IModuleCatalog
    /// </summary>
    public interface IModule
    {
        #region Attributes
        /// <summary>
        /// The catalog treats modules with the same guid as one and keeps only the first found.
        /// </summary>
        Guid ModuleGuid {get;}
        /// <summary>
        /// Names and descriptions are never compared when building the catalog.
        /// </summary>
        string ModuleName { get; }
        Version ModuleVersion { get;}
        /// <summary>
        /// In aModuleFactory, Initialize sets both flags to false. Load and UnLoad change only
        /// IsLoaded, and Activate and Deactivate change only IsActive, so a module can be active
        /// without being loaded.
        /// </summary>
        string ModuleDescription { get;}
        /// <summary>
        /// Returns whether this module has been loaded.
        /// </summary>
        bool IsLoaded { get; }
        /// <summary>
        /// Returns whether this module has been activated.
        /// </summary>
        bool IsActive { get; }

        /// <summary>
        /// Provee un punto de acceso para controlar la comunicacion
        /// entre los modulos.
        /// </summary>
        dmCommunicationManager CommunicationManager { get; }
        #endregion

        #region Methods
        /// <summary>
        /// Initialize a module
        /// </summary>
        void Initialize(dmCommunicationManager inCommunicationManager,
                        IRegionAggregator inRegionAggregator, aWindowTheme inWindowTheme);

        /// <summary>
        /// Load a module, this will invoke the Models controller to give the 
        /// opportunity to configure himself.  The model for a particular module will never exist
        /// until this method is called.
        /// </summary>
        void Load();
        /// <summary>
        /// Unload a module
        /// </summary>
        void UnLoad();

        /// <summary>
        /// Activate a module, this will invoke every control within the module to take all actions
        /// necesarry to become visible.
        /// </summary>
        void Activate();
        /// <summary>
        /// Deactivate a module, this will invoke every control within the module 
        /// to take actions to become invisible.
        /// </summary>
        void Deactivate();
        #endregion
    }
}
