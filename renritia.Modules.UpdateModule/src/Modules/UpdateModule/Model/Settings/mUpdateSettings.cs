/*
 * Serializable update settings persisted by mSettingsManager: check interval in hours, whether
 * background checking is enabled, and the update source address.
 */
using System;

using renritia.Components.Settings;

namespace renritia.Modules.UpdateModule.Model.Settings
{
    [Serializable]
    public class mUpdateSettings : mSettings
    {
        private uint _CheckConnectionSecCount;
        private uint _MinCheckUpdateHourCount = 1;

        public mUpdateSettings()
        {
        }

        /// <summary>
        /// Shallow copy via MemberwiseClone; every field here is a value type or a string.
        /// </summary>
        public mUpdateSettings Clone()
        {
            return (mUpdateSettings)MemberwiseClone();
        }

        /// <summary>
        /// Used when loading fails and by the options page reset: checking enabled every 4 hours
        /// against a fixed source address.
        /// </summary>
        public static mUpdateSettings getDefault()
        {
            return new mUpdateSettings()
            {
                CheckUpdateHourCount = 4,
                IsCheckUpdate = true,
                UpdateScenarioURL = @"http://updates.example/upd/"
            };
        }

        public uint CheckUpdateHourCount
        {
            get { return _CheckConnectionSecCount; }
            set 
            {
                // The interval never falls below _MinCheckUpdateHourCount: assigning 0 stores 1
                // and assigning 6 stores 6. A plainly constructed object keeps 0 until assigned.
                if (value >= _MinCheckUpdateHourCount)
                    _CheckConnectionSecCount = value;
                else
                    _CheckConnectionSecCount = _MinCheckUpdateHourCount;
            }
        }

        public bool IsCheckUpdate
        {
            get; set;
        }

        /// <summary>
        ///     Адрес источника обновлений (http://, file:// или папка), где лежит upd.sc
        /// </summary>
        public string UpdateScenarioURL
        {
            get; set;
        }
    }
}
