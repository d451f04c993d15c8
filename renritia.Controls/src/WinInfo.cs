using System;
using System.Windows.Forms;

namespace renritia.Controls
{
	public class WinInfo
	{
		private bool modified;

		/// <summary>Node in TreeListView</summary>
		public TreeNode		TreeNode{get;set;}

		public Panel		TabPanel{get;set;}	// tab (all tab types)

		/// <summary>TRUE if not persisted - data not persisted = modified</summary>
		public Boolean		Modified 
		{	
			get {return modified;}
			set 
			{
				// Only real transitions raise ModifiedChanged, so setting the same value twice
				// fires nothing.
				if (modified!=value)
				{
					modified = value;
					if (ModifiedChanged!=null)
						ModifiedChanged(this,null);
				}
			}
		}
		/// <summary>
		/// Strips trailing stars from the panel text, e.g. "Doc**" gives "Doc"; without a panel the
		/// title is empty.
		/// </summary>
		public string Title { get { return TabPanel!=null ? TabPanel.Text.TrimEnd('*') : ""; } }

		public event EventHandler ModifiedChanged;
		public WinInfo()
		{
			modified		= false;
			TreeNode		= null;
			TabPanel		= null;
			ModifiedChanged	= null;
		}
	}
}
