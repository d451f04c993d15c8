// Stand-in for the feedReader RSS library (not available from any registry).
// Written for this project from its callers in renritia.Modules.FeedModule.

using System;

namespace feedReader.Utilities
{
    /// <summary>Outcome of reading or writing the feed file.</summary>
    public enum rssError
    {
        NoError,
        LoadError,
        SaveError
    }

    /// <summary>Arguments of Feed.LoadedEvent and Feed.SavedEvent.</summary>
    public class rssLoadingEventArgs : EventArgs
    {
        public rssError RssError { get; set; }
    }
}
