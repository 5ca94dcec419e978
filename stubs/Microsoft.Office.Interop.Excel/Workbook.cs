// Stand-in for the Microsoft.Office.Interop.Excel primary interop assembly: a workbook and its
// sheets, written out as a SpreadsheetML (Excel 2003 XML) file.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;

namespace Microsoft.Office.Interop.Excel
{
    public class Workbook
    {
        const string SpreadsheetNamespace = "urn:schemas-microsoft-com:office:spreadsheet";

        internal Workbook(string name, int sheetCount)
        {
            Name = name;
            Sheets = new Sheets(this);
            for (int i = 1; i <= sheetCount; i++)
                Sheets.Items.Add(new Worksheet(Sheets, "Sheet" + i));
        }

        internal string Name { get; }

        public Sheets Sheets { get; }

        /// <summary>
        /// This stub only writes SpreadsheetML to the given path and cannot be called from outside
        /// the assembly. Excel's SaveAs is public and writes the format its FileFormat argument
        /// picks.
        /// </summary>
        internal void SaveAs(string path)
        {
            var settings = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) };
            using (XmlWriter writer = XmlWriter.Create(path, settings))
            {
                writer.WriteStartDocument();
                writer.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                writer.WriteStartElement("Workbook", SpreadsheetNamespace);
                writer.WriteAttributeString("xmlns", "ss", null, SpreadsheetNamespace);
                foreach (Worksheet sheet in Sheets.Items)
                {
                    writer.WriteStartElement("Worksheet", SpreadsheetNamespace);
                    writer.WriteAttributeString("Name", SpreadsheetNamespace, sheet.Name);
                    writer.WriteStartElement("Table", SpreadsheetNamespace);
                    int columnCount = sheet.CellValues.Keys.Select(k => k.Column).DefaultIfEmpty(0).Max();
                    for (int column = 1; column <= columnCount; column++)
                    {
                        writer.WriteStartElement("Column", SpreadsheetNamespace);
                        writer.WriteAttributeString("Index", SpreadsheetNamespace, column.ToString());
                        double width;
                        if (sheet.ColumnWidths.TryGetValue(column, out width))
                            writer.WriteAttributeString("Width", SpreadsheetNamespace, width.ToString(System.Globalization.CultureInfo.InvariantCulture));
                        writer.WriteEndElement();
                    }
                    foreach (var row in sheet.CellValues.GroupBy(c => c.Key.Row).OrderBy(g => g.Key))
                    {
                        writer.WriteStartElement("Row", SpreadsheetNamespace);
                        writer.WriteAttributeString("Index", SpreadsheetNamespace, row.Key.ToString());
                        foreach (var cell in row.OrderBy(c => c.Key.Column))
                        {
                            writer.WriteStartElement("Cell", SpreadsheetNamespace);
                            writer.WriteAttributeString("Index", SpreadsheetNamespace, cell.Key.Column.ToString());
                            writer.WriteStartElement("Data", SpreadsheetNamespace);
                            // Every cell is written as a String, whatever its value. Excel's own
                            // SpreadsheetML output types numbers and dates as Number and DateTime.
                            writer.WriteAttributeString("Type", SpreadsheetNamespace, "String");
                            writer.WriteString(cell.Value == null ? string.Empty : cell.Value.ToString());
                            writer.WriteEndElement();
                            writer.WriteEndElement();
                        }
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
        }
    }

    public class Sheets
    {
        internal Sheets(Workbook workbook)
        {
            Workbook = workbook;
        }

        internal Workbook Workbook { get; }

        internal List<Worksheet> Items { get; } = new List<Worksheet>();

        public int Count
        {
            get { return Items.Count; }
        }

        /// <summary>
        /// Index is 1-based, as in Excel.
        /// </summary>
        public object this[object Index]
        {
            // Only an integer index works in this stub, and a sheet name throws an
            // InvalidCastException. Excel also takes a sheet's name here.
            get { return Items[(int)Index - 1]; }
        }
    }
}
