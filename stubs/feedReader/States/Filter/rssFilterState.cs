// Stand-in for the feedReader RSS library (not available from any registry).
// Written for this project from its callers in renritia.Modules.FeedModule.

using System;
using System.Xml.Serialization;
using feedReader.Components;

namespace feedReader.States.Filter
{
    /// <summary>
    /// Decides which items a source keeps. Stored by XmlSerializer inside the module settings,
    /// so every state is listed in XmlInclude.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(rssFilterNoneState))]
    public abstract class rssFilterState
    {
        internal abstract bool Accepts(RssItem item);
    }

    /// <summary>No filtering: every item is kept.</summary>
    [Serializable]
    public class rssFilterNoneState : rssFilterState
    {
        internal override bool Accepts(RssItem item)
        {
            return true;
        }
    }
}
