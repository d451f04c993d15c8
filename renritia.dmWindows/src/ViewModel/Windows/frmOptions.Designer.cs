namespace renritia.dmWindows.ViewModel.Windows
{
	partial class frmOptions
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.TabControl = new renritia.Components.Controls.Options.dmOptionsTabControl();
			this.ButtonsPanel = new System.Windows.Forms.Panel();
			this.btnDefault = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.ButtonsPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// TabControl
			// 
			this.TabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TabControl.Name = "TabControl";
			// 
			// ButtonsPanel
			// 
			this.ButtonsPanel.Controls.Add(this.btnDefault);
			this.ButtonsPanel.Controls.Add(this.btnOK);
			this.ButtonsPanel.Controls.Add(this.btnCancel);
			this.ButtonsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ButtonsPanel.Name = "ButtonsPanel";
			this.ButtonsPanel.Size = new System.Drawing.Size(560, 40);
			// 
			// btnDefault
			// 
			this.btnDefault.Location = new System.Drawing.Point(8, 8);
			this.btnDefault.Size = new System.Drawing.Size(90, 24);
			this.btnDefault.Name = "btnDefault";
			this.btnDefault.Text = "Default";
			this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnOK.Location = new System.Drawing.Point(366, 8);
			this.btnOK.Size = new System.Drawing.Size(90, 24);
			this.btnOK.Name = "btnOK";
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnCancel.Location = new System.Drawing.Point(462, 8);
			this.btnCancel.Size = new System.Drawing.Size(90, 24);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// frmOptions
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(560, 420);
			this.Controls.Add(this.TabControl);
			this.Controls.Add(this.ButtonsPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmOptions";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options";
			this.VisibleChanged += new System.EventHandler(this.frmOptions_VisibleChanged);
			this.ButtonsPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		public renritia.Components.Controls.Options.dmOptionsTabControl TabControl;
		private System.Windows.Forms.Panel ButtonsPanel;
		private System.Windows.Forms.Button btnDefault;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
	}
}
