/*
 * Five status values from None (0) through Paid (4); None is the default.
 */
namespace renritia.Components
{
    public enum StatusType
    {
        None = 0,

        Waited = 1,

        Worked = 2,

        Cancelled = 3,

        Paid = 4,
    }

}
