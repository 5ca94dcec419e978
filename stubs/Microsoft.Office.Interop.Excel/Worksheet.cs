// Stand-in for the Microsoft.Office.Interop.Excel primary interop assembly: a worksheet, its
// cells and the ranges that the caller fills and auto-fits.
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public class Worksheet
    {
        readonly Sheets _sheets;

        internal Worksheet(Sheets sheets, string name)
        {
            _sheets = sheets;
            Name = name;
        }

        internal string Name { get; }

        internal Dictionary<(int Row, int Column), object> CellValues { get; } = new Dictionary<(int Row, int Column), object>();

        internal Dictionary<int, double> ColumnWidths { get; } = new Dictionary<int, double>();

        public Range Cells
        {
            get { return new Range(this, Range.Extent.Sheet, 1, 1); }
        }

        public void Delete()
        {
            _sheets.Items.Remove(this);
        }

        /// <summary>
        /// Cell1 is an A1 reference such as "a1"; Cell2 is not used here.
        /// </summary>
        public Range get_Range(object Cell1, object Cell2)
        {
            string reference = ((string)Cell1).ToUpperInvariant();
            string letters = new string(reference.TakeWhile(char.IsLetter).ToArray());
            int column = letters.Aggregate(0, (n, c) => n * 26 + (c - 'A' + 1));
            int row = int.Parse(reference.Substring(letters.Length));
            return new Range(this, Range.Extent.Cell, row, column);
        }
    }

    public class Range
    {
        internal enum Extent { Cell, Row, Column, Sheet }

        readonly Worksheet _sheet;
        readonly Extent _extent;
        readonly int _row;
        readonly int _column;

        internal Range(Worksheet sheet, Extent extent, int row, int column)
        {
            _sheet = sheet;
            _extent = extent;
            _row = row;
            _column = column;
        }

        /// <summary>
        /// The cell at RowIndex, ColumnIndex (1-based) counted from this range's top-left cell.
        /// </summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            set
            {
                _sheet.CellValues[Key(RowIndex, ColumnIndex)] = value;
            }
        }

        public Range EntireRow
        {
            get { return new Range(_sheet, _extent == Extent.Column ? Extent.Sheet : Extent.Row, 1, _column); }
        }

        public Range EntireColumn
        {
            get { return new Range(_sheet, _extent == Extent.Row ? Extent.Sheet : Extent.Column, _row, 1); }
        }

        /// <summary>
        /// Sets each column of the range as wide as its longest text (in characters, at Excel's
        /// default of about 5.25 points per character plus a margin).
        /// </summary>
        public object AutoFit()
        {
            foreach (var column in _sheet.CellValues
                .Where(c => _extent == Extent.Sheet || _extent == Extent.Row
                    || c.Key.Column == _column)
                .GroupBy(c => c.Key.Column))
            {
                int longest = column.Max(c => c.Value == null ? 0 : c.Value.ToString().Length);
                _sheet.ColumnWidths[column.Key] = longest * 5.25 + 6;
            }
            return true;
        }

        (int, int) Key(object rowIndex, object columnIndex)
        {
            return (_row + (int)rowIndex - 1, _column + (int)columnIndex - 1);
        }
    }
}
