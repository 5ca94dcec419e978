/*
 * Builds a report table of employees whose import failed, with one row per error message and each
 * employee's surname and forename only on that employee's first row.
 * GenerateUnsuccessfulImportDocument either has the base helper prepare a new titled document and
 * fills it, or writes into an editor the caller passes in, so the table can share a document with
 * other content. Both routes end in AddImportTable, which writes an italic title, sizes the table
 * from the message counts, fills the header and then adds rows through AddImportRow.
 */
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.UI.Common.Helpers;
using QuaviTia.Payroll.UI.Common.Wrappers;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Documents.Flow.Model;
using Telerik.Windows.Documents.Flow.Model.Editing;
using Telerik.Windows.Documents.Flow.Model.Styles;

namespace QuaviTia.Payroll.UI.Employees.HR.Helpers
{
    public class PdfUnsuccessfulImportReportHelper : PdfReportHelper
    {
        public static void AddImportTable(RadFlowDocumentEditor editor, string title, IList<(CombinedEmployeeWrapper Employee, IResult Result)> employees)
        {
            var run = editor.InsertText(title);
            run.FontStyle = System.Windows.FontStyles.Italic;
            run.Paragraph.Spacing.SpacingBefore = 5;

            // One row per message plus one header row; e.g. two employees with 3 and 1 messages
            // give 5 rows. A null Messages counts as zero here, and the loop below treats it as
            // empty.
            var totalRows = employees.Sum(employee => employee.Result.Messages?.Count() ?? 0) + 1; 
            var flowTable = editor.InsertTable(totalRows, 3);
            // Fixed layout at full page width keeps the three columns from being resized to fit
            // their contents.
            flowTable.PreferredWidth = new TableWidthUnit(TableWidthUnitType.Percent, 100);
            flowTable.LayoutType = TableLayoutType.Fixed;

            AddText(editor, flowTable.Rows[0].Cells[0], "Surname", isBold: true, cellPadding: 0.5);
            AddText(editor, flowTable.Rows[0].Cells[1], "Forename", isBold: true, cellPadding: 0.5);
            AddText(editor, flowTable.Rows[0].Cells[2], "Error", isBold: true, cellPadding: 0.5);
            // The font size is set only after the header cells are written, so it is meant for the
            // data rows below.
            editor.CharacterFormatting.FontSize.LocalValue = GRID_CONTENT_FONT_SIZE;

            // Row 0 is the header, so data starts at 1; the row count above counts the same
            // messages, which keeps rowIndex inside the table.
            var rowIndex = 1;
            foreach (var employee in employees)
            {
                // An employee with three messages fills three rows, with the name on the first
                // only; an employee with no messages adds no row.
                var showName = true;
                foreach (string message in employee.Result.Messages ?? Enumerable.Empty<string>())
                {
                    AddImportRow(editor, flowTable.Rows[rowIndex], employee.Employee, message, showName);
                    showName = false;
                    rowIndex++;
                }
            }

            // Moves the editor past the table so anything inserted afterwards follows it rather
            // than landing in its last cell.
            editor.MoveToTableEnd(flowTable);
        }

        public static RadFlowDocument GenerateUnsuccessfulImportDocument(IList<(CombinedEmployeeWrapper Employee, IResult Result)> importedEmployees)
        {
            var document = PrepareRadDocument("Unsuccessfully Imported Employees");

            var editor = new RadFlowDocumentEditor(document);

            GenerateUnsuccessfulImportDocument(importedEmployees, editor);

            return document;
        }

        public static void GenerateUnsuccessfulImportDocument(IList<(CombinedEmployeeWrapper Employee, IResult Result)> importedEmployees, RadFlowDocumentEditor editor)
        {
            AddImportTable(editor, "Employees failed to import", importedEmployees.ToList());
        }


        #region Private Methods

        private const int GRID_CONTENT_FONT_SIZE = 10;

        private static void AddImportRow(RadFlowDocumentEditor editor, TableRow row, CombinedEmployeeWrapper wrapper, string error, bool showName)
        {
            // The name falls back from the cached employee to the payroll employee and then to an
            // empty string; a null wrapper leaves both name cells blank.
            AddText(editor, row.Cells[0], showName ? (wrapper?.CacheEmployee?.Surname ?? wrapper?.PayrollEmployee?.Surname ?? string.Empty) : string.Empty, cellPadding: 0.5);
            AddText(editor, row.Cells[1], showName ? (wrapper?.CacheEmployee?.Forename ?? wrapper?.PayrollEmployee?.Forename ?? string.Empty) : string.Empty, cellPadding: 0.5);
            AddText(editor, row.Cells[2], error ?? string.Empty, cellPadding: 0.5);
        }

        #endregion
    }
}
