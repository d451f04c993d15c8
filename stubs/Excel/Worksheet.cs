// Stand-in for Microsoft.Office.Interop.Excel (Excel's COM interop; no Excel here).
// Written for this project from its caller, 004 ChartModuleController.ExportToExcel.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Keeps the values set on it and, after each change, writes them to
    /// excel_&lt;workbook&gt;_&lt;sheet&gt;.csv in the working folder.
    /// </summary>
    public class Worksheet
    {
        // Row and column, both from 1, to value.
        readonly Dictionary<long, object> _cells = new Dictionary<long, object>();
        readonly string _workbookName;
        readonly string _name;
        int _rowCount;
        int _columnCount;

        internal Worksheet(string workbookName, string name)
        {
            _workbookName = workbookName;
            _name = name;
        }

        /// <summary>The cell or block from cell1 to cell2 ("A1"-style addresses; cell2 may be Missing).</summary>
        public Range get_Range(object cell1, object cell2)
        {
            int row, column;
            ParseAddress(cell1, out row, out column);

            // Any cell2 that is not a string, including a Range, is treated here like Missing and
            // gives a one-cell block, while Excel takes it as the block's other corner; a cell1
            // such as "A1:B2", which Excel accepts, throws here.
            string last = cell2 as string;
            if (last == null)
            {
                return new Range(this, row, column, 1, 1);
            }

            int lastRow, lastColumn;
            ParseAddress(last, out lastRow, out lastColumn);
            return new Range(this, Math.Min(row, lastRow), Math.Min(column, lastColumn),
                Math.Abs(lastRow - row) + 1, Math.Abs(lastColumn - column) + 1);
        }

        internal void SetCell(int row, int column, object value)
        {
            _cells[Key(row, column)] = value;
            _rowCount = Math.Max(_rowCount, row);
            _columnCount = Math.Max(_columnCount, column);
        }

        internal void WriteCsv()
        {
            StringBuilder text = new StringBuilder();
            for (int row = 1; row <= _rowCount; row++)
            {
                for (int column = 1; column <= _columnCount; column++)
                {
                    if (column > 1)
                    {
                        text.Append(',');
                    }
                    object value;
                    _cells.TryGetValue(Key(row, column), out value);
                    text.Append(CsvField(Convert.ToString(value, CultureInfo.CurrentCulture)));
                }
                text.Append("\r\n");
            }

            string path = Path.Combine(Directory.GetCurrentDirectory(),
                string.Format("excel_{0}_{1}.csv", _workbookName, _name));
            // Excel writes no file when cells are set; this stub rewrites the whole sheet as a
            // UTF-8 CSV with a byte order mark after every change.
            File.WriteAllText(path, text.ToString(), new UTF8Encoding(true));
        }

        static long Key(int row, int column)
        {
            return ((long)row << 32) | (uint)column;
        }

        static string CsvField(string value)
        {
            if (value.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0)
            {
                return value;
            }
            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>"A1", "$B$12", "AA3" to row and column, both from 1.</summary>
        static void ParseAddress(object address, out int row, out int column)
        {
            string text = (address as string ?? string.Empty).Replace("$", string.Empty).Trim().ToUpperInvariant();
            int i = 0;
            column = 0;
            while (i < text.Length && text[i] >= 'A' && text[i] <= 'Z')
            {
                column = column * 26 + (text[i] - 'A' + 1);
                i++;
            }

            if (column == 0 || !int.TryParse(text.Substring(i), NumberStyles.None, CultureInfo.InvariantCulture, out row) || row == 0)
            {
                throw new ArgumentException("Not a cell address: " + address, nameof(address));
            }
        }
    }
}
