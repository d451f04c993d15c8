namespace renritia.dmWindows.ViewModel.Settings
{
	partial class AddonsSettingsPanel
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblTradeTerminalPath = new System.Windows.Forms.Label();
			this.tbTradeTerminalPath = new System.Windows.Forms.TextBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.cbxLaunchTradeTerminalOnStart = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cbxLaunchTradeTerminalOnStart);
			this.groupBox1.Controls.Add(this.btnBrowse);
			this.groupBox1.Controls.Add(this.tbTradeTerminalPath);
			this.groupBox1.Controls.Add(this.lblTradeTerminalPath);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Text = "Trade terminal";
			// 
			// lblTradeTerminalPath
			// 
			this.lblTradeTerminalPath.Location = new System.Drawing.Point(16, 24);
			this.lblTradeTerminalPath.Size = new System.Drawing.Size(360, 20);
			this.lblTradeTerminalPath.Name = "lblTradeTerminalPath";
			this.lblTradeTerminalPath.Text = "Trade terminal program:";
			// 
			// tbTradeTerminalPath
			// 
			this.tbTradeTerminalPath.Location = new System.Drawing.Point(16, 46);
			this.tbTradeTerminalPath.Size = new System.Drawing.Size(280, 20);
			this.tbTradeTerminalPath.Name = "tbTradeTerminalPath";
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(302, 44);
			this.btnBrowse.Size = new System.Drawing.Size(75, 24);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Text = "Browse...";
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// cbxLaunchTradeTerminalOnStart
			// 
			this.cbxLaunchTradeTerminalOnStart.Location = new System.Drawing.Point(16, 76);
			this.cbxLaunchTradeTerminalOnStart.Size = new System.Drawing.Size(360, 24);
			this.cbxLaunchTradeTerminalOnStart.Name = "cbxLaunchTradeTerminalOnStart";
			this.cbxLaunchTradeTerminalOnStart.Text = "Start the trade terminal with the program";
			// 
			// AddonsSettingsPanel
			// 
			this.Controls.Add(this.groupBox1);
			this.Name = "AddonsSettingsPanel";
			this.Size = new System.Drawing.Size(400, 240);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblTradeTerminalPath;
		private System.Windows.Forms.TextBox tbTradeTerminalPath;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.CheckBox cbxLaunchTradeTerminalOnStart;
	}
}
