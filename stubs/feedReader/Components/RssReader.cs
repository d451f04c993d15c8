// Stand-in for the feedReader RSS library (not available from any registry).
// Written for this project from its callers in renritia.Modules.FeedModule.

using System;
using System.Collections.Generic;
using System.Net;
using feedReader.States.Filter;

namespace feedReader.Components
{
    /// <summary>One RSS source and the items read from it so far.</summary>
    public class RssReader
    {
        List<RssItem> _items;
        rssFilterState _filterState;

        public RssReader(string name, string url, rssFilterState filterState)
            : this(name, url, filterState, true, new List<RssItem>())
        {
        }

        internal RssReader(string name, string url, rssFilterState filterState, bool useGeneralSettings, List<RssItem> items)
        {
            Name = name ?? string.Empty;
            FeedUrl = url ?? string.Empty;
            _filterState = filterState ?? new rssFilterNoneState();
            UseGeneralSettings = useGeneralSettings;
            _items = items;
        }

        public string Name { get; }

        public string FeedUrl { get; }

        /// <summary>True when the source follows the filter of the general feed settings.</summary>
        public bool UseGeneralSettings { get; }

        /// <summary>
        /// The items kept so far. A merge replaces the list rather than changing it, so a caller
        /// that is going through the list on another thread is not disturbed.
        /// </summary>
        public List<RssItem> Items
        {
            get { return _items; }
        }

        internal rssFilterState FilterState
        {
            get { return _filterState; }
        }

        /// <summary>Sets the filter and drops the kept items it does not accept.</summary>
        public void ChangeFilterState(rssFilterState filterState)
        {
            _filterState = filterState ?? new rssFilterNoneState();
            _items = _items.FindAll(_filterState.Accepts);
        }

        /// <summary>Downloads and parses the source. Throws when it cannot be read.</summary>
        internal List<RssItem> Fetch()
        {
            using (WebClient client = new WebClient())
            {
                byte[] content = client.DownloadData(RssChannelParser.ToUri(FeedUrl));
                return RssChannelParser.Parse(content);
            }
        }

        /// <summary>Adds the accepted items not kept yet; returns true if any was added.</summary>
        internal bool Merge(List<RssItem> fetched)
        {
            List<RssItem> merged = new List<RssItem>(_items);

            foreach (RssItem item in fetched)
            {
                if (_filterState.Accepts(item) && !merged.Exists(kept => kept.IsSameNews(item)))
                {
                    merged.Add(item);
                }
            }

            if (merged.Count == _items.Count)
            {
                return false;
            }

            _items = merged;
            return true;
        }
    }
}
