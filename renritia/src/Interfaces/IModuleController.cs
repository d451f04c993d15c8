using renritia.Components.Modules;
using renritia.Controllers;

namespace renritia.Interfaces
{ 
    ///——————————————————————————————————————————————————————————————————————————————————
    /// <summary>
    /// Define la interfaz del controlador de modulos
    /// </summary>
    internal interface IModuleController
    {
        #region Methods
        /// <summary>
        /// ModuleController is static and cannot implement this. Its LoadModules takes the catalog
        /// by ref and returns a ModuleError.
        /// </summary>
        void LoadModules(ModuleCatalog inCatalog);
        #endregion
    }
}
