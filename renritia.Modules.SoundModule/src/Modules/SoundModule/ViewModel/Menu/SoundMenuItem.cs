/*
 * Menu item that toggles sounds and shows whether they are on. Its check mark starts from the
 * stored flag. It is reset from storage each time the settings change event fires, so it ends up
 * matching the saved value whatever CheckOnClick did to it.
 */
using System;
using System.Windows.Forms;
using renritia.Components.Controls.Menu;
using renritia.Modules.SoundModule.Controllers;

namespace renritia.Modules.SoundModule.ViewModel.Menu {
    public class SoundMenuItem : dmMenuItem {
        public SoundMenuItem()
            : this(String.Empty, null, Keys.None, null) {

        }
        public SoundMenuItem(String inText, Object inImage, Keys inShortcutKeys)
            : this(inText, inImage, inShortcutKeys, null) {
        }

        public SoundMenuItem(String inText, Object inImage, Keys inShortcutKeys, Action<EventArgs> inClickAction)
            : base(inText, inImage, inShortcutKeys, inClickAction) {

        }

        protected override void init() {
            base.init();
            // CheckOnClick flips the mark at once; the change event raised by the click action
            // then sets it from the saved value.
            CheckOnClick = true;
            Checked = SoundModuleController.SoundSettings.IsSoundsEnabled;
            SoundModuleController.SoundSettingsChangedEvent += new SoundSettingsChangedEventHandger(SoundModuleController_SoundSettingsChangedEvent);
        }

        /// <summary>
        /// The copy skips init, so it is subscribed here to follow the setting too.
        /// </summary>
        public new SoundMenuItem Clone() {
            SoundMenuItem clone = (SoundMenuItem) base.Clone();
            SoundModuleController.SoundSettingsChangedEvent += new SoundSettingsChangedEventHandger(clone.SoundModuleController_SoundSettingsChangedEvent);
            return clone;
        }

        private void SoundModuleController_SoundSettingsChangedEvent() {
            // Reads the stored flag instead of toggling, so repeated events still leave the mark
            // matching the saved value.
            Checked = SoundModuleController.SoundSettings.IsSoundsEnabled;
        }
    }
}
