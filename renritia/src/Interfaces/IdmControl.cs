/*
 * Lets a control restyle itself from a given aWindowTheme.
 */
using renritia.VisualStyles.Themes;

namespace renritia.Interfaces
{
	public interface IdmControl
	{
		void applyTheme(aWindowTheme inTheme);
	}
}
