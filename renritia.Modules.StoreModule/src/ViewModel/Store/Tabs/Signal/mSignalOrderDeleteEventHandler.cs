/*
 * Declares a handler signature taking a sender and mSignalOrderEventArgs, shaped like the add
 * handler.
 */
using renritia.Modules.StoreModule.Model.Utilities;

namespace renritia.Modules.StoreModule.ViewModel.Store.Tabs.Signal
{
    public delegate void mSignalOrderDeleteEventHandler(object sender, mSignalOrderEventArgs args);
}
