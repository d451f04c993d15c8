/*
 * Handler type for theme-change events, carrying the sender and an mThemeChangedEventArgs.
 */
using renritia.Utilities;

namespace renritia.dmWindows.ViewModel.Windows
{
	public delegate void ThemeChangedEventHandler(object sender, mThemeChangedEventArgs args);
}
