/*
 * Eight languages whose numeric values 0 to 7 don't follow declaration order; English is 0.
 */
namespace renritia.Components
{
    public enum Language
    {
        English = 0,
        Ukrainian = 7,
        Russian = 5,
        German = 3,
        French = 2,
        Spanish = 6,
        Chinese = 1,
        Polish = 4
    }
}
