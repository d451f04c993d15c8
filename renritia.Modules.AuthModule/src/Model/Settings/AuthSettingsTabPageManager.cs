/*
 * Links the auth settings panel to the controller's stored settings. LoadSettings copies
 * AuthModuleController.AuthSettings into the panel, and SaveSettings reads the panel back into the
 * controller. SetDefaultSettings fills only the panel with mAuthSettings.getDefault() values,
 * which are stored once SaveSettings runs.
 */
using renritia.Components.Controls.Options;
using renritia.Modules.AuthModule.Controllers;

namespace renritia.Modules.AuthModule.Model.Settings
{
    public class AuthSettingsTabPageManager : dmOptionsTabControl.TabPageManager
    {
        public override void SaveSettings ()
        {
            AuthModuleController.AuthSettings = ViewController.AuthSettingsPanel.GetSettings();
        }

        public override void SetDefaultSettings ()
        {
            ViewController.AuthSettingsPanel.SetSettings(mAuthSettings.getDefault());
        }

        public override void LoadSettings ()
        {
            ViewController.AuthSettingsPanel.SetSettings(AuthModuleController.AuthSettings);
        }
    }
}
