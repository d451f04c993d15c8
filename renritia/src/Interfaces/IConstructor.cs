/*
 * Declares the handler shape for connection status changes: a sender plus
 * ConnectionStatusChangedEventArgs.
 */
using renritia.Components.Connection;
using renritia.Utilities;

namespace renritia.Interfaces
{
    public delegate void ConnectionStatusChangedEventHandler(object sender,ConnectionStatusChangedEventArgs args);
}
