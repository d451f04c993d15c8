using renritia.VisualStyles.Themes;

namespace renritia.dmWindows.Model.Interfaces
{
	/// <summary>
	/// The main window as the theme handler sees it.
	/// </summary>
	public interface IdmMainWindow
	{
		void applyTheme(aWindowTheme inTheme);
	}
}
