/*
 * Holds the sound module's shared state and its settings access. Every read of SoundSettings loads
 * an XML file from a config folder under the current directory, so each read returns a fresh
 * object, and a change takes effect only once it is assigned back. Assigning saves the settings
 * and then raises SoundSettingsChangedEvent for listeners. Lookups pick a sound per event from the
 * stored list and fall back to a built-in list of four cues. SoundModule sets CommunicationManager
 * and SoundManager during initialization, and the sound manager reads them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using renritia.Components.Settings;
using renritia.Components.Sounds;
using renritia.Controllers;
using renritia.Modules.SoundModule.Model.Settings;
using renritia.Modules.SoundModule.Model.Sounds;
using renritia.Interfaces;
using renritia.Components.Store;

namespace renritia.Modules.SoundModule.Controllers {
    public static class SoundModuleController {
        /// <summary>
        /// Relative folder of the built-in cue files; GetDefaultSounds joins it with each file
        /// name.
        /// </summary>
        private static String SoundsSourceDirectory = "sounds";
        private static String ConnectedEventSourceFile = "connect.wav";
        private static String DisconnectedEventSourceFile = "disconnect.wav";
        private static String NewForecastEventSourceFile = "forecast.wav";
        private static String ErrorEventSourceFile = "error.wav";

        private static String mSoundSettingsFolder = "config";
        public static String getSoundSettingsFilePath() {
            // Example: with current directory C:\app and a base-class extension of xml, the result
            // is C:\app\config\sounds.xml.
            String settingsFilePath = String.Format("{0}\\{1}\\{2}.{3}", Directory.GetCurrentDirectory(),
                mSoundSettingsFolder, mSoundSettingsFile, mSettings.Extension);
            return settingsFilePath;
        }
        private static String mSoundSettingsFile = "sounds";
        /// <summary>
        /// Returns defaults when the manager yields null, and also when any exception is raised
        /// after reporting it to the global bug notifier, so callers never get null.
        /// </summary>
        private static mSoundSettings LoadSoundSettingsData() {
            mSoundSettings result = new mSoundSettings();
            try {
                // The folder is created before the manager is given a path inside it.
                DataController.CreateFolderIfNeed(mSoundSettingsFolder);
                mSettingsManager settingsManager = new mSettingsManager(result, new mStoreXMLStrategy(), getSoundSettingsFilePath());
                settingsManager.Load();
                // The loaded object is taken back from the manager, and the cast expects it to be
                // an mSoundSettings.
                result = (mSoundSettings) settingsManager.mSettingsObj;
                if (result == null) {
                    result = mSoundSettings.getDefault();
                }
            } catch (Exception ex) {
                dmGlobalEventController.NotifyBugs(ex);
                result = mSoundSettings.getDefault();
            }
            return result;
        }
        /// <summary>
        /// Write errors are reported and swallowed, so the SoundSettings setter still raises the
        /// change event after a failed save.
        /// </summary>
        private static void SaveSoundSettingsData(mSoundSettings inSettings) {
            try {
                DataController.CreateFolderIfNeed(mSoundSettingsFolder);
                mSettingsManager settingsManager = new mSettingsManager(inSettings, new mStoreXMLStrategy(), getSoundSettingsFilePath());
                settingsManager.Save();
            } catch (Exception ex) {
                dmGlobalEventController.NotifyBugs(ex);
            }
        }

        public static event SoundSettingsChangedEventHandger SoundSettingsChangedEvent;
        private static void NotifySoundsSettingsChanged() {
            // Listeners run synchronously, on the thread that assigned the settings.
            if (SoundSettingsChangedEvent != null) SoundSettingsChangedEvent();
        }

        /// <summary>
        /// Builds a new list on each call, so callers may change it freely. For example, the
        /// Connected entry points to sounds\connect.wav on Windows.
        /// </summary>
        public static List<dmSound> GetDefaultSounds() {
            List<dmSound> result = new List<dmSound>();
            result.AddRange(new dmSound[]{
                new dmSound(dmSoundEvent.Connected, Path.Combine(SoundsSourceDirectory, ConnectedEventSourceFile)),
                new dmSound(dmSoundEvent.Disconnected, Path.Combine(SoundsSourceDirectory, DisconnectedEventSourceFile)),
                new dmSound(dmSoundEvent.NewForecast, Path.Combine(SoundsSourceDirectory, NewForecastEventSourceFile)),
                new dmSound(dmSoundEvent.Error, Path.Combine(SoundsSourceDirectory, ErrorEventSourceFile))
            });
            return result;
        }

        public static dmSound GetSoundByEventName(String inEventName) {
            // Matches on the event name that dmSound.ToString produces. It searches only the
            // built-in list, not the stored settings, and returns null when no name matches.
            return GetDefaultSounds().Find(item => item.ToString() == inEventName);
        }
        /// <summary>
        /// The sound the settings name for the event; the default one when the settings list none.
        /// </summary>
        public static dmSound GetSoundByEvent(dmSoundEvent inEvent) {
            // Each call reloads the settings file through the SoundSettings getter.
            return SoundSettings.SoundList.Find(item => item.SoundEvent == inEvent) ?? GetDefaultSounds().Find(item => item.SoundEvent == inEvent);
        }

        public static mSoundSettings SoundSettings {
            get { return LoadSoundSettingsData(); }
            set {
                // Saving comes first, so listeners that read SoundSettings in the change event see
                // the new values.
                SaveSoundSettingsData(value);
                NotifySoundsSettingsChanged();
            }
        }

        /// <summary>
        /// SoundModule.Initialize sets this before it builds SoundManager, whose constructor
        /// subscribes to this manager's events.
        /// </summary>
        private static dmCommunicationManager _communicationManager;
        public static dmCommunicationManager CommunicationManager {
            get { return _communicationManager; }
            set { _communicationManager = value; }
        }

        private static SoundManager _soundManager;
        public static SoundManager SoundManager {
            get { return _soundManager; }
            set { _soundManager = value; }
        }
    }
}
