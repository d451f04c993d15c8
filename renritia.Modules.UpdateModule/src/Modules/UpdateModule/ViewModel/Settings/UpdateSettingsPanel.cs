/*
 * Copies update settings between an mUpdateSettings object and the panel's check box, hour counter
 * and URL box. GetSettings reads the controls and SetSettings writes them.
 */
using System;
using System.Windows.Forms;
using renritia.Modules.UpdateModule.Model.Settings;
using renritia.Controllers;

namespace renritia.Modules.UpdateModule.ViewModel.Settings
{
    public partial class UpdateSettingsPanel : UserControl
    {
        public UpdateSettingsPanel()
        {
            this.InitializeComponent();
        }

        public mUpdateSettings GetSettings()
        {
            mUpdateSettings settings = new mUpdateSettings();
            settings.IsCheckUpdate = this.cbxCheckUpdate.Checked;
            // The counter only holds 1 through 720, so the cast to uint is in range.
            settings.CheckUpdateHourCount = (uint)this.nudCheckUpdateHourCount.Value;
            settings.UpdateScenarioURL = this.tbxUpdateScenarioURL.Text;
            return settings;
        }

        public void SetSettings(mUpdateSettings inSettings)
        {
            try
            {
                this.cbxCheckUpdate.Checked = inSettings.IsCheckUpdate;
                // Counts above 720 are cut to 720. A stored 0 is below the Minimum of 1, so
                // setting Value throws, the exception is reported and the URL line is not reached.
                this.nudCheckUpdateHourCount.Value = Math.Min(inSettings.CheckUpdateHourCount, this.nudCheckUpdateHourCount.Maximum);
                this.tbxUpdateScenarioURL.Text = inSettings.UpdateScenarioURL;
            }
            catch (Exception exc)
            {
                dmGlobalEventController.NotifyBugs(exc);
            }
        }
    }
}
