// Stand-in for Microsoft.Office.Interop.Excel (Excel's COM interop; no Excel here).
// Written for this project from its caller, 004 ChartModuleController.ExportToExcel.

using System.Threading;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>Template of Workbooks.Add.</summary>
    public enum XlWBATemplate
    {
        /// <summary>A workbook with one worksheet.</summary>
        xlWBATWorksheet = -4167
    }

    public class Workbooks
    {
        // Book1, Book2, ... across the process, so later exports do not overwrite earlier files.
        static int _bookCount;

        readonly Application _application;

        internal Workbooks(Application application)
        {
            _application = application;
        }

        /// <summary>
        /// Adds a workbook: one sheet for XlWBATemplate.xlWBATWorksheet, otherwise
        /// Application.SheetsInNewWorkbook sheets (Type.Missing / Missing.Value).
        /// </summary>
        public Workbook Add(object template)
        {
            int sheetCount = template is XlWBATemplate ? 1 : _application.SheetsInNewWorkbook;
            return new Workbook("Book" + Interlocked.Increment(ref _bookCount), sheetCount);
        }
    }
}
