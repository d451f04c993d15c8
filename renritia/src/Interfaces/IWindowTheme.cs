/*
 * Read-only colours and menu background image every window theme supplies; each area has a base
 * colour and a '2' counterpart.
 */
using System.Windows.Forms;
using System.Drawing;

namespace renritia.Interfaces
{
	public interface IWindowTheme
	{
		Color MainMenuColor{get;}
		Color ToolStripLineColor{get;}
		Color StatusLineColor{get;}
		Color BodyColor{get;}
		Color MainMenuColor2{get;}
		Color ToolStripLineColor2{get;}
		Color StatusLineColor2{get;}
		Color BodyColor2{get;}
		Image MenuBackgroundImage{get;}
	}
}
