/*
 * Declares a callback that takes an mNewAccountCreatedEventArgs instance.
 */
using renritia.Modules.AuthModule.Model.Utilities;

namespace renritia.Modules.AuthModule.Controllers
{
    public delegate void AccountOpenedEventHandler (mNewAccountCreatedEventArgs args);
}
