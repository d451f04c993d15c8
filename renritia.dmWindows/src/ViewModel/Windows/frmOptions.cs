using System;
using System.Windows.Forms;

namespace renritia.dmWindows.ViewModel.Windows
{
	/// <summary>
	/// The options dialog: one page at a time, chosen by the page's node button. Showing it loads
	/// every page's settings; OK saves them all, Default puts the defaults into the panels.
	/// </summary>
	public partial class frmOptions : Form
	{
		public frmOptions()
		{
			InitializeComponent();
		}

		private void frmOptions_VisibleChanged(object sender, EventArgs e)
		{
			if (this.Visible)
			{
				this.TabControl.LoadSettings();
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			this.TabControl.SaveSettings();
			this.Close();
		}

		private void btnDefault_Click(object sender, EventArgs e)
		{
			this.TabControl.SetDefaultSettings();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
