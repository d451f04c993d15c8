using System.Windows.Forms;

namespace renritia.Controls
{
	/// <summary>
	/// Tag of a tree node or menu item: what to do with it, and the form it shows.
	/// </summary>
	public class NodeInfo
	{
		public NodeInfo() : this(NodeAction.None) { }

		public NodeInfo(NodeAction inNodeAction)
		{
			NodeAction = inNodeAction;
		}

		public NodeAction NodeAction { get; set; }
		public Form Form { get; set; }
	}
}
