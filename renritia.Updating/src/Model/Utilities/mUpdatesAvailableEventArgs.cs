/*
 * Event data carrying the Scenario of available updates; the parameterless constructor leaves
 * UpdateScenario null until it is set.
 */
using renritia.Updating.Model;
using System;

namespace renritia.Updating.Model.Utilities
{
    [Serializable]
    public class mUpdatesAvailableEventArgs : EventArgs
    {
        private Scenario mUpdateScenario;

        public mUpdatesAvailableEventArgs() { }

        public Scenario UpdateScenario
        {
            get { return mUpdateScenario; }
            set { mUpdateScenario = value; }
        }
    }
}
