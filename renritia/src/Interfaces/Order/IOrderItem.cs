/*
 * Describes one order line: read-only sum, editable description.
 */
using System;


namespace renritia.Interfaces.Order
{
    public interface IOrderItem
    {
        Double   Sum          { get;   }
        String   Description  { get; set; }
    }
}
