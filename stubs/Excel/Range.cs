// Stand-in for Microsoft.Office.Interop.Excel (Excel's COM interop; no Excel here).
// Written for this project from its caller, 004 ChartModuleController.ExportToExcel.

using System;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>A block of cells of one worksheet.</summary>
    public class Range
    {
        readonly Worksheet _sheet;
        readonly int _row;
        readonly int _column;
        readonly int _rowCount;
        readonly int _columnCount;

        internal Range(Worksheet sheet, int row, int column, int rowCount, int columnCount)
        {
            _sheet = sheet;
            _row = row;
            _column = column;
            _rowCount = rowCount;
            _columnCount = columnCount;
        }

        /// <summary>The block of rowSize x columnSize cells from the same top-left cell (Missing keeps a size).</summary>
        public Range get_Resize(object rowSize, object columnSize)
        {
            return new Range(_sheet, _row, _column, Size(rowSize, _rowCount), Size(columnSize, _columnCount));
        }

        /// <summary>
        /// Sets the cells and writes the sheet's CSV file. An object[,] fills the block from its
        /// top-left cell (cells past the array's bounds are left empty); any other value goes into every cell.
        /// </summary>
        public void set_Value(object rangeValueDataType, object value)
        {
            object[,] values = value as object[,];

            for (int r = 0; r < _rowCount; r++)
            {
                for (int c = 0; c < _columnCount; c++)
                {
                    object cell = value;
                    if (values != null)
                    {
                        cell = r < values.GetLength(0) && c < values.GetLength(1)
                            ? values[values.GetLowerBound(0) + r, values.GetLowerBound(1) + c]
                            : null;
                    }
                    _sheet.SetCell(_row + r, _column + c, cell);
                }
            }

            _sheet.WriteCsv();
        }

        static int Size(object size, int current)
        {
            if (size == null || size == Type.Missing)
            {
                return current;
            }
            int count = Convert.ToInt32(size);
            if (count < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(size));
            }
            return count;
        }
    }
}
