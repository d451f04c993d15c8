/*
 * Connects the language tab of the options dialog to the language settings file. Loading reads the
 * file into the panel, saving writes the panel back, and resetting puts the defaults into the
 * panel only.
 */
using renritia.Components.Controls;
using renritia.Components.Controls.Options;
using renritia.dmWindows.Controllers;

namespace renritia.dmWindows.Model.Settings 
{
	public class LanguageSettingsTabPageManager : dmOptionsTabControl.TabPageManager 
    {
		public override void SaveSettings() 
        {			
			// A plain file write; this setter raises no event and touches no registry.
			WindowController.LanguageSettings =
				ViewController.LanguageSettingsPanel.GetSettings();
		}

		public override void SetDefaultSettings() 
        {
            ViewController.LanguageSettingsPanel.SetSettings(mLanguageSettings.getDefault());
		}

		public override void LoadSettings() 
        {
			ViewController.LanguageSettingsPanel.SetSettings(WindowController.LanguageSettings);
		}
	}
}
