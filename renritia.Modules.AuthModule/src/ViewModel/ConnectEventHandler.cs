/*
 * Declares a handler that takes a sender and an mAuthEventArgs instance.
 */
using renritia.Utilities;

namespace renritia.Modules.AuthModule.ViewModel
{
    public delegate void ConnectEventHandler(object sender, mAuthEventArgs args);
}
