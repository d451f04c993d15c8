/*
 * Declares a parameterless void delegate type; handlers bound to it receive no arguments
 * describing what changed.
 */
using renritia.Components;
using renritia.Components.Sounds;
using renritia.Controllers;
using renritia.Interfaces;
using renritia.Modules.SoundModule.Model.Settings;
using renritia.Modules.SoundModule.ViewModel.Settings;
using System.Media;

namespace renritia.Modules.SoundModule.Controllers
{
    public delegate void SoundSettingsChangedEventHandger();
}
