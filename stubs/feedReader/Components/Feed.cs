// Stand-in for the feedReader RSS library (not available from any registry).
// Written for this project from its callers in renritia.Modules.FeedModule.

using System;
using System.Collections.Generic;
using System.IO;
using feedReader.Serialiazers;
using feedReader.Utilities;

namespace feedReader.Components
{
    /// <summary>The list of RSS sources, kept in one file.</summary>
    public class Feed
    {
        readonly List<RssReader> _items = new List<RssReader>();

        internal Feed()
        {
        }

        /// <summary>Raised by <see cref="Load"/> once the feed is set.</summary>
        public static event LoadedEventHandler LoadedEvent;

        /// <summary>Raised by <see cref="Add"/> and <see cref="Remove"/>.</summary>
        public event ChangedEventHandler ChangedEvent;

        /// <summary>Raised by <see cref="Save"/>.</summary>
        public event SavedEventHandler SavedEvent;

        /// <summary>The sources. Callers lock this list while they change it, so it is never replaced.</summary>
        public List<RssReader> Items
        {
            get { return _items; }
        }

        /// <summary>
        /// Reads the feed file into <paramref name="feed"/>. A missing path, file or empty file gives
        /// an empty feed; so does a file that cannot be read, which is reported as LoadError.
        /// </summary>
        public static void Load(string path, ref Feed feed)
        {
            rssError error = rssError.NoError;
            Feed loaded = new Feed();

            if (!string.IsNullOrEmpty(path) && File.Exists(path) && new FileInfo(path).Length != 0)
            {
                try
                {
                    feedSerialiazer.Read(path, loaded);
                }
                catch (Exception e)
                {
                    Report(string.Format("the feed file \"{0}\" could not be read: {1}", path, e.Message));
                    loaded = new Feed();
                    error = rssError.LoadError;
                }
            }

            feed = loaded;
            LoadedEvent?.Invoke(new rssLoadingEventArgs { RssError = error });
        }

        /// <summary>Writes the sources and their items; a failure is reported as SaveError.</summary>
        public void Save(string path)
        {
            rssError error = rssError.NoError;

            try
            {
                lock (_items)
                {
                    feedSerialiazer.Write(path, this);
                }
            }
            catch (Exception e)
            {
                Report(string.Format("the feed file \"{0}\" could not be written: {1}", path, e.Message));
                error = rssError.SaveError;
            }

            SavedEvent?.Invoke(this, new rssLoadingEventArgs { RssError = error });
        }

        /// <summary>
        /// Reads every source and merges the items not kept yet. A source that cannot be read is
        /// reported and skipped. Returns true when any new item was added.
        /// </summary>
        public bool Update()
        {
            RssReader[] readers;
            lock (_items)
            {
                readers = _items.ToArray();
            }

            bool anyNew = false;

            foreach (RssReader reader in readers)
            {
                List<RssItem> fetched;
                try
                {
                    fetched = reader.Fetch();
                }
                catch (Exception e)
                {
                    Report(string.Format("the source \"{0}\" ({1}) could not be read: {2}", reader.Name, reader.FeedUrl, e.Message));
                    continue;
                }

                lock (_items)
                {
                    anyNew |= reader.Merge(fetched);
                }
            }

            return anyNew;
        }

        public void Add(RssReader reader)
        {
            lock (_items)
            {
                _items.Add(reader);
            }
            ChangedEvent?.Invoke(this);
        }

        public void Remove(RssReader reader)
        {
            lock (_items)
            {
                _items.Remove(reader);
            }
            ChangedEvent?.Invoke(this);
        }

        /// <summary>The callers have no channel for these errors, so they go to the error output.</summary>
        static void Report(string message)
        {
            Console.Error.WriteLine("feedReader: " + message);
        }
    }
}
