namespace renritia.Modules.FeedModule.ViewModel
{
	partial class frmFeeds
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFeeds));
			this.NewsHeaderLabel = new System.Windows.Forms.Label();
			this.NewsGridView = new System.Windows.Forms.DataGridView();
			this.DateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.FeedColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.TextColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.newFeedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.manageFeedsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.NewsBodyPanel = new System.Windows.Forms.Panel();
			this.NewsPanel = new System.Windows.Forms.Panel();
			this.NewsHeaderPanel = new System.Windows.Forms.Panel();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.NewsDetailsPanel = new System.Windows.Forms.Panel();
			this.NewsDetailsBodyPanel = new System.Windows.Forms.Panel();
			this.urlValue = new System.Windows.Forms.LinkLabel();
			this.feedNameValue = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.newsDetailsTextValue = new System.Windows.Forms.TextBox();
			this.NewsDetailsHeaderPanel = new System.Windows.Forms.Panel();
			this.NewsDetailsHeaderLabel = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.NewsGridView)).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			this.NewsBodyPanel.SuspendLayout();
			this.NewsPanel.SuspendLayout();
			this.NewsHeaderPanel.SuspendLayout();
			this.NewsDetailsPanel.SuspendLayout();
			this.NewsDetailsBodyPanel.SuspendLayout();
			this.NewsDetailsHeaderPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// NewsHeaderLabel
			// 
			this.NewsHeaderLabel.AccessibleDescription = null;
			this.NewsHeaderLabel.AccessibleName = null;
			resources.ApplyResources(this.NewsHeaderLabel, "NewsHeaderLabel");
			this.NewsHeaderLabel.BackColor = System.Drawing.Color.Transparent;
			this.NewsHeaderLabel.Name = "NewsHeaderLabel";
			this.toolTip1.SetToolTip(this.NewsHeaderLabel, resources.GetString("NewsHeaderLabel.ToolTip"));
			// 
			// NewsGridView
			// 
			this.NewsGridView.AccessibleDescription = null;
			this.NewsGridView.AccessibleName = null;
			this.NewsGridView.AllowUserToAddRows = false;
			this.NewsGridView.AllowUserToDeleteRows = false;
			this.NewsGridView.AllowUserToOrderColumns = true;
			this.NewsGridView.AllowUserToResizeRows = false;
			resources.ApplyResources(this.NewsGridView, "NewsGridView");
			this.NewsGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this.NewsGridView.BackgroundColor = System.Drawing.Color.White;
			this.NewsGridView.BackgroundImage = null;
			this.NewsGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.NewsGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.NewsGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.NewsGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.DateColumn,
			this.FeedColumn,
			this.TextColumn});
			this.NewsGridView.ContextMenuStrip = this.contextMenuStrip1;
			this.NewsGridView.Font = null;
			this.NewsGridView.MultiSelect = false;
			this.NewsGridView.Name = "NewsGridView";
			this.NewsGridView.ReadOnly = true;
			this.NewsGridView.RowHeadersVisible = false;
			this.NewsGridView.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Candara", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.NewsGridView.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
			this.NewsGridView.RowTemplate.DividerHeight = 1;
			this.NewsGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.toolTip1.SetToolTip(this.NewsGridView, resources.GetString("NewsGridView.ToolTip"));
			this.NewsGridView.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.NewsGridView_CellMouseLeave);
			this.NewsGridView.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.NewsGridView_CellMouseMove);
			this.NewsGridView.SelectionChanged += new System.EventHandler(this.NewsGridView_SelectionChanged);
			// 
			// DateColumn
			// 
			this.DateColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.DateColumn.FillWeight = 50F;
			resources.ApplyResources(this.DateColumn, "DateColumn");
			this.DateColumn.Name = "DateColumn";
			this.DateColumn.ReadOnly = true;
			// 
			// FeedColumn
			// 
			this.FeedColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.FeedColumn.FillWeight = 50F;
			resources.ApplyResources(this.FeedColumn, "FeedColumn");
			this.FeedColumn.Name = "FeedColumn";
			this.FeedColumn.ReadOnly = true;
			// 
			// TextColumn
			// 
			this.TextColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(this.TextColumn, "TextColumn");
			this.TextColumn.Name = "TextColumn";
			this.TextColumn.ReadOnly = true;
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.AccessibleDescription = null;
			this.contextMenuStrip1.AccessibleName = null;
			resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
			this.contextMenuStrip1.BackgroundImage = null;
			this.contextMenuStrip1.Font = null;
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.newFeedToolStripMenuItem,
			this.manageFeedsToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.toolTip1.SetToolTip(this.contextMenuStrip1, resources.GetString("contextMenuStrip1.ToolTip"));
			// 
			// newFeedToolStripMenuItem
			// 
			this.newFeedToolStripMenuItem.AccessibleDescription = null;
			this.newFeedToolStripMenuItem.AccessibleName = null;
			resources.ApplyResources(this.newFeedToolStripMenuItem, "newFeedToolStripMenuItem");
			this.newFeedToolStripMenuItem.BackgroundImage = null;
			this.newFeedToolStripMenuItem.Name = "newFeedToolStripMenuItem";
			this.newFeedToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.newFeedToolStripMenuItem.Click += new System.EventHandler(this.newFeedToolStripMenuItem_Click);
			// 
			// manageFeedsToolStripMenuItem
			// 
			this.manageFeedsToolStripMenuItem.AccessibleDescription = null;
			this.manageFeedsToolStripMenuItem.AccessibleName = null;
			resources.ApplyResources(this.manageFeedsToolStripMenuItem, "manageFeedsToolStripMenuItem");
			this.manageFeedsToolStripMenuItem.BackgroundImage = null;
			this.manageFeedsToolStripMenuItem.Name = "manageFeedsToolStripMenuItem";
			this.manageFeedsToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.manageFeedsToolStripMenuItem.Click += new System.EventHandler(this.manageFeedsToolStripMenuItem_Click);
			// 
			// NewsBodyPanel
			// 
			this.NewsBodyPanel.AccessibleDescription = null;
			this.NewsBodyPanel.AccessibleName = null;
			resources.ApplyResources(this.NewsBodyPanel, "NewsBodyPanel");
			this.NewsBodyPanel.BackgroundImage = null;
			this.NewsBodyPanel.Controls.Add(this.NewsGridView);
			this.NewsBodyPanel.Font = null;
			this.NewsBodyPanel.Name = "NewsBodyPanel";
			this.toolTip1.SetToolTip(this.NewsBodyPanel, resources.GetString("NewsBodyPanel.ToolTip"));
			// 
			// NewsPanel
			// 
			this.NewsPanel.AccessibleDescription = null;
			this.NewsPanel.AccessibleName = null;
			resources.ApplyResources(this.NewsPanel, "NewsPanel");
			this.NewsPanel.BackgroundImage = null;
			this.NewsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.NewsPanel.Controls.Add(this.NewsBodyPanel);
			this.NewsPanel.Controls.Add(this.NewsHeaderPanel);
			this.NewsPanel.Font = null;
			this.NewsPanel.Name = "NewsPanel";
			this.toolTip1.SetToolTip(this.NewsPanel, resources.GetString("NewsPanel.ToolTip"));
			// 
			// NewsHeaderPanel
			// 
			this.NewsHeaderPanel.AccessibleDescription = null;
			this.NewsHeaderPanel.AccessibleName = null;
			resources.ApplyResources(this.NewsHeaderPanel, "NewsHeaderPanel");
			this.NewsHeaderPanel.BackgroundImage = null;
			this.NewsHeaderPanel.Controls.Add(this.NewsHeaderLabel);
			this.NewsHeaderPanel.Font = null;
			this.NewsHeaderPanel.Name = "NewsHeaderPanel";
			this.toolTip1.SetToolTip(this.NewsHeaderPanel, resources.GetString("NewsHeaderPanel.ToolTip"));
			// 
			// splitter1
			// 
			this.splitter1.AccessibleDescription = null;
			this.splitter1.AccessibleName = null;
			resources.ApplyResources(this.splitter1, "splitter1");
			this.splitter1.BackgroundImage = null;
			this.splitter1.Font = null;
			this.splitter1.Name = "splitter1";
			this.splitter1.TabStop = false;
			this.toolTip1.SetToolTip(this.splitter1, resources.GetString("splitter1.ToolTip"));
			// 
			// NewsDetailsPanel
			// 
			this.NewsDetailsPanel.AccessibleDescription = null;
			this.NewsDetailsPanel.AccessibleName = null;
			resources.ApplyResources(this.NewsDetailsPanel, "NewsDetailsPanel");
			this.NewsDetailsPanel.BackgroundImage = null;
			this.NewsDetailsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.NewsDetailsPanel.Controls.Add(this.NewsDetailsBodyPanel);
			this.NewsDetailsPanel.Controls.Add(this.NewsDetailsHeaderPanel);
			this.NewsDetailsPanel.Font = null;
			this.NewsDetailsPanel.Name = "NewsDetailsPanel";
			this.toolTip1.SetToolTip(this.NewsDetailsPanel, resources.GetString("NewsDetailsPanel.ToolTip"));
			// 
			// NewsDetailsBodyPanel
			// 
			this.NewsDetailsBodyPanel.AccessibleDescription = null;
			this.NewsDetailsBodyPanel.AccessibleName = null;
			resources.ApplyResources(this.NewsDetailsBodyPanel, "NewsDetailsBodyPanel");
			this.NewsDetailsBodyPanel.BackgroundImage = null;
			this.NewsDetailsBodyPanel.Controls.Add(this.urlValue);
			this.NewsDetailsBodyPanel.Controls.Add(this.feedNameValue);
			this.NewsDetailsBodyPanel.Controls.Add(this.label3);
			this.NewsDetailsBodyPanel.Controls.Add(this.label1);
			this.NewsDetailsBodyPanel.Controls.Add(this.newsDetailsTextValue);
			this.NewsDetailsBodyPanel.Name = "NewsDetailsBodyPanel";
			this.toolTip1.SetToolTip(this.NewsDetailsBodyPanel, resources.GetString("NewsDetailsBodyPanel.ToolTip"));
			// 
			// urlValue
			// 
			this.urlValue.AccessibleDescription = null;
			this.urlValue.AccessibleName = null;
			resources.ApplyResources(this.urlValue, "urlValue");
			this.urlValue.Font = null;
			this.urlValue.Name = "urlValue";
			this.toolTip1.SetToolTip(this.urlValue, resources.GetString("urlValue.ToolTip"));
			this.urlValue.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.urlValue_LinkClicked);
			// 
			// feedNameValue
			// 
			this.feedNameValue.AccessibleDescription = null;
			this.feedNameValue.AccessibleName = null;
			resources.ApplyResources(this.feedNameValue, "feedNameValue");
			this.feedNameValue.Name = "feedNameValue";
			this.toolTip1.SetToolTip(this.feedNameValue, resources.GetString("feedNameValue.ToolTip"));
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Font = null;
			this.label3.Name = "label3";
			this.toolTip1.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			this.toolTip1.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
			// 
			// newsDetailsTextValue
			// 
			this.newsDetailsTextValue.AccessibleDescription = null;
			this.newsDetailsTextValue.AccessibleName = null;
			resources.ApplyResources(this.newsDetailsTextValue, "newsDetailsTextValue");
			this.newsDetailsTextValue.BackColor = System.Drawing.Color.White;
			this.newsDetailsTextValue.BackgroundImage = null;
			this.newsDetailsTextValue.Font = null;
			this.newsDetailsTextValue.Name = "newsDetailsTextValue";
			this.newsDetailsTextValue.ReadOnly = true;
			this.toolTip1.SetToolTip(this.newsDetailsTextValue, resources.GetString("newsDetailsTextValue.ToolTip"));
			// 
			// NewsDetailsHeaderPanel
			// 
			this.NewsDetailsHeaderPanel.AccessibleDescription = null;
			this.NewsDetailsHeaderPanel.AccessibleName = null;
			resources.ApplyResources(this.NewsDetailsHeaderPanel, "NewsDetailsHeaderPanel");
			this.NewsDetailsHeaderPanel.BackgroundImage = null;
			this.NewsDetailsHeaderPanel.Controls.Add(this.NewsDetailsHeaderLabel);
			this.NewsDetailsHeaderPanel.Font = null;
			this.NewsDetailsHeaderPanel.Name = "NewsDetailsHeaderPanel";
			this.toolTip1.SetToolTip(this.NewsDetailsHeaderPanel, resources.GetString("NewsDetailsHeaderPanel.ToolTip"));
			// 
			// NewsDetailsHeaderLabel
			// 
			this.NewsDetailsHeaderLabel.AccessibleDescription = null;
			this.NewsDetailsHeaderLabel.AccessibleName = null;
			resources.ApplyResources(this.NewsDetailsHeaderLabel, "NewsDetailsHeaderLabel");
			this.NewsDetailsHeaderLabel.BackColor = System.Drawing.Color.Transparent;
			this.NewsDetailsHeaderLabel.Name = "NewsDetailsHeaderLabel";
			this.toolTip1.SetToolTip(this.NewsDetailsHeaderLabel, resources.GetString("NewsDetailsHeaderLabel.ToolTip"));
			// 
			// frmFeeds
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.NewsDetailsPanel);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.NewsPanel);
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmFeeds";
			this.ShowIcon = false;
			this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.SizeChanged += new System.EventHandler(this.frmFeeds_SizeChanged);
			((System.ComponentModel.ISupportInitialize)(this.NewsGridView)).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			this.NewsBodyPanel.ResumeLayout(false);
			this.NewsPanel.ResumeLayout(false);
			this.NewsHeaderPanel.ResumeLayout(false);
			this.NewsHeaderPanel.PerformLayout();
			this.NewsDetailsPanel.ResumeLayout(false);
			this.NewsDetailsBodyPanel.ResumeLayout(false);
			this.NewsDetailsBodyPanel.PerformLayout();
			this.NewsDetailsHeaderPanel.ResumeLayout(false);
			this.NewsDetailsHeaderPanel.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		private System.Windows.Forms.Label NewsHeaderLabel;
		private System.Windows.Forms.DataGridView NewsGridView;
		private System.Windows.Forms.Panel NewsBodyPanel;
		private System.Windows.Forms.Panel NewsPanel;
		private System.Windows.Forms.Panel NewsHeaderPanel;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel NewsDetailsPanel;
		private System.Windows.Forms.Panel NewsDetailsBodyPanel;
		private System.Windows.Forms.TextBox newsDetailsTextValue;
		private System.Windows.Forms.Panel NewsDetailsHeaderPanel;
		private System.Windows.Forms.Label NewsDetailsHeaderLabel;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem newFeedToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem manageFeedsToolStripMenuItem;
		private System.Windows.Forms.LinkLabel urlValue;
		private System.Windows.Forms.Label feedNameValue;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.DataGridViewTextBoxColumn DateColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn FeedColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn TextColumn;
	}
}
