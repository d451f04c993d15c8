namespace renritia.dmWindows.ViewModel.Settings
{
	partial class MainSettingsPanel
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
			this.cbxLaunchOnWindowsStart = new System.Windows.Forms.CheckBox();
			this.cbxMinimizeOnClose = new System.Windows.Forms.CheckBox();
			this.cbxShowNotifyIcon = new System.Windows.Forms.CheckBox();
			this.cbxSeveralApplicationRun = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cbxSeveralApplicationRun);
			this.groupBox1.Controls.Add(this.cbxShowNotifyIcon);
			this.groupBox1.Controls.Add(this.cbxMinimizeOnClose);
			this.groupBox1.Controls.Add(this.cbxLaunchOnWindowsStart);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Text = "General";
			// 
			// cbxLaunchOnWindowsStart
			// 
			this.cbxLaunchOnWindowsStart.Location = new System.Drawing.Point(16, 24);
			this.cbxLaunchOnWindowsStart.Size = new System.Drawing.Size(360, 24);
			this.cbxLaunchOnWindowsStart.Name = "cbxLaunchOnWindowsStart";
			this.cbxLaunchOnWindowsStart.Text = "Launch when Windows starts";
			// 
			// cbxMinimizeOnClose
			// 
			this.cbxMinimizeOnClose.Location = new System.Drawing.Point(16, 52);
			this.cbxMinimizeOnClose.Size = new System.Drawing.Size(360, 24);
			this.cbxMinimizeOnClose.Name = "cbxMinimizeOnClose";
			this.cbxMinimizeOnClose.Text = "Minimize to the tray on close";
			// 
			// cbxShowNotifyIcon
			// 
			this.cbxShowNotifyIcon.Location = new System.Drawing.Point(16, 80);
			this.cbxShowNotifyIcon.Size = new System.Drawing.Size(360, 24);
			this.cbxShowNotifyIcon.Name = "cbxShowNotifyIcon";
			this.cbxShowNotifyIcon.Text = "Show the tray icon";
			// 
			// cbxSeveralApplicationRun
			// 
			this.cbxSeveralApplicationRun.Location = new System.Drawing.Point(16, 108);
			this.cbxSeveralApplicationRun.Size = new System.Drawing.Size(360, 24);
			this.cbxSeveralApplicationRun.Name = "cbxSeveralApplicationRun";
			this.cbxSeveralApplicationRun.Text = "Allow several copies of the program";
			// 
			// MainSettingsPanel
			// 
			this.Controls.Add(this.groupBox1);
			this.Name = "MainSettingsPanel";
			this.Size = new System.Drawing.Size(400, 240);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox cbxLaunchOnWindowsStart;
		private System.Windows.Forms.CheckBox cbxMinimizeOnClose;
		private System.Windows.Forms.CheckBox cbxShowNotifyIcon;
		private System.Windows.Forms.CheckBox cbxSeveralApplicationRun;
	}
}
