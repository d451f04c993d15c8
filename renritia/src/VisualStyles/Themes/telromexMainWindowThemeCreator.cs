/*
 * Constructs a new MainWindowTheme per call from fixed colours and the menuheader, menutool,
 * toolheader and authWindowBackground bitmaps.
 */
using System.Drawing;

using renritia.Properties;
using renritia.Controllers;

namespace renritia.VisualStyles.Themes
{
	public class telromexMainWindowThemeCreator:aWindowThemeCreator
	{

		public telromexMainWindowThemeCreator()
		{}

		public override aWindowTheme CreateStandardTheme()
		{
			// Three-number colours go through ComputerGraphicsController.getColorFromArgb; the
			// base and '2' colours of menu, tool strip and status line share two triples.
			Color mainMenuColor=ComputerGraphicsController.getColorFromArgb(14,99,156);
			Color mainMenuColor2=ComputerGraphicsController.getColorFromArgb(100,150,200);
			Color toolStripLineColor=ComputerGraphicsController.getColorFromArgb(14,99,156);
			Color toolStripLineColor2=ComputerGraphicsController.getColorFromArgb(100,150,200);
			Color statusLineColor=ComputerGraphicsController.getColorFromArgb(14,99,156);
			Color statusLineColor2=ComputerGraphicsController.getColorFromArgb(100,150,200);
			Color bodyColor=Color.White;
			Color bodyColor2=Color.White;
			// The chart border uses its own triple, distinct from the menu colours.
			Color chartBorderColor=ComputerGraphicsController.getColorFromArgb(4,59,116);
			Color checkedColor=Color.LightSteelBlue;
			Color uncheckedColor=Color.White;
			Color moveColor=Color.Lavender;
			// The tool-window head pair uses two triples found nowhere else in the theme, while
			// both body colours reuse mainMenuColor2's triple.
			Color toolWindowHeadColor=ComputerGraphicsController.getColorFromArgb(252,217,0);
			Color toolWindowHeadColor2=ComputerGraphicsController.getColorFromArgb(242,170,0);
			Color toolWindowBodyColor=ComputerGraphicsController.getColorFromArgb(100,150,200);
			Color toolWindowBodyColor2=ComputerGraphicsController.getColorFromArgb(100,150,200);
			Color toolButtonsColor=Color.DarkBlue;
			// Bitmaps are fetched by name through ResourceManager.GetObject on each access; a
			// missing name yields null for that image.
			Image menuBackgroundImage=Resources.menuheader;
			Image toolMenuBackgroundImage=Resources.menutool;
			Image toolHeaderBackgroundImage=Resources.toolheader;
			Image authWindowBackgroundImage=Resources.authWindowBackground;

			// Positional arguments must follow MainWindowTheme's parameter order, since all
			// colours share one type and a swap compiles without error.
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
