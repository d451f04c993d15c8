/*
 * Exposes a settable click callback that receives the click's EventArgs.
 */
using System;

namespace renritia.Interfaces
{
    public interface IMenuItem
    {
        Action<EventArgs> ClickAction { get; set; }
    }
}
