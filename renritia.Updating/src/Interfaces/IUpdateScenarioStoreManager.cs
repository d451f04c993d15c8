/*
 * Contract for an object that binds one scenario, a storage strategy and a path, and saves or
 * loads the scenario there.
 */
using renritia.Updating;
using renritia.Updating.Store.Interfaces;

namespace renritia.Updating.Interfaces
{
    interface IUpdateScenarioStoreManager
    {
        string StorePath
        {
            get;
        }

        IScenario ScenarioObj
        {
            get;
        }

        IUpdateStoreStrategy ScenarioStoreStrategy
        {
            get;
        }

        void Save();
        void Load();
    }
}
