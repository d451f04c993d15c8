namespace renritia.Modules.StoreModule.ViewModel.Store.Tabs.Signal
{
    partial class signalStoreTab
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(signalStoreTab));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnViewAll = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.signalOrderItemTable = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.signalOrderItemTable_Expert = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.signalOrderItemTable_Instrument = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.signalOrderItemTable_TimeFrame = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.signalOrderItemTable_Duration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.signalOrderItemTable_SmsInforming = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.signalOrderItemTable_Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.signalOrderItemTable)).BeginInit();
            this.SuspendLayout();
            // 
            // btnViewAll
            // 
            this.btnViewAll.AccessibleDescription = null;
            this.btnViewAll.AccessibleName = null;
            resources.ApplyResources(this.btnViewAll, "btnViewAll");
            this.btnViewAll.BackgroundImage = null;
            this.btnViewAll.Font = null;
            this.btnViewAll.Name = "btnViewAll";
            this.btnViewAll.UseVisualStyleBackColor = true;
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleDescription = null;
            this.btnDelete.AccessibleName = null;
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.BackgroundImage = null;
            this.btnDelete.Font = null;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleDescription = null;
            this.btnAdd.AccessibleName = null;
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.BackgroundImage = null;
            this.btnAdd.Font = null;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // signalOrderItemTable
            // 
            this.signalOrderItemTable.AccessibleDescription = null;
            this.signalOrderItemTable.AccessibleName = null;
            this.signalOrderItemTable.AllowUserToAddRows = false;
            this.signalOrderItemTable.AllowUserToDeleteRows = false;
            this.signalOrderItemTable.AllowUserToOrderColumns = true;
            this.signalOrderItemTable.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.signalOrderItemTable.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.signalOrderItemTable, "signalOrderItemTable");
            this.signalOrderItemTable.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.signalOrderItemTable.BackgroundColor = System.Drawing.Color.White;
            this.signalOrderItemTable.BackgroundImage = null;
            this.signalOrderItemTable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.signalOrderItemTable.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Candara", 9.75F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.signalOrderItemTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.signalOrderItemTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.signalOrderItemTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.signalOrderItemTable_Expert,
            this.signalOrderItemTable_Instrument,
            this.signalOrderItemTable_TimeFrame,
            this.signalOrderItemTable_Duration,
            this.signalOrderItemTable_SmsInforming,
            this.signalOrderItemTable_Price});
            this.signalOrderItemTable.Font = null;
            this.signalOrderItemTable.MultiSelect = false;
            this.signalOrderItemTable.Name = "signalOrderItemTable";
            this.signalOrderItemTable.ReadOnly = true;
            this.signalOrderItemTable.RowHeadersVisible = false;
            this.signalOrderItemTable.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.signalOrderItemTable.RowTemplate.DividerHeight = 1;
            this.signalOrderItemTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.signalOrderItemTable.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.signalOrderItemTable_CellMouseLeave);
            this.signalOrderItemTable.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.signalOrderItemTable_CellMouseMove);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // signalOrderItemTable_Expert
            // 
            this.signalOrderItemTable_Expert.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.signalOrderItemTable_Expert, "signalOrderItemTable_Expert");
            this.signalOrderItemTable_Expert.Name = "signalOrderItemTable_Expert";
            this.signalOrderItemTable_Expert.ReadOnly = true;
            // 
            // signalOrderItemTable_Instrument
            // 
            this.signalOrderItemTable_Instrument.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.signalOrderItemTable_Instrument, "signalOrderItemTable_Instrument");
            this.signalOrderItemTable_Instrument.Name = "signalOrderItemTable_Instrument";
            this.signalOrderItemTable_Instrument.ReadOnly = true;
            // 
            // signalOrderItemTable_TimeFrame
            // 
            this.signalOrderItemTable_TimeFrame.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.signalOrderItemTable_TimeFrame, "signalOrderItemTable_TimeFrame");
            this.signalOrderItemTable_TimeFrame.Name = "signalOrderItemTable_TimeFrame";
            this.signalOrderItemTable_TimeFrame.ReadOnly = true;
            // 
            // signalOrderItemTable_Duration
            // 
            this.signalOrderItemTable_Duration.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.signalOrderItemTable_Duration, "signalOrderItemTable_Duration");
            this.signalOrderItemTable_Duration.Name = "signalOrderItemTable_Duration";
            this.signalOrderItemTable_Duration.ReadOnly = true;
            // 
            // signalOrderItemTable_SmsInforming
            // 
            this.signalOrderItemTable_SmsInforming.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.signalOrderItemTable_SmsInforming, "signalOrderItemTable_SmsInforming");
            this.signalOrderItemTable_SmsInforming.Name = "signalOrderItemTable_SmsInforming";
            this.signalOrderItemTable_SmsInforming.ReadOnly = true;
            // 
            // signalOrderItemTable_Price
            // 
            this.signalOrderItemTable_Price.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.signalOrderItemTable_Price, "signalOrderItemTable_Price");
            this.signalOrderItemTable_Price.Name = "signalOrderItemTable_Price";
            this.signalOrderItemTable_Price.ReadOnly = true;
            // 
            // signalStoreTab
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.signalOrderItemTable);
            this.Controls.Add(this.btnViewAll);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnAdd);
            this.Name = "signalStoreTab";
            ((System.ComponentModel.ISupportInitialize)(this.signalOrderItemTable)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView signalOrderItemTable;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnViewAll;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn signalOrderItemTable_Expert;
        private System.Windows.Forms.DataGridViewTextBoxColumn signalOrderItemTable_Instrument;
        private System.Windows.Forms.DataGridViewTextBoxColumn signalOrderItemTable_TimeFrame;
        private System.Windows.Forms.DataGridViewTextBoxColumn signalOrderItemTable_Duration;
        private System.Windows.Forms.DataGridViewTextBoxColumn signalOrderItemTable_SmsInforming;
        private System.Windows.Forms.DataGridViewTextBoxColumn signalOrderItemTable_Price;
    }
}
