namespace renritia.Modules.ChartModule.ViewModel.Addons
{
    partial class frmSpecifications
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSpecifications));
            this.SpecificationTable = new System.Windows.Forms.DataGridView();
            this.InstrumentColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LotSizeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MarketTypeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.SpecificationTable)).BeginInit();
            this.SuspendLayout();
            // 
            // SpecificationTable
            // 
            this.SpecificationTable.AllowUserToAddRows = false;
            this.SpecificationTable.AllowUserToDeleteRows = false;
            this.SpecificationTable.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Empty;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Candara", 9.75F);
            this.SpecificationTable.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.SpecificationTable.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.SpecificationTable.BackgroundColor = System.Drawing.Color.White;
            this.SpecificationTable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.SpecificationTable.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.SpecificationTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.SpecificationTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.InstrumentColumn,
            this.LotSizeColumn,
            this.MarketTypeColumn});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Candara", 9.75F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.SpecificationTable.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.SpecificationTable, "SpecificationTable");
            this.SpecificationTable.MultiSelect = false;
            this.SpecificationTable.Name = "SpecificationTable";
            this.SpecificationTable.ReadOnly = true;
            this.SpecificationTable.RowHeadersVisible = false;
            this.SpecificationTable.RowTemplate.DividerHeight = 1;
            this.SpecificationTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.SpecificationTable.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.SpecificationTable_CellMouseLeave);
            this.SpecificationTable.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.SpecificationTable_CellMouseMove);
            // 
            // InstrumentColumn
            // 
            this.InstrumentColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.InstrumentColumn, "InstrumentColumn");
            this.InstrumentColumn.Name = "InstrumentColumn";
            this.InstrumentColumn.ReadOnly = true;
            // 
            // LotSizeColumn
            // 
            this.LotSizeColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.LotSizeColumn, "LotSizeColumn");
            this.LotSizeColumn.Name = "LotSizeColumn";
            this.LotSizeColumn.ReadOnly = true;
            // 
            // MarketTypeColumn
            // 
            this.MarketTypeColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.MarketTypeColumn, "MarketTypeColumn");
            this.MarketTypeColumn.Name = "MarketTypeColumn";
            this.MarketTypeColumn.ReadOnly = true;
            // 
            // frmSpecifications
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.SpecificationTable);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "frmSpecifications";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSpecifications_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.SpecificationTable)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView SpecificationTable;
        private System.Windows.Forms.DataGridViewTextBoxColumn InstrumentColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn LotSizeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn MarketTypeColumn;
    }
}
