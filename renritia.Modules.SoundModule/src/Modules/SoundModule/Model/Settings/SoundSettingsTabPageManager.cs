/*
 * Links the options dialog to storage for sound settings. Saving copies the shared panel's values
 * into SoundModuleController, loading fills the panel from the stored file, and resetting fills
 * the panel with defaults without saving them.
 */
using static renritia.Components.Controls.Options.dmOptionsTabControl;
using renritia.Modules.SoundModule.Controllers;
using renritia.Modules.SoundModule.Model.Settings;

namespace renritia.Modules.SoundModule.Model.Settings {
    public class SoundSettingsTabPageManager : TabPageManager {
        public override void SaveSettings() {
            SoundModuleController.SoundSettings = ViewController.SoundSettingsPanel.GetSettings();
        }

        public override void SetDefaultSettings() {
            ViewController.SoundSettingsPanel.SetSettings(mSoundSettings.getDefault());
        }

        public override void LoadSettings() {
            ViewController.SoundSettingsPanel.SetSettings(SoundModuleController.SoundSettings);
        }
    }
}
