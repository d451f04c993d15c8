/*
 * Scans one directory for assemblies whose file names end in "Module.dll", loads each one and
 * collects every concrete type that implements IModule, whether directly, through a base class or
 * through another interface. The result is an untyped list of Type objects that ModuleController
 * turns into instances.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;

using renritia.Components.Modules;
using renritia.Interfaces;

namespace renritia.Controllers
{
    ///——————————————————————————————————————————————————————————————————————————————————
    /// <summary>
    /// Use the FileSystem to look for DLL's which might be Modules
    /// </summary>
    [Serializable()]
    public class ModuleFinder
    {
        ///——————————————————————————————————————————————————————————————————————————————————
        #region Constructors
        public ModuleFinder()
        {

        }
        #endregion

        #region Methods
        public ArrayList Search(string inPath)
        {
            ArrayList retPlugInList = new ArrayList();

            try
            {
                // Searches the top directory only; for example, "ChatModule.dll" matches while
                // "Chat.dll" does not.
                string[] filesPaths = Directory.GetFiles(inPath, "*Module.dll");
                Assembly asm;

                // Search types in assembly
                foreach (string filesPath in filesPaths)
                {
                    asm = Assembly.LoadFile(filesPath);
                    foreach (Type type in asm.GetTypes())
                    {
                        // Search for valid interfaces
                        Type[] interfaces = type.GetInterfaces();
                        foreach (Type ifacetype in interfaces)
                        {
                            // Abstract classes and interfaces that implement IModule are skipped.
                            if (!type.IsAbstract && ifacetype.Equals(typeof(IModule)))
                            {
                                retPlugInList.Add(type);
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a file that is not a loadable assembly or a type that
                // cannot load, ends the whole scan. The types collected up to that point are still
                // returned.
                dmGlobalEventController.NotifyBugs(ex);
            }
            return retPlugInList;
        }
        #endregion
    }
}
