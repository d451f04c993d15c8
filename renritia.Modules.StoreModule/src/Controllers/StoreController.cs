/*
 * Declares three callback signatures; two pass no data, and one hands handlers an
 * mOrderItemsCountChangedEventArgs.
 */
using renritia.Modules.StoreModule.Model.Utilities;

namespace renritia.Modules.StoreModule.Controllers
{
    public delegate void StoreSettingsChangedEventHandger();
    public delegate void OrderAddedEventHandler();
    public delegate void OrderItemsCountChangedEventHandler(mOrderItemsCountChangedEventArgs args);
}
