namespace renritia.Modules.FeedModule.ViewModel.Settings
{
	partial class FeedSettingsPanel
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
			this.cbxCheckNews = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.CheckNewsTimeValue = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.TimeFromValue = new System.Windows.Forms.MaskedTextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.TimeTillValue = new System.Windows.Forms.MaskedTextBox();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.CheckNewsTimeValue)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cbxCheckNews);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.CheckNewsTimeValue);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.TimeFromValue);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.TimeTillValue);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(360, 135);
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "News check";
			// 
			// cbxCheckNews
			// 
			this.cbxCheckNews.AutoSize = true;
			this.cbxCheckNews.Location = new System.Drawing.Point(12, 22);
			this.cbxCheckNews.Name = "cbxCheckNews";
			this.cbxCheckNews.TabIndex = 0;
			this.cbxCheckNews.Text = "Check feeds for news";
			this.cbxCheckNews.UseVisualStyleBackColor = true;
			this.cbxCheckNews.CheckedChanged += new System.EventHandler(this.cbxCheckNews_CheckedChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 51);
			this.label1.Name = "label1";
			this.label1.Text = "Check every (seconds):";
			// 
			// CheckNewsTimeValue
			// 
			this.CheckNewsTimeValue.Location = new System.Drawing.Point(170, 48);
			this.CheckNewsTimeValue.Maximum = new decimal(new int[] {
			9999999,
			0,
			0,
			0});
			this.CheckNewsTimeValue.Minimum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.CheckNewsTimeValue.Name = "CheckNewsTimeValue";
			this.CheckNewsTimeValue.Size = new System.Drawing.Size(90, 20);
			this.CheckNewsTimeValue.TabIndex = 1;
			this.CheckNewsTimeValue.Value = new decimal(new int[] {
			60,
			0,
			0,
			0});
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 81);
			this.label2.Name = "label2";
			this.label2.Text = "Check from:";
			// 
			// TimeFromValue
			// 
			this.TimeFromValue.Culture = new System.Globalization.CultureInfo("");
			this.TimeFromValue.Location = new System.Drawing.Point(170, 78);
			this.TimeFromValue.Mask = "00:00:00";
			this.TimeFromValue.Name = "TimeFromValue";
			this.TimeFromValue.Size = new System.Drawing.Size(90, 20);
			this.TimeFromValue.TabIndex = 2;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 111);
			this.label3.Name = "label3";
			this.label3.Text = "Check till:";
			// 
			// TimeTillValue
			// 
			this.TimeTillValue.Culture = new System.Globalization.CultureInfo("");
			this.TimeTillValue.Location = new System.Drawing.Point(170, 108);
			this.TimeTillValue.Mask = "00:00:00";
			this.TimeTillValue.Name = "TimeTillValue";
			this.TimeTillValue.Size = new System.Drawing.Size(90, 20);
			this.TimeTillValue.TabIndex = 3;
			// 
			// FeedSettingsPanel
			// 
			this.Controls.Add(this.groupBox1);
			this.Name = "FeedSettingsPanel";
			this.Size = new System.Drawing.Size(360, 240);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.CheckNewsTimeValue)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox cbxCheckNews;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown CheckNewsTimeValue;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.MaskedTextBox TimeFromValue;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.MaskedTextBox TimeTillValue;
	}
}
