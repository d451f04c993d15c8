/*
 * Binds one scenario, a storage strategy and a path, and passes Save and Load on to the strategy.
 * The scenario given to the constructor also serves as a type template: Load asks the strategy for
 * an object of its runtime type and replaces the held scenario with the result.
 */
using renritia.Updating.Interfaces;
using renritia.Updating.Store.Interfaces;
using System;

namespace renritia.Updating.Model.Store
{
    class UpdateScenarioStoreManager : IUpdateScenarioStoreManager
    {
        #region Private Fields

        private IScenario _scenario;
        private IUpdateStoreStrategy _scenarioStoreStrategy;
        private String _storePath;

        #endregion Private Fields

        #region Constructors

        public UpdateScenarioStoreManager(IScenario inScenario, IUpdateStoreStrategy inStoreStrategy, String inStorePath)
        {
            this._scenario = inScenario;
            this._scenarioStoreStrategy = inStoreStrategy;
            this._storePath = inStorePath;
        }

        #endregion Constructors

        #region Public Properties

        public string StorePath
        {
            get { return _storePath; }
            private set { _storePath = value; }
        }

        public IScenario ScenarioObj
        {
            get { return _scenario; }
            private set { _scenario = value; }
        }

        public IUpdateStoreStrategy ScenarioStoreStrategy
        {
            get { return _scenarioStoreStrategy; }
            private set { _scenarioStoreStrategy = value; }
        }

        #endregion Public Properties

        #region Public Methods

        public void Save()
        {
            // The runtime type is passed rather than IScenario, so XmlSerializer sees Scenario and
            // its XmlInclude list.
            _scenarioStoreStrategy.Save(_scenario, _scenario.GetType(), StorePath);
        }

        /// <summary>
        /// If the strategy returns null, ScenarioObj becomes null, and a later Save or Load on this
        /// instance throws NullReferenceException at GetType.
        /// </summary>
        public void Load()
        {
            _scenario = (IScenario)_scenarioStoreStrategy.Load(_scenario.GetType(), StorePath);
        }

        #endregion Public Methods
    }
}
