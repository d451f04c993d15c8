/*
 * Serves single cell values to a grid from two pages of rows fetched through IDataPageRetriever.
 * The constructor loads the first two pages. RetrieveElement looks in both pages, loads the
 * holding page through LoadPage when neither has the row, and then reads the cell at the row's
 * offset within that page.
 */
using System.Data;

namespace dmGridView.Model
{
    /// <summary>
    /// Keeps two pages of rows from the retriever. A cell outside both pages replaces the page
    /// that lies farther from it with the page that holds it.
    /// </summary>
    public class Cache
    {
        private struct DataPage
        {
            public DataTable Table;
            public int LowestIndex;
            public int HighestIndex;

            public DataPage(DataTable inTable, int inRowIndex, int inRowsPerPage)
            {
                Table = inTable;
                // Integer division moves the row down to its page start. With 50 rows per page,
                // row 130 gives 130 / 50 * 50 = 100, so the page spans 100 to 149. The page size
                // must be above zero.
                LowestIndex = inRowIndex / inRowsPerPage * inRowsPerPage;
                HighestIndex = LowestIndex + inRowsPerPage - 1;
            }

            public bool Contains(int inRowIndex)
            {
                // A default page has a null Table, so it matches no row.
                return Table != null && inRowIndex >= LowestIndex && inRowIndex <= HighestIndex;
            }
        }

        private readonly IDataPageRetriever mRetriever;
        private readonly int mRowsPerPage;
        private readonly DataPage[] mPages = new DataPage[2];

        public Cache(IDataPageRetriever inRetriever, int inRowsPerPage)
        {
            mRetriever = inRetriever;
            mRowsPerPage = inRowsPerPage;
            mPages[0] = LoadPage(0);
            mPages[1] = LoadPage(inRowsPerPage);
        }

        public object RetrieveElement(int inRowIndex, int inColumnIndex)
        {
            int l_Page = mPages[0].Contains(inRowIndex) ? 0 : mPages[1].Contains(inRowIndex) ? 1 : -1;
            if (l_Page < 0)
            {
                // Replace the page whose rows lie farther from the requested one.
                l_Page = System.Math.Abs(inRowIndex - mPages[0].LowestIndex) > System.Math.Abs(inRowIndex - mPages[1].LowestIndex) ? 0 : 1;
                // With pages 0-49 and 50-99, row 130 is 130 and 80 away from the page starts, so
                // page 0 becomes rows 100-149. On a tie, page 1 is replaced.
                mPages[l_Page] = LoadPage(inRowIndex);
            }
            DataPage l_DataPage = mPages[l_Page];
            int l_Row = inRowIndex - l_DataPage.LowestIndex;
            // A table holding fewer rows than the page size, or a column past its last one, yields
            // null.
            if (l_Row >= l_DataPage.Table.Rows.Count || inColumnIndex >= l_DataPage.Table.Columns.Count)
            {
                return null;
            }
            return l_DataPage.Table.Rows[l_Row][inColumnIndex];
        }

        private DataPage LoadPage(int inRowIndex)
        {
            int l_Lowest = inRowIndex / mRowsPerPage * mRowsPerPage;
            // The start is already on a page boundary, so the DataPage constructor keeps it when
            // it rounds again.
            return new DataPage(mRetriever.SupplyPageOfData(l_Lowest, mRowsPerPage), l_Lowest, mRowsPerPage);
        }
    }
}
