namespace renritia.dmWindows.ViewModel.Windows
{
	partial class frmAbout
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
			this.pbLogo = new System.Windows.Forms.PictureBox();
			this.lblProgramName = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.lblCopyright = new System.Windows.Forms.Label();
			this.lblCompanyName = new System.Windows.Forms.Label();
			this.lblRights = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
			this.SuspendLayout();
			// 
			// pbLogo
			// 
			this.pbLogo.Location = new System.Drawing.Point(12, 12);
			this.pbLogo.Size = new System.Drawing.Size(356, 60);
			this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pbLogo.Name = "pbLogo";
			// 
			// lblProgramName
			// 
			this.lblProgramName.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont, System.Drawing.FontStyle.Bold);
			this.lblProgramName.Location = new System.Drawing.Point(12, 80);
			this.lblProgramName.Size = new System.Drawing.Size(356, 20);
			this.lblProgramName.Name = "lblProgramName";
			// 
			// lblVersion
			// 
			this.lblVersion.Location = new System.Drawing.Point(12, 104);
			this.lblVersion.Size = new System.Drawing.Size(356, 20);
			this.lblVersion.Name = "lblVersion";
			// 
			// lblCopyright
			// 
			this.lblCopyright.Location = new System.Drawing.Point(12, 128);
			this.lblCopyright.Size = new System.Drawing.Size(356, 20);
			this.lblCopyright.Name = "lblCopyright";
			// 
			// lblCompanyName
			// 
			this.lblCompanyName.Location = new System.Drawing.Point(12, 152);
			this.lblCompanyName.Size = new System.Drawing.Size(356, 20);
			this.lblCompanyName.Name = "lblCompanyName";
			// 
			// lblRights
			// 
			this.lblRights.Location = new System.Drawing.Point(12, 176);
			this.lblRights.Size = new System.Drawing.Size(356, 20);
			this.lblRights.Name = "lblRights";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(278, 206);
			this.btnOK.Size = new System.Drawing.Size(90, 24);
			this.btnOK.Name = "btnOK";
			this.btnOK.Text = "OK";
			// 
			// frmAbout
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnOK;
			this.ClientSize = new System.Drawing.Size(380, 242);
			this.Controls.Add(this.pbLogo);
			this.Controls.Add(this.lblProgramName);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.lblCopyright);
			this.Controls.Add(this.lblCompanyName);
			this.Controls.Add(this.lblRights);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAbout";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.PictureBox pbLogo;
		private System.Windows.Forms.Label lblProgramName;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Label lblCopyright;
		private System.Windows.Forms.Label lblCompanyName;
		private System.Windows.Forms.Label lblRights;
		private System.Windows.Forms.Button btnOK;
	}
}
