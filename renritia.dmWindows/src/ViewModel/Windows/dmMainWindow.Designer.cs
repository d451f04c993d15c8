namespace renritia.dmWindows.ViewModel.Windows
{
    partial class dmMainWindow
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dmMainWindow));
			this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
			this.LeftSidePanel = new System.Windows.Forms.Panel();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.RightSidePanel = new System.Windows.Forms.Panel();
			this.dmRightControlTab = new renritia.Controls.dmTabControl();
			this.MainToolStrip = new System.Windows.Forms.ToolStrip();
			this.BottomToolStripPanel = new System.Windows.Forms.ToolStripPanel();
			this.TopToolStripPanel = new System.Windows.Forms.ToolStripPanel();
			this.RightToolStripPanel = new System.Windows.Forms.ToolStripPanel();
			this.LeftToolStripPanel = new System.Windows.Forms.ToolStripPanel();
			this.ContentPanel = new System.Windows.Forms.ToolStripContentPanel();
			this.StatusPanel = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.Menu_File = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_View = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_View_StatusPanel = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_View_Toolbox = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.Menu_Service = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_Additions = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_Help = new System.Windows.Forms.ToolStripMenuItem();
			this.MainMenu = new System.Windows.Forms.MenuStrip();
			this.Menu_Account = new System.Windows.Forms.ToolStripMenuItem();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
			this.NotifyIconMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripContainer1.ContentPanel.SuspendLayout();
			this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer1.SuspendLayout();
			this.RightSidePanel.SuspendLayout();
			this.StatusPanel.SuspendLayout();
			this.MainMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStripContainer1
			// 
			// 
			// toolStripContainer1.ContentPanel
			// 
			this.toolStripContainer1.ContentPanel.Controls.Add(this.LeftSidePanel);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.splitter1);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.RightSidePanel);
			resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
			resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
			this.toolStripContainer1.Name = "toolStripContainer1";
			// 
			// toolStripContainer1.TopToolStripPanel
			// 
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.MainToolStrip);
			// 
			// LeftSidePanel
			// 
			resources.ApplyResources(this.LeftSidePanel, "LeftSidePanel");
			this.LeftSidePanel.Name = "LeftSidePanel";
			// 
			// splitter1
			// 
			resources.ApplyResources(this.splitter1, "splitter1");
			this.splitter1.Name = "splitter1";
			this.splitter1.TabStop = false;
			// 
			// RightSidePanel
			// 
			this.RightSidePanel.Controls.Add(this.dmRightControlTab);
			resources.ApplyResources(this.RightSidePanel, "RightSidePanel");
			this.RightSidePanel.Name = "RightSidePanel";
			// 
			// dmRightControlTab
			// 
			this.dmRightControlTab.ButtonsVisible = false;
			resources.ApplyResources(this.dmRightControlTab, "dmRightControlTab");
			this.dmRightControlTab.Image = null;
			this.dmRightControlTab.MessageFont = new System.Drawing.Font("Candara", 9.75F);
			this.dmRightControlTab.Name = "dmRightControlTab";
			// 
			// MainToolStrip
			// 
			resources.ApplyResources(this.MainToolStrip, "MainToolStrip");
			this.MainToolStrip.Name = "MainToolStrip";
			// 
			// BottomToolStripPanel
			// 
			this.BottomToolStripPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(150)))), ((int)(((byte)(200)))));
			resources.ApplyResources(this.BottomToolStripPanel, "BottomToolStripPanel");
			this.BottomToolStripPanel.Name = "BottomToolStripPanel";
			this.BottomToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.BottomToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			// 
			// TopToolStripPanel
			// 
			resources.ApplyResources(this.TopToolStripPanel, "TopToolStripPanel");
			this.TopToolStripPanel.Name = "TopToolStripPanel";
			this.TopToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.TopToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			// 
			// RightToolStripPanel
			// 
			this.RightToolStripPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(150)))), ((int)(((byte)(200)))));
			resources.ApplyResources(this.RightToolStripPanel, "RightToolStripPanel");
			this.RightToolStripPanel.Name = "RightToolStripPanel";
			this.RightToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.RightToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			// 
			// LeftToolStripPanel
			// 
			this.LeftToolStripPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(150)))), ((int)(((byte)(200)))));
			resources.ApplyResources(this.LeftToolStripPanel, "LeftToolStripPanel");
			this.LeftToolStripPanel.Name = "LeftToolStripPanel";
			this.LeftToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.LeftToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			// 
			// ContentPanel
			// 
			resources.ApplyResources(this.ContentPanel, "ContentPanel");
			// 
			// StatusPanel
			// 
			this.StatusPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
			resources.ApplyResources(this.StatusPanel, "StatusPanel");
			this.StatusPanel.Name = "StatusPanel";
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Spring = true;
			// 
			// Menu_File
			// 
			resources.ApplyResources(this.Menu_File, "Menu_File");
			this.Menu_File.Name = "Menu_File";
			// 
			// Menu_View
			// 
			this.Menu_View.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu_View_StatusPanel,
            this.Menu_View_Toolbox,
            this.toolStripSeparator2});
			resources.ApplyResources(this.Menu_View, "Menu_View");
			this.Menu_View.Name = "Menu_View";
			// 
			// Menu_View_StatusPanel
			// 
			this.Menu_View_StatusPanel.Checked = true;
			this.Menu_View_StatusPanel.CheckOnClick = true;
			this.Menu_View_StatusPanel.CheckState = System.Windows.Forms.CheckState.Checked;
			this.Menu_View_StatusPanel.Name = "Menu_View_StatusPanel";
			resources.ApplyResources(this.Menu_View_StatusPanel, "Menu_View_StatusPanel");
			this.Menu_View_StatusPanel.CheckedChanged += new System.EventHandler(this.Menu_View_StatusPanel_CheckedChanged);
			// 
			// Menu_View_Toolbox
			// 
			this.Menu_View_Toolbox.Checked = true;
			this.Menu_View_Toolbox.CheckOnClick = true;
			this.Menu_View_Toolbox.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this.Menu_View_Toolbox, "Menu_View_Toolbox");
			this.Menu_View_Toolbox.Name = "Menu_View_Toolbox";
			this.Menu_View_Toolbox.CheckedChanged += new System.EventHandler(this.Menu_View_Toolbox_CheckedChanged);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// Menu_Service
			// 
			resources.ApplyResources(this.Menu_Service, "Menu_Service");
			this.Menu_Service.Name = "Menu_Service";
			// 
			// Menu_Additions
			// 
			resources.ApplyResources(this.Menu_Additions, "Menu_Additions");
			this.Menu_Additions.Name = "Menu_Additions";
			// 
			// Menu_Help
			// 
			resources.ApplyResources(this.Menu_Help, "Menu_Help");
			this.Menu_Help.Name = "Menu_Help";
			// 
			// MainMenu
			// 
			this.MainMenu.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.MainMenu, "MainMenu");
			this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu_File,
            this.Menu_View,
            this.Menu_Account,
            this.Menu_Service,
            this.Menu_Additions,
            this.Menu_Help});
			this.MainMenu.Name = "MainMenu";
			// 
			// Menu_Account
			// 
			this.Menu_Account.Name = "Menu_Account";
			resources.ApplyResources(this.Menu_Account, "Menu_Account");
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "rss2.png");
			// 
			// notifyIcon1
			// 
			this.notifyIcon1.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.notifyIcon1.ContextMenuStrip = this.NotifyIconMenuStrip;
			resources.ApplyResources(this.notifyIcon1, "notifyIcon1");
			this.notifyIcon1.DoubleClick += new System.EventHandler(this.notifyIcon1_DoubleClick);
			// 
			// NotifyIconMenuStrip
			// 
			this.NotifyIconMenuStrip.Name = "NotifyIconMenuStrip";
			resources.ApplyResources(this.NotifyIconMenuStrip, "NotifyIconMenuStrip");
			// 
			// dmMainWindow
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.toolStripContainer1);
			this.Controls.Add(this.StatusPanel);
			this.Controls.Add(this.MainMenu);
			this.Name = "dmMainWindow";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.dmMainWindow_FormClosing);
			this.VisibleChanged += new System.EventHandler(this.dmMainWindow_VisibleChanged);
			this.toolStripContainer1.ContentPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.PerformLayout();
			this.toolStripContainer1.ResumeLayout(false);
			this.toolStripContainer1.PerformLayout();
			this.RightSidePanel.ResumeLayout(false);
			this.StatusPanel.ResumeLayout(false);
			this.StatusPanel.PerformLayout();
			this.MainMenu.ResumeLayout(false);
			this.MainMenu.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.StatusStrip StatusPanel;
		private System.Windows.Forms.ToolStripMenuItem Menu_File;
		private System.Windows.Forms.ToolStripMenuItem Menu_View;
		private System.Windows.Forms.ToolStripMenuItem Menu_Service;
		private System.Windows.Forms.ToolStripMenuItem Menu_Additions;
		private System.Windows.Forms.ToolStripMenuItem Menu_Help;
		private System.Windows.Forms.MenuStrip MainMenu;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.ToolStripPanel BottomToolStripPanel;
		private System.Windows.Forms.ToolStripPanel TopToolStripPanel;
		private System.Windows.Forms.ToolStripPanel RightToolStripPanel;
		private System.Windows.Forms.ToolStripPanel LeftToolStripPanel;
		private System.Windows.Forms.ToolStripContentPanel ContentPanel;
		private System.Windows.Forms.ToolStrip MainToolStrip;
		private System.Windows.Forms.Panel RightSidePanel;
		private renritia.Controls.dmTabControl dmRightControlTab;
		private System.Windows.Forms.NotifyIcon notifyIcon1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.ToolStripMenuItem Menu_View_StatusPanel;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripContainer toolStripContainer1;
		private System.Windows.Forms.Panel LeftSidePanel;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.ToolStripMenuItem Menu_View_Toolbox;
		private System.Windows.Forms.ToolStripMenuItem Menu_Account;
		private System.Windows.Forms.ContextMenuStrip NotifyIconMenuStrip;
    }
}
