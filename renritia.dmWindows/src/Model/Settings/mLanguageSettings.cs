/*
 * Holds the language choice and whether to show the language form, stored as a serializable
 * settings object. It supplies a default instance and a shallow copy.
 */
using System;
using System.Xml.Serialization;

namespace renritia.dmWindows.Model.Settings
{
	/// <summary>
	/// Class for storing the language and language page settings.
	/// </summary>
    [Serializable]
    [XmlInclude(typeof(renritia.Components.Language))]
	public class mLanguageSettings : renritia.Components.Settings.mSettings 
    {
        //Methods

		public mLanguageSettings() {
		}

		public mLanguageSettings Clone() 
        {
			return (mLanguageSettings)this.MemberwiseClone();
		}

		/// <summary>
		/// Defaults show the language form and select English; WindowController falls back to these
		/// whenever loading fails.
		/// </summary>
		public static mLanguageSettings getDefault() 
        {
			mLanguageSettings mSettings = new mLanguageSettings();

			mSettings.IsShowLanguageForm = true;
			mSettings.Language = renritia.Components.Language.English;

            return mSettings;
		}

        //Properties

        public bool IsShowLanguageForm { get; set; }
		public renritia.Components.Language Language { get; set; }
    }
}
