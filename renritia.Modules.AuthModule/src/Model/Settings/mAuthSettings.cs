/*
 * Holds the module's serializable settings: an account, a connect-on-startup flag, a
 * connection-check switch, a check interval in seconds and a daily time window. The interval
 * setter raises any value below a minimum up to that minimum. The two TimeSpan properties are
 * hidden from XmlSerializer, and string attributes converted with XmlConvert carry their values
 * instead.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

using renritia.Components.Settings;

namespace renritia.Modules.AuthModule.Model.Settings
{
    [Serializable()]
    public class mAuthSettings : mSettings
    {
        #region Fields

        private uint _CheckConnectionSecCount;
        private TimeSpan _CheckConnectionFrom;
        private TimeSpan _CheckConnectionTill;
        /// <summary>
        /// Lower bound for CheckConnectionSecCount. Only the setter applies this floor, so a
        /// freshly constructed object still holds 0 in _CheckConnectionSecCount until the setter
        /// runs.
        /// </summary>
        private uint _MinCheckConnectionSecCount = 10;
        #endregion

        public mAuthSettings()
        {
        }

        #region Methods

        /// <summary>
        /// Shallow copy. The fields declared in this class are value types or an immutable string,
        /// so the copy can be changed without touching the source.
        /// </summary>
        public mAuthSettings Clone()
        {
            return (mAuthSettings)MemberwiseClone();
        }

        public static mAuthSettings getDefault ()
        {
            mAuthSettings lAuthSettings = new mAuthSettings();
            lAuthSettings.Account = String.Empty;
            lAuthSettings.CheckConnectionSecCount = 10;
            lAuthSettings.CheckConnectionFrom = TimeSpan.Parse("00:00:01");
            lAuthSettings.CheckConnectionTill = TimeSpan.Parse("23:59:59");
            lAuthSettings.IsConnectOnStartUp = false;
            lAuthSettings.IsCheckConnection = true;
            return lAuthSettings;
        }
        #endregion

        #region Public Properties

        public String Account { get; set; }

        public Boolean IsConnectOnStartUp { get; set; }

        public UInt32 CheckConnectionSecCount
        {
            get { return _CheckConnectionSecCount; }
            set
            {
                // Example: setting 5 stores 10, and setting 30 stores 30. Both getDefault and XML
                // deserialization pass through this setter.
                if (value >= _MinCheckConnectionSecCount)
                    _CheckConnectionSecCount = value;
                else
                    _CheckConnectionSecCount = _MinCheckConnectionSecCount;
            }
        }

        public Boolean IsCheckConnection { get; set; }
        #endregion

        #region New Properties

        [XmlIgnore]
        public TimeSpan CheckConnectionFrom
        {
            get { return _CheckConnectionFrom; }
            set { _CheckConnectionFrom = value; }
        }

        [XmlAttribute("CheckConnectionFrom")]
        public string XMLCheckConnectionFrom
        {
            // XmlConvert writes the TimeSpan as an XML duration string, and the setter parses that
            // same format back.
            get { return XmlConvert.ToString(_CheckConnectionFrom); }
            set { _CheckConnectionFrom = XmlConvert.ToTimeSpan(value); }
        }

        [XmlIgnore]
        public TimeSpan CheckConnectionTill
        {
            get { return _CheckConnectionTill; }
            set { _CheckConnectionTill = value; }
        }

        [XmlAttribute("CheckConnectionTill")]
        public string XMLCheckConnectionTill
        {
            get { return XmlConvert.ToString(_CheckConnectionTill); }
            set { _CheckConnectionTill = XmlConvert.ToTimeSpan(value); }
        }
        #endregion
    }
}
