/*
 * Serializable int-backed statistics periods from Weekly (0) to Yearly (3); stored numbers depend
 * on these values staying fixed.
 */
namespace renritia.Components
{
    [System.Serializable]
    public enum StatisticsFrequency: int
    {
        Weekly = 0,
        Monthly = 1,
        Quarterly = 2,
        Yearly = 3,
    }
}
