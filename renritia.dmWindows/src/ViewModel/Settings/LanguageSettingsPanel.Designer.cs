namespace renritia.dmWindows.ViewModel.Settings
{
	partial class LanguageSettingsPanel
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
			this.lblLanguage = new System.Windows.Forms.Label();
			this.cbLanguage = new System.Windows.Forms.ComboBox();
			this.cbxShowLanguageForm = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cbxShowLanguageForm);
			this.groupBox1.Controls.Add(this.cbLanguage);
			this.groupBox1.Controls.Add(this.lblLanguage);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Text = "Language";
			// 
			// lblLanguage
			// 
			this.lblLanguage.Location = new System.Drawing.Point(16, 27);
			this.lblLanguage.Size = new System.Drawing.Size(120, 20);
			this.lblLanguage.Name = "lblLanguage";
			this.lblLanguage.Text = "Program language:";
			// 
			// cbLanguage
			// 
			this.cbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbLanguage.Location = new System.Drawing.Point(140, 24);
			this.cbLanguage.Size = new System.Drawing.Size(200, 21);
			this.cbLanguage.Name = "cbLanguage";
			// 
			// cbxShowLanguageForm
			// 
			this.cbxShowLanguageForm.Location = new System.Drawing.Point(16, 56);
			this.cbxShowLanguageForm.Size = new System.Drawing.Size(360, 24);
			this.cbxShowLanguageForm.Name = "cbxShowLanguageForm";
			this.cbxShowLanguageForm.Text = "Ask for the language at start";
			// 
			// LanguageSettingsPanel
			// 
			this.Controls.Add(this.groupBox1);
			this.Name = "LanguageSettingsPanel";
			this.Size = new System.Drawing.Size(400, 240);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblLanguage;
		private System.Windows.Forms.ComboBox cbLanguage;
		private System.Windows.Forms.CheckBox cbxShowLanguageForm;
	}
}
