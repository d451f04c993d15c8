/*
 * Holds the feed module's saved polling settings: the interval in seconds, an on/off flag, the
 * filter state and a daily time window. Any interval below ten seconds is raised to ten. The
 * window bounds live in TimeSpan fields that are reached in two ways. TimeSpan properties are left
 * out of XML, and string properties sharing the same fields are written as XML attributes in
 * XmlConvert's duration format. getDefault builds a filled-in instance, and Clone makes a shallow
 * copy.
 */
using System;
using feedReader;
using renritia.Components.Settings;
using System.Xml.Serialization;
using feedReader.States.Filter;
using System.Xml;

namespace renritia.Modules.FeedModule.Model.Settings
{
    /// <summary>
    /// Сохраняемые настройки Модуля.
    /// </summary>
    [Serializable]
    public class mFeedSettings:mSettings
    {
        #region Private Members

        uint _CheckNewsSecCount;
        /// <summary>
        /// Lowest interval in seconds that the CheckNewsSecCount setter allows.
        /// </summary>
        uint _MinCheckNewsSecCount = 10;
        TimeSpan _CheckNewsFrom;
        TimeSpan _CheckNewsTill;
        
        #endregion

        #region Constructor

        public mFeedSettings():base()
        {
        }

        #endregion

        #region Cloning
        public mFeedSettings Clone()
        {
            // Shallow copy: the original and the clone share the same FilterState object.
            return (mFeedSettings)this.MemberwiseClone();
        }

        public static mFeedSettings getDefault()
        {
            mFeedSettings Out = new mFeedSettings();
            // This goes through the setter, and 60 is kept because it is not below the 10-second
            // minimum.
            Out.CheckNewsSecCount = 60;
            Out.FilterState = new rssFilterNoneState();
            Out.CheckNewsFrom = TimeSpan.Parse("00:00:01");
            Out.CheckNewsTill = TimeSpan.Parse("23:59:59");
            Out.IsCheckNews = true;
            return Out;
        }
        #endregion
        /// <summary>
        /// Состояние фильтра сообщений о рассылках RSS.
        /// </summary>
        public rssFilterState FilterState { get; set; }

        /// <summary>
        /// Время опроса.
        /// </summary>
        public uint CheckNewsSecCount
        {
            get
            {
                return _CheckNewsSecCount;
            }

            set
            {
                // Example: assigning 5 or 0 stores 10, while assigning 10 or 60 stores the value
                // unchanged.
                if (value >= _MinCheckNewsSecCount)
                    _CheckNewsSecCount = value;
                else
                    _CheckNewsSecCount = _MinCheckNewsSecCount;
            }
        }

        /// <summary>
        /// Опрашивать на наличие новых сообщений , да\нет .
        /// </summary>
        public bool IsCheckNews { get; set; }

        /// <summary>
        /// Время начала опроса .
        /// </summary>
        [XmlIgnore()]
        public TimeSpan CheckNewsFrom
        {
            get
            {
                return _CheckNewsFrom;
            }
            set
            {
                _CheckNewsFrom = value;
            }
        }

        /// <summary>
        /// Время начала опроса.
        /// </summary>
        [XmlAttribute("CheckNewsFrom")]
        public String XMLCheckNewsFrom
        {
            get
            {
                // XmlConvert writes ISO 8601 durations, so one hour becomes PT1H rather than
                // 01:00:00.
                return  XmlConvert.ToString(_CheckNewsFrom);
             }
            set
            {
                // XmlConvert.ToTimeSpan throws on a string that is not in that duration format, so
                // deserialization fails.
                _CheckNewsFrom =  XmlConvert.ToTimeSpan(value);
            }
        }


        /// <summary>
        /// Время окончания опроса .
        /// </summary>
        [XmlIgnore()]
        public TimeSpan CheckNewsTill
        {
            get
            {
                return _CheckNewsTill;
            }
            set
            {
                _CheckNewsTill = value;
            }
        }

        /// <summary>
        /// Время окончания опроса.
        /// </summary>
        [XmlAttribute("CheckNewsTill")]
        public String XMLCheckNewsTill
        {
            get
            {
                return XmlConvert.ToString(_CheckNewsTill);
            }
            set
            {
                _CheckNewsTill = XmlConvert.ToTimeSpan(value);
            }
        }

    }
}
