/*
 * Builds a report table of employees whose upload failed, with six columns: surname, forename,
 * date of birth, NI, start date and error. Each error message gets its own row, and every row
 * repeats the employee's details. GenerateUnsuccessfulImportDocument either prepares a new titled
 * document through the base helper or writes into an editor the caller supplies. Both routes call
 * AddImportTable, which sizes the table from the message counts, writes the header and then passes
 * each message to AddImportRow.
 */
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Shared.Presentation;
using QuaviTia.Payroll.UI.Common.Helpers;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Telerik.Windows.Documents.Flow.Model;
using Telerik.Windows.Documents.Flow.Model.Editing;
using Telerik.Windows.Documents.Flow.Model.Styles;

namespace QuaviTia.Payroll.UI.Employees.HR.Helpers
{
    public class PdfUnsuccessfulUploadReportHelper : PdfReportHelper
    {
        public static void AddImportTable(RadFlowDocumentEditor editor, string title, IList<IUploadResult> uploadResults)
        {
            var run = editor.InsertText(title);
            run.FontStyle = System.Windows.FontStyles.Italic;
            run.Paragraph.Spacing.SpacingBefore = 5;

            var totalRows = uploadResults.Sum(uploadResult => uploadResult?.Result?.Messages?.Count() ?? 0) + 1; // 1 Row for Table Header
            var flowTable = editor.InsertTable(totalRows, 6);
            flowTable.PreferredWidth = new TableWidthUnit(TableWidthUnitType.Percent, 100);
            // Fixed layout at full width keeps the columns from resizing to fit their text.
            flowTable.LayoutType = TableLayoutType.Fixed;

            AddText(editor, flowTable.Rows[0].Cells[0], "Surname", isBold: true, cellPadding: 0.5);
            AddText(editor, flowTable.Rows[0].Cells[1], "Forename", isBold: true, cellPadding: 0.5);
            AddText(editor, flowTable.Rows[0].Cells[2], "DOB", isBold: true, cellPadding: 0.5);
            AddText(editor, flowTable.Rows[0].Cells[3], "NI", isBold: true, cellPadding: 0.5);
            AddText(editor, flowTable.Rows[0].Cells[4], "Start Date", isBold: true, cellPadding: 0.5);
            AddText(editor, flowTable.Rows[0].Cells[5], "Error", isBold: true, cellPadding: 0.5);
            // Only the Error column is given a preferred width, 30% of the table; no width is set
            // here for the other five.
            flowTable.Rows[0].Cells[5].PreferredWidth = new TableWidthUnit(TableWidthUnitType.Percent, 30);
            // Set after the header is written, so this size is meant for the message rows.
            editor.CharacterFormatting.FontSize.LocalValue = GRID_CONTENT_FONT_SIZE;

            var rowIndex = 1;
            foreach (var uploadResult in uploadResults)
            {
                // An entry whose upload result, Result or Messages is null is skipped, matching
                // the zero rows the count above gave it, so rowIndex stays inside the table.
                if (uploadResult?.Result?.Messages != null)
                {
                    foreach (var message in uploadResult.Result.Messages)
                    {
                        // Every message row repeats the full employee details; names are not
                        // blanked after the first row, unlike the other two report helpers.
                        AddImportRow(editor, flowTable.Rows[rowIndex], uploadResult.Employee, message);
                        rowIndex++;
                    }
                }
            }

            // Moves the editor past the table so later inserts follow it.
            editor.MoveToTableEnd(flowTable);
        }

        public static RadFlowDocument GenerateUnsuccessfulImportDocument(IList<IUploadResult> uploadResults)
        {
            var document = PrepareRadDocument("Unsuccessfully Uploaded Employees");

            var editor = new RadFlowDocumentEditor(document);

            GenerateUnsuccessfulImportDocument(uploadResults, editor);
            
            return document;
        }

        /// <summary>
        /// Writes into the caller's editor, so this table can join other content in one document.
        /// </summary>
        public static void GenerateUnsuccessfulImportDocument(IList<IUploadResult> uploadResults, RadFlowDocumentEditor editor)
        {
            AddImportTable(editor, "Employees failed to upload", uploadResults);
        }


        #region Private Methods

        /// <summary>
        /// Created once and shared by every call; the en-GB short date pattern gives
        /// day/month/year, so 3 March 1990 prints as 03/03/1990.
        /// </summary>
        private static readonly CultureInfo _gbCulture = new CultureInfo("en-GB");
        private const int GRID_CONTENT_FONT_SIZE = 10;

        private static void AddImportRow(RadFlowDocumentEditor editor, TableRow row, IUploadEmployee employee, string error)
        {
            AddText(editor, row.Cells[0], employee.LastName, cellPadding: 0.5);
            AddText(editor, row.Cells[1], employee.FirstName, cellPadding: 0.5);
            // A missing date leaves the cell empty; Date drops the time of day before formatting.
            AddText(editor, row.Cells[2], employee.DOB?.Date.ToString("d", _gbCulture) ?? string.Empty, cellPadding: 0.5);
            AddText(editor, row.Cells[3], employee.NiNumber, cellPadding: 0.5);
            AddText(editor, row.Cells[4], employee.StartDate?.Date.ToString("d", _gbCulture) ?? string.Empty, cellPadding: 0.5);
            // The error cell gets slightly more padding than the other cells, 0.7 against 0.5.
            AddText(editor, row.Cells[5], error ?? string.Empty, cellPadding: 0.7);
        }

        #endregion
    }
}
