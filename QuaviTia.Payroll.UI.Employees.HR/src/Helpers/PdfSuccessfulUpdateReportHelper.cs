/*
 * Builds a Telerik flow document that lists employee updates in one table. Each row shows the
 * reference, the surname and forename, and Yes/No flags saying whether personal details and bank
 * details were updated. It follows the same steps as the import report: an italic title, a header
 * row, data rows written under en-GB culture at a smaller font, then the cursor moved past the
 * table.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using QuaviTia.Payroll.UI.Common.Helpers;
using QuaviTia.Payroll.UI.Employees.HR.Wrappers;
using Telerik.Windows.Documents.Flow.Model;
using Telerik.Windows.Documents.Flow.Model.Editing;
using Telerik.Windows.Documents.Flow.Model.Styles;

namespace QuaviTia.Payroll.UI.Employees.HR.Helpers;

public class PdfSuccessfulUpdateReportHelper : PdfReportHelper
{
    private const int GRID_CONTENT_FONT_SIZE = 10;

    public static RadFlowDocument GenerateSuccessfulUpdateDocument(IList<UpdatedEmployeeWrapper> updatedEmployees)
    {
        var document = PrepareRadDocument("Imported Employee Updates", string.Empty);
        var editor = new RadFlowDocumentEditor(document);
        GenerateSuccessfulUpdateDocument(updatedEmployees, editor);
        return document;
    }

    public static void GenerateSuccessfulUpdateDocument(IList<UpdatedEmployeeWrapper> updatedEmployees, RadFlowDocumentEditor editor)
    {
        // Any checks the unfiltered list, but only entries with a payroll employee reach the
        // table. If no entry has one, the table holds just its header row.
        if (updatedEmployees.Any())
        {
            AddUpdateTable(editor, "Employees updated", updatedEmployees.Where(x => x.PayrollEmployee != null).ToList());
        }
    }

    public static void AddUpdateTable(RadFlowDocumentEditor editor, string title, IList<UpdatedEmployeeWrapper> updatedEmployees)
    {
        var run = editor.InsertText(title);
        run.FontStyle = FontStyles.Italic;
        run.Paragraph.Spacing.SpacingBefore = 5;

        // The row count is the list size plus one for the header, so the data rows start at index
        // 1.
        var table = editor.InsertTable(updatedEmployees.Count + 1, 5);
        table.PreferredWidth = new TableWidthUnit(TableWidthUnitType.Percent, 100);
        table.LayoutType = TableLayoutType.AutoFit;

        AddText(editor, table.Rows[0].Cells[0], "Ref.", true);
        AddText(editor, table.Rows[0].Cells[1], "Surname", true);
        AddText(editor, table.Rows[0].Cells[2], "Forename", true);
        AddText(editor, table.Rows[0].Cells[3], "Personal details", true);
        AddText(editor, table.Rows[0].Cells[4], "Bank details", true);

        // The culture is set to en-GB while rows are added and restored in finally, even if adding
        // a row throws.
        var currentCulture = Thread.CurrentThread.CurrentCulture;
        try
        {
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-GB");
            editor.CharacterFormatting.FontSize.LocalValue = GRID_CONTENT_FONT_SIZE;
            var rowIndex = 1;
            foreach (var updateItem in updatedEmployees)
            {
                AddUpdateRow(editor, table.Rows[rowIndex], updateItem);

                rowIndex++;
            }
        }
        finally
        {
            Thread.CurrentThread.CurrentCulture = currentCulture;
        }

        editor.MoveToTableEnd(table);
    }

    private static void AddUpdateRow(RadFlowDocumentEditor editor, TableRow row, UpdatedEmployeeWrapper employee)
    {
        // Unlike the name cells, the reference has no empty-string fallback.
        AddText(editor, row.Cells[0], employee?.PayrollEmployee?.Reference.ToString());
        AddText(editor, row.Cells[1], employee?.PayrollEmployee?.Surname ?? string.Empty);
        AddText(editor, row.Cells[2], employee?.PayrollEmployee?.Forename ?? string.Empty);
        // The Yes/No text comes straight from the two update flags on the wrapper.
        AddText(editor, row.Cells[3], employee.CachePersonalDetailsUpdated ? "Yes" : "No");
        AddText(editor, row.Cells[4], employee.CacheBankDetailsUpdated ? "Yes" : "No");
    }
}
