using System.Windows.Forms;

namespace renritia.dmWindows.Model.Interfaces
{
	/// <summary>
	/// Builds the main window of the shell.
	/// </summary>
	public interface IdmBuilder
	{
		Form MainWindowBuild();
	}
}
