/*
 * Links the options tab to the module settings. Saving reads the panel into
 * ForecastModuleController.ForecastSettings, while loading and resetting to defaults push a
 * settings object back into the panel.
 */
namespace renritia.Modules.ForecastModule.Model.Settings
{
    public class ForecastSettingsTabPageManager : renritia.Components.Controls.Options.dmOptionsTabControl.TabPageManager
    {
        public override void SaveSettings()
        {
            Controllers.ForecastModuleController.ForecastSettings = renritia.Modules.ForecastModule.Controllers.ViewController.ForecastSettingsPanel.GetSettings();

            // The notification follows the store, so anything reacting to it sees the new
            // settings.
            renritia.Modules.ForecastModule.Controllers.ViewController.NotifySettingsChanged();
        }

        public override void SetDefaultSettings()
        {
            Controllers.ViewController.ForecastSettingsPanel.SetSettings(mForecastSettings.getDefault());
        }

        public override void LoadSettings()
        {
            Controllers.ViewController.ForecastSettingsPanel.SetSettings(Controllers.ForecastModuleController.ForecastSettings);
        }
    }
}
