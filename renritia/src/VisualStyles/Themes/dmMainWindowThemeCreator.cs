/*
 * Builds a main window theme from fixed colour values and four bitmaps read from Resources,
 * returning a MainWindowTheme typed as aWindowTheme. Every call creates a new theme object and
 * reads the bitmaps again.
 */
using System.Drawing;

using renritia.Controllers;
using renritia.Properties;

namespace renritia.VisualStyles.Themes
{
	/// <summary>
	/// Produces exactly the same colours and images as telromexMainWindowThemeCreator. The two must
	/// be edited together if they are meant to stay identical.
	/// </summary>
	public class dmMainWindowThemeCreator:aWindowThemeCreator
	{
		public dmMainWindowThemeCreator()
		{}

		public override aWindowTheme CreateStandardTheme()
		{
			// Colours given as three numbers go through
			// ComputerGraphicsController.getColorFromArgb; menu, tool strip and status line share
			// one triple for the base colour and another for the '2' colour.
			Color mainMenuColor=ComputerGraphicsController.getColorFromArgb(14,99,156);
			Color mainMenuColor2=ComputerGraphicsController.getColorFromArgb(100,150,200);
			Color toolStripLineColor=ComputerGraphicsController.getColorFromArgb(14,99,156);
			Color toolStripLineColor2=ComputerGraphicsController.getColorFromArgb(100,150,200);
			Color statusLineColor=ComputerGraphicsController.getColorFromArgb(14,99,156);
			Color statusLineColor2=ComputerGraphicsController.getColorFromArgb(100,150,200);
			Color bodyColor=Color.White;
			Color bodyColor2=Color.White;
			Color chartBorderColor=ComputerGraphicsController.getColorFromArgb(4,59,116);
			Color checkedColor=Color.LightSteelBlue;
			Color uncheckedColor=Color.White;
			Color moveColor=Color.Lavender;
			Color toolWindowHeadColor=ComputerGraphicsController.getColorFromArgb(252,217,0);
			Color toolWindowHeadColor2=ComputerGraphicsController.getColorFromArgb(242,170,0);
			// Both tool-window body colours use the same triple as mainMenuColor2.
			Color toolWindowBodyColor=ComputerGraphicsController.getColorFromArgb(100,150,200);
			Color toolWindowBodyColor2=ComputerGraphicsController.getColorFromArgb(100,150,200);
			Color toolButtonsColor=Color.DarkBlue;
			// Each Resources property calls ResourceManager.GetObject and casts the result to
			// Bitmap, so every access is a new lookup, and a name missing from the resources
			// yields null.
			Image menuBackgroundImage=Resources.menuheader;
			Image toolMenuBackgroundImage=Resources.menutool;
			Image toolHeaderBackgroundImage=Resources.toolheader;
			Image authWindowBackgroundImage=Resources.authWindowBackground;

			// Arguments follow MainWindowTheme's order: the fifteen base values, then head, head2,
			// body, body2, buttons colour and header image.
			aWindowTheme tempTheme=new MainWindowTheme
			(
				mainMenuColor,
				mainMenuColor2,
				toolStripLineColor,
				toolStripLineColor2,
				statusLineColor,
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
