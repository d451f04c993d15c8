/*
 * Serializable sound settings, made up of an enabled flag and the list of per-event sounds.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using renritia.Components.Sounds;
using renritia.Components.Settings;
using renritia.Modules.SoundModule.Controllers;

namespace renritia.Modules.SoundModule.Model.Settings {
    [Serializable]
    public class mSoundSettings : renritia.Components.Settings.mSettings {
        public mSoundSettings() {
            // The list starts empty rather than null, so code can search it on a fresh object
            // without a null check.
            SoundList = new List<dmSound>();
        }

        public mSoundSettings Clone() {
            // A shallow copy, so the clone shares the same SoundList instance with the original.
            return (mSoundSettings) this.MemberwiseClone();
        }

        public static mSoundSettings getDefault() {
            // Defaults turn sounds on and use the four built-in cues from SoundModuleController.
            return new mSoundSettings() {
                IsSoundsEnabled = true,
                SoundList = SoundModuleController.GetDefaultSounds()
            };
        }

        public Boolean IsSoundsEnabled { get; set; }
        public List<dmSound> SoundList { get; set; }
    }
}
