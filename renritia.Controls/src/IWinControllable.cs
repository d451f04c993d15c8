/*
 * Window contract: exposes a WinInfo record and persists the window's data through Save.
 */
using renritia.Controls;

namespace renritia.Controls
{
	public interface IWinControllable
	{
		WinInfo WinInfo{set;get;}

		void Save();
	}
}
