/*
 * Keeps one shared, lazily built list of time zone entries and answers lookups by numeric ID
 * against it. The first read of TimeZones creates the list, adds every entry, then sorts it once.
 * getTimeZone and getTimeZoneIndexList both go through that property, so either one can trigger
 * the build. Sort uses the default comparer of dmTimeZone, so the final order comes from how that
 * type compares itself, not from the order of the Add calls. The index that getTimeZoneIndexList
 * returns is a position in that sorted order.
 */
using System;
using System.Collections.Generic;


namespace renritia.Components.Time
{
    public static class dmTimeZoneInfo
    {
        /// <summary>
        /// Backing store for TimeZones. It stays null until the first read, then holds the same
        /// list instance from then on, so any change a caller makes to that list is seen by every
        /// later caller.
        /// </summary>
        private static System.Collections.Generic.List<renritia.Components.Time.dmTimeZone> _TimeZones;

        #region Get Methods

        /// <summary>
        /// Returns the first entry whose ID equals the argument. The IDs 1 through 97 each occur
        /// exactly once in the list, so a match is unique. An unknown ID such as 0 or 98 yields the
        /// default value of dmTimeZone from List.Find rather than an exception.
        /// </summary>
        public static dmTimeZone getTimeZone(int inTimeZoneID)
        {
            int id = inTimeZoneID;
            return TimeZones.Find(item => item.ID == id);
        }

        /// <summary>
        /// Finds the entry with the given ID and returns its position in the sorted list, which is
        /// not the ID: ID 1 is added first but ends up wherever the sort puts it. When no entry
        /// matches, Find hands IndexOf the default value, and the result is -1 unless that default
        /// value equals one of the entries.
        /// </summary>
        public static int getTimeZoneIndexList(int inTimeZoneID)
        {
            int id = inTimeZoneID;
            return TimeZones.IndexOf(TimeZones.Find(item => item.ID == id));
        }

        #endregion

        #region Properties

        /// <summary>
        /// Every read returns the shared list itself, not a copy, and the build below runs only
        /// while the backing field is null. A caller that adds, removes or re-sorts changes the
        /// contents and order that getTimeZone and getTimeZoneIndexList then use.
        /// </summary>
        public static List<dmTimeZone> TimeZones
        {
            get
            {
                if (_TimeZones == null)
                {
                    _TimeZones = new List<dmTimeZone>();

                    // Each entry gets an ID, a whole-hour offset, a further 0 or 30 value, and a
                    // display name; for example Caracas is (9, -4, 30) and Kathmandu is (24, 5,
                    // 30). Several entries share the same pair of offset numbers, such as the six
                    // with (1, 0), so an entry is told apart only by its ID.
                    _TimeZones.Add(new dmTimeZone(1, -12, 0, "Eniwetok, Kwajalein"));
                    _TimeZones.Add(new dmTimeZone(34, -11, 0, "Coordinated Universal Time-11"));
                    _TimeZones.Add(new dmTimeZone(2, -11, 0, "Midway Island"));
                    _TimeZones.Add(new dmTimeZone(35, -11, 0, "Samoa"));
                    _TimeZones.Add(new dmTimeZone(3, -10, 0, "Hawaii"));
                    _TimeZones.Add(new dmTimeZone(4, -9, 0, "Alaska"));
                    _TimeZones.Add(new dmTimeZone(36, -8, 0, "Baja California"));
                    _TimeZones.Add(new dmTimeZone(5, -8, 0, "Pacific Time (US & Canada)"));
                    _TimeZones.Add(new dmTimeZone(37, -7, 0, "Arizona"));
                    _TimeZones.Add(new dmTimeZone(38, -7, 0, "Chihuahua, La Paz, Mazatlan"));
                    _TimeZones.Add(new dmTimeZone(6, -7, 0, "Mountain Time (US & Canada)"));
                    _TimeZones.Add(new dmTimeZone(39, -6, 0, "Central America"));
                    _TimeZones.Add(new dmTimeZone(7, -6, 0, "Central Time (US & Canada)"));
                    _TimeZones.Add(new dmTimeZone(40, -6, 0, "Guadalajara, Mexico City, Monterrey"));
                    _TimeZones.Add(new dmTimeZone(41, -6, 0, "Saskatchewan"));
                    _TimeZones.Add(new dmTimeZone(42, -5, 0, "Bogota, Lima, Quito"));
                    _TimeZones.Add(new dmTimeZone(8, -5, 0, "Eastern Time (US & Canada)"));
                    _TimeZones.Add(new dmTimeZone(43, -5, 0, "Indiana (East)"));
                    _TimeZones.Add(new dmTimeZone(9, -4, 30, "Caracas"));
                    _TimeZones.Add(new dmTimeZone(44, -4, 0, "Asuncion"));
                    _TimeZones.Add(new dmTimeZone(10, -4, 0, "Atlantic Time (Canada)"));
                    _TimeZones.Add(new dmTimeZone(45, -4, 0, "Cuiaba"));
                    _TimeZones.Add(new dmTimeZone(46, -4, 0, "Georgetown, La Paz, Manaus, San Juan"));
                    _TimeZones.Add(new dmTimeZone(47, -4, 0, "Santiago"));
                    _TimeZones.Add(new dmTimeZone(11, -3, 30, "Newfoundland"));
                    _TimeZones.Add(new dmTimeZone(12, -3, 0, "Brasilia"));
                    _TimeZones.Add(new dmTimeZone(48, -3, 0, "Buenos Aires"));
                    _TimeZones.Add(new dmTimeZone(49, -3, 0, "Cayenne, Fortaleza"));
                    _TimeZones.Add(new dmTimeZone(50, -3, 0, "Greenland"));
                    _TimeZones.Add(new dmTimeZone(51, -3, 0, "Montevideo"));
                    _TimeZones.Add(new dmTimeZone(52, -2, 0, "Coordinated Universal Time-02"));
                    _TimeZones.Add(new dmTimeZone(13, -2, 0, "Mid-Atlantic"));
                    _TimeZones.Add(new dmTimeZone(14, -1, 0, "Azores"));
                    _TimeZones.Add(new dmTimeZone(53, -1, 0, "Cape Verde Is."));
                    _TimeZones.Add(new dmTimeZone(54, 0, 0, "Casablanca"));
                    _TimeZones.Add(new dmTimeZone(55, 0, 0, "Coordinated Universal Time"));
                    _TimeZones.Add(new dmTimeZone(15, 0, 0, "Dublin, Edinburgh, Lisbon, London"));
                    _TimeZones.Add(new dmTimeZone(56, 0, 0, "Monrovia, Reykjavik"));
                    _TimeZones.Add(new dmTimeZone(16, 1, 0, "Amsterdam, Berlin, Bern, Rome, Stockholm, Vienna"));
                    _TimeZones.Add(new dmTimeZone(57, 1, 0, "Belgrade, Bratislava, Budapest, Ljubljana, Prague"));
                    _TimeZones.Add(new dmTimeZone(58, 1, 0, "Brussels, Copenhagen, Madrid, Paris"));
                    _TimeZones.Add(new dmTimeZone(59, 1, 0, "Sarajevo, Skopje, Warsaw, Zagreb"));
                    _TimeZones.Add(new dmTimeZone(60, 1, 0, "West Central Africa"));
                    _TimeZones.Add(new dmTimeZone(61, 1, 0, "Windhoek"));
                    _TimeZones.Add(new dmTimeZone(62, 2, 0, "Amman"));
                    _TimeZones.Add(new dmTimeZone(64, 2, 0, "Beirut"));
                    _TimeZones.Add(new dmTimeZone(65, 2, 0, "Cairo"));
                    _TimeZones.Add(new dmTimeZone(66, 2, 0, "Damascus"));
                    _TimeZones.Add(new dmTimeZone(67, 2, 0, "Harare, Pretoria"));
                    _TimeZones.Add(new dmTimeZone(68, 2, 0, "Helsinki, Kyiv, Riga, Sofia, Tallinn, Vilnius"));
                    _TimeZones.Add(new dmTimeZone(63, 2, 0, "Istanbul"));
                    _TimeZones.Add(new dmTimeZone(17, 2, 0, "Jerusalem"));
                    _TimeZones.Add(new dmTimeZone(69, 2, 0, "Minsk"));
                    _TimeZones.Add(new dmTimeZone(71, 3, 0, "Baghdad"));
                    _TimeZones.Add(new dmTimeZone(70, 3, 0, "Kuwait, Riyadh"));
                    _TimeZones.Add(new dmTimeZone(72, 3, 0, "Nairobi"));
                    _TimeZones.Add(new dmTimeZone(19, 3, 30, "Tehran"));
                    _TimeZones.Add(new dmTimeZone(20, 4, 0, "Abu Dhabi, Muscat"));
                    _TimeZones.Add(new dmTimeZone(73, 4, 0, "Baku"));
                    _TimeZones.Add(new dmTimeZone(18, 4, 0, "Moscow, St. Petersburg, Volgograd"));
                    _TimeZones.Add(new dmTimeZone(74, 4, 0, "Port Louis"));
                    _TimeZones.Add(new dmTimeZone(75, 4, 0, "Tbilisi"));
                    _TimeZones.Add(new dmTimeZone(76, 4, 0, "Yerevan"));
                    _TimeZones.Add(new dmTimeZone(21, 4, 30, "Kabul"));
                    _TimeZones.Add(new dmTimeZone(22, 5, 0, "Ekaterinburg"));
                    _TimeZones.Add(new dmTimeZone(77, 5, 0, "Islamabad, Karachi"));
                    _TimeZones.Add(new dmTimeZone(78, 5, 0, "Tashkent"));
                    _TimeZones.Add(new dmTimeZone(23, 5, 30, "Chennai, Kolkata, Mumbai, New Delhi"));
                    _TimeZones.Add(new dmTimeZone(79, 5, 30, "Sri Jayawardenepura"));
                    _TimeZones.Add(new dmTimeZone(24, 5, 30, "Kathmandu"));
                    _TimeZones.Add(new dmTimeZone(80, 6, 0, "Almaty"));
                    _TimeZones.Add(new dmTimeZone(25, 6, 0, "Dhaka"));
                    _TimeZones.Add(new dmTimeZone(81, 6, 0, "Novosibirsk"));
                    _TimeZones.Add(new dmTimeZone(26, 6, 30, "Yangon (Rangoon)"));
                    _TimeZones.Add(new dmTimeZone(27, 7, 0, "Bangkok, Hanoi, Jakarta"));
                    _TimeZones.Add(new dmTimeZone(82, 7, 0, "Krasnoyarsk"));
                    _TimeZones.Add(new dmTimeZone(28, 8, 0, "Beijing, Chongqing, Hong Kong, Urumqi"));
                    _TimeZones.Add(new dmTimeZone(83, 8, 0, "Irkutsk"));
                    _TimeZones.Add(new dmTimeZone(84, 8, 0, "Kuala Lumpur, Singapore"));
                    _TimeZones.Add(new dmTimeZone(85, 8, 0, "Perth"));
                    _TimeZones.Add(new dmTimeZone(86, 8, 0, "Taipei"));
                    _TimeZones.Add(new dmTimeZone(87, 8, 0, "Ulaanbaatar"));
                    _TimeZones.Add(new dmTimeZone(29, 9, 0, "Osaka, Sapporo, Tokyo"));
                    _TimeZones.Add(new dmTimeZone(88, 9, 0, "Seoul"));
                    _TimeZones.Add(new dmTimeZone(89, 9, 0, "Yakutsk"));
                    _TimeZones.Add(new dmTimeZone(30, 9, 30, "Adelaide"));
                    _TimeZones.Add(new dmTimeZone(90, 9, 30, "Darwin"));
                    _TimeZones.Add(new dmTimeZone(91, 10, 0, "Brisbane"));
                    _TimeZones.Add(new dmTimeZone(31, 10, 0, "Canberra, Melbourne, Sydney"));
                    _TimeZones.Add(new dmTimeZone(92, 10, 0, "Guam, Port Moresby"));
                    _TimeZones.Add(new dmTimeZone(93, 10, 0, "Hobart"));
                    _TimeZones.Add(new dmTimeZone(94, 10, 0, "Vladivostok"));
                    _TimeZones.Add(new dmTimeZone(32, 11, 0, "Magadan, Solomon Is., New Caledonia"));
                    _TimeZones.Add(new dmTimeZone(33, 12, 0, "Auckland, Wellington"));
                    _TimeZones.Add(new dmTimeZone(95, 12, 0, "Coordinated Universal Time+12"));
                    _TimeZones.Add(new dmTimeZone(96, 12, 0, "Fiji"));
                    _TimeZones.Add(new dmTimeZone(97, 13, 0, "Nuku'alofa"));
                    // Sorts in place once the list is complete. List.Sort with no arguments uses
                    // Comparer<dmTimeZone>.Default, which needs dmTimeZone to supply a comparison
                    // and throws InvalidOperationException otherwise. The sort is unstable, so
                    // entries that compare equal may end up in any relative order.
                    _TimeZones.Sort();
                }
                return _TimeZones;
            }
        }
        #endregion
    }
}
