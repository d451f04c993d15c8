namespace renritia.dmWindows.ViewModel.Windows
{
	partial class frmSelectLanguage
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
			this.lblLanguage = new System.Windows.Forms.Label();
			this.cbLanguage = new System.Windows.Forms.ComboBox();
			this.cbxShowAtStart = new System.Windows.Forms.CheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblLanguage
			// 
			this.lblLanguage.Location = new System.Drawing.Point(12, 15);
			this.lblLanguage.Size = new System.Drawing.Size(280, 20);
			this.lblLanguage.Name = "lblLanguage";
			this.lblLanguage.Text = "Choose the program language:";
			// 
			// cbLanguage
			// 
			this.cbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbLanguage.Location = new System.Drawing.Point(12, 38);
			this.cbLanguage.Size = new System.Drawing.Size(280, 21);
			this.cbLanguage.Name = "cbLanguage";
			// 
			// cbxShowAtStart
			// 
			this.cbxShowAtStart.Location = new System.Drawing.Point(12, 68);
			this.cbxShowAtStart.Size = new System.Drawing.Size(280, 24);
			this.cbxShowAtStart.Name = "cbxShowAtStart";
			this.cbxShowAtStart.Text = "Show this window at start";
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(202, 100);
			this.btnOK.Size = new System.Drawing.Size(90, 24);
			this.btnOK.Name = "btnOK";
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// frmSelectLanguage
			// 
			this.AcceptButton = this.btnOK;
			this.ClientSize = new System.Drawing.Size(304, 136);
			this.Controls.Add(this.lblLanguage);
			this.Controls.Add(this.cbLanguage);
			this.Controls.Add(this.cbxShowAtStart);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSelectLanguage";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Language";
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Label lblLanguage;
		private System.Windows.Forms.ComboBox cbLanguage;
		private System.Windows.Forms.CheckBox cbxShowAtStart;
		private System.Windows.Forms.Button btnOK;
	}
}
