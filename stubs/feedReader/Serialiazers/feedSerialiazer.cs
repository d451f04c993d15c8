// Stand-in for the feedReader RSS library (not available from any registry).
// Written for this project from its callers in renritia.Modules.FeedModule.

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using feedReader.Components;
using feedReader.States.Filter;

namespace feedReader.Serialiazers
{
    /// <summary>
    /// The feed file: plain XML, one &lt;reader&gt; per source with its filter state and its items.
    /// </summary>
    public static class feedSerialiazer
    {
        /// <summary>Extension of the feed file (feeds/feed.xml).</summary>
        public const string feedFileExtension = "xml";

        static readonly XmlSerializer _filterSerializer = new XmlSerializer(typeof(rssFilterState));

        internal static void Write(string path, Feed feed)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.Encoding = new UTF8Encoding(false);

            // Written next to the file first, so a failed write leaves the old file whole.
            string temporaryPath = path + ".tmp";

            using (XmlWriter writer = XmlWriter.Create(temporaryPath, settings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("feed");

                foreach (RssReader reader in feed.Items)
                {
                    writer.WriteStartElement("reader");
                    writer.WriteAttributeString("name", reader.Name);
                    writer.WriteAttributeString("url", reader.FeedUrl);
                    writer.WriteAttributeString("useGeneralSettings", XmlConvert.ToString(reader.UseGeneralSettings));
                    _filterSerializer.Serialize(writer, reader.FilterState);

                    foreach (RssItem item in reader.Items)
                    {
                        writer.WriteStartElement("item");
                        writer.WriteAttributeString("date", XmlConvert.ToString(item.Date, XmlDateTimeSerializationMode.RoundtripKind));
                        writer.WriteElementString("title", item.Title);
                        writer.WriteElementString("link", item.Link);
                        writer.WriteElementString("description", item.Description);
                        writer.WriteEndElement();
                    }

                    writer.WriteEndElement();
                }

                writer.WriteEndElement();
                writer.WriteEndDocument();
            }

            if (File.Exists(path))
            {
                File.Delete(path);
            }
            File.Move(temporaryPath, path);
        }

        internal static void Read(string path, Feed feed)
        {
            XmlDocument document = new XmlDocument();
            document.Load(path);

            foreach (XmlElement element in document.SelectNodes("/feed/reader"))
            {
                rssFilterState filterState = null;
                XmlNode filterNode = element.SelectSingleNode("rssFilterState");
                if (filterNode != null)
                {
                    filterState = (rssFilterState)_filterSerializer.Deserialize(new XmlNodeReader(filterNode));
                }

                List<RssItem> items = new List<RssItem>();
                foreach (XmlElement itemElement in element.SelectNodes("item"))
                {
                    items.Add(new RssItem(
                        Text(itemElement, "title"),
                        XmlConvert.ToDateTime(itemElement.GetAttribute("date"), XmlDateTimeSerializationMode.RoundtripKind),
                        Text(itemElement, "description"),
                        Text(itemElement, "link")));
                }

                string useGeneralSettings = element.GetAttribute("useGeneralSettings");
                feed.Items.Add(new RssReader(
                    element.GetAttribute("name"),
                    element.GetAttribute("url"),
                    filterState,
                    useGeneralSettings.Length == 0 || XmlConvert.ToBoolean(useGeneralSettings),
                    items));
            }
        }

        static string Text(XmlElement element, string name)
        {
            XmlNode child = element.SelectSingleNode(name);
            return child == null ? string.Empty : child.InnerText;
        }
    }
}
