using System.Collections.Generic;
using System.Linq;
using System.Windows.Documents;
using DataServices.UI.Wrappers;

namespace DataServices.UI.Reporting
{
    /// <summary>
    /// The printable summary of the errors a provider returned for an export: the submission's own
    /// errors, then each employee row's.
    /// </summary>
    public static class ErrorSummaryReportBuilder
    {
        public static FlowDocument Build(PreviewWrapper preview)
        {
            var rows = preview.SubmissionErrors.Select(e => new[] { string.Empty, e.Severity, e.Message })
                .Concat(preview.SummaryWrappers.SelectMany(s => s.SummaryErrors.Select(e => new[] { s.FullName, e.Severity, e.Message })));
            return SummaryDocument.Create(preview.TitleText, new[] { "Employee", "Severity", "Message" }, rows);
        }
    }

    /// <summary>
    /// The printable summary of the problems found in an export preview: per employee row, the
    /// field and what is wrong with it.
    /// </summary>
    public static class PreviewErrorSummaryReportBuilder
    {
        public static FlowDocument Build(PreviewWrapper preview)
        {
            var rows = preview.SummaryWrappers.SelectMany(s => s.PreviewSummaryErrors.Select(e => new[] { s.FullName, e.FieldName, e.Severity, e.Message }));
            return SummaryDocument.Create(preview.TitleText, new[] { "Employee", "Field", "Severity", "Message" }, rows);
        }
    }

    internal static class SummaryDocument
    {
        /// <summary>A document with a heading and a table: one header row, then one row per entry.</summary>
        public static FlowDocument Create(string title, string[] headers, IEnumerable<string[]> rows)
        {
            var document = new FlowDocument();
            document.Blocks.Add(new Paragraph(new Run(title ?? string.Empty)) { FontSize = 16 });
            var table = new Table();
            foreach (var unused in headers)
            {
                table.Columns.Add(new TableColumn());
            }
            var group = new TableRowGroup();
            group.Rows.Add(Row(headers));
            foreach (var row in rows)
            {
                group.Rows.Add(Row(row));
            }
            table.RowGroups.Add(group);
            document.Blocks.Add(table);
            return document;
        }

        private static TableRow Row(IEnumerable<string> cells)
        {
            var row = new TableRow();
            foreach (var cell in cells)
            {
                row.Cells.Add(new TableCell(new Paragraph(new Run(cell ?? string.Empty))));
            }
            return row;
        }
    }
}
