/*
 * Two lot sizing kinds: Fix as 0, the default, and Percent as 1.
 */
namespace renritia.Components
{
    public enum LotType
    {
        Fix = 0, 
        Percent = 1
    }
}
