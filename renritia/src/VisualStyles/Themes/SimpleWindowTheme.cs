/*
 * Minimal concrete theme that forwards its fifteen arguments, in the same order, to aWindowTheme
 * and adds nothing.
 */
using System.Windows.Forms;
using System.Drawing;

using renritia.Interfaces;
using renritia.Controllers;

namespace renritia.VisualStyles.Themes
{
	public class SimpleWindowTheme:aWindowTheme
	{
		/// <summary>
		/// Unlike MainWindowTheme it does not implement IMainWindowTheme, so a cast to that
		/// interface does not succeed and no tool-window colours come from it.
		/// </summary>
		public SimpleWindowTheme
		(
			Color inMainMenuColor,
			Color inMainMenuColor2,
			Color inToolStripLineColor,
			Color inToolStripLineColor2,
			Color inStatusLineColor,
			Color inStatusLineColor2,
			Color inBodyColor,
			Color inBodyColor2,
			Color inChartBorderColor,	
			Color inCheckedColor,	
			Color inUncheckedColor,
			Color inMoveColor,		
			Image inMenuBackgroundImage,
			Image inToolMenuBackgroundImage,
			Image inAuthWindowBackgroundImage
		):
		    base
		(
			inMainMenuColor,
			inMainMenuColor2,
			inToolStripLineColor,
			inToolStripLineColor2,
			inStatusLineColor,
			inStatusLineColor2,
			inBodyColor,
			inBodyColor2,
			inChartBorderColor,	
			inCheckedColor,	
			inUncheckedColor,
			inMoveColor,		
			inMenuBackgroundImage,
			inToolMenuBackgroundImage,
			inAuthWindowBackgroundImage
		)
		{
		}
	}
}
