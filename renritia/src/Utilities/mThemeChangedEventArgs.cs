/*
 * Event arguments carrying the aWindowTheme involved in a theme change; the theme stays null until
 * the setter assigns it.
 */
using System;

using renritia.VisualStyles.Themes;

namespace renritia.Utilities
{
	public class mThemeChangedEventArgs:EventArgs
	{
		private aWindowTheme mWindowTheme;

		public mThemeChangedEventArgs()
		{}

		public aWindowTheme WindowTheme
		{
			get
			{return this.mWindowTheme;}
			set
			{this.mWindowTheme=value;}
		}
	}
}
