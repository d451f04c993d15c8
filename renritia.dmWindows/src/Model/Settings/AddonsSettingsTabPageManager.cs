/*
 * Connects the addons tab of the options dialog to the stored addons settings. Loading fills the
 * panel from the file, saving writes the panel's values back, and resetting fills the panel with
 * defaults.
 */
using renritia.Components.Controls;
using renritia.Components.Controls.Options;
using renritia.dmWindows.Controllers;

namespace renritia.dmWindows.Model.Settings
{
    public class AddonsSettingsTabPageManager : dmOptionsTabControl.TabPageManager
    {
        public override void SaveSettings()
        {
            WindowController.AddonsSettings = ViewController.AddonsSettingsPanel.GetSettings();
        }

        public override void SetDefaultSettings()
        {
            // Only the panel changes; the file keeps its old values until SaveSettings runs.
            ViewController.AddonsSettingsPanel.SetSettings(mAddonsSettings.getDefault());
        }

        public override void LoadSettings()
        {
            ViewController.AddonsSettingsPanel.SetSettings(WindowController.AddonsSettings);
        }
    }
}
