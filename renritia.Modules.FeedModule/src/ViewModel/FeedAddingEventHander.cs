using renritia.Modules.FeedModule.Model.Utilities;

namespace renritia.Modules.FeedModule.ViewModel
{
    /// <summary>
    /// Raised by frmNewFeed with the name and address of the feed to add.
    /// </summary>
    public delegate void FeedAddingEventHander(object sender, mFeedAddingEventArgs args);
}
