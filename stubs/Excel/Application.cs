// Stand-in for Microsoft.Office.Interop.Excel (Excel's COM interop; no Excel here).
// Written for this project from its caller, 004 ChartModuleController.ExportToExcel.

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// "Excel" itself. A class here (the real one is a COM interface), so "new Application()" works.
    /// Nothing is shown: each sheet that gets values is written as a CSV file instead.
    /// </summary>
    public class Application
    {
        public Application()
        {
            SheetsInNewWorkbook = 1;
            Workbooks = new Workbooks(this);
        }

        /// <summary>Kept only; there is no window to show.</summary>
        public bool Visible { get; set; }

        /// <summary>Number of sheets of a workbook added without a template.</summary>
        public int SheetsInNewWorkbook { get; set; }

        public Workbooks Workbooks { get; }
    }
}
