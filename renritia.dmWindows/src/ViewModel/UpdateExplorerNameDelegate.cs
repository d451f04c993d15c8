/*
 * Callback type that takes a connection status and returns nothing.
 */
using renritia.Components.Connection;

namespace renritia.dmWindows.ViewModel
{
	public delegate void UpdateExplorerNameDelegate(ConnectionStatus inStatus);
}
