/*
 * Three chart quality levels numbered 0 to 2, with High as the default value.
 */
namespace renritia.Components
{
    public enum ChartQuolity
    {
        High = 0, 
        Middle = 1,
        Low = 2
    }
}
