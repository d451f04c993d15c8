/*
 * Declares handler delegates for application-wide message and bug events, each taking only its
 * args object.
 */
using renritia.Components;
using renritia.Utilities;

namespace renritia.Controllers
{
    public delegate void MessageEventHandler(mMessageEventArgs args);
    public delegate void BugsEventHandler(mBugsEventArgs args);
}
