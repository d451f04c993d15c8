/*
 * Copies feed settings between the module's stored settings and the options panel. Loading shows
 * FeedModuleController.FeedSettings, resetting shows defaults, and saving stores the panel's
 * values and then calls NotifySettingsChanged.
 */
using renritia.Modules.FeedModule.Controllers;
using static renritia.Components.Controls.Options.dmOptionsTabControl;
using renritia;

namespace renritia.Modules.FeedModule.Model.Settings
{
    public class FeedSettingsTabPageManager : TabPageManager
    {
        #region Load & Save

        public override void SaveSettings()
        {
            FeedModuleController.FeedSettings = ViewController.FeedSettingsPanel.GetSettings();
            ViewController.NotifySettingsChanged();
        }

        public override void SetDefaultSettings()
        {
            // Only the panel is changed here; the stored settings stay as they were until
            // SaveSettings runs.
            ViewController.FeedSettingsPanel.SetSettings(mFeedSettings.getDefault());
        }

        public override void LoadSettings()
        {
            ViewController.FeedSettingsPanel.SetSettings(FeedModuleController.FeedSettings);
        }

        #endregion

    }
}
