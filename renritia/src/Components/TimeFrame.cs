/*
 * Chart periods marked [Flags] but numbered 1 to 8 by bit combinations, so H1 (5) includes M1's
 * bit.
 */
using System;
namespace renritia.Components
{
    [Flags]
    public enum TimeFrame : int
    {
        M1 = 1 << 0, 
        M5 = 1 << 1,
        M15 = 1 << 0 | 1 << 1,
        M30 = 1 << 2, 
        H1 = 1 << 0 | 1 << 2,
        H4 = 1 << 1 | 1 << 2,
        D1 = 1 << 0 | 1 << 1 | 1 << 2,
        W1 = 1 << 3, 
    }
}
