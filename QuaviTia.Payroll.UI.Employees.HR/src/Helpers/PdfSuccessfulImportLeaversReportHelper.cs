/*
 * Builds a Telerik flow-document report listing imported employees in a seven-column table. The
 * document-returning overload prepares a document through the base helper and hands its editor to
 * the editor overload. That overload keeps only entries with a payroll employee and adds the table
 * through AddImportTable. AddImportTable writes the title and header row, then fills one row per
 * employee via AddImportRow while the thread culture is temporarily en-GB.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using QuaviTia.Payroll.UI.Common.Helpers;
using QuaviTia.Payroll.UI.Common.Wrappers;
using Telerik.Windows.Documents.Flow.Model;
using Telerik.Windows.Documents.Flow.Model.Editing;
using Telerik.Windows.Documents.Flow.Model.Styles;

namespace QuaviTia.Payroll.UI.Employees.HR.Helpers;

public class PdfSuccessfulImportLeaversReportHelper : PdfReportHelper
{
    private const int GRID_CONTENT_FONT_SIZE = 10;

    /// <summary>
    /// Creates a fresh document titled "Imported Employees" and fills it through the editor
    /// overload below.
    /// </summary>
    public static RadFlowDocument GenerateSuccessfulImportDocument(IList<CombinedEmployeeWrapper> importedEmployees)
    {
        var document = PrepareRadDocument("Imported Employees", string.Empty);
        var editor = new RadFlowDocumentEditor(document);
        GenerateSuccessfulImportDocument(importedEmployees, editor);
        return document;
    }

    public static void GenerateSuccessfulImportDocument(IList<CombinedEmployeeWrapper> importedEmployees,
        RadFlowDocumentEditor editor)
    {
        // Entries without a PayrollEmployee are dropped; if none remain, nothing is written, not
        // even the table title.
        if (importedEmployees
            .Where(x => x.PayrollEmployee != null)
            .Any())
            AddImportTable(editor, "Employees updated",
                importedEmployees
                .Where(x => x.PayrollEmployee != null)
                .ToList());
    }

    public static void AddImportTable(RadFlowDocumentEditor editor, string title,
        IList<CombinedEmployeeWrapper> importedEmployees)
    {
        var paragraph = editor.InsertText(title);
        paragraph.FontStyle = System.Windows.FontStyles.Italic;
        paragraph.Paragraph.Spacing.SpacingBefore = 5;
        const int numberOfColumns = 7;
        // One data row per employee plus the header row, so three employees give a 4 by 7 table.
        var numberOfRows = importedEmployees.Count + 1;
        var table = editor.InsertTable(numberOfRows, numberOfColumns);
        table.PreferredWidth = new TableWidthUnit(TableWidthUnitType.Percent, 100);
        table.LayoutType = TableLayoutType.AutoFit;
        AddText(editor, table.Rows[0].Cells[0], "Surname", true);
        AddText(editor, table.Rows[0].Cells[1], "Forename", true);
        AddText(editor, table.Rows[0].Cells[2], "NI Number", true);
        AddText(editor, table.Rows[0].Cells[3], "Date of Birth", true);
        AddText(editor, table.Rows[0].Cells[4], "Start Date", true);
        AddText(editor, table.Rows[0].Cells[5], "Leave Date", true);
        AddText(editor, table.Rows[0].Cells[6], "Deceased", true);
        // The culture is switched so ToShortDateString gives day-first dates (5 March 2001 becomes
        // 05/03/2001), and the finally block restores the caller's culture even if a row throws.
        var origCulture = Thread.CurrentThread.CurrentCulture;
        try
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
            // The smaller font is set only after the header cells are written, so it is in place
            // for the data rows.
            editor.CharacterFormatting.FontSize.LocalValue = GRID_CONTENT_FONT_SIZE;
            // Starts at 1 because row 0 holds the headers.
            var rowIndex = 1;
            foreach (var employee in importedEmployees)
            {
                AddImportRow(editor, table.Rows[rowIndex], employee);
                rowIndex++;
            }
        }
        finally
        {
            Thread.CurrentThread.CurrentCulture = origCulture;
        }

        // Places the editor after the table so later insertions follow it rather than landing
        // inside the last cell.
        editor.MoveToTableEnd(table);
    }

    private static void AddImportRow(RadFlowDocumentEditor editor, TableRow row, CombinedEmployeeWrapper employee)
    {
        // The cache record wins; the payroll record is used only where the cache value is null,
        // and an empty string where both are null.
        AddText(editor, row.Cells[0], employee?.CacheEmployee?.Surname ?? employee?.PayrollEmployee?.Surname ?? string.Empty);
        AddText(editor, row.Cells[1], employee?.CacheEmployee?.Forename ?? employee?.PayrollEmployee?.Forename ?? string.Empty);
        AddText(editor, row.Cells[2], employee?.CacheEmployee?.NiNumber ?? employee?.PayrollEmployee?.NiNumber ?? string.Empty);
        AddText(editor, row.Cells[3], employee?.CacheEmployee?.DateOfBirth?.ToShortDateString() ?? employee?.PayrollEmployee?.DateOfBirth?.ToShortDateString() ?? string.Empty);
        // Only the first employment in each list supplies the start date.
        AddText(editor, row.Cells[4], employee?.CacheEmployee?.Employments?.FirstOrDefault()?.StartDate?.ToShortDateString() ?? employee?.PayrollEmployee?.Employments?.FirstOrDefault()?.StartDate?.ToShortDateString() ?? string.Empty);
        // Leave date comes solely from the cache record, with no payroll fallback.
        AddText(editor, row.Cells[5], employee?.CacheEmployee?.Employments?.FirstOrDefault()?.EndDate?.ToShortDateString() ?? string.Empty);
        // Shows "Yes" only when Deceased holds true; null or false leaves the cell blank.
        AddText(editor, row.Cells[6], employee?.CacheEmployee?.Deceased != null && employee.CacheEmployee.Deceased.Value ? "Yes" : string.Empty);
    }
}
