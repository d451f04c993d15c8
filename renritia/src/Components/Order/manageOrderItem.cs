/*
 * Order item type with no members beyond the inherited amount and description.
 */
using System;

namespace renritia.Components.Order
{
    [Serializable]
    public class manageOrderItem : aOrderItemFactory
    {
        public manageOrderItem()
        { }
    }
}
