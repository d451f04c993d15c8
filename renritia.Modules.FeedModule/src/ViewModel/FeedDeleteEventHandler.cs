using renritia.Modules.FeedModule.Model.Utilities;

namespace renritia.Modules.FeedModule.ViewModel
{
    /// <summary>
    /// Raised by frmFeedManage with the address of the feed to delete.
    /// </summary>
    public delegate void FeedDeleteEventHandler(object sender, mFeedDeleteEventArgs args);
}
