using dmGridView.Model;
using System.ComponentModel;
using System.Windows.Forms;

namespace dmGridView.View
{
    /**
     * Implements a simple DataGridView with paging, which supplies lazily supplied
     * pages of data.
     * 
     * It uses `VirtualMode` to force-fetch pages of data from the retriever.
     * In addition, it also has `AllowUserToAddRows` disabled, and `AutoSizeColumnsMode` set to 
     * `DisplayedCells`. This setting sacrifices AutoSize's start-up speed 
     * for more accurate column sizes.
     */
    public class dmGridView : DataGridView
    {
        private Cache memoryCache;

        public dmGridView()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent() {
            ((ISupportInitialize)this).BeginInit();
            this.SuspendLayout();

            // dmGridView
            this.AllowUserToAddRows = false;
            this.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReadOnly = true;
            this.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.VirtualMode = true;
            this.CellValueNeeded += new DataGridViewCellValueEventHandler(dmGridView_CellValueNeeded);

            ((ISupportInitialize)this).EndInit();
            this.ResumeLayout(false);
        }

        public void BindRetriever(IDataPageRetriever retriever, int rowsPerPage) {
            // The cache is replaced before the columns change, so any cell request raised while
            // rebinding reads from the new retriever.
            this.memoryCache = new Cache(retriever, rowsPerPage);

            Columns.Clear();            
            foreach (var columnName in retriever.getColumns())
            {
                Columns.Add(columnName, columnName);
            }

            // RowCount is set last, after the cache and columns exist, because a nonzero count
            // lets the grid start raising CellValueNeeded for visible cells.
            RowCount = retriever.RowCount;                        
        }

        /**
         * This is the lazy-load event handler which
         * `VirtualMode` uses to keep the `Cache` updated
         * with the correct pages of data to be displayed.
         */ 
        private void dmGridView_CellValueNeeded(object sender, System.Windows.Forms.DataGridViewCellValueEventArgs e) {
            // With VirtualMode on, the grid stores no cell values; every displayed cell is fetched
            // here, so this runs once per visible cell on each repaint.
            e.Value = memoryCache.RetrieveElement(e.RowIndex, e.ColumnIndex);
        }
    }
}
