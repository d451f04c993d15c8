/*
 * Five duration choices: None is 0, then one, three, six and twelve months as 1 to 4.
 */
namespace renritia.Components
{
    public enum Duration
    {
        None = 0,
        Month_1 = 1,
        Month_3 = 2,
        Month_6 = 3,
        Month_12 = 4,
    }
}
