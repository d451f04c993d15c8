namespace renritia.Modules.ForecastModule.ViewModel
{
    partial class frmForecast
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmForecast));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.ForecastPanel = new System.Windows.Forms.Panel();
            this.ForecastsBodyPanel = new System.Windows.Forms.Panel();
            this.ForecastGridView = new System.Windows.Forms.DataGridView();
            this.ForecastsHeaderPanel = new System.Windows.Forms.Panel();
            this.btnForecastPanelHide = new renritia.Components.Controls.Header.dmHideButton();
            this.ForecastsHeaderLabel = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.ForecastHistoryPanel = new System.Windows.Forms.Panel();
            this.ForecastHistoryBodyPanel = new System.Windows.Forms.Panel();
            this.ForecastHistoryCountValue = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.FarecastHistoryLagValue = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.ForecastHistoryGridView = new System.Windows.Forms.DataGridView();
            this.ForecastHistoryHeaderPanel = new System.Windows.Forms.Panel();
            this.btnForecastHistoryPanelHide = new renritia.Components.Controls.Header.dmHideButton();
            this.ForecastHistoryHeaderLabel = new System.Windows.Forms.Label();
            this.ForecastColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.ExpertNumberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InstrumentColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TimeFrameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RelevantDateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PriceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.History_ForecastColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.History_ExpertNumberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.History_InstrumentColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.History_TimeFrameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.History_DateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.History_PriceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ForecastPanel.SuspendLayout();
            this.ForecastsBodyPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ForecastGridView)).BeginInit();
            this.ForecastsHeaderPanel.SuspendLayout();
            this.ForecastHistoryPanel.SuspendLayout();
            this.ForecastHistoryBodyPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FarecastHistoryLagValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ForecastHistoryGridView)).BeginInit();
            this.ForecastHistoryHeaderPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ForecastPanel
            // 
            resources.ApplyResources(this.ForecastPanel, "ForecastPanel");
            this.ForecastPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ForecastPanel.Controls.Add(this.ForecastsBodyPanel);
            this.ForecastPanel.Controls.Add(this.ForecastsHeaderPanel);
            this.ForecastPanel.Name = "ForecastPanel";
            this.ForecastPanel.VisibleChanged += new System.EventHandler(this.ForecastPanel_VisibleChanged);
            // 
            // ForecastsBodyPanel
            // 
            resources.ApplyResources(this.ForecastsBodyPanel, "ForecastsBodyPanel");
            this.ForecastsBodyPanel.Controls.Add(this.ForecastGridView);
            this.ForecastsBodyPanel.Name = "ForecastsBodyPanel";
            // 
            // ForecastGridView
            // 
            resources.ApplyResources(this.ForecastGridView, "ForecastGridView");
            this.ForecastGridView.AllowUserToAddRows = false;
            this.ForecastGridView.AllowUserToDeleteRows = false;
            this.ForecastGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ForecastGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.ForecastGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.ForecastGridView.BackgroundColor = System.Drawing.Color.White;
            this.ForecastGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ForecastGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.ForecastGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ForecastGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ForecastColumn,
            this.ExpertNumberColumn,
            this.InstrumentColumn,
            this.TimeFrameColumn,
            this.RelevantDateColumn,
            this.PriceColumn});
            this.ForecastGridView.MultiSelect = false;
            this.ForecastGridView.Name = "ForecastGridView";
            this.ForecastGridView.ReadOnly = true;
            this.ForecastGridView.RowHeadersVisible = false;
            this.ForecastGridView.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Candara", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ForecastGridView.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.ForecastGridView.RowTemplate.DividerHeight = 1;
            this.ForecastGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // ForecastsHeaderPanel
            // 
            resources.ApplyResources(this.ForecastsHeaderPanel, "ForecastsHeaderPanel");
            this.ForecastsHeaderPanel.Controls.Add(this.btnForecastPanelHide);
            this.ForecastsHeaderPanel.Controls.Add(this.ForecastsHeaderLabel);
            this.ForecastsHeaderPanel.Name = "ForecastsHeaderPanel";
            // 
            // btnForecastPanelHide
            // 
            resources.ApplyResources(this.btnForecastPanelHide, "btnForecastPanelHide");
            this.btnForecastPanelHide.ClickAction = null;
            this.btnForecastPanelHide.Name = "btnForecastPanelHide";
            this.btnForecastPanelHide.Click += new System.EventHandler(this.dmHideButton1_Click);
            // 
            // ForecastsHeaderLabel
            // 
            resources.ApplyResources(this.ForecastsHeaderLabel, "ForecastsHeaderLabel");
            this.ForecastsHeaderLabel.BackColor = System.Drawing.Color.Transparent;
            this.ForecastsHeaderLabel.Name = "ForecastsHeaderLabel";
            // 
            // splitter1
            // 
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // ForecastHistoryPanel
            // 
            resources.ApplyResources(this.ForecastHistoryPanel, "ForecastHistoryPanel");
            this.ForecastHistoryPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ForecastHistoryPanel.Controls.Add(this.ForecastHistoryBodyPanel);
            this.ForecastHistoryPanel.Controls.Add(this.ForecastHistoryHeaderPanel);
            this.ForecastHistoryPanel.Name = "ForecastHistoryPanel";
            this.ForecastHistoryPanel.VisibleChanged += new System.EventHandler(this.ForecastHistoryPanel_VisibleChanged);
            // 
            // ForecastHistoryBodyPanel
            // 
            resources.ApplyResources(this.ForecastHistoryBodyPanel, "ForecastHistoryBodyPanel");
            this.ForecastHistoryBodyPanel.Controls.Add(this.ForecastHistoryCountValue);
            this.ForecastHistoryBodyPanel.Controls.Add(this.label1);
            this.ForecastHistoryBodyPanel.Controls.Add(this.FarecastHistoryLagValue);
            this.ForecastHistoryBodyPanel.Controls.Add(this.label2);
            this.ForecastHistoryBodyPanel.Controls.Add(this.ForecastHistoryGridView);
            this.ForecastHistoryBodyPanel.Name = "ForecastHistoryBodyPanel";
            // 
            // ForecastHistoryCountValue
            // 
            resources.ApplyResources(this.ForecastHistoryCountValue, "ForecastHistoryCountValue");
            this.ForecastHistoryCountValue.Name = "ForecastHistoryCountValue";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // FarecastHistoryLagValue
            // 
            resources.ApplyResources(this.FarecastHistoryLagValue, "FarecastHistoryLagValue");
            this.FarecastHistoryLagValue.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.FarecastHistoryLagValue.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.FarecastHistoryLagValue.Name = "FarecastHistoryLagValue";
            this.FarecastHistoryLagValue.TabStop = false;
            this.FarecastHistoryLagValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.FarecastHistoryLagValue.ValueChanged += new System.EventHandler(this.FarecastHistoryLagValue_ValueChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // ForecastHistoryGridView
            // 
            resources.ApplyResources(this.ForecastHistoryGridView, "ForecastHistoryGridView");
            this.ForecastHistoryGridView.AllowUserToAddRows = false;
            this.ForecastHistoryGridView.AllowUserToDeleteRows = false;
            this.ForecastHistoryGridView.AllowUserToResizeRows = false;
            this.ForecastHistoryGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.ForecastHistoryGridView.BackgroundColor = System.Drawing.Color.White;
            this.ForecastHistoryGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ForecastHistoryGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.ForecastHistoryGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ForecastHistoryGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.History_ForecastColumn,
            this.History_ExpertNumberColumn,
            this.History_InstrumentColumn,
            this.History_TimeFrameColumn,
            this.History_DateColumn,
            this.History_PriceColumn});
            this.ForecastHistoryGridView.MultiSelect = false;
            this.ForecastHistoryGridView.Name = "ForecastHistoryGridView";
            this.ForecastHistoryGridView.ReadOnly = true;
            this.ForecastHistoryGridView.RowHeadersVisible = false;
            this.ForecastHistoryGridView.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Candara", 8.25F);
            this.ForecastHistoryGridView.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.ForecastHistoryGridView.RowTemplate.DividerHeight = 1;
            this.ForecastHistoryGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ForecastHistoryGridView.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.ForecastHistoryGridView_CellMouseLeave);
            this.ForecastHistoryGridView.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ForecastHistoryGridView_CellMouseMove);
            // 
            // ForecastHistoryHeaderPanel
            // 
            resources.ApplyResources(this.ForecastHistoryHeaderPanel, "ForecastHistoryHeaderPanel");
            this.ForecastHistoryHeaderPanel.Controls.Add(this.btnForecastHistoryPanelHide);
            this.ForecastHistoryHeaderPanel.Controls.Add(this.ForecastHistoryHeaderLabel);
            this.ForecastHistoryHeaderPanel.Name = "ForecastHistoryHeaderPanel";
            // 
            // btnForecastHistoryPanelHide
            // 
            resources.ApplyResources(this.btnForecastHistoryPanelHide, "btnForecastHistoryPanelHide");
            this.btnForecastHistoryPanelHide.ClickAction = null;
            this.btnForecastHistoryPanelHide.Name = "btnForecastHistoryPanelHide";
            this.btnForecastHistoryPanelHide.Click += new System.EventHandler(this.dmHideButton2_Click);
            // 
            // ForecastHistoryHeaderLabel
            // 
            resources.ApplyResources(this.ForecastHistoryHeaderLabel, "ForecastHistoryHeaderLabel");
            this.ForecastHistoryHeaderLabel.BackColor = System.Drawing.Color.Transparent;
            this.ForecastHistoryHeaderLabel.Name = "ForecastHistoryHeaderLabel";
            // 
            // ForecastColumn
            // 
            this.ForecastColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ForecastColumn.FillWeight = 50F;
            resources.ApplyResources(this.ForecastColumn, "ForecastColumn");
            this.ForecastColumn.Name = "ForecastColumn";
            this.ForecastColumn.ReadOnly = true;
            // 
            // ExpertNumberColumn
            // 
            this.ExpertNumberColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ExpertNumberColumn.FillWeight = 50F;
            resources.ApplyResources(this.ExpertNumberColumn, "ExpertNumberColumn");
            this.ExpertNumberColumn.Name = "ExpertNumberColumn";
            this.ExpertNumberColumn.ReadOnly = true;
            // 
            // InstrumentColumn
            // 
            this.InstrumentColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.InstrumentColumn, "InstrumentColumn");
            this.InstrumentColumn.Name = "InstrumentColumn";
            this.InstrumentColumn.ReadOnly = true;
            // 
            // TimeFrameColumn
            // 
            this.TimeFrameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.TimeFrameColumn.FillWeight = 70F;
            resources.ApplyResources(this.TimeFrameColumn, "TimeFrameColumn");
            this.TimeFrameColumn.Name = "TimeFrameColumn";
            this.TimeFrameColumn.ReadOnly = true;
            // 
            // RelevantDateColumn
            // 
            this.RelevantDateColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.RelevantDateColumn, "RelevantDateColumn");
            this.RelevantDateColumn.Name = "RelevantDateColumn";
            this.RelevantDateColumn.ReadOnly = true;
            // 
            // PriceColumn
            // 
            this.PriceColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.PriceColumn, "PriceColumn");
            this.PriceColumn.Name = "PriceColumn";
            this.PriceColumn.ReadOnly = true;
            // 
            // History_ForecastColumn
            // 
            this.History_ForecastColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.History_ForecastColumn.FillWeight = 50F;
            resources.ApplyResources(this.History_ForecastColumn, "History_ForecastColumn");
            this.History_ForecastColumn.Name = "History_ForecastColumn";
            this.History_ForecastColumn.ReadOnly = true;
            // 
            // History_ExpertNumberColumn
            // 
            this.History_ExpertNumberColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.History_ExpertNumberColumn.FillWeight = 50F;
            resources.ApplyResources(this.History_ExpertNumberColumn, "History_ExpertNumberColumn");
            this.History_ExpertNumberColumn.Name = "History_ExpertNumberColumn";
            this.History_ExpertNumberColumn.ReadOnly = true;
            // 
            // History_InstrumentColumn
            // 
            this.History_InstrumentColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.History_InstrumentColumn, "History_InstrumentColumn");
            this.History_InstrumentColumn.Name = "History_InstrumentColumn";
            this.History_InstrumentColumn.ReadOnly = true;
            // 
            // History_TimeFrameColumn
            // 
            this.History_TimeFrameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.History_TimeFrameColumn.FillWeight = 70F;
            resources.ApplyResources(this.History_TimeFrameColumn, "History_TimeFrameColumn");
            this.History_TimeFrameColumn.Name = "History_TimeFrameColumn";
            this.History_TimeFrameColumn.ReadOnly = true;
            // 
            // History_DateColumn
            // 
            this.History_DateColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.History_DateColumn, "History_DateColumn");
            this.History_DateColumn.Name = "History_DateColumn";
            this.History_DateColumn.ReadOnly = true;
            // 
            // History_PriceColumn
            // 
            resources.ApplyResources(this.History_PriceColumn, "History_PriceColumn");
            this.History_PriceColumn.Name = "History_PriceColumn";
            this.History_PriceColumn.ReadOnly = true;
            // 
            // frmForecast
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ForecastHistoryPanel);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.ForecastPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmForecast";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmForecast_FormClosing);
            this.SizeChanged += new System.EventHandler(this.frmForecast_SizeChanged);
            this.VisibleChanged += new System.EventHandler(this.frmForecast_VisibleChanged);
            this.ForecastPanel.ResumeLayout(false);
            this.ForecastsBodyPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ForecastGridView)).EndInit();
            this.ForecastsHeaderPanel.ResumeLayout(false);
            this.ForecastsHeaderPanel.PerformLayout();
            this.ForecastHistoryPanel.ResumeLayout(false);
            this.ForecastHistoryBodyPanel.ResumeLayout(false);
            this.ForecastHistoryBodyPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FarecastHistoryLagValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ForecastHistoryGridView)).EndInit();
            this.ForecastHistoryHeaderPanel.ResumeLayout(false);
            this.ForecastHistoryHeaderPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel ForecastPanel;
        private System.Windows.Forms.Panel ForecastsHeaderPanel;
        private System.Windows.Forms.Label ForecastsHeaderLabel;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel ForecastHistoryPanel;
        private System.Windows.Forms.Panel ForecastHistoryHeaderPanel;
        private System.Windows.Forms.Label ForecastHistoryHeaderLabel;
        private System.Windows.Forms.Panel ForecastsBodyPanel;
        private System.Windows.Forms.DataGridView ForecastGridView;
        private System.Windows.Forms.Panel ForecastHistoryBodyPanel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView ForecastHistoryGridView;
        private System.Windows.Forms.NumericUpDown FarecastHistoryLagValue;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox ForecastHistoryCountValue;
        private renritia.Components.Controls.Header.dmHideButton btnForecastPanelHide;
        private renritia.Components.Controls.Header.dmHideButton btnForecastHistoryPanelHide;
        private System.Windows.Forms.DataGridViewImageColumn ForecastColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExpertNumberColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn InstrumentColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn TimeFrameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn RelevantDateColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn PriceColumn;
        private System.Windows.Forms.DataGridViewImageColumn History_ForecastColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn History_ExpertNumberColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn History_InstrumentColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn History_TimeFrameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn History_DateColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn History_PriceColumn;
    }
}
