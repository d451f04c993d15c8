/*
 * Pairs a sound event with the path of the audio file played for it. The parameterless constructor
 * lets XML serialization build it, and ToString gives the event's name.
 */
using System;
using System.Xml.Serialization;

namespace renritia.Components.Sounds {
    [Serializable]
    public class dmSound {
        public dmSound() {

        }
        public dmSound(dmSoundEvent inEvent, String inSourceFile) {
            SoundEvent = inEvent;
            SourceFile = inSourceFile;
        }

        public dmSoundEvent SoundEvent { get; set; }
        public String SourceFile { get; set; }

        public override string ToString() {
            return SoundEvent.ToString();
        }
    }
}
