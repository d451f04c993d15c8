/*
 * Handler signature for checked-state changes, carrying a mControlVisibleEventArgs with one
 * Visible flag.
 */
using renritia.Utilities;

namespace renritia.Delegates
{
    public delegate void CheckedChangedEventHandler(object sender, mControlVisibleEventArgs args);
}
