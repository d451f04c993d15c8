// Stand-in for the feedReader RSS library (not available from any registry).
// Written for this project from its callers in renritia.Modules.FeedModule.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

namespace feedReader.Components
{
    /// <summary>Reads the items of an RSS 2.0 document (rss/channel/item).</summary>
    internal static class RssChannelParser
    {
        static readonly string[] _dateFormats =
        {
            "d MMM yyyy HH:mm:ss", "d MMM yyyy HH:mm", "d MMM yy HH:mm:ss", "d MMM yy HH:mm"
        };

        /// <summary>An http, https, ftp or file URL as given; anything else is a local path.</summary>
        internal static Uri ToUri(string url)
        {
            Uri uri;
            if (Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps
                    || uri.Scheme == Uri.UriSchemeFtp || uri.Scheme == Uri.UriSchemeFile))
            {
                return uri;
            }
            return new Uri(Path.GetFullPath(url));
        }

        internal static List<RssItem> Parse(byte[] content)
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Ignore;
            settings.XmlResolver = null;

            XmlDocument document = new XmlDocument();
            using (XmlReader reader = XmlReader.Create(new MemoryStream(content), settings))
            {
                document.Load(reader);
            }

            if (document.DocumentElement == null || document.DocumentElement.Name != "rss")
            {
                throw new FormatException("The source is not an RSS 2.0 document.");
            }

            List<RssItem> items = new List<RssItem>();
            DateTime firstSeen = WholeSeconds(DateTime.Now);

            foreach (XmlNode node in document.SelectNodes("/rss/channel/item"))
            {
                DateTime date;
                if (!TryParseDate(ChildText(node, "pubDate"), out date))
                {
                    // Without a date the item keeps the time it was first read.
                    date = firstSeen;
                }

                items.Add(new RssItem(
                    ChildText(node, "title").Trim(),
                    date,
                    ChildText(node, "description"),
                    ChildText(node, "link").Trim()));
            }

            return items;
        }

        static string ChildText(XmlNode node, string name)
        {
            XmlNode child = node.SelectSingleNode(name);
            return child == null ? string.Empty : child.InnerText;
        }

        /// <summary>RFC 822 dates ("Tue, 10 Jun 2003 04:00:00 GMT"), else any form DateTimeOffset knows; gives local time.</summary>
        static bool TryParseDate(string text, out DateTime local)
        {
            local = DateTime.MinValue;
            text = text.Trim();
            if (text.Length == 0)
            {
                return false;
            }

            string rest = text.Substring(text.IndexOf(',') + 1);
            string[] parts = rest.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            DateTime stamp;
            TimeSpan offset;

            if (parts.Length >= 4
                && DateTime.TryParseExact(string.Join(" ", parts, 0, 4), _dateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out stamp)
                && TryParseZone(parts.Length > 4 ? parts[4] : "GMT", out offset))
            {
                local = WholeSeconds(new DateTimeOffset(stamp, offset).LocalDateTime);
                return true;
            }

            DateTimeOffset parsed;
            if (DateTimeOffset.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out parsed))
            {
                local = WholeSeconds(parsed.LocalDateTime);
                return true;
            }

            return false;
        }

        static bool TryParseZone(string zone, out TimeSpan offset)
        {
            switch (zone.ToUpperInvariant())
            {
                case "GMT": case "UT": case "UTC": case "Z": offset = TimeSpan.Zero; return true;
                case "EST": offset = TimeSpan.FromHours(-5); return true;
                case "EDT": offset = TimeSpan.FromHours(-4); return true;
                case "CST": offset = TimeSpan.FromHours(-6); return true;
                case "CDT": offset = TimeSpan.FromHours(-5); return true;
                case "MST": offset = TimeSpan.FromHours(-7); return true;
                case "MDT": offset = TimeSpan.FromHours(-6); return true;
                case "PST": offset = TimeSpan.FromHours(-8); return true;
                case "PDT": offset = TimeSpan.FromHours(-7); return true;
            }

            // +hhmm, -hhmm, +hh:mm, -hh:mm
            string digits = zone.Replace(":", string.Empty);
            int value;
            if (digits.Length == 5 && (digits[0] == '+' || digits[0] == '-')
                && int.TryParse(digits.Substring(1), NumberStyles.None, CultureInfo.InvariantCulture, out value))
            {
                offset = new TimeSpan(value / 100, value % 100, 0);
                if (digits[0] == '-')
                {
                    offset = offset.Negate();
                }
                return true;
            }

            offset = TimeSpan.Zero;
            return false;
        }

        static DateTime WholeSeconds(DateTime time)
        {
            return new DateTime(time.Ticks - time.Ticks % TimeSpan.TicksPerSecond, time.Kind);
        }
    }
}
