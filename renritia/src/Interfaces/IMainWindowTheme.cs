/*
 * Extends the basic window theme with read-only tool-window colours and a header image, each
 * colour paired with a '2' variant.
 */
using System.Drawing;

namespace renritia.Interfaces
{
	public interface IMainWindowTheme:IWindowTheme
	{
		Color ToolWindowHeadColor{get;}
		Color ToolWindowBodyColor{get;}
		Color ToolWindowHeadColor2{get;}
		Color ToolWindowBodyColor2{get;}
		Color ToolButtonsColor{get;}
		Image ToolHeaderBackgroundImage{get;}
	}
}
