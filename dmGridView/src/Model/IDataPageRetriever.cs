using System.Collections.Generic;
using System.Data;

namespace dmGridView.Model
{
    /**
     * Implementing classes of this interface are
     * supposed to return relative rows of data, which
     * the grid then assigns to its CellValueNeeded event.
     */
    public interface IDataPageRetriever
    {
        /// <summary>
        /// The returned table is indexed by row offset within the page and by column position
        /// matching getColumns.
        /// </summary>
        DataTable SupplyPageOfData(int lowerPageBoundary, int rowsPerPage);
        int RowCount { get; }
        List<string> getColumns();
    }
}
