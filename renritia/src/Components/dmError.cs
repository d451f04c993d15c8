/*
 * Error codes numbered implicitly 0 to 6; NoError is 0 and so the default value.
 */
namespace renritia.Components
{
    public enum dmError
    {
        NoError,
        InternalError,
        ArgumentError,
        IncorrectUserError,
        NotEnoughMoneyError,
        NotContainStrategiesError,
        NotConnected
    }
}
