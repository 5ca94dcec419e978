/*
 * Builds a report table of employees whose update failed, with one row per error message under a
 * Surname, Forename and Error header. A name appears only on the first row of each employee's
 * messages. GenerateUnsuccessfulUpdateDocument either prepares a new titled document through the
 * base helper or writes into the caller's editor. Both routes call AddUpdateTable, which counts
 * messages to size the table and then hands each message to AddUpdateRow.
 */
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.UI.Common.Helpers;
using QuaviTia.Payroll.UI.Employees.HR.Wrappers;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Documents.Flow.Model;
using Telerik.Windows.Documents.Flow.Model.Editing;
using Telerik.Windows.Documents.Flow.Model.Styles;

namespace QuaviTia.Payroll.UI.Employees.HR.Helpers
{
    public class PdfUnsuccessfulUpdateReportHelper : PdfReportHelper
    {
        public static void AddUpdateTable(RadFlowDocumentEditor editor, string title, IList<(UpdatedEmployeeWrapper Employee, IResult<bool> Result)> employees)
        {
            var run = editor.InsertText(title);
            run.FontStyle = System.Windows.FontStyles.Italic;
            run.Paragraph.Spacing.SpacingBefore = 5;

            var totalRows = employees.Sum(employee => employee.Result.Messages?.Count() ?? 0) + 1; // 1 Row for Table Header
            var flowTable = editor.InsertTable(totalRows, 3);
            flowTable.PreferredWidth = new TableWidthUnit(TableWidthUnitType.Percent, 100);
            // Fixed layout at full width stops the columns from being resized to fit their text.
            flowTable.LayoutType = TableLayoutType.Fixed;

            AddText(editor, flowTable.Rows[0].Cells[0], "Surname", isBold: true, cellPadding: 0.5);
            AddText(editor, flowTable.Rows[0].Cells[1], "Forename", isBold: true, cellPadding: 0.5);
            AddText(editor, flowTable.Rows[0].Cells[2], "Error", isBold: true, cellPadding: 0.5);
            // Set after the header row is written, so this size is meant for the message rows.
            editor.CharacterFormatting.FontSize.LocalValue = GRID_CONTENT_FONT_SIZE;

            // Data starts below the header; since the row count treats a null Messages as empty
            // just as this loop does, rowIndex never passes the last row.
            var rowIndex = 1;
            foreach (var employee in employees)
            {
                // For example, an employee with two messages gets the name on the first row and
                // blank name cells on the second.
                var showName = true;
                foreach (string message in employee.Result.Messages ?? Enumerable.Empty<string>())
                {
                    AddUpdateRow(editor, flowTable.Rows[rowIndex], employee.Employee, message, showName);
                    showName = false;
                    rowIndex++;
                }
            }

            // Moves the editor past the table so later inserts follow it.
            editor.MoveToTableEnd(flowTable);
        }

        public static RadFlowDocument GenerateUnsuccessfulUpdateDocument(IList<(UpdatedEmployeeWrapper Employee, IResult<bool> Result)> updatedEmployees)
        {
            var document = PrepareRadDocument("Unsuccessfully Updated Employees");

            var editor = new RadFlowDocumentEditor(document);

            GenerateUnsuccessfulUpdateDocument(updatedEmployees, editor);

            return document;
        }

        /// <summary>
        /// Writes into the caller's editor, so this table can be added to a document that already
        /// holds other content.
        /// </summary>
        public static void GenerateUnsuccessfulUpdateDocument(IList<(UpdatedEmployeeWrapper Employee, IResult<bool> Result)> updatedEmployees, RadFlowDocumentEditor editor)
        {
            AddUpdateTable(editor, "Employees failed to update", updatedEmployees.ToList());
        }


        #region Private Methods

        private const int GRID_CONTENT_FONT_SIZE = 10;

        private static void AddUpdateRow(RadFlowDocumentEditor editor, TableRow row, UpdatedEmployeeWrapper wrapper, string error, bool showName)
        {
            // Here the name comes from PayrollEmployee alone, with no fallback source as in the
            // import report.
            AddText(editor, row.Cells[0], showName ? wrapper.PayrollEmployee.Surname : string.Empty, cellPadding: 0.5);
            AddText(editor, row.Cells[1], showName ? wrapper.PayrollEmployee.Forename : string.Empty, cellPadding: 0.5);
            AddText(editor, row.Cells[2], error ?? string.Empty, cellPadding: 0.5);
        }

        #endregion
    }
}
