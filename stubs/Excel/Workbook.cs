// Stand-in for Microsoft.Office.Interop.Excel (Excel's COM interop; no Excel here).
// Written for this project from its caller, 004 ChartModuleController.ExportToExcel.

using System;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    public class Workbook
    {
        readonly List<Worksheet> _sheets = new List<Worksheet>();

        internal Workbook(string name, int sheetCount)
        {
            for (int i = 1; i <= Math.Max(1, sheetCount); i++)
            {
                _sheets.Add(new Worksheet(name, "Sheet" + i));
            }
        }

        /// <summary>The first sheet (a new workbook has no other active sheet).</summary>
        public object ActiveSheet
        {
            get { return _sheets[0]; }
        }
    }
}
