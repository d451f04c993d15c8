using System;
using System.Windows.Forms;
using renritia.Components;
using renritia.Controllers;
using renritia.Utilities;

namespace renritia.dmWindows.ViewModel.Windows
{
	/// <summary>
	/// Asks for the program language at start. OK raises ApplyLanguageEvent with the chosen
	/// language and the "show at start" box, then closes.
	/// </summary>
	public partial class frmSelectLanguage : Form
	{
		public event ApplyLanguageEventHandler ApplyLanguageEvent;

		public frmSelectLanguage()
		{
			InitializeComponent();
			foreach (Language lang in DataController.getLanguages())
			{
				this.cbLanguage.Items.Add(lang);
			}
			this.cbLanguage.SelectedIndex = 0;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (ApplyLanguageEvent != null)
			{
				ApplyLanguageEventArgs args = new ApplyLanguageEventArgs();
				args.Language = (Language)this.cbLanguage.SelectedItem;
				args.IsShowSelectLanguage = this.cbxShowAtStart.Checked;
				ApplyLanguageEvent(this, args);
			}
			this.Close();
		}
	}
}
