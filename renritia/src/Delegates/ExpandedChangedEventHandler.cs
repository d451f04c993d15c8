/*
 * Handler signature for expanded-state changes, reusing mControlVisibleEventArgs and its Visible
 * flag.
 */
using renritia.Utilities;

namespace renritia.Delegates
{
    public delegate void ExpandedChangedEventHandler(object sender, mControlVisibleEventArgs args);
}
