/*
 * Declares three handler signatures that each take a sender plus arguments and differ only in the
 * argument type.
 */
using renritia.Utilities;

namespace renritia.Modules.StoreModule.ViewModel.Store
{
    public delegate void OrderAddingEventHandler(object sender, mCreateOrderEventArgs args);
    public delegate void PayForOrderEventHandler(object sender, mPayForOrderEventArgs args);
    public delegate void OrderEventHandler(object sender, mOrderEventArgs args);
}
