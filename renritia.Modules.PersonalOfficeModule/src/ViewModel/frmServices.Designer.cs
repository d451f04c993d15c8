using System.Collections.Generic;
using System.Windows.Forms;

namespace renritia.Modules.PersonalOfficeModule.ViewModel {
	public class frmServices : Form {
		public event System.EventHandler GettingAnalyticsInfoEvent;

		public frmServices() {
			InitializeComponent();
			init();
		}

		private void init() {
			renritia.Modules.PersonalOfficeModule.Controllers.ViewController.GotAnalyticsInfoEvent += ViewController_GotAnalyticsInfoEvent;
			renritia.Modules.PersonalOfficeModule.Controllers.ViewController.DelayedForecastsEvent += ViewController_DelayedForecastsEvent;
			renritia.Modules.PersonalOfficeModule.Controllers.PersonalOfficeModuleController.CommunicationManager.ConnectionStatusChangedEvent += CommunicationManager_ConnectionStatusChangedEvent;

			if (renritia.Modules.PersonalOfficeModule.Controllers.ViewController.Theme != null) {
				CurrentTable.DefaultCellStyle.SelectionBackColor = renritia.Modules.PersonalOfficeModule.Controllers.ViewController.Theme.CheckedColor;
				HistoryTable.DefaultCellStyle.SelectionBackColor = renritia.Modules.PersonalOfficeModule.Controllers.ViewController.Theme.CheckedColor;
			}
		}

		private void NotifyGettingAnalyticsInfo() {
			if (GettingAnalyticsInfoEvent != null) {
				GettingAnalyticsInfoEvent(this, System.EventArgs.Empty);
			}
		}

		private void OnSuspendServices() {
			AddOwnedForm(renritia.Modules.PersonalOfficeModule.Controllers.ViewController.DelaySubscriptionsForm);
			renritia.Modules.PersonalOfficeModule.Controllers.ViewController.DelaySubscriptionsForm.ShowDialog();
		}

		private void OnDelayedForecasts() {
			NotifyGettingAnalyticsInfo();
		}

		public void SetAnalyticsInfoData(List<renritia.Components.Analytics.AnalyticsHistoryItem> inList) {
			ClearTables();
			FillTable(inList);
		}

		private void ClearTables() {
			CurrentTable.Rows.Clear();
			HistoryTable.Rows.Clear();
		}

		private void FillTable(List<renritia.Components.Analytics.AnalyticsHistoryItem> inItems) {
			try {
				var currTime = System.DateTime.Now;

				foreach (var item in inItems) {
					if (currTime < item.FinishDate) {
						SomeTableAdd(CurrentTable, item);
					} else {
						SomeTableAdd(HistoryTable, item);
					}
				}
			} catch (System.Exception ex) {
				renritia.Controllers.dmGlobalEventController.NotifyBugs(ex);
			}
		}

		private void SomeTableAdd(DataGridView inDataGrid, renritia.Components.Analytics.AnalyticsHistoryItem inItem) {
			try {
				inDataGrid.Rows.Add();
				int current = inDataGrid.Rows.Count-1;

				inDataGrid.Rows[current].Cells[0].Value = inItem.StrategyNumber.ToString();
				inDataGrid.Rows[current].Cells[1].Value = renritia.Controllers.DataController.SubscriptionObject.getStrategy(inItem.StrategyNumber).fn.ShortName;
				inDataGrid.Rows[current].Cells[2].Value = renritia.Controllers.DataController.SubscriptionObject.getStrategy(inItem.StrategyNumber).TF.ToString();
				inDataGrid.Rows[current].Cells[3].Value = inItem.StartDate.ToString();
				inDataGrid.Rows[current].Cells[4].Value = inItem.FinishDate.ToString();
				inDataGrid.Rows[current].Cells[5].Value = inItem.SmsInforming ? renritia.Modules.PersonalOfficeModule.Controllers.ViewController.GetResourceString("PositiveText") : renritia.Modules.PersonalOfficeModule.Controllers.ViewController.GetResourceString("NegativeText");
			} catch (System.Exception ex) {
				renritia.Controllers.dmGlobalEventController.NotifyBugs(ex);
			}
		}

		public void BecomeConnected() {
			NotifyGettingAnalyticsInfo();
		}

		public void BecomeDisconnected() {
			ClearTables();
		}

		private void ViewController_DelayedForecastsEvent(object sender, System.EventArgs e) {
			OnDelayedForecasts();
		}

		private void ViewController_GotAnalyticsInfoEvent(List<renritia.Components.Analytics.AnalyticsHistoryItem> outAnalyticsItemList) {
			SetAnalyticsInfoData(outAnalyticsItemList);
		}

		private void ContextMenu_Refresh_Click(object sender, System.EventArgs e) {
			NotifyGettingAnalyticsInfo();
		}

		private void CommunicationManager_ConnectionStatusChangedEvent(object sender, renritia.Utilities.ConnectionStatusChangedEventArgs args) {
			switch (args.ConnectionStatus) {
				case renritia.Components.Connection.ConnectionStatus.Connected:
					BecomeConnected();
					break;
				case renritia.Components.Connection.ConnectionStatus.Disconnected:
					BecomeDisconnected();
					break;
				case renritia.Components.Connection.ConnectionStatus.Unavailable:
					BecomeDisconnected();
					break;
				case renritia.Components.Connection.ConnectionStatus.Standby:
					BecomeConnected();
					break;
			}
		}

		private void ContextMenu_Suspend_Click(object sender, System.EventArgs e) {
			OnSuspendServices();
		}

		private void Table_CellMouseLeave(object sender, DataGridViewCellEventArgs e) {
			renritia.Controllers.ComputerGraphicsController.SomeTable_CellMouseLeave(sender, e, renritia.Modules.PersonalOfficeModule.Controllers.ViewController.Theme);
		}

		private void Table_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e) {
			renritia.Controllers.ComputerGraphicsController.SomeTable_CellMouseMove(sender, e, renritia.Modules.PersonalOfficeModule.Controllers.ViewController.Theme);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmServices));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.CurrentTable = new System.Windows.Forms.DataGridView();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ContextMenu_Suspend = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.ContextMenu_Refresh = new System.Windows.Forms.ToolStripMenuItem();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.HistoryTable = new System.Windows.Forms.DataGridView();
			this.CurrentTable_Expert = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CurrentTable_Instrument = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CurrentTable_TimeFrame = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CurrentTable_OpenDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CurrentTable_CloseDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CurrentTable_SmsInforming = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.HistoryTable_Expert = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.HistoryTable_Instrument = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.HistoryTable_TimeFrame = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.HistoryTable_OpenDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.HistoryTable_CloseDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.HistoryTable_SmsInforming = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.CurrentTable)).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.HistoryTable)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.AccessibleDescription = null;
			this.tabControl1.AccessibleName = null;
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.BackgroundImage = null;
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Font = null;
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.AccessibleDescription = null;
			this.tabPage1.AccessibleName = null;
			resources.ApplyResources(this.tabPage1, "tabPage1");
			this.tabPage1.BackColor = System.Drawing.Color.Transparent;
			this.tabPage1.BackgroundImage = null;
			this.tabPage1.Controls.Add(this.CurrentTable);
			this.tabPage1.Font = null;
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// CurrentTable
			// 
			this.CurrentTable.AccessibleDescription = null;
			this.CurrentTable.AccessibleName = null;
			this.CurrentTable.AllowUserToAddRows = false;
			this.CurrentTable.AllowUserToDeleteRows = false;
			this.CurrentTable.AllowUserToOrderColumns = true;
			this.CurrentTable.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.CurrentTable.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			resources.ApplyResources(this.CurrentTable, "CurrentTable");
			this.CurrentTable.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this.CurrentTable.BackgroundColor = System.Drawing.Color.White;
			this.CurrentTable.BackgroundImage = null;
			this.CurrentTable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.CurrentTable.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Candara", 9.75F);
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.CurrentTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.CurrentTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.CurrentTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CurrentTable_Expert,
            this.CurrentTable_Instrument,
            this.CurrentTable_TimeFrame,
            this.CurrentTable_OpenDate,
            this.CurrentTable_CloseDate,
            this.CurrentTable_SmsInforming});
			this.CurrentTable.ContextMenuStrip = this.contextMenuStrip1;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Candara", 9.75F);
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.CurrentTable.DefaultCellStyle = dataGridViewCellStyle3;
			this.CurrentTable.Font = null;
			this.CurrentTable.MultiSelect = false;
			this.CurrentTable.Name = "CurrentTable";
			this.CurrentTable.ReadOnly = true;
			this.CurrentTable.RowHeadersVisible = false;
			this.CurrentTable.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
			this.CurrentTable.RowTemplate.DividerHeight = 1;
			this.CurrentTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.CurrentTable.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.Table_CellMouseLeave);
			this.CurrentTable.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.Table_CellMouseMove);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.AccessibleDescription = null;
			this.contextMenuStrip1.AccessibleName = null;
			resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
			this.contextMenuStrip1.BackgroundImage = null;
			this.contextMenuStrip1.Font = null;
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ContextMenu_Suspend,
            this.toolStripSeparator1,
            this.ContextMenu_Refresh});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			// 
			// ContextMenu_Suspend
			// 
			this.ContextMenu_Suspend.AccessibleDescription = null;
			this.ContextMenu_Suspend.AccessibleName = null;
			resources.ApplyResources(this.ContextMenu_Suspend, "ContextMenu_Suspend");
			this.ContextMenu_Suspend.BackgroundImage = null;
			this.ContextMenu_Suspend.Name = "ContextMenu_Suspend";
			this.ContextMenu_Suspend.ShortcutKeyDisplayString = null;
			this.ContextMenu_Suspend.Click += new System.EventHandler(this.ContextMenu_Suspend_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.AccessibleDescription = null;
			this.toolStripSeparator1.AccessibleName = null;
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			// 
			// ContextMenu_Refresh
			// 
			this.ContextMenu_Refresh.AccessibleDescription = null;
			this.ContextMenu_Refresh.AccessibleName = null;
			resources.ApplyResources(this.ContextMenu_Refresh, "ContextMenu_Refresh");
			this.ContextMenu_Refresh.BackgroundImage = null;
			this.ContextMenu_Refresh.Name = "ContextMenu_Refresh";
			this.ContextMenu_Refresh.ShortcutKeyDisplayString = null;
			this.ContextMenu_Refresh.Click += new System.EventHandler(this.ContextMenu_Refresh_Click);
			// 
			// tabPage2
			// 
			this.tabPage2.AccessibleDescription = null;
			this.tabPage2.AccessibleName = null;
			resources.ApplyResources(this.tabPage2, "tabPage2");
			this.tabPage2.BackColor = System.Drawing.Color.Transparent;
			this.tabPage2.BackgroundImage = null;
			this.tabPage2.Controls.Add(this.HistoryTable);
			this.tabPage2.Font = null;
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// HistoryTable
			// 
			this.HistoryTable.AccessibleDescription = null;
			this.HistoryTable.AccessibleName = null;
			this.HistoryTable.AllowUserToAddRows = false;
			this.HistoryTable.AllowUserToDeleteRows = false;
			this.HistoryTable.AllowUserToOrderColumns = true;
			this.HistoryTable.AllowUserToResizeRows = false;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.HistoryTable.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
			resources.ApplyResources(this.HistoryTable, "HistoryTable");
			this.HistoryTable.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this.HistoryTable.BackgroundColor = System.Drawing.Color.White;
			this.HistoryTable.BackgroundImage = null;
			this.HistoryTable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.HistoryTable.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle5.Font = new System.Drawing.Font("Candara", 9.75F);
			dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.HistoryTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
			this.HistoryTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.HistoryTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.HistoryTable_Expert,
            this.HistoryTable_Instrument,
            this.HistoryTable_TimeFrame,
            this.HistoryTable_OpenDate,
            this.HistoryTable_CloseDate,
            this.HistoryTable_SmsInforming});
			this.HistoryTable.ContextMenuStrip = this.contextMenuStrip1;
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle6.Font = new System.Drawing.Font("Candara", 9.75F);
			dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.HistoryTable.DefaultCellStyle = dataGridViewCellStyle6;
			this.HistoryTable.Font = null;
			this.HistoryTable.MultiSelect = false;
			this.HistoryTable.Name = "HistoryTable";
			this.HistoryTable.ReadOnly = true;
			this.HistoryTable.RowHeadersVisible = false;
			this.HistoryTable.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
			this.HistoryTable.RowTemplate.DividerHeight = 1;
			this.HistoryTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.HistoryTable.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.Table_CellMouseLeave);
			this.HistoryTable.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.Table_CellMouseMove);
			// 
			// CurrentTable_Expert
			// 
			this.CurrentTable_Expert.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(this.CurrentTable_Expert, "CurrentTable_Expert");
			this.CurrentTable_Expert.Name = "CurrentTable_Expert";
			this.CurrentTable_Expert.ReadOnly = true;
			// 
			// CurrentTable_Instrument
			// 
			this.CurrentTable_Instrument.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(this.CurrentTable_Instrument, "CurrentTable_Instrument");
			this.CurrentTable_Instrument.Name = "CurrentTable_Instrument";
			this.CurrentTable_Instrument.ReadOnly = true;
			// 
			// CurrentTable_TimeFrame
			// 
			this.CurrentTable_TimeFrame.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(this.CurrentTable_TimeFrame, "CurrentTable_TimeFrame");
			this.CurrentTable_TimeFrame.Name = "CurrentTable_TimeFrame";
			this.CurrentTable_TimeFrame.ReadOnly = true;
			// 
			// CurrentTable_OpenDate
			// 
			this.CurrentTable_OpenDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(this.CurrentTable_OpenDate, "CurrentTable_OpenDate");
			this.CurrentTable_OpenDate.Name = "CurrentTable_OpenDate";
			this.CurrentTable_OpenDate.ReadOnly = true;
			// 
			// CurrentTable_CloseDate
			// 
			this.CurrentTable_CloseDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(this.CurrentTable_CloseDate, "CurrentTable_CloseDate");
			this.CurrentTable_CloseDate.Name = "CurrentTable_CloseDate";
			this.CurrentTable_CloseDate.ReadOnly = true;
			// 
			// CurrentTable_SmsInforming
			// 
			this.CurrentTable_SmsInforming.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(this.CurrentTable_SmsInforming, "CurrentTable_SmsInforming");
			this.CurrentTable_SmsInforming.Name = "CurrentTable_SmsInforming";
			this.CurrentTable_SmsInforming.ReadOnly = true;
			// 
			// HistoryTable_Expert
			// 
			this.HistoryTable_Expert.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(this.HistoryTable_Expert, "HistoryTable_Expert");
			this.HistoryTable_Expert.Name = "HistoryTable_Expert";
			this.HistoryTable_Expert.ReadOnly = true;
			// 
			// HistoryTable_Instrument
			// 
			this.HistoryTable_Instrument.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(this.HistoryTable_Instrument, "HistoryTable_Instrument");
			this.HistoryTable_Instrument.Name = "HistoryTable_Instrument";
			this.HistoryTable_Instrument.ReadOnly = true;
			// 
			// HistoryTable_TimeFrame
			// 
			this.HistoryTable_TimeFrame.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(this.HistoryTable_TimeFrame, "HistoryTable_TimeFrame");
			this.HistoryTable_TimeFrame.Name = "HistoryTable_TimeFrame";
			this.HistoryTable_TimeFrame.ReadOnly = true;
			// 
			// HistoryTable_OpenDate
			// 
			this.HistoryTable_OpenDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(this.HistoryTable_OpenDate, "HistoryTable_OpenDate");
			this.HistoryTable_OpenDate.Name = "HistoryTable_OpenDate";
			this.HistoryTable_OpenDate.ReadOnly = true;
			// 
			// HistoryTable_CloseDate
			// 
			this.HistoryTable_CloseDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(this.HistoryTable_CloseDate, "HistoryTable_CloseDate");
			this.HistoryTable_CloseDate.Name = "HistoryTable_CloseDate";
			this.HistoryTable_CloseDate.ReadOnly = true;
			// 
			// HistoryTable_SmsInforming
			// 
			this.HistoryTable_SmsInforming.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(this.HistoryTable_SmsInforming, "HistoryTable_SmsInforming");
			this.HistoryTable_SmsInforming.Name = "HistoryTable_SmsInforming";
			this.HistoryTable_SmsInforming.ReadOnly = true;
			// 
			// frmServices
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.tabControl1);
			this.Icon = null;
			this.Name = "frmServices";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.CurrentTable)).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.HistoryTable)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.DataGridView CurrentTable;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.DataGridView HistoryTable;
		private System.Windows.Forms.ToolStripMenuItem ContextMenu_Suspend;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem ContextMenu_Refresh;
		private System.Windows.Forms.DataGridViewTextBoxColumn CurrentTable_Expert;
		private System.Windows.Forms.DataGridViewTextBoxColumn CurrentTable_Instrument;
		private System.Windows.Forms.DataGridViewTextBoxColumn CurrentTable_TimeFrame;
		private System.Windows.Forms.DataGridViewTextBoxColumn CurrentTable_OpenDate;
		private System.Windows.Forms.DataGridViewTextBoxColumn CurrentTable_CloseDate;
		private System.Windows.Forms.DataGridViewTextBoxColumn CurrentTable_SmsInforming;
		private System.Windows.Forms.DataGridViewTextBoxColumn HistoryTable_Expert;
		private System.Windows.Forms.DataGridViewTextBoxColumn HistoryTable_Instrument;
		private System.Windows.Forms.DataGridViewTextBoxColumn HistoryTable_TimeFrame;
		private System.Windows.Forms.DataGridViewTextBoxColumn HistoryTable_OpenDate;
		private System.Windows.Forms.DataGridViewTextBoxColumn HistoryTable_CloseDate;
		private System.Windows.Forms.DataGridViewTextBoxColumn HistoryTable_SmsInforming;
	}
}
