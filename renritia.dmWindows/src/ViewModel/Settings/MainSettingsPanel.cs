/*
 * Shows the four general flags of an mMainSettings as check boxes. GetSettings reads the boxes
 * into a new object, and SetSettings writes an object's flags back into the boxes.
 */
using System;
using System.Windows.Forms;
using renritia.Controllers;
using renritia.Modules.AuthModule.Model.Settings;

namespace renritia.dmWindows.ViewModel.Settings
{
	public partial class MainSettingsPanel : UserControl
	{
		public MainSettingsPanel()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Builds a new settings object on each call from the check boxes.
		/// </summary>
		public mMainSettings GetSettings()
		{
			mMainSettings settings = new mMainSettings();
			settings.IsLaunchOnWindowsStart = this.cbxLaunchOnWindowsStart.Checked;
			settings.IsMinimizeOnClose = this.cbxMinimizeOnClose.Checked;
			settings.IsShowNotifyIcon = this.cbxShowNotifyIcon.Checked;
			settings.IsSeveralApplicationRun = this.cbxSeveralApplicationRun.Checked;
			return settings;
		}

		/// <summary>
		/// Exceptions, such as one from a null inSettings, go to NotifyBugs instead of the caller.
		/// Boxes set before the failing line keep their new state.
		/// </summary>
		public void SetSettings(mMainSettings inSettings)
		{
			try
			{
				this.cbxLaunchOnWindowsStart.Checked = inSettings.IsLaunchOnWindowsStart;
				this.cbxMinimizeOnClose.Checked = inSettings.IsMinimizeOnClose;
				this.cbxShowNotifyIcon.Checked = inSettings.IsShowNotifyIcon;
				this.cbxSeveralApplicationRun.Checked = inSettings.IsSeveralApplicationRun;
			}
			catch (Exception exc)
			{
				dmGlobalEventController.NotifyBugs(exc);
			}
		}
	}
}
