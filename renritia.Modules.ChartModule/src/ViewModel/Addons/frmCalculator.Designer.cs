namespace renritia.Modules.ChartModule.ViewModel.Addons
{
    partial class frmCalculator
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCalculator));
            this.label1 = new System.Windows.Forms.Label();
            this.balanceValue = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.priceValue = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.instrumentValue = new System.Windows.Forms.ComboBox();
            this.volumeValue = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.wpValue = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.lotsValue = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.balanceValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.priceValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.volumeValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wpValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lotsValue)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // balanceValue
            // 
            this.balanceValue.DecimalPlaces = 2;
            this.balanceValue.Increment = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            resources.ApplyResources(this.balanceValue, "balanceValue");
            this.balanceValue.Maximum = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
            this.balanceValue.Name = "balanceValue";
            this.balanceValue.ValueChanged += new System.EventHandler(this.Value_ValueChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // priceValue
            // 
            this.priceValue.DecimalPlaces = 4;
            resources.ApplyResources(this.priceValue, "priceValue");
            this.priceValue.Maximum = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
            this.priceValue.Name = "priceValue";
            this.priceValue.ValueChanged += new System.EventHandler(this.Value_ValueChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // instrumentValue
            // 
            this.instrumentValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.instrumentValue.FormattingEnabled = true;
            resources.ApplyResources(this.instrumentValue, "instrumentValue");
            this.instrumentValue.Name = "instrumentValue";
            // 
            // volumeValue
            // 
            resources.ApplyResources(this.volumeValue, "volumeValue");
            this.volumeValue.Name = "volumeValue";
            this.volumeValue.ValueChanged += new System.EventHandler(this.Value_ValueChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // wpValue
            // 
            resources.ApplyResources(this.wpValue, "wpValue");
            this.wpValue.Name = "wpValue";
            this.wpValue.ValueChanged += new System.EventHandler(this.Value_ValueChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // lotsValue
            // 
            resources.ApplyResources(this.lotsValue, "lotsValue");
            this.lotsValue.Maximum = new decimal(new int[] {
            -1530494977,
            232830,
            0,
            0});
            this.lotsValue.Name = "lotsValue";
            this.lotsValue.ReadOnly = true;
            this.lotsValue.TabStop = false;
            // 
            // frmCalculator
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lotsValue);
            this.Controls.Add(this.wpValue);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.volumeValue);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.instrumentValue);
            this.Controls.Add(this.priceValue);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.balanceValue);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCalculator";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCalculator_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.balanceValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.priceValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.volumeValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wpValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lotsValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown balanceValue;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown priceValue;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox instrumentValue;
        private System.Windows.Forms.NumericUpDown volumeValue;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown wpValue;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown lotsValue;
    }
}
