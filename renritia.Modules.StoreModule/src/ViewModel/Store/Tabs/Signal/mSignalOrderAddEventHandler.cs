/*
 * Declares a handler signature taking a sender and mSignalOrderEventArgs, shaped like the delete
 * handler.
 */
using renritia.Modules.StoreModule.Model.Utilities;

namespace renritia.Modules.StoreModule.ViewModel.Store.Tabs.Signal
{
    public delegate void mSignalOrderAddEventHandler(object sender, mSignalOrderEventArgs args);
}
