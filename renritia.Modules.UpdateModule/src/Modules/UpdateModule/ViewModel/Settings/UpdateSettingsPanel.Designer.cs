namespace renritia.Modules.UpdateModule.ViewModel.Settings
{
    partial class UpdateSettingsPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateSettingsPanel));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbxCheckUpdate = new System.Windows.Forms.CheckBox();
            this.lblCheckUpdateHourCount = new System.Windows.Forms.Label();
            this.nudCheckUpdateHourCount = new System.Windows.Forms.NumericUpDown();
            this.lblUpdateScenarioURL = new System.Windows.Forms.Label();
            this.tbxUpdateScenarioURL = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCheckUpdateHourCount)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.cbxCheckUpdate);
            this.groupBox1.Controls.Add(this.lblCheckUpdateHourCount);
            this.groupBox1.Controls.Add(this.nudCheckUpdateHourCount);
            this.groupBox1.Controls.Add(this.lblUpdateScenarioURL);
            this.groupBox1.Controls.Add(this.tbxUpdateScenarioURL);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // cbxCheckUpdate
            // 
            resources.ApplyResources(this.cbxCheckUpdate, "cbxCheckUpdate");
            this.cbxCheckUpdate.Name = "cbxCheckUpdate";
            this.cbxCheckUpdate.UseVisualStyleBackColor = true;
            // 
            // lblCheckUpdateHourCount
            // 
            resources.ApplyResources(this.lblCheckUpdateHourCount, "lblCheckUpdateHourCount");
            this.lblCheckUpdateHourCount.Name = "lblCheckUpdateHourCount";
            // 
            // nudCheckUpdateHourCount
            // 
            resources.ApplyResources(this.nudCheckUpdateHourCount, "nudCheckUpdateHourCount");
            this.nudCheckUpdateHourCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudCheckUpdateHourCount.Maximum = new decimal(new int[] { 720, 0, 0, 0 });
            this.nudCheckUpdateHourCount.Value = new decimal(new int[] { 4, 0, 0, 0 });
            this.nudCheckUpdateHourCount.Name = "nudCheckUpdateHourCount";
            // 
            // lblUpdateScenarioURL
            // 
            resources.ApplyResources(this.lblUpdateScenarioURL, "lblUpdateScenarioURL");
            this.lblUpdateScenarioURL.Name = "lblUpdateScenarioURL";
            // 
            // tbxUpdateScenarioURL
            // 
            resources.ApplyResources(this.tbxUpdateScenarioURL, "tbxUpdateScenarioURL");
            this.tbxUpdateScenarioURL.Name = "tbxUpdateScenarioURL";
            // 
            // UpdateSettingsPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "UpdateSettingsPanel";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCheckUpdateHourCount)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox cbxCheckUpdate;
        private System.Windows.Forms.Label lblCheckUpdateHourCount;
        private System.Windows.Forms.NumericUpDown nudCheckUpdateHourCount;
        private System.Windows.Forms.Label lblUpdateScenarioURL;
        private System.Windows.Forms.TextBox tbxUpdateScenarioURL;
    }
}
