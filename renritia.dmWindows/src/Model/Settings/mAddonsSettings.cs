/*
 * Holds the addons options as a serializable settings object with two properties, and supplies a
 * default instance and a shallow copy.
 */
using System;
using System.Xml.Serialization;

namespace renritia.dmWindows.Model.Settings
{
	/// <summary>
	/// Class for storing the addons settings.
	/// </summary>
    [Serializable]
	public class mAddonsSettings : renritia.Components.Settings.mSettings
    {
        //Methods

		public mAddonsSettings() {            
		}

		public mAddonsSettings Clone() 
        {
			// A shallow copy, yet it is still independent: the bool is copied by value and strings
			// cannot be changed in place.
			return (mAddonsSettings)this.MemberwiseClone();
		}

		public static mAddonsSettings getDefault() 
        {
			mAddonsSettings mSettings = new mAddonsSettings();

			// By default nothing is launched at start, and the terminal path is empty.
			mSettings.IsLaunchTradeTerminalOnStart = false;
			mSettings.TradeTerminalPath = String.Empty;

			return mSettings;
		}

        //Properties

        public bool IsLaunchTradeTerminalOnStart { get; set; }
        public String TradeTerminalPath { get; set; }
	}
}
