/*
 * Holds four serializable on/off options for the main window and start-up behavior, and supplies a
 * default instance and a shallow copy.
 */
using System;

namespace renritia.Modules.AuthModule.Model.Settings
{
	/// <summary>
	/// Class for storing the settings.
	/// </summary>
    [Serializable]
	public class mMainSettings : renritia.Components.Settings.mSettings 
    {
        //Methods

		public mMainSettings() 
		{
		}

		public mMainSettings Clone()
		{
			// With only bool properties declared here, the shallow copy shares no mutable state
			// with the source.
			return (mMainSettings)this.MemberwiseClone();
		}

		public static mMainSettings getDefault() 
		{
			mMainSettings mSettings = new mMainSettings();

			// Saving these defaults through WindowController.MainSettings removes the Run registry
			// value, because launching with Windows is off.
			mSettings.IsLaunchOnWindowsStart = false;
			mSettings.IsMinimizeOnClose = false;
			mSettings.IsShowNotifyIcon = true;
			mSettings.IsSeveralApplicationRun = false;

			return mSettings;
		}

        //Properties

        public bool IsLaunchOnWindowsStart { get; set; }
        public bool IsMinimizeOnClose { get; set; }
        public bool IsShowNotifyIcon { get; set; }
        public bool IsSeveralApplicationRun { get; set; }
    }
}
