/*
 * Factory base: each subclass builds and returns its standard aWindowTheme.
 */
namespace renritia.VisualStyles.Themes
{
	public abstract class aWindowThemeCreator
	{
		public abstract aWindowTheme CreateStandardTheme();
	}
}
