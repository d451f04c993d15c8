using System.Collections.Generic;
using feedReader.Components;

namespace renritia.Modules.FeedModule.ViewModel
{
    /// <summary>
    /// Passes the feed sources whose items fill the news table.
    /// </summary>
    public delegate void FillNewsTableDelegate(List<RssReader> inRssReaderList);
}
