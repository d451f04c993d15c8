/*
 * Shows the language settings. The constructor fills the chooser once from
 * DataController.getLanguages, and GetSettings and SetSettings copy the check box and the selected
 * Language to and from an mLanguageSettings.
 */
using System;
using System.Windows.Forms;
using renritia.Components;
using renritia.Controllers;
using renritia.dmWindows.Model.Settings;

namespace renritia.dmWindows.ViewModel.Settings
{
	public partial class LanguageSettingsPanel : UserControl
	{
		public LanguageSettingsPanel()
		{
			this.InitializeComponent();
			// Items are the Language objects themselves, so GetSettings can cast SelectedItem
			// straight back.
			foreach (Language lang in DataController.getLanguages())
			{
				this.cbLanguage.Items.Add(lang);
			}
		}

		/// <summary>
		/// Builds a new settings object on each call from the chooser and the check box.
		/// </summary>
		public mLanguageSettings GetSettings()
		{
			mLanguageSettings settings = new mLanguageSettings();
			settings.IsShowLanguageForm = this.cbxShowLanguageForm.Checked;
			settings.Language = (Language)this.cbLanguage.SelectedItem;
			return settings;
		}

		/// <summary>
		/// Exceptions, such as one from a null inSettings, go to NotifyBugs instead of the caller.
		/// </summary>
		public void SetSettings(mLanguageSettings inSettings)
		{
			try
			{
				this.cbxShowLanguageForm.Checked = inSettings.IsShowLanguageForm;
				this.cbLanguage.SelectedItem = inSettings.Language;
			}
			catch (Exception exc)
			{
				dmGlobalEventController.NotifyBugs(exc);
			}
		}
	}
}
