/*
 * Four edit states numbered 0 to 3, with None as the default value.
 */
namespace renritia.Components
{
    public enum EditStatus
    {
        None = 0,
        Undone = 1,
        Edit = 2,
        Done = 3, 
    }
}
