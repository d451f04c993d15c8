/*
 * Holds the forecast module's user settings and makes them XML-serializable. Both TimeSpan values
 * are hidden from XmlSerializer and stored as string attributes in XmlConvert's duration form,
 * backed by the same fields. The check interval in seconds has a lower bound of 10, which its
 * setter enforces.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace renritia.Modules.ForecastModule.Model.Settings
{
    [Serializable()]
    public class mForecastSettings : renritia.Components.Settings.mSettings
    {
        private uint _CheckIndicesSecCount;
        /// <summary>
        /// Lower bound for the check interval; it is initialized with the instance, so it is
        /// already 10 when a deserializer or getDefault calls the setter.
        /// </summary>
        private uint _MinCheckIndicesSecCount = 10;

        private TimeSpan _CheckIndicesFrom;
        private TimeSpan _CheckIndicesTill;

        public bool IsEconomicCalendarOnTop { get; set; }
        public bool IsIndicesOnlineOnTop { get; set; }
        public uint TimeZone { get; set; }
        public uint CheckIndicesSecCount 
        { 
            get 
            { 
                return _CheckIndicesSecCount; 
            }
            set 
            {
                // Values below the minimum are raised to it: 5 stores 10, while 30 stays 30. A new
                // instance whose setter is never called still holds 0.
                if (value >= _MinCheckIndicesSecCount)
                {
                    _CheckIndicesSecCount = value;
                }
                else
                {

                    _CheckIndicesSecCount = _MinCheckIndicesSecCount;
                }
            }
        }
        public Boolean IsCheckIndices { get; set; }

        [XmlIgnore]
        public TimeSpan CheckIndicesFrom
        {
            get { return _CheckIndicesFrom; }
            set { _CheckIndicesFrom = value; }
        }
        [XmlAttribute("CheckIndicesFrom")]
        public string XMLCheckIndicesFrom
        {
            // Writes the duration form, for example one second becomes "PT1S" and 23:59:59 becomes
            // "PT23H59M59S"; the setter parses that form back into the shared field.
            get { return XmlConvert.ToString(_CheckIndicesFrom); }
            set { _CheckIndicesFrom = XmlConvert.ToTimeSpan(value); }
        }

        [XmlIgnore]
        public TimeSpan CheckIndicesTill
        {
            get { return _CheckIndicesTill; }
            set { _CheckIndicesTill = value; }
        }
        [XmlAttribute("CheckIndicesTill")]
        public string XMLCheckIndicesTill
        {
            get { return XmlConvert.ToString(_CheckIndicesTill); }
            set { _CheckIndicesTill = XmlConvert.ToTimeSpan(value); }
        }

        public mForecastSettings Clone()
        {
            // A shallow copy; the fields declared in this class are all value types, so the copy
            // does not share them with the original.
            return ((mForecastSettings)(this.MemberwiseClone()));
        }

        public static mForecastSettings getDefault()
        {
            // CheckIndicesSecCount of 30 is above the minimum and is kept unchanged; the check
            // window runs from one second after midnight to 23:59:59.
            return new mForecastSettings() { IsEconomicCalendarOnTop = true,
                                             IsIndicesOnlineOnTop = true,
                                             TimeZone = 17,
                                             CheckIndicesSecCount = 30,
                                             CheckIndicesFrom = TimeSpan.Parse("00:00:01"),
                                             CheckIndicesTill = TimeSpan.Parse("23:59:59"),
                                             IsCheckIndices = true
            
            };
        }
    }
}
