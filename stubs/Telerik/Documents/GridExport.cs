// Stand-in for Telerik UI for WPF (RadGridView export): writes the grid's rows to a fixed (PDF)
// document or an .xlsx workbook, raising ElementExportingToDocument for each header and data cell.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Security;
using System.Text;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Documents.Fixed.Model;

namespace Telerik.Windows.Controls
{
    public static class GridViewDataControlExportExtensions
    {
        private const double Margin = 36;
        private const double FontSize = 9;
        private const double RowHeight = 14;

        public static RadFixedDocument ExportToRadFixedDocument(this GridViewDataControl grid, GridViewDocumentExportOptions options)
        {
            var rows = BuildRows(grid, options, out var columnCount);
            var document = new RadFixedDocument();
            var page = document.AddPage();
            var columnWidth = columnCount == 0 ? 0 : (page.Width - 2 * Margin) / columnCount;
            var maxChars = (int)(columnWidth / (FontSize * 0.5));
            var y = Margin;
            foreach (var row in rows)
            {
                if (y + RowHeight > page.Height - Margin)
                {
                    page = document.AddPage();
                    y = Margin;
                }
                for (var c = 0; c < row.Cells.Count; c++)
                {
                    var text = row.Cells[c] ?? string.Empty;
                    if (maxChars > 1 && text.Length > maxChars)
                    {
                        text = text.Substring(0, maxChars - 1) + "…";
                    }
                    // Each cell becomes a bare text fragment in an equal-width column, cut to fit
                    // with a trailing ellipsis; Telerik's PDF export also draws the cells' visual
                    // styles, which this stub never does.
                    page.Content.Add(new TextFragment(text, Margin + c * columnWidth, y, FontSize, row.IsHeader));
                }
                y += RowHeight;
            }
            return document;
        }

        /// <summary>Writes the rows as the first worksheet of an .xlsx package.</summary>
        public static void ExportToXlsx(this GridViewDataControl grid, Stream stream, GridViewDocumentExportOptions options)
        {
            var rows = BuildRows(grid, options, out _);
            var buffer = new MemoryStream();
            using (var package = Package.Open(buffer, FileMode.Create, FileAccess.ReadWrite))
            {
                var workbookUri = new System.Uri("/xl/workbook.xml", System.UriKind.Relative);
                var sheetUri = new System.Uri("/xl/worksheets/sheet1.xml", System.UriKind.Relative);
                var workbook = package.CreatePart(workbookUri, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml");
                var sheet = package.CreatePart(sheetUri, "application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml");
                package.CreateRelationship(workbookUri, TargetMode.Internal, "http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument", "rId1");
                var sheetRelation = workbook.CreateRelationship(new System.Uri("worksheets/sheet1.xml", System.UriKind.Relative), TargetMode.Internal,
                    "http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet", "rId1");

                WriteText(workbook,
                    "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>" +
                    "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\">" +
                    "<sheets><sheet name=\"Sheet1\" sheetId=\"1\" r:id=\"" + sheetRelation.Id + "\"/></sheets></workbook>");

                var xml = new StringBuilder();
                xml.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>")
                   .Append("<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>");
                for (var r = 0; r < rows.Count; r++)
                {
                    xml.Append("<row r=\"").Append(r + 1).Append("\">");
                    for (var c = 0; c < rows[r].Cells.Count; c++)
                    {
                        xml.Append("<c r=\"").Append(ColumnName(c)).Append(r + 1).Append("\" t=\"inlineStr\"><is><t>")
                           .Append(SecurityElement.Escape(rows[r].Cells[c] ?? string.Empty)).Append("</t></is></c>");
                    }
                    xml.Append("</row>");
                }
                xml.Append("</sheetData></worksheet>");
                WriteText(sheet, xml.ToString());
            }
            buffer.Position = 0;
            buffer.CopyTo(stream);
        }

        private static void WriteText(PackagePart part, string text)
        {
            using (var writer = new StreamWriter(part.GetStream(FileMode.Create, FileAccess.Write), new UTF8Encoding(false)))
            {
                writer.Write(text);
            }
        }

        private static string ColumnName(int index)
        {
            var name = string.Empty;
            index++;
            while (index > 0)
            {
                var remainder = (index - 1) % 26;
                name = (char)('A' + remainder) + name;
                index = (index - 1) / 26;
            }
            return name;
        }

        private class ExportRow
        {
            public bool IsHeader;
            public List<string> Cells = new List<string>();
        }

        private static List<ExportRow> BuildRows(GridViewDataControl grid, GridViewDocumentExportOptions options, out int columnCount)
        {
            options = options ?? new GridViewDocumentExportOptions();
            var columns = grid.VisibleColumns.Where(c => !options.ExcludedColumns.Contains(c)).ToList();
            columnCount = columns.Count;
            var rows = new List<ExportRow>();
            if (options.ShowColumnHeaders)
            {
                var header = new ExportRow { IsHeader = true };
                foreach (var column in columns)
                {
                    header.Cells.Add(ExportValue(grid, ExportElement.HeaderCell, column.Header?.ToString(), column));
                }
                rows.Add(header);
            }
            foreach (var item in (options.Items ?? grid.Items).Cast<object>())
            {
                var row = new ExportRow();
                foreach (var column in columns)
                {
                    row.Cells.Add(ExportValue(grid, ExportElement.Cell, column.GetValueForItem(item)?.ToString(), item));
                }
                rows.Add(row);
            }
            if (options.ShowColumnFooters && columns.Any(c => c.Footer != null))
            {
                var footer = new ExportRow();
                foreach (var column in columns)
                {
                    footer.Cells.Add(ExportValue(grid, ExportElement.FooterCell, column.Footer?.ToString(), column));
                }
                rows.Add(footer);
            }
            return rows;
        }

        private static string ExportValue(GridViewDataControl grid, ExportElement element, string value, object context)
        {
            // The visual export parameters are created fresh for each element and never read back,
            // so a style that an ElementExportingToDocument handler sets on them reaches neither
            // output here, unlike Telerik, which applies that style to the exported cell.
            var args = new GridViewElementExportingToDocumentEventArgs(element, value, context, new GridViewDocumentVisualExportParameters());
            grid.RaiseElementExporting(args);
            return args.Cancel ? string.Empty : args.Value?.ToString();
        }
    }
}
