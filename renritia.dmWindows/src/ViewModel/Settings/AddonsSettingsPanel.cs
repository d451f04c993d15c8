/*
 * Moves the trade-terminal settings between an mAddonsSettings object and the panel: a check box
 * for launching the terminal with the program, and a path box that the Browse button can fill from
 * a file dialog.
 */
using System;
using System.Windows.Forms;
using renritia.Controllers;
using renritia.dmWindows.Model.Settings;

namespace renritia.dmWindows.ViewModel.Settings
{
	public partial class AddonsSettingsPanel : UserControl
	{
		public AddonsSettingsPanel()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Builds a new settings object on each call from the check box and the path box.
		/// </summary>
		public mAddonsSettings GetSettings()
		{
			mAddonsSettings settings = new mAddonsSettings();
			settings.IsLaunchTradeTerminalOnStart = this.cbxLaunchTradeTerminalOnStart.Checked;
			settings.TradeTerminalPath = this.tbTradeTerminalPath.Text;
			return settings;
		}

		/// <summary>
		/// Any exception, such as one from a null inSettings, is handed to NotifyBugs and never
		/// reaches the caller.
		/// </summary>
		public void SetSettings(mAddonsSettings inSettings)
		{
			try
			{
				this.cbxLaunchTradeTerminalOnStart.Checked = inSettings.IsLaunchTradeTerminalOnStart;
				this.tbTradeTerminalPath.Text = inSettings.TradeTerminalPath;
			}
			catch (Exception exc)
			{
				dmGlobalEventController.NotifyBugs(exc);
			}
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				// On Cancel the path box keeps its old text.
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					this.tbTradeTerminalPath.Text = dialog.FileName;
				}
			}
		}
	}
}
