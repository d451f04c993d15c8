/*
 * Describes an order as read-only data: identifiers, contained items, dates, status, total sum
 * with its currency and payment method.
 */
using renritia.Components;
using renritia.Components.Order;
using renritia.Components.Payment;
using System;
using System.Collections.Generic;


namespace renritia.Interfaces.Order
{
    public interface IOrder
    {
        int                      ID           { get; }
        int                      CustomerID   { get; }
        /// <summary>
        /// Items use aOrderItemFactory, the type ICommunicationController.GetOrderItems also
        /// returns.
        /// </summary>
        List<aOrderItemFactory>  Items        { get; }
        DateTime                 AddDate      { get; }
        DateTime                 WorkDate     { get; }
        StatusType               OrderStatus  { get; }
        Double                   Sum          { get; }
        Currency                 Currency     { get; }
        dmPaymentMethod          PaymentMethod{ get; }
    }
}
