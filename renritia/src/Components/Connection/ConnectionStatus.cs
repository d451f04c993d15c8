/*
 * Four int-backed connection states; Disconnected is 0 and so the default value.
 */
namespace renritia.Components.Connection
{
    public enum ConnectionStatus : int
    {
        Disconnected = 0,

        Connected = 1,

        Unavailable = 2,

        Standby = 3
    }
}
