/*
 * Builds a plain main window theme with SystemColors.Control for menu, strip, status and
 * tool-window colours and no images, as a new MainWindowTheme per call.
 */
using System.Drawing;

namespace renritia.VisualStyles.Themes
{
	public class standardMainWindowThemeCreator:aWindowThemeCreator
	{
		public standardMainWindowThemeCreator()
		{}

		public override aWindowTheme CreateStandardTheme()
		{
			// SystemColors.Control follows the operating system's colour scheme, so these colours
			// change with it rather than being fixed.
			Color mainMenuColor=SystemColors.Control;
			Color mainMenuColor2=mainMenuColor;
			Color toolStripLineColor=mainMenuColor;
			Color toolStripLineColor2=mainMenuColor;
			Color statusLineColor=mainMenuColor;
			Color statusLineColor2=mainMenuColor;
			Color bodyColor=Color.White;
			Color bodyColor2=Color.White;
			Color chartBorderColor=Color.Gray;
			Color checkedColor=Color.LightSteelBlue;
			Color uncheckedColor=Color.White;
			Color moveColor=Color.Lavender;
			Color toolWindowHeadColor=mainMenuColor;
			Color toolWindowHeadColor2=mainMenuColor;
			Color toolWindowBodyColor=mainMenuColor;
			Color toolWindowBodyColor2=mainMenuColor;
			Color toolButtonsColor=mainMenuColor;
			// All four images are null, so whatever reads them from this theme gets null.
			Image menuBackgroundImage=null;
			Image toolMenuBackgroundImage=null;
			Image toolHeaderBackgroundImage=null;
			Image authWindowBackgroundImage=null;

			// Every menu, strip and status variable equals SystemColors.Control, so the '2'
			// variables in the first six slots give the same values as the base ones.
			aWindowTheme tempTheme=new MainWindowTheme
			(
				mainMenuColor2,
				mainMenuColor2,
				toolStripLineColor2,
				toolStripLineColor2,
				statusLineColor2,
				statusLineColor2,
				bodyColor,
				bodyColor2,
				chartBorderColor,
				checkedColor,
				uncheckedColor,
				moveColor,
				menuBackgroundImage,
				toolMenuBackgroundImage,
				authWindowBackgroundImage,
				toolWindowHeadColor,
				toolWindowHeadColor2,
				toolWindowBodyColor,
				toolWindowBodyColor2,
				toolButtonsColor,
				toolHeaderBackgroundImage
				);

			return tempTheme;
		}
	}
}
