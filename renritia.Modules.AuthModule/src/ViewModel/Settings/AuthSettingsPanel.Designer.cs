namespace renritia.Modules.AuthModule.ViewModel.Settings
{
    partial class AuthSettingsPanel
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
            this.chbConnectOnStartUp = new System.Windows.Forms.CheckBox();
            this.chbCheckConnection = new System.Windows.Forms.CheckBox();
            this.nudCheckConnectionSecCount = new System.Windows.Forms.NumericUpDown();
            this.lblSeconds = new System.Windows.Forms.Label();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dtpCheckConnectionFrom = new System.Windows.Forms.DateTimePicker();
            this.lblTill = new System.Windows.Forms.Label();
            this.dtpCheckConnectionTill = new System.Windows.Forms.DateTimePicker();
            ((System.ComponentModel.ISupportInitialize)(this.nudCheckConnectionSecCount)).BeginInit();
            this.SuspendLayout();
            // 
            // chbConnectOnStartUp
            // 
            this.chbConnectOnStartUp.AutoSize = true;
            this.chbConnectOnStartUp.Location = new System.Drawing.Point(12, 12);
            this.chbConnectOnStartUp.Name = "chbConnectOnStartUp";
            this.chbConnectOnStartUp.TabIndex = 0;
            this.chbConnectOnStartUp.Text = "Connect at start with the saved login";
            // 
            // chbCheckConnection
            // 
            this.chbCheckConnection.AutoSize = true;
            this.chbCheckConnection.Location = new System.Drawing.Point(12, 42);
            this.chbCheckConnection.Name = "chbCheckConnection";
            this.chbCheckConnection.TabIndex = 1;
            this.chbCheckConnection.Text = "Check the connection every";
            // 
            // nudCheckConnectionSecCount
            // 
            this.nudCheckConnectionSecCount.Location = new System.Drawing.Point(200, 40);
            this.nudCheckConnectionSecCount.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            this.nudCheckConnectionSecCount.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudCheckConnectionSecCount.Name = "nudCheckConnectionSecCount";
            this.nudCheckConnectionSecCount.Size = new System.Drawing.Size(60, 20);
            this.nudCheckConnectionSecCount.TabIndex = 2;
            this.nudCheckConnectionSecCount.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // lblSeconds
            // 
            this.lblSeconds.AutoSize = true;
            this.lblSeconds.Location = new System.Drawing.Point(266, 43);
            this.lblSeconds.Name = "lblSeconds";
            this.lblSeconds.Text = "seconds";
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(30, 73);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Text = "from";
            // 
            // dtpCheckConnectionFrom
            // 
            this.dtpCheckConnectionFrom.CustomFormat = "HH:mm:ss";
            this.dtpCheckConnectionFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpCheckConnectionFrom.Location = new System.Drawing.Point(70, 70);
            this.dtpCheckConnectionFrom.Name = "dtpCheckConnectionFrom";
            this.dtpCheckConnectionFrom.ShowUpDown = true;
            this.dtpCheckConnectionFrom.Size = new System.Drawing.Size(90, 20);
            this.dtpCheckConnectionFrom.TabIndex = 3;
            // 
            // lblTill
            // 
            this.lblTill.AutoSize = true;
            this.lblTill.Location = new System.Drawing.Point(170, 73);
            this.lblTill.Name = "lblTill";
            this.lblTill.Text = "till";
            // 
            // dtpCheckConnectionTill
            // 
            this.dtpCheckConnectionTill.CustomFormat = "HH:mm:ss";
            this.dtpCheckConnectionTill.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpCheckConnectionTill.Location = new System.Drawing.Point(200, 70);
            this.dtpCheckConnectionTill.Name = "dtpCheckConnectionTill";
            this.dtpCheckConnectionTill.ShowUpDown = true;
            this.dtpCheckConnectionTill.Size = new System.Drawing.Size(90, 20);
            this.dtpCheckConnectionTill.TabIndex = 4;
            // 
            // AuthSettingsPanel
            // 
            this.Controls.Add(this.chbConnectOnStartUp);
            this.Controls.Add(this.chbCheckConnection);
            this.Controls.Add(this.nudCheckConnectionSecCount);
            this.Controls.Add(this.lblSeconds);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.dtpCheckConnectionFrom);
            this.Controls.Add(this.lblTill);
            this.Controls.Add(this.dtpCheckConnectionTill);
            this.Name = "AuthSettingsPanel";
            this.Size = new System.Drawing.Size(340, 110);
            ((System.ComponentModel.ISupportInitialize)(this.nudCheckConnectionSecCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox chbConnectOnStartUp;
        private System.Windows.Forms.CheckBox chbCheckConnection;
        private System.Windows.Forms.NumericUpDown nudCheckConnectionSecCount;
        private System.Windows.Forms.Label lblSeconds;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.DateTimePicker dtpCheckConnectionFrom;
        private System.Windows.Forms.Label lblTill;
        private System.Windows.Forms.DateTimePicker dtpCheckConnectionTill;
    }
}
