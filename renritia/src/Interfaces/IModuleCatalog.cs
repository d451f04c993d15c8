using System.Collections.Generic;

namespace renritia.Interfaces
{
    /// <summary>
    /// A folder to search for modules, and the modules found there.
    /// </summary>
    public interface IModuleCatalog
    {
        string Directory { get; }
        List<IModule> ModuleList { get; set; }
    }
}
