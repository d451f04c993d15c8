namespace renritia.Modules.ChartModule.ViewModel.Chart
{
    partial class ChartControl
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartControl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.StatisticsPanel = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnDefault = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.StatisticsTable = new System.Windows.Forms.DataGridView();
            this.ExpertNumberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TotalTradesColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProfitTradesColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AvgYearTradesColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProfitColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AvgProfitColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AvgLossColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaxDDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tillValue = new System.Windows.Forms.DateTimePicker();
            this.label10 = new System.Windows.Forms.Label();
            this.fromValue = new System.Windows.Forms.DateTimePicker();
            this.label11 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.startBalanceValue = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.lotTypeValue = new System.Windows.Forms.ComboBox();
            this.brokerageSizeValue = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.lotSizeValue = new System.Windows.Forms.NumericUpDown();
            this.brokerageTypeValue = new System.Windows.Forms.ComboBox();
            this.StatisticsHeaderPanel = new System.Windows.Forms.Panel();
            this.StatisticsHeaderLabel = new System.Windows.Forms.Label();
            this.ChartPanel = new System.Windows.Forms.Panel();
            this.ChartObjectPanel = new System.Windows.Forms.Panel();
            this.ChartContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ChartContextMenu_Statistics = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.ChartContextMenu_Experts = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.ChartContextMenu_Type = new System.Windows.Forms.ToolStripMenuItem();
            this.ChartContextMenu_Type_Line = new System.Windows.Forms.ToolStripMenuItem();
            this.ChartContextMenu_Type_Candlesticks = new System.Windows.Forms.ToolStripMenuItem();
            this.ChartContextMenu_Type_Bars = new System.Windows.Forms.ToolStripMenuItem();
            this.ChartContextMenu_TimeFrame = new System.Windows.Forms.ToolStripMenuItem();
            this.ChartContextMenu_TimeFrame_M15 = new System.Windows.Forms.ToolStripMenuItem();
            this.ChartContextMenu_TimeFrame_M30 = new System.Windows.Forms.ToolStripMenuItem();
            this.ChartContextMenu_TimeFrame_H1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ChartContextMenu_TimeFrame_H4 = new System.Windows.Forms.ToolStripMenuItem();
            this.ChartContextMenu_TimeFrame_D1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ChartContextMenu_TimeFrame_W1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ChartContextMenu_Quotes = new System.Windows.Forms.ToolStripMenuItem();
            this.ChartContextMenu_Profit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ChartContextMenu_ZoomIn = new System.Windows.Forms.ToolStripMenuItem();
            this.ChartContextMenu_ZoomOut = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ChartContextMenu_Refresh = new System.Windows.Forms.ToolStripMenuItem();
            this.ChartContextMenu_DeleteHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.ChartContextMenu_Reports = new System.Windows.Forms.ToolStripMenuItem();
            this.ChartContextMenu_Reports_TransactionsReport = new System.Windows.Forms.ToolStripMenuItem();
            this.ChartContextMenu_Reports_IntervalReport = new System.Windows.Forms.ToolStripMenuItem();
            this.ChartContextMenu_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.ChartContextMenu_SaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.ChartContextMenu_PrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.ChartContextMenu_Print = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.ChartContextMenu_Properties = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.dmHideButton1 = new renritia.Components.Controls.Header.dmHideButton();
            this.chartAdditionalExpandPanel1 = new renritia.Modules.ChartModule.ViewModel.Chart.ChartAdditionalExpandPanel();
            this.StatisticsPanel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel6.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StatisticsTable)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.startBalanceValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.brokerageSizeValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lotSizeValue)).BeginInit();
            this.StatisticsHeaderPanel.SuspendLayout();
            this.ChartPanel.SuspendLayout();
            this.ChartContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // StatisticsPanel
            // 
            this.StatisticsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.StatisticsPanel.Controls.Add(this.panel2);
            this.StatisticsPanel.Controls.Add(this.StatisticsHeaderPanel);
            resources.ApplyResources(this.StatisticsPanel, "StatisticsPanel");
            this.StatisticsPanel.Name = "StatisticsPanel";
            this.StatisticsPanel.VisibleChanged += new System.EventHandler(this.StatisticsPanel_VisibleChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Controls.Add(this.groupBox2);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.btnDefault);
            this.panel6.Controls.Add(this.btnRefresh);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // btnDefault
            // 
            resources.ApplyResources(this.btnDefault, "btnDefault");
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.UseVisualStyleBackColor = true;
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.StatisticsTable);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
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
            this.ExpertNumberColumn,
            this.TotalTradesColumn,
            this.ProfitTradesColumn,
            this.AvgYearTradesColumn,
            this.ProfitColumn,
            this.AvgProfitColumn,
            this.AvgLossColumn,
            this.MaxDDColumn});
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
            // ExpertNumberColumn
            // 
            this.ExpertNumberColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ExpertNumberColumn.FillWeight = 50F;
            resources.ApplyResources(this.ExpertNumberColumn, "ExpertNumberColumn");
            this.ExpertNumberColumn.Name = "ExpertNumberColumn";
            this.ExpertNumberColumn.ReadOnly = true;
            // 
            // TotalTradesColumn
            // 
            this.TotalTradesColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.TotalTradesColumn, "TotalTradesColumn");
            this.TotalTradesColumn.Name = "TotalTradesColumn";
            this.TotalTradesColumn.ReadOnly = true;
            // 
            // ProfitTradesColumn
            // 
            this.ProfitTradesColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.ProfitTradesColumn, "ProfitTradesColumn");
            this.ProfitTradesColumn.Name = "ProfitTradesColumn";
            this.ProfitTradesColumn.ReadOnly = true;
            // 
            // AvgYearTradesColumn
            // 
            this.AvgYearTradesColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.AvgYearTradesColumn, "AvgYearTradesColumn");
            this.AvgYearTradesColumn.Name = "AvgYearTradesColumn";
            this.AvgYearTradesColumn.ReadOnly = true;
            // 
            // ProfitColumn
            // 
            this.ProfitColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.ProfitColumn, "ProfitColumn");
            this.ProfitColumn.Name = "ProfitColumn";
            this.ProfitColumn.ReadOnly = true;
            // 
            // AvgProfitColumn
            // 
            this.AvgProfitColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.AvgProfitColumn, "AvgProfitColumn");
            this.AvgProfitColumn.Name = "AvgProfitColumn";
            this.AvgProfitColumn.ReadOnly = true;
            // 
            // AvgLossColumn
            // 
            this.AvgLossColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.AvgLossColumn, "AvgLossColumn");
            this.AvgLossColumn.Name = "AvgLossColumn";
            this.AvgLossColumn.ReadOnly = true;
            // 
            // MaxDDColumn
            // 
            this.MaxDDColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.MaxDDColumn, "MaxDDColumn");
            this.MaxDDColumn.Name = "MaxDDColumn";
            this.MaxDDColumn.ReadOnly = true;
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.chartAdditionalExpandPanel1);
            this.groupBox2.Controls.Add(this.tillValue);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.fromValue);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.startBalanceValue);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.lotTypeValue);
            this.groupBox2.Controls.Add(this.brokerageSizeValue);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.lotSizeValue);
            this.groupBox2.Controls.Add(this.brokerageTypeValue);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // tillValue
            // 
            this.tillValue.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.tillValue, "tillValue");
            this.tillValue.MinDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.tillValue.Name = "tillValue";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // fromValue
            // 
            this.fromValue.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.fromValue, "fromValue");
            this.fromValue.MinDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.fromValue.Name = "fromValue";
            this.fromValue.Value = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // startBalanceValue
            // 
            this.startBalanceValue.Increment = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            resources.ApplyResources(this.startBalanceValue, "startBalanceValue");
            this.startBalanceValue.Maximum = new decimal(new int[] {
            276447231,
            23283,
            0,
            0});
            this.startBalanceValue.Name = "startBalanceValue";
            this.startBalanceValue.Value = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // lotTypeValue
            // 
            this.lotTypeValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lotTypeValue.FormattingEnabled = true;
            this.lotTypeValue.Items.AddRange(new object[] {
            resources.GetString("lotTypeValue.Items"),
            resources.GetString("lotTypeValue.Items1")});
            resources.ApplyResources(this.lotTypeValue, "lotTypeValue");
            this.lotTypeValue.Name = "lotTypeValue";
            this.lotTypeValue.SelectedIndexChanged += new System.EventHandler(this.lotTypeValue_SelectedIndexChanged);
            // 
            // brokerageSizeValue
            // 
            this.brokerageSizeValue.DecimalPlaces = 4;
            this.brokerageSizeValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.brokerageSizeValue, "brokerageSizeValue");
            this.brokerageSizeValue.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.brokerageSizeValue.Name = "brokerageSizeValue";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // lotSizeValue
            // 
            resources.ApplyResources(this.lotSizeValue, "lotSizeValue");
            this.lotSizeValue.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.lotSizeValue.Name = "lotSizeValue";
            this.lotSizeValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // brokerageTypeValue
            // 
            this.brokerageTypeValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.brokerageTypeValue.FormattingEnabled = true;
            this.brokerageTypeValue.Items.AddRange(new object[] {
            resources.GetString("brokerageTypeValue.Items"),
            resources.GetString("brokerageTypeValue.Items1")});
            resources.ApplyResources(this.brokerageTypeValue, "brokerageTypeValue");
            this.brokerageTypeValue.Name = "brokerageTypeValue";
            this.brokerageTypeValue.SelectedIndexChanged += new System.EventHandler(this.brokerageTypeValue_SelectedIndexChanged);
            // 
            // StatisticsHeaderPanel
            // 
            this.StatisticsHeaderPanel.Controls.Add(this.dmHideButton1);
            this.StatisticsHeaderPanel.Controls.Add(this.StatisticsHeaderLabel);
            resources.ApplyResources(this.StatisticsHeaderPanel, "StatisticsHeaderPanel");
            this.StatisticsHeaderPanel.Name = "StatisticsHeaderPanel";
            // 
            // StatisticsHeaderLabel
            // 
            resources.ApplyResources(this.StatisticsHeaderLabel, "StatisticsHeaderLabel");
            this.StatisticsHeaderLabel.BackColor = System.Drawing.Color.Transparent;
            this.StatisticsHeaderLabel.Name = "StatisticsHeaderLabel";
            // 
            // ChartPanel
            // 
            this.ChartPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ChartPanel.Controls.Add(this.ChartObjectPanel);
            resources.ApplyResources(this.ChartPanel, "ChartPanel");
            this.ChartPanel.Name = "ChartPanel";
            // 
            // ChartObjectPanel
            // 
            resources.ApplyResources(this.ChartObjectPanel, "ChartObjectPanel");
            this.ChartObjectPanel.Name = "ChartObjectPanel";
            // 
            // ChartContextMenu
            // 
            resources.ApplyResources(this.ChartContextMenu, "ChartContextMenu");
            this.ChartContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ChartContextMenu_Statistics,
            this.toolStripSeparator5,
            this.ChartContextMenu_Experts,
            this.toolStripSeparator6,
            this.ChartContextMenu_Type,
            this.ChartContextMenu_TimeFrame,
            this.toolStripSeparator1,
            this.ChartContextMenu_Quotes,
            this.ChartContextMenu_Profit,
            this.toolStripSeparator2,
            this.ChartContextMenu_ZoomIn,
            this.ChartContextMenu_ZoomOut,
            this.toolStripSeparator3,
            this.ChartContextMenu_Refresh,
            this.ChartContextMenu_DeleteHistory,
            this.ChartContextMenu_Reports,
            this.ChartContextMenu_Copy,
            this.ChartContextMenu_SaveAs,
            this.ChartContextMenu_PrintPreview,
            this.ChartContextMenu_Print,
            this.toolStripSeparator4,
            this.ChartContextMenu_Properties});
            this.ChartContextMenu.Name = "ChartContextMenu";
            // 
            // ChartContextMenu_Statistics
            // 
            this.ChartContextMenu_Statistics.Checked = true;
            this.ChartContextMenu_Statistics.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChartContextMenu_Statistics.Image = global::renritia.Modules.ChartModule.Properties.Resources.statisticsIcon;
            this.ChartContextMenu_Statistics.Name = "ChartContextMenu_Statistics";
            resources.ApplyResources(this.ChartContextMenu_Statistics, "ChartContextMenu_Statistics");
            this.ChartContextMenu_Statistics.Click += new System.EventHandler(this.ChartContextMenu_Statistics_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // ChartContextMenu_Experts
            // 
            this.ChartContextMenu_Experts.Image = global::renritia.Modules.ChartModule.Properties.Resources.ViewProg;
            this.ChartContextMenu_Experts.Name = "ChartContextMenu_Experts";
            resources.ApplyResources(this.ChartContextMenu_Experts, "ChartContextMenu_Experts");
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // ChartContextMenu_Type
            // 
            this.ChartContextMenu_Type.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ChartContextMenu_Type_Line,
            this.ChartContextMenu_Type_Candlesticks,
            this.ChartContextMenu_Type_Bars});
            this.ChartContextMenu_Type.Name = "ChartContextMenu_Type";
            resources.ApplyResources(this.ChartContextMenu_Type, "ChartContextMenu_Type");
            // 
            // ChartContextMenu_Type_Line
            // 
            resources.ApplyResources(this.ChartContextMenu_Type_Line, "ChartContextMenu_Type_Line");
            this.ChartContextMenu_Type_Line.Name = "ChartContextMenu_Type_Line";
            this.ChartContextMenu_Type_Line.Tag = "Line";
            this.ChartContextMenu_Type_Line.Click += new System.EventHandler(this.ChartContextMenu_Type_Click);
            // 
            // ChartContextMenu_Type_Candlesticks
            // 
            resources.ApplyResources(this.ChartContextMenu_Type_Candlesticks, "ChartContextMenu_Type_Candlesticks");
            this.ChartContextMenu_Type_Candlesticks.Name = "ChartContextMenu_Type_Candlesticks";
            this.ChartContextMenu_Type_Candlesticks.Tag = "Candlesticks";
            this.ChartContextMenu_Type_Candlesticks.Click += new System.EventHandler(this.ChartContextMenu_Type_Click);
            // 
            // ChartContextMenu_Type_Bars
            // 
            resources.ApplyResources(this.ChartContextMenu_Type_Bars, "ChartContextMenu_Type_Bars");
            this.ChartContextMenu_Type_Bars.Name = "ChartContextMenu_Type_Bars";
            this.ChartContextMenu_Type_Bars.Tag = "Bars";
            this.ChartContextMenu_Type_Bars.Click += new System.EventHandler(this.ChartContextMenu_Type_Click);
            // 
            // ChartContextMenu_TimeFrame
            // 
            this.ChartContextMenu_TimeFrame.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ChartContextMenu_TimeFrame_M15,
            this.ChartContextMenu_TimeFrame_M30,
            this.ChartContextMenu_TimeFrame_H1,
            this.ChartContextMenu_TimeFrame_H4,
            this.ChartContextMenu_TimeFrame_D1,
            this.ChartContextMenu_TimeFrame_W1});
            resources.ApplyResources(this.ChartContextMenu_TimeFrame, "ChartContextMenu_TimeFrame");
            this.ChartContextMenu_TimeFrame.Name = "ChartContextMenu_TimeFrame";
            // 
            // ChartContextMenu_TimeFrame_M15
            // 
            resources.ApplyResources(this.ChartContextMenu_TimeFrame_M15, "ChartContextMenu_TimeFrame_M15");
            this.ChartContextMenu_TimeFrame_M15.Name = "ChartContextMenu_TimeFrame_M15";
            this.ChartContextMenu_TimeFrame_M15.Tag = "M15";
            this.ChartContextMenu_TimeFrame_M15.Click += new System.EventHandler(this.ChartContextMenu_TimeFrame_Click);
            // 
            // ChartContextMenu_TimeFrame_M30
            // 
            resources.ApplyResources(this.ChartContextMenu_TimeFrame_M30, "ChartContextMenu_TimeFrame_M30");
            this.ChartContextMenu_TimeFrame_M30.Name = "ChartContextMenu_TimeFrame_M30";
            this.ChartContextMenu_TimeFrame_M30.Tag = "M30";
            this.ChartContextMenu_TimeFrame_M30.Click += new System.EventHandler(this.ChartContextMenu_TimeFrame_Click);
            // 
            // ChartContextMenu_TimeFrame_H1
            // 
            resources.ApplyResources(this.ChartContextMenu_TimeFrame_H1, "ChartContextMenu_TimeFrame_H1");
            this.ChartContextMenu_TimeFrame_H1.Name = "ChartContextMenu_TimeFrame_H1";
            this.ChartContextMenu_TimeFrame_H1.Tag = "H1";
            this.ChartContextMenu_TimeFrame_H1.Click += new System.EventHandler(this.ChartContextMenu_TimeFrame_Click);
            // 
            // ChartContextMenu_TimeFrame_H4
            // 
            resources.ApplyResources(this.ChartContextMenu_TimeFrame_H4, "ChartContextMenu_TimeFrame_H4");
            this.ChartContextMenu_TimeFrame_H4.Name = "ChartContextMenu_TimeFrame_H4";
            this.ChartContextMenu_TimeFrame_H4.Tag = "H4";
            this.ChartContextMenu_TimeFrame_H4.Click += new System.EventHandler(this.ChartContextMenu_TimeFrame_Click);
            // 
            // ChartContextMenu_TimeFrame_D1
            // 
            resources.ApplyResources(this.ChartContextMenu_TimeFrame_D1, "ChartContextMenu_TimeFrame_D1");
            this.ChartContextMenu_TimeFrame_D1.Name = "ChartContextMenu_TimeFrame_D1";
            this.ChartContextMenu_TimeFrame_D1.Tag = "D1";
            this.ChartContextMenu_TimeFrame_D1.Click += new System.EventHandler(this.ChartContextMenu_TimeFrame_Click);
            // 
            // ChartContextMenu_TimeFrame_W1
            // 
            resources.ApplyResources(this.ChartContextMenu_TimeFrame_W1, "ChartContextMenu_TimeFrame_W1");
            this.ChartContextMenu_TimeFrame_W1.Name = "ChartContextMenu_TimeFrame_W1";
            this.ChartContextMenu_TimeFrame_W1.Tag = "W1";
            this.ChartContextMenu_TimeFrame_W1.Click += new System.EventHandler(this.ChartContextMenu_TimeFrame_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // ChartContextMenu_Quotes
            // 
            this.ChartContextMenu_Quotes.Checked = true;
            this.ChartContextMenu_Quotes.CheckOnClick = true;
            this.ChartContextMenu_Quotes.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.ChartContextMenu_Quotes, "ChartContextMenu_Quotes");
            this.ChartContextMenu_Quotes.Name = "ChartContextMenu_Quotes";
            this.ChartContextMenu_Quotes.Click += new System.EventHandler(this.ChartContextMenu_Quotes_Click);
            // 
            // ChartContextMenu_Profit
            // 
            this.ChartContextMenu_Profit.Checked = true;
            this.ChartContextMenu_Profit.CheckOnClick = true;
            this.ChartContextMenu_Profit.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.ChartContextMenu_Profit, "ChartContextMenu_Profit");
            this.ChartContextMenu_Profit.Name = "ChartContextMenu_Profit";
            this.ChartContextMenu_Profit.Click += new System.EventHandler(this.ChartContextMenu_Profit_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // ChartContextMenu_ZoomIn
            // 
            resources.ApplyResources(this.ChartContextMenu_ZoomIn, "ChartContextMenu_ZoomIn");
            this.ChartContextMenu_ZoomIn.Name = "ChartContextMenu_ZoomIn";
            this.ChartContextMenu_ZoomIn.Click += new System.EventHandler(this.ChartContextMenu_ZoomIn_Click);
            // 
            // ChartContextMenu_ZoomOut
            // 
            resources.ApplyResources(this.ChartContextMenu_ZoomOut, "ChartContextMenu_ZoomOut");
            this.ChartContextMenu_ZoomOut.Name = "ChartContextMenu_ZoomOut";
            this.ChartContextMenu_ZoomOut.Click += new System.EventHandler(this.ChartContextMenu_ZoomOut_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // ChartContextMenu_Refresh
            // 
            resources.ApplyResources(this.ChartContextMenu_Refresh, "ChartContextMenu_Refresh");
            this.ChartContextMenu_Refresh.Name = "ChartContextMenu_Refresh";
            this.ChartContextMenu_Refresh.Click += new System.EventHandler(this.ChartContextMenu_Refresh_Click);
            // 
            // ChartContextMenu_DeleteHistory
            // 
            resources.ApplyResources(this.ChartContextMenu_DeleteHistory, "ChartContextMenu_DeleteHistory");
            this.ChartContextMenu_DeleteHistory.Name = "ChartContextMenu_DeleteHistory";
            this.ChartContextMenu_DeleteHistory.Click += new System.EventHandler(this.ChartContextMenu_DeleteHistory_Click);
            // 
            // ChartContextMenu_Reports
            // 
            this.ChartContextMenu_Reports.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ChartContextMenu_Reports_TransactionsReport,
            this.ChartContextMenu_Reports_IntervalReport});
            this.ChartContextMenu_Reports.Name = "ChartContextMenu_Reports";
            resources.ApplyResources(this.ChartContextMenu_Reports, "ChartContextMenu_Reports");
            // 
            // ChartContextMenu_Reports_TransactionsReport
            // 
            this.ChartContextMenu_Reports_TransactionsReport.Image = global::renritia.Modules.ChartModule.Properties.Resources.report;
            this.ChartContextMenu_Reports_TransactionsReport.Name = "ChartContextMenu_Reports_TransactionsReport";
            resources.ApplyResources(this.ChartContextMenu_Reports_TransactionsReport, "ChartContextMenu_Reports_TransactionsReport");
            this.ChartContextMenu_Reports_TransactionsReport.Click += new System.EventHandler(this.ChartContextMenu_CreateReport_Click);
            // 
            // ChartContextMenu_Reports_IntervalReport
            // 
            this.ChartContextMenu_Reports_IntervalReport.Image = global::renritia.Modules.ChartModule.Properties.Resources.report_frequency;
            this.ChartContextMenu_Reports_IntervalReport.Name = "ChartContextMenu_Reports_IntervalReport";
            resources.ApplyResources(this.ChartContextMenu_Reports_IntervalReport, "ChartContextMenu_Reports_IntervalReport");
            this.ChartContextMenu_Reports_IntervalReport.Click += new System.EventHandler(this.ChartContextMenu_CreateFrequencyReport_Click);
            // 
            // ChartContextMenu_Copy
            // 
            resources.ApplyResources(this.ChartContextMenu_Copy, "ChartContextMenu_Copy");
            this.ChartContextMenu_Copy.Name = "ChartContextMenu_Copy";
            this.ChartContextMenu_Copy.Click += new System.EventHandler(this.ChartContextMenu_Copy_Click);
            // 
            // ChartContextMenu_SaveAs
            // 
            resources.ApplyResources(this.ChartContextMenu_SaveAs, "ChartContextMenu_SaveAs");
            this.ChartContextMenu_SaveAs.Name = "ChartContextMenu_SaveAs";
            this.ChartContextMenu_SaveAs.Click += new System.EventHandler(this.ChartContextMenu_SaveAs_Click);
            // 
            // ChartContextMenu_PrintPreview
            // 
            resources.ApplyResources(this.ChartContextMenu_PrintPreview, "ChartContextMenu_PrintPreview");
            this.ChartContextMenu_PrintPreview.Name = "ChartContextMenu_PrintPreview";
            this.ChartContextMenu_PrintPreview.Click += new System.EventHandler(this.ChartContextMenu_PrintPreview_Click);
            // 
            // ChartContextMenu_Print
            // 
            resources.ApplyResources(this.ChartContextMenu_Print, "ChartContextMenu_Print");
            this.ChartContextMenu_Print.Name = "ChartContextMenu_Print";
            this.ChartContextMenu_Print.Click += new System.EventHandler(this.ChartContextMenu_Print_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // ChartContextMenu_Properties
            // 
            this.ChartContextMenu_Properties.Name = "ChartContextMenu_Properties";
            resources.ApplyResources(this.ChartContextMenu_Properties, "ChartContextMenu_Properties");
            this.ChartContextMenu_Properties.Click += new System.EventHandler(this.ChartContextMenu_Properties_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            // 
            // dmHideButton1
            // 
            resources.ApplyResources(this.dmHideButton1, "dmHideButton1");
            this.dmHideButton1.ClickAction = null;
            this.dmHideButton1.Name = "dmHideButton1";
            // 
            // chartAdditionalExpandPanel1
            // 
            this.chartAdditionalExpandPanel1.CheckedColor = System.Drawing.Color.Empty;
            this.chartAdditionalExpandPanel1.Expanded = false;
            resources.ApplyResources(this.chartAdditionalExpandPanel1, "chartAdditionalExpandPanel1");
            this.chartAdditionalExpandPanel1.MarginSize = 0;
            this.chartAdditionalExpandPanel1.MinimalBrokerageSize = 0;
            this.chartAdditionalExpandPanel1.MoveColor = System.Drawing.Color.Empty;
            this.chartAdditionalExpandPanel1.Name = "chartAdditionalExpandPanel1";
            this.chartAdditionalExpandPanel1.OnlyIntradayTrading = false;
            this.chartAdditionalExpandPanel1.OvernightBrokerageSize = 1;
            this.chartAdditionalExpandPanel1.SingleDirection = false;
            this.chartAdditionalExpandPanel1.SingleDirectionForecastType = renritia.Components.ForecastType.Stop;
            this.toolTip1.SetToolTip(this.chartAdditionalExpandPanel1, resources.GetString("chartAdditionalExpandPanel1.ToolTip"));
            this.chartAdditionalExpandPanel1.UncheckedColor = System.Drawing.Color.Empty;
            this.chartAdditionalExpandPanel1.UseOvernightBrokerage = false;
            this.chartAdditionalExpandPanel1.WarrantyProvisionSize = 100;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ChartPanel);
            this.Controls.Add(this.StatisticsPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "ChartControl";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChartControl_FormClosing);
            this.SizeChanged += new System.EventHandler(this.ChartControl_SizeChanged);
            this.StatisticsPanel.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.StatisticsTable)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.startBalanceValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.brokerageSizeValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lotSizeValue)).EndInit();
            this.StatisticsHeaderPanel.ResumeLayout(false);
            this.StatisticsHeaderPanel.PerformLayout();
            this.ChartPanel.ResumeLayout(false);
            this.ChartContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel StatisticsPanel;

        private System.Windows.Forms.Panel ChartPanel;

        private System.Windows.Forms.Panel StatisticsHeaderPanel;

        private System.Windows.Forms.Label StatisticsHeaderLabel;

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btnDefault;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DateTimePicker tillValue;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.DateTimePicker fromValue;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown startBalanceValue;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox lotTypeValue;
        private System.Windows.Forms.NumericUpDown brokerageSizeValue;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown lotSizeValue;
        private System.Windows.Forms.ComboBox brokerageTypeValue;
        private System.Windows.Forms.DataGridView StatisticsTable;
        private System.Windows.Forms.ContextMenuStrip ChartContextMenu;
        private System.Windows.Forms.ToolStripMenuItem ChartContextMenu_Type;
        private System.Windows.Forms.ToolStripMenuItem ChartContextMenu_Type_Line;
        private System.Windows.Forms.ToolStripMenuItem ChartContextMenu_Type_Candlesticks;
        private System.Windows.Forms.ToolStripMenuItem ChartContextMenu_Type_Bars;
        private System.Windows.Forms.ToolStripMenuItem ChartContextMenu_TimeFrame;
        private System.Windows.Forms.ToolStripMenuItem ChartContextMenu_Quotes;
        private System.Windows.Forms.ToolStripMenuItem ChartContextMenu_Profit;
        private System.Windows.Forms.ToolStripMenuItem ChartContextMenu_ZoomIn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem ChartContextMenu_ZoomOut;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem ChartContextMenu_Refresh;
        private System.Windows.Forms.ToolStripMenuItem ChartContextMenu_DeleteHistory;
        private System.Windows.Forms.ToolStripMenuItem ChartContextMenu_Copy;
        private System.Windows.Forms.ToolStripMenuItem ChartContextMenu_SaveAs;
        private System.Windows.Forms.ToolStripMenuItem ChartContextMenu_PrintPreview;
        private System.Windows.Forms.ToolStripMenuItem ChartContextMenu_Print;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem ChartContextMenu_Properties;
        private System.Windows.Forms.ToolStripMenuItem ChartContextMenu_TimeFrame_M15;
        private System.Windows.Forms.ToolStripMenuItem ChartContextMenu_TimeFrame_M30;
        private System.Windows.Forms.ToolStripMenuItem ChartContextMenu_TimeFrame_H1;
        private System.Windows.Forms.ToolStripMenuItem ChartContextMenu_TimeFrame_H4;
        private System.Windows.Forms.ToolStripMenuItem ChartContextMenu_TimeFrame_D1;
        private System.Windows.Forms.ToolStripMenuItem ChartContextMenu_TimeFrame_W1;
        private System.Windows.Forms.Panel ChartObjectPanel;
        private System.Windows.Forms.ToolTip toolTip1;
        private renritia.Components.Controls.Header.dmHideButton dmHideButton1;
        private System.Windows.Forms.ToolStripMenuItem ChartContextMenu_Statistics;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem ChartContextMenu_Experts;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExpertNumberColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn TotalTradesColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProfitTradesColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn AvgYearTradesColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProfitColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn AvgProfitColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn AvgLossColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn MaxDDColumn;
        private renritia.Modules.ChartModule.ViewModel.Chart.ChartAdditionalExpandPanel chartAdditionalExpandPanel1;
        private System.Windows.Forms.ToolStripMenuItem ChartContextMenu_Reports;
        private System.Windows.Forms.ToolStripMenuItem ChartContextMenu_Reports_TransactionsReport;
        private System.Windows.Forms.ToolStripMenuItem ChartContextMenu_Reports_IntervalReport;


    }
}
