/*
 * Handler type for ApplyLanguageEvent, which frmSelectLanguage raises with the chosen language.
 */
using renritia.Utilities;

namespace renritia.dmWindows.ViewModel.Windows
{
	public delegate void ApplyLanguageEventHandler(object sender, ApplyLanguageEventArgs args);
}
