/*
 * Declares a handler that takes a sender and an mNewAccountCreatingEventArgs instance.
 */
using renritia.Utilities;

namespace renritia.Modules.AuthModule.ViewModel
{
    public delegate void AccountOpeningEventHandler(object sender, mNewAccountCreatingEventArgs args);
}
