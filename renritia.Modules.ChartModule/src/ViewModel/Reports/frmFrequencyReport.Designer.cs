namespace renritia.Modules.ChartModule.ViewModel.Reports
{
    partial class frmFrequencyReport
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFrequencyReport));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.expertValue = new System.Windows.Forms.ComboBox();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.frequencyValue = new System.Windows.Forms.ComboBox();
            this.tillValue = new System.Windows.Forms.DateTimePicker();
            this.fromValue = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.StatisticsTable = new System.Windows.Forms.DataGridView();
            this.StatisticsTable_Period = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExpertNumberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProfitColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaxDDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StatisticsTable_TradesCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StatisticsTable_Brokerage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StatisticsTable_TradeVolume = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StatisticsTable_MarketVolume = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StatisticsTable)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.expertValue);
            this.panel1.Controls.Add(this.btnUpdate);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.frequencyValue);
            this.panel1.Controls.Add(this.tillValue);
            this.panel1.Controls.Add(this.fromValue);
            this.panel1.Controls.Add(this.label1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // expertValue
            // 
            this.expertValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.expertValue.FormattingEnabled = true;
            this.expertValue.Items.AddRange(new object[] {
            resources.GetString("expertValue.Items"),
            resources.GetString("expertValue.Items1"),
            resources.GetString("expertValue.Items2"),
            resources.GetString("expertValue.Items3")});
            resources.ApplyResources(this.expertValue, "expertValue");
            this.expertValue.Name = "expertValue";
            // 
            // btnUpdate
            // 
            resources.ApplyResources(this.btnUpdate, "btnUpdate");
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // frequencyValue
            // 
            this.frequencyValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.frequencyValue.FormattingEnabled = true;
            this.frequencyValue.Items.AddRange(new object[] {
            resources.GetString("frequencyValue.Items"),
            resources.GetString("frequencyValue.Items1"),
            resources.GetString("frequencyValue.Items2"),
            resources.GetString("frequencyValue.Items3")});
            resources.ApplyResources(this.frequencyValue, "frequencyValue");
            this.frequencyValue.Name = "frequencyValue";
            // 
            // tillValue
            // 
            this.tillValue.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.tillValue, "tillValue");
            this.tillValue.MinDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.tillValue.Name = "tillValue";
            // 
            // fromValue
            // 
            this.fromValue.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.fromValue, "fromValue");
            this.fromValue.MinDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.fromValue.Name = "fromValue";
            this.fromValue.Value = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // StatisticsTable
            // 
            this.StatisticsTable.AllowUserToAddRows = false;
            this.StatisticsTable.AllowUserToDeleteRows = false;
            this.StatisticsTable.AllowUserToOrderColumns = true;
            this.StatisticsTable.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.StatisticsTable.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.StatisticsTable.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.StatisticsTable.BackgroundColor = System.Drawing.Color.White;
            this.StatisticsTable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.StatisticsTable.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Candara", 9.75F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.StatisticsTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.StatisticsTable, "StatisticsTable");
            this.StatisticsTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.StatisticsTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.StatisticsTable_Period,
            this.ExpertNumberColumn,
            this.ProfitColumn,
            this.MaxDDColumn,
            this.StatisticsTable_TradesCount,
            this.StatisticsTable_Brokerage,
            this.StatisticsTable_TradeVolume,
            this.StatisticsTable_MarketVolume});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Candara", 9.75F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.StatisticsTable.DefaultCellStyle = dataGridViewCellStyle3;
            this.StatisticsTable.MultiSelect = false;
            this.StatisticsTable.Name = "StatisticsTable";
            this.StatisticsTable.ReadOnly = true;
            this.StatisticsTable.RowHeadersVisible = false;
            this.StatisticsTable.RowTemplate.DividerHeight = 1;
            this.StatisticsTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.StatisticsTable.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.StatisticsTable_CellMouseLeave);
            this.StatisticsTable.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.StatisticsTable_CellMouseMove);
            // 
            // StatisticsTable_Period
            // 
            this.StatisticsTable_Period.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.StatisticsTable_Period.FillWeight = 150F;
            resources.ApplyResources(this.StatisticsTable_Period, "StatisticsTable_Period");
            this.StatisticsTable_Period.Name = "StatisticsTable_Period";
            this.StatisticsTable_Period.ReadOnly = true;
            // 
            // ExpertNumberColumn
            // 
            this.ExpertNumberColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ExpertNumberColumn.FillWeight = 50F;
            resources.ApplyResources(this.ExpertNumberColumn, "ExpertNumberColumn");
            this.ExpertNumberColumn.Name = "ExpertNumberColumn";
            this.ExpertNumberColumn.ReadOnly = true;
            // 
            // ProfitColumn
            // 
            this.ProfitColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.ProfitColumn, "ProfitColumn");
            this.ProfitColumn.Name = "ProfitColumn";
            this.ProfitColumn.ReadOnly = true;
            // 
            // MaxDDColumn
            // 
            this.MaxDDColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.MaxDDColumn, "MaxDDColumn");
            this.MaxDDColumn.Name = "MaxDDColumn";
            this.MaxDDColumn.ReadOnly = true;
            // 
            // StatisticsTable_TradesCount
            // 
            this.StatisticsTable_TradesCount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.StatisticsTable_TradesCount, "StatisticsTable_TradesCount");
            this.StatisticsTable_TradesCount.Name = "StatisticsTable_TradesCount";
            this.StatisticsTable_TradesCount.ReadOnly = true;
            // 
            // StatisticsTable_Brokerage
            // 
            resources.ApplyResources(this.StatisticsTable_Brokerage, "StatisticsTable_Brokerage");
            this.StatisticsTable_Brokerage.Name = "StatisticsTable_Brokerage";
            this.StatisticsTable_Brokerage.ReadOnly = true;
            // 
            // StatisticsTable_TradeVolume
            // 
            this.StatisticsTable_TradeVolume.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.StatisticsTable_TradeVolume, "StatisticsTable_TradeVolume");
            this.StatisticsTable_TradeVolume.Name = "StatisticsTable_TradeVolume";
            this.StatisticsTable_TradeVolume.ReadOnly = true;
            // 
            // StatisticsTable_MarketVolume
            // 
            this.StatisticsTable_MarketVolume.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.StatisticsTable_MarketVolume, "StatisticsTable_MarketVolume");
            this.StatisticsTable_MarketVolume.Name = "StatisticsTable_MarketVolume";
            this.StatisticsTable_MarketVolume.ReadOnly = true;
            // 
            // frmFrequencyReport
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.StatisticsTable);
            this.Controls.Add(this.panel1);
            this.Name = "frmFrequencyReport";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFrequencyReport_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.frmFrequencyReport_VisibleChanged);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StatisticsTable)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker fromValue;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox frequencyValue;
        private System.Windows.Forms.DateTimePicker tillValue;
        private System.Windows.Forms.DataGridView StatisticsTable;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox expertValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn StatisticsTable_Period;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExpertNumberColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProfitColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn MaxDDColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn StatisticsTable_TradesCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn StatisticsTable_Brokerage;
        private System.Windows.Forms.DataGridViewTextBoxColumn StatisticsTable_TradeVolume;
        private System.Windows.Forms.DataGridViewTextBoxColumn StatisticsTable_MarketVolume;
    }
}
