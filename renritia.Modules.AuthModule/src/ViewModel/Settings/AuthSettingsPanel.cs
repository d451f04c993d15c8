/*
 * Moves connection settings between an mAuthSettings value and the panel's controls. SetSettings
 * fills the controls and keeps the value. GetSettings starts from that value and overwrites the
 * fields the controls edit.
 */
using System;
using System.Windows.Forms;
using renritia.Modules.AuthModule.Model.Settings;

namespace renritia.Modules.AuthModule.ViewModel.Settings
{
    /// <summary>
    /// Connection page of the Options window. GetSettings returns a changed copy of the settings
    /// last set, so the fields the page does not show (Account) are kept.
    /// </summary>
    public partial class AuthSettingsPanel : UserControl
    {
        /// <summary>
        /// The defaults stand in until SetSettings is called, so GetSettings also works on a fresh
        /// panel.
        /// </summary>
        private mAuthSettings mSettings = mAuthSettings.getDefault();

        public AuthSettingsPanel()
        {
            InitializeComponent();
        }

        public void SetSettings(mAuthSettings inSettings)
        {
            mSettings = inSettings;
            chbConnectOnStartUp.Checked = inSettings.IsConnectOnStartUp;
            chbCheckConnection.Checked = inSettings.IsCheckConnection;
            // Capped at the spinner's maximum, because the control rejects larger values; 7200
            // shows as 3600.
            nudCheckConnectionSecCount.Value = Math.Min(inSettings.CheckConnectionSecCount, nudCheckConnectionSecCount.Maximum);
            // Only the time of day is stored. Today's date carries it in the picker, and TimeOfDay
            // strips it again in GetSettings.
            dtpCheckConnectionFrom.Value = DateTime.Today + inSettings.CheckConnectionFrom;
            dtpCheckConnectionTill.Value = DateTime.Today + inSettings.CheckConnectionTill;
        }

        public mAuthSettings GetSettings()
        {
            mAuthSettings settings = mSettings.Clone();
            settings.IsConnectOnStartUp = chbConnectOnStartUp.Checked;
            settings.IsCheckConnection = chbCheckConnection.Checked;
            // The spinner's range of 10 to 3600 keeps the cast inside uint.
            settings.CheckConnectionSecCount = (uint)nudCheckConnectionSecCount.Value;
            settings.CheckConnectionFrom = dtpCheckConnectionFrom.Value.TimeOfDay;
            settings.CheckConnectionTill = dtpCheckConnectionTill.Value.TimeOfDay;
            return settings;
        }
    }
}
