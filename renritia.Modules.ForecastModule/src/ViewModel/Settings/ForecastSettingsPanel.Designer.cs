namespace renritia.Modules.ForecastModule.ViewModel.Settings
{
	/// <summary>
	/// Панель настроек модуля прогнозов.
	/// </summary>
	public partial class ForecastSettingsPanel : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ForecastSettingsPanel));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbxCheckIndices = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.TimeTillValue = new System.Windows.Forms.MaskedTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.TimeFromValue = new System.Windows.Forms.MaskedTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.CheckIndicesTimeValue = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbxIndicesOnline = new System.Windows.Forms.CheckBox();
            this.cbxEconomicCalendar = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.TimeZoneValue = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CheckIndicesTimeValue)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.cbxCheckIndices);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.TimeTillValue);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.TimeFromValue);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.CheckIndicesTimeValue);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // cbxCheckIndices
            // 
            resources.ApplyResources(this.cbxCheckIndices, "cbxCheckIndices");
            this.cbxCheckIndices.Name = "cbxCheckIndices";
            this.cbxCheckIndices.UseVisualStyleBackColor = true;
            this.cbxCheckIndices.CheckedChanged += new System.EventHandler(this.cbxCheckConnection_CheckedChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // TimeTillValue
            // 
            resources.ApplyResources(this.TimeTillValue, "TimeTillValue");
            this.TimeTillValue.Culture = new System.Globalization.CultureInfo("");
            this.TimeTillValue.Name = "TimeTillValue";
            this.TimeTillValue.ValidatingType = typeof(System.DateTime);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // TimeFromValue
            // 
            resources.ApplyResources(this.TimeFromValue, "TimeFromValue");
            this.TimeFromValue.Culture = new System.Globalization.CultureInfo("");
            this.TimeFromValue.Name = "TimeFromValue";
            this.TimeFromValue.ValidatingType = typeof(System.DateTime);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // CheckIndicesTimeValue
            // 
            resources.ApplyResources(this.CheckIndicesTimeValue, "CheckIndicesTimeValue");
            this.CheckIndicesTimeValue.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.CheckIndicesTimeValue.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.CheckIndicesTimeValue.Name = "CheckIndicesTimeValue";
            this.CheckIndicesTimeValue.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.cbxIndicesOnline);
            this.groupBox1.Controls.Add(this.cbxEconomicCalendar);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // cbxIndicesOnline
            // 
            resources.ApplyResources(this.cbxIndicesOnline, "cbxIndicesOnline");
            this.cbxIndicesOnline.Name = "cbxIndicesOnline";
            this.cbxIndicesOnline.UseVisualStyleBackColor = true;
            // 
            // cbxEconomicCalendar
            // 
            resources.ApplyResources(this.cbxEconomicCalendar, "cbxEconomicCalendar");
            this.cbxEconomicCalendar.Name = "cbxEconomicCalendar";
            this.cbxEconomicCalendar.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.TimeZoneValue);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // TimeZoneValue
            // 
            resources.ApplyResources(this.TimeZoneValue, "TimeZoneValue");
            this.TimeZoneValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TimeZoneValue.FormattingEnabled = true;
            this.TimeZoneValue.Name = "TimeZoneValue";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // ForecastSettingsPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Name = "ForecastSettingsPanel";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CheckIndicesTimeValue)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown CheckIndicesTimeValue;
        private System.Windows.Forms.MaskedTextBox TimeTillValue;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.MaskedTextBox TimeFromValue;
        private System.Windows.Forms.CheckBox cbxCheckIndices;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox cbxIndicesOnline;
        private System.Windows.Forms.CheckBox cbxEconomicCalendar;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox TimeZoneValue;
        private System.Windows.Forms.Label label2;
	}
}
