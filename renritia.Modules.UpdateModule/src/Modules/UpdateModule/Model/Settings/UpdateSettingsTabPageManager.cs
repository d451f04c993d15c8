/*
 * Connects the options tab actions to the shared settings panel: saving assigns the panel values
 * through UpdateSettings, which persists them and reconfigures an existing worker, loading reads
 * from disk, and the default action only fills the panel.
 */
using renritia.Components.Controls.Options;
using renritia.Modules.UpdateModule.Controllers;

namespace renritia.Modules.UpdateModule.Model.Settings
{
    public class UpdateSettingsTabPageManager : dmOptionsTabControl.TabPageManager
    {
        public override void SaveSettings()
        {
            UpdateModuleController.UpdateSettings = ViewController.UpdateSettingsPanel.GetSettings();
        }

        public override void SetDefaultSettings()
        {
            ViewController.UpdateSettingsPanel.SetSettings(mUpdateSettings.getDefault());
        }

        public override void LoadSettings()
        {
            ViewController.UpdateSettingsPanel.SetSettings(UpdateModuleController.UpdateSettings);
        }
    }
}
