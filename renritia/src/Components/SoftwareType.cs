/*
 * Two software kinds numbered 0 and 1; renritia is the default value.
 */
namespace renritia.Components
{
    public enum SoftwareType
    {
        renritia = 0,
        gt = 1
    }
}
