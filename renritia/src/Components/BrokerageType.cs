/*
 * Three brokerage kinds with fixed numeric values 0 to 2; Fix is the default.
 */
namespace renritia.Components
{
    public enum BrokerageType
    {
        Fix = 0, 
        Percent = 1,
        Pips = 2
    }
}
