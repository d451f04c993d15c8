/*
 * Serializable time zone with an ID, a standard name and an offset from UTC. The offset is stored
 * once as a TimeSpan and exposed as UTCTime for code and as XMLUTCTime for XML. Comparison and
 * equality look only at the offset.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace renritia.Components.Time
{
    [Serializable]
    public class dmTimeZone : IEquatable<Object>, IComparable
    {
        private TimeSpan _UTCTime;

        /// <summary>
        /// With an hour of 0 the minutes keep their own sign, so 0 and -30 give -0:30.
        /// </summary>
        public dmTimeZone( int inID, int inHour, int inMinutes, string inStandardName )
        {
            ID = inID;
            StandardName = inStandardName;
            // The minutes take the hour's sign, so -4 and 30 give -4:30.
            UTCTime = new TimeSpan( inHour, inHour < 0 ? -inMinutes : inMinutes, 0 );
        }
        
        public int ID { get; set; }
        public string StandardName { get; set; }
        [XmlIgnore]
        public TimeSpan UTCTime
        {
            get { return _UTCTime; }
            set { _UTCTime = value; }
        }

        [XmlAttribute("UTCTime")]
        public string XMLUTCTime
        {
            // XmlConvert writes the offset as an ISO 8601 duration, such as -PT4H30M for -4:30,
            // and reads the same form back.
            get { return XmlConvert.ToString( _UTCTime ); }
            set { _UTCTime = XmlConvert.ToTimeSpan( value ); }
        }

        #region IComparable Members

        /// <summary>
        /// Null or any other type throws ArgumentException; it is not sorted first.
        /// </summary>
        public int CompareTo(Object obj)
        {
            dmTimeZone SecondTimeZone = obj as dmTimeZone;
            if (SecondTimeZone != null)
                return UTCTime.CompareTo(SecondTimeZone.UTCTime);

            throw new ArgumentException("Object is not a dmTimeZone");
        }

        #endregion

        #region IEquatable<Object> Members

        /// <summary>
        /// Two zones with different IDs or names but the same offset are equal; null or another
        /// type throws instead of returning false.
        /// </summary>
        public bool Equals(Object other)
        {
            dmTimeZone tempTimeZone = other as dmTimeZone;
            if (tempTimeZone != null)
                return this.UTCTime == tempTimeZone.UTCTime;

            throw new ArgumentException("Object is not a dmTimeZone");
        }

        #endregion
    }
}
