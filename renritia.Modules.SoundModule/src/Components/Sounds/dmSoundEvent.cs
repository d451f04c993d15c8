/*
 * Serializable int enumeration of event kinds; None is zero, Error is four.
 */
using System;

namespace renritia.Components.Sounds
{
    [Serializable]
    public enum dmSoundEvent : int
    {
        None,
        Connected,
        Disconnected,
        NewForecast,
        Error
    }
}
