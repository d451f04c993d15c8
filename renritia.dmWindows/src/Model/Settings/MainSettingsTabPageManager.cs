/*
 * Connects the main tab of the options dialog to the main settings. Loading reads the file into
 * the panel, and resetting puts the defaults into the panel.
 */
using renritia.Components.Controls;
using renritia.Components.Controls.Options;
using renritia.dmWindows.Controllers;
using renritia.Modules.AuthModule.Model.Settings;

namespace renritia.dmWindows.Model.Settings
{
	public class MainSettingsTabPageManager : dmOptionsTabControl.TabPageManager
    {
		//Procedures

		public override void SaveSettings() 
        {
			// This setter also updates the Run registry value and raises MainSettingsChangedEvent.
			WindowController.MainSettings = ViewController.MainSettingsPanel.GetSettings();
		}

		public override void SetDefaultSettings() 
        {
			ViewController.MainSettingsPanel.SetSettings(mMainSettings.getDefault());
		}

		public override void LoadSettings() 
        {
			ViewController.MainSettingsPanel.SetSettings(WindowController.MainSettings);
		}
	}
}
