namespace renritia.Modules.SoundModule.ViewModel.Settings
{
    partial class SoundSettingsPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SoundSettingsPanel));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.cbxEnableSounds = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.SoundTable = new System.Windows.Forms.DataGridView();
            this.SoundTable_EventColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SoundTable_SourceFileColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SoundTable)).BeginInit();
            this.SuspendLayout();
            // 
            // cbxEnableSounds
            // 
            this.cbxEnableSounds.AccessibleDescription = null;
            this.cbxEnableSounds.AccessibleName = null;
            resources.ApplyResources(this.cbxEnableSounds, "cbxEnableSounds");
            this.cbxEnableSounds.BackgroundImage = null;
            this.cbxEnableSounds.Font = null;
            this.cbxEnableSounds.Name = "cbxEnableSounds";
            this.cbxEnableSounds.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.SoundTable);
            this.groupBox1.Controls.Add(this.cbxEnableSounds);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // SoundTable
            // 
            this.SoundTable.AccessibleDescription = null;
            this.SoundTable.AccessibleName = null;
            this.SoundTable.AllowUserToAddRows = false;
            this.SoundTable.AllowUserToDeleteRows = false;
            this.SoundTable.AllowUserToResizeColumns = false;
            this.SoundTable.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.SoundTable.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.SoundTable, "SoundTable");
            this.SoundTable.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.SoundTable.BackgroundColor = System.Drawing.Color.White;
            this.SoundTable.BackgroundImage = null;
            this.SoundTable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.SoundTable.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Candara", 9.75F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.SoundTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.SoundTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.SoundTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SoundTable_EventColumn,
            this.SoundTable_SourceFileColumn});
            this.SoundTable.Font = null;
            this.SoundTable.MultiSelect = false;
            this.SoundTable.Name = "SoundTable";
            this.SoundTable.RowHeadersVisible = false;
            this.SoundTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // SoundTable_EventColumn
            // 
            this.SoundTable_EventColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.SoundTable_EventColumn.FillWeight = 40F;
            resources.ApplyResources(this.SoundTable_EventColumn, "SoundTable_EventColumn");
            this.SoundTable_EventColumn.Name = "SoundTable_EventColumn";
            this.SoundTable_EventColumn.ReadOnly = true;
            // 
            // SoundTable_SourceFileColumn
            // 
            this.SoundTable_SourceFileColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.SoundTable_SourceFileColumn, "SoundTable_SourceFileColumn");
            this.SoundTable_SourceFileColumn.Name = "SoundTable_SourceFileColumn";
            // 
            // SoundSettingsPanel
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBox1);
            this.Name = "SoundSettingsPanel";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SoundTable)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.CheckBox cbxEnableSounds;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView SoundTable;
        private System.Windows.Forms.DataGridViewTextBoxColumn SoundTable_EventColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn SoundTable_SourceFileColumn;
    }
}
