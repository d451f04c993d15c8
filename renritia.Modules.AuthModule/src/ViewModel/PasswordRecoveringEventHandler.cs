/*
 * Declares a handler that takes a sender and an mPasswordRecoveringEventArgs instance.
 */
using renritia.Utilities;

namespace renritia.Modules.AuthModule.ViewModel
{
    public delegate void PasswordRecoveringEventHandler(object sender, mPasswordRecoveringEventArgs args);
}
