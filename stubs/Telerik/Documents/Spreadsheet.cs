// Stand-in for Telerik Document Processing (RadSpreadProcessing model): workbooks of worksheets
// holding cell values, and the cell styles that grid export uses.
using System;
using System.Collections.Generic;
using System.Windows.Media;

namespace Telerik.Windows.Documents.Spreadsheet.Model
{
    public class ThemableColor
    {
        public ThemableColor(Color color)
        {
            LocalValue = color;
        }

        public Color LocalValue { get; }

        public static ThemableColor FromArgb(byte alpha, byte red, byte green, byte blue) => new ThemableColor(Color.FromArgb(alpha, red, green, blue));
    }

    public class ThemableFontFamily
    {
        public ThemableFontFamily(FontFamily fontFamily)
        {
            LocalValue = fontFamily;
        }

        public ThemableFontFamily(string familyName) : this(new FontFamily(familyName))
        {
        }

        public FontFamily LocalValue { get; }
    }

    public enum CellBorderStyle
    {
        None,
        Hair,
        Dotted,
        DashDotDot,
        DashDot,
        Dashed,
        Thin,
        MediumDashDotDot,
        SlantDashDot,
        MediumDashDot,
        MediumDashed,
        Medium,
        Thick,
        Double
    }

    public class CellBorder
    {
        public CellBorder(CellBorderStyle style, ThemableColor color)
        {
            Style = style;
            Color = color;
        }

        public CellBorderStyle Style { get; }

        public ThemableColor Color { get; }

        public static CellBorder Default { get; } = new CellBorder(CellBorderStyle.None, ThemableColor.FromArgb(255, 0, 0, 0));
    }

    public class CellBorders
    {
        public CellBorder Left { get; set; }
        public CellBorder Top { get; set; }
        public CellBorder Right { get; set; }
        public CellBorder Bottom { get; set; }
        public CellBorder InsideHorizontal { get; set; }
        public CellBorder InsideVertical { get; set; }

        /// <summary>Borders with only the inside lines set.</summary>
        public static CellBorders CreateInside(CellBorder border) => new CellBorders { InsideHorizontal = border, InsideVertical = border };
    }

    public class CellSelectionStyle
    {
        public CellBorders CellBorders { get; set; }
        public ThemableColor ForeColor { get; set; }
        public double? FontSize { get; set; }
        public bool IsBold { get; set; }
    }

    public struct CellIndex
    {
        public CellIndex(int rowIndex, int columnIndex)
        {
            RowIndex = rowIndex;
            ColumnIndex = columnIndex;
        }

        public int RowIndex { get; }
        public int ColumnIndex { get; }
    }

    /// <summary>A rectangle of cells of a worksheet; values set on it go to every cell it covers.</summary>
    public class CellSelection
    {
        private readonly Worksheet _sheet;

        internal CellSelection(Worksheet sheet, int fromRow, int fromColumn, int toRow, int toColumn)
        {
            _sheet = sheet;
            FromIndex = new CellIndex(fromRow, fromColumn);
            ToIndex = new CellIndex(toRow, toColumn);
        }

        public CellIndex FromIndex { get; }
        public CellIndex ToIndex { get; }

        /// <summary>
        /// The string is stored exactly as given; Telerik's SetValue(string) interprets the text
        /// (numbers, formulas) and leaves literal text to SetValueAsText.
        /// </summary>
        public void SetValue(string value) => Each(index => _sheet.Values[index] = value);

        public void SetValue(double value) => Each(index => _sheet.Values[index] = value);

        public void SetValue(DateTime value) => Each(index => _sheet.Values[index] = value);

        public void SetValue(bool value) => Each(index => _sheet.Values[index] = value);

        public void SetStyle(CellSelectionStyle style) => Each(index => _sheet.Styles[index] = style);

        public void Clear() => Each(index => _sheet.Values.Remove(index));

        /// <summary>The value of the first cell of the selection.</summary>
        public object GetValue() => _sheet.Values.TryGetValue((FromIndex.RowIndex, FromIndex.ColumnIndex), out var value) ? value : null;

        private void Each(Action<(int, int)> action)
        {
            for (var r = FromIndex.RowIndex; r <= ToIndex.RowIndex; r++)
            {
                for (var c = FromIndex.ColumnIndex; c <= ToIndex.ColumnIndex; c++)
                {
                    action((r, c));
                }
            }
        }
    }

    public class Cells
    {
        private readonly Worksheet _sheet;

        internal Cells(Worksheet sheet)
        {
            _sheet = sheet;
        }

        public CellSelection this[int rowIndex, int columnIndex] => new CellSelection(_sheet, rowIndex, columnIndex, rowIndex, columnIndex);

        public CellSelection this[int fromRowIndex, int fromColumnIndex, int toRowIndex, int toColumnIndex] =>
            new CellSelection(_sheet, fromRowIndex, fromColumnIndex, toRowIndex, toColumnIndex);
    }

    public class Worksheet
    {
        internal readonly Dictionary<(int Row, int Column), object> Values = new Dictionary<(int, int), object>();
        internal readonly Dictionary<(int Row, int Column), CellSelectionStyle> Styles = new Dictionary<(int, int), CellSelectionStyle>();

        internal Worksheet(string name)
        {
            Name = name;
            Cells = new Cells(this);
        }

        public string Name { get; set; }

        public Cells Cells { get; }

        public object GetValue(int row, int column) => Values.TryGetValue((row, column), out var value) ? value : null;
    }

    public class WorksheetCollection : List<Worksheet>
    {
        public Worksheet Add()
        {
            var sheet = new Worksheet("Sheet" + (Count + 1));
            base.Add(sheet);
            return sheet;
        }
    }

    public class Workbook : IDisposable
    {
        public WorksheetCollection Worksheets { get; } = new WorksheetCollection();

        public void Dispose()
        {
        }
    }
}
