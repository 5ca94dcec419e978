/*
 * Builds a Telerik flow document that reports imported employees in up to two tables. Entries with
 * no payroll employee are listed as created, and entries with one are listed as updated. Each
 * table gets an italic title, a header row and one row per employee. Dates are formatted under
 * en-GB culture, and the editor cursor is left after each table so that later content follows it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using QuaviTia.Payroll.UI.Common.Helpers;
using QuaviTia.Payroll.UI.Common.Wrappers;
using Telerik.Windows.Documents.Flow.Model;
using Telerik.Windows.Documents.Flow.Model.Editing;
using Telerik.Windows.Documents.Flow.Model.Styles;

namespace QuaviTia.Payroll.UI.Employees.HR.Helpers;

public class PdfSuccessfulImportReportHelper : PdfReportHelper
{
    private const int GRID_CONTENT_FONT_SIZE = 10;

    public static RadFlowDocument GenerateSuccessfulImportDocument(IList<CombinedEmployeeWrapper> importedEmployees)
    {
        var document = PrepareRadDocument("Imported Employees", string.Empty);
        var editor = new RadFlowDocumentEditor(document);
        GenerateSuccessfulImportDocument(importedEmployees, editor);
        return document;
    }

    public static void GenerateSuccessfulImportDocument(IList<CombinedEmployeeWrapper> importedEmployees, RadFlowDocumentEditor editor)
    {
        // Both queries are deferred, so each Any call below runs the filter again over the input
        // list.
        var toAdd = importedEmployees.Where(x => x.PayrollEmployee == null);
        var toUpdate = importedEmployees.Where(x => x.PayrollEmployee != null);
        if (toAdd.Any())
        {
            AddImportTable(editor, "Employees created", importedEmployees.Where(x => x.PayrollEmployee == null).ToList());
        }

        if (toUpdate.Any())
        {
            // The two line breaks are inserted only when a created table was written before this
            // one.
            if (toAdd.Any())
            {
                editor.InsertBreak(BreakType.LineBreak);
                editor.InsertBreak(BreakType.LineBreak);
            }

            AddImportTable(editor, "Employees updated", importedEmployees.Where(x => x.PayrollEmployee != null).ToList());
        }
    }

    public static void AddImportTable(RadFlowDocumentEditor editor, string title, IList<CombinedEmployeeWrapper> importedEmployees)
    {
        var run = editor.InsertText(title);
        run.FontStyle = FontStyles.Italic;
        run.Paragraph.Spacing.SpacingBefore = 5;

        // One extra row holds the header. For example, 3 employees give a table of 4 rows by 5
        // columns, filled from row index 1.
        var table = editor.InsertTable(importedEmployees.Count + 1, 5);
        table.PreferredWidth = new TableWidthUnit(TableWidthUnitType.Percent, 100);
        table.LayoutType = TableLayoutType.AutoFit;

        AddText(editor, table.Rows[0].Cells[0], "Surname", true);
        AddText(editor, table.Rows[0].Cells[1], "Forename", true);
        AddText(editor, table.Rows[0].Cells[2], "NI Number", true);
        AddText(editor, table.Rows[0].Cells[3], "Date of Birth", true);
        AddText(editor, table.Rows[0].Cells[4], "Start Date", true);

        // The thread culture is switched so that ToShortDateString gives day/month/year text. The
        // finally block restores it even if building a row throws.
        var currentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
        try
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-GB");
            // The font size is set only after the header cells, so it applies to the data rows
            // inserted next.
            editor.CharacterFormatting.FontSize.LocalValue = GRID_CONTENT_FONT_SIZE;
            var rowIndex = 1;
            foreach (var importItem in importedEmployees)
            {
                AddImportRow(editor, table.Rows[rowIndex], importItem);

                rowIndex++;
            }
        }
        finally
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = currentCulture;
        }

        // This moves the cursor past the table, so a following line break or second table is
        // inserted after it instead of inside it.
        editor.MoveToTableEnd(table);
    }

    private static void AddImportRow(RadFlowDocumentEditor editor, TableRow row, CombinedEmployeeWrapper employee)
    {
        // The cache employee's value is used first, then the payroll employee's, then an empty
        // string. The start date comes from the first employment in either source.
        AddText(editor, row.Cells[0], employee?.CacheEmployee?.Surname ?? employee?.PayrollEmployee?.Surname ?? string.Empty);
        AddText(editor, row.Cells[1], employee?.CacheEmployee?.Forename ?? employee?.PayrollEmployee?.Forename ?? string.Empty);
        AddText(editor, row.Cells[2], employee?.CacheEmployee?.NiNumber ?? employee?.PayrollEmployee?.NiNumber ?? string.Empty);
        AddText(editor, row.Cells[3], employee?.CacheEmployee?.DateOfBirth?.ToShortDateString() ?? employee?.PayrollEmployee?.DateOfBirth?.ToShortDateString() ?? string.Empty);
        AddText(editor, row.Cells[4], employee?.CacheEmployee?.Employments?.FirstOrDefault()?.StartDate?.ToShortDateString() ?? employee?.PayrollEmployee?.Employments?.FirstOrDefault()?.StartDate?.ToShortDateString() ?? string.Empty);
    }
}
