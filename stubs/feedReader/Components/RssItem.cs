// Stand-in for the feedReader RSS library (not available from any registry).
// Written for this project from its callers in renritia.Modules.FeedModule.

using System;

namespace feedReader.Components
{
    /// <summary>
    /// One news item. A struct, because callers use default(RssItem) and read Description from a
    /// List.Find that found nothing; a stored item always has non-null strings.
    /// </summary>
    public struct RssItem
    {
        internal RssItem(string title, DateTime date, string description, string link)
        {
            Title = title ?? string.Empty;
            Date = date;
            Description = description ?? string.Empty;
            Link = link ?? string.Empty;
        }

        public string Title { get; }

        /// <summary>Local time, whole seconds (the news grid parses it back from its text form).</summary>
        public DateTime Date { get; }

        public string Description { get; }

        public string Link { get; }

        /// <summary>Same news: same title and link, or, when both are empty, the same description.</summary>
        internal bool IsSameNews(RssItem other)
        {
            if (Title != other.Title || Link != other.Link)
            {
                return false;
            }
            return Title.Length != 0 || Link.Length != 0 || Description == other.Description;
        }
    }
}
