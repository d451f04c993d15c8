// Stand-in for the feedReader RSS library (not available from any registry).
// Written for this project from its callers in renritia.Modules.FeedModule.

using feedReader.Utilities;

namespace feedReader.Components
{
    /// <summary>Raised by <see cref="Feed.Add"/> and <see cref="Feed.Remove"/>.</summary>
    public delegate void ChangedEventHandler(object sender);

    /// <summary>Raised by <see cref="Feed.Save"/>; args.RssError tells whether the file was written.</summary>
    public delegate void SavedEventHandler(object sender, rssLoadingEventArgs args);

    /// <summary>Raised by <see cref="Feed.Load"/>; args.RssError tells whether the file was read.</summary>
    public delegate void LoadedEventHandler(rssLoadingEventArgs args);
}
