/*
 * Two-value enum, None or Show; None is zero and so the default.
 */
namespace renritia.Controls
{
	public enum NodeAction {None, Show};
}
