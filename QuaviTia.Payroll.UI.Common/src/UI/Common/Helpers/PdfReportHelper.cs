/*
 * Starts a Telerik flow document for a report. The first section's default header holds a bold
 * centred title, a centred subtitle, and a table with date and time fields on the left and a page
 * number on the right. The caller fills the returned document, and derived report classes can use
 * AddText to put one paragraph in a table cell. The editor inserts at its current position, so
 * each step first moves it into the target paragraph.
 */
using System.Windows;
using System.Windows.Media;
using Telerik.Windows.Documents.Flow.Model;
using Telerik.Windows.Documents.Flow.Model.Editing;
using Telerik.Windows.Documents.Flow.Model.Fields;
using Telerik.Windows.Documents.Flow.Model.Styles;
using Telerik.Windows.Documents.Primitives;
using Telerik.Windows.Documents.Spreadsheet.Model;

namespace QuaviTia.Payroll.UI.Common.Helpers
{
    public class PdfReportHelper
    {
        public static RadFlowDocument PrepareRadDocument(string documentTitle, string subTitle = "")
        {
            var document = new RadFlowDocument();

            RadFlowDocumentEditor editor = new RadFlowDocumentEditor(document);

            // Sets Tahoma 12 as the editor's formatting for all text it inserts from here on.
            editor.CharacterFormatting.FontFamily.LocalValue = new ThemableFontFamily(new FontFamily("Tahoma"));
            editor.CharacterFormatting.FontSize.LocalValue = 12;

            Header defaultHeader = editor.InsertSection().Headers.Add();

            Paragraph titleParagraph = defaultHeader.Blocks.AddParagraph();
            titleParagraph.TextAlignment = Alignment.Center;
            editor.MoveToParagraphStart(titleParagraph);
            titleParagraph.Spacing.LineSpacing = 0.5;
            Run titleRun = editor.InsertText(documentTitle);
            titleRun.FontWeight = FontWeights.Bold;

            Paragraph subtitleParagraph = defaultHeader.Blocks.AddParagraph();
            subtitleParagraph.TextAlignment = Alignment.Center;
            editor.MoveToParagraphStart(subtitleParagraph);
            editor.InsertText(subTitle);

            // The table is inserted at the editor's current position inside the header, and only
            // its first row gets content below.
            Table headerTable = editor.InsertTable(2, 2);
            headerTable.PreferredWidth = new TableWidthUnit(TableWidthUnitType.Percent, 100);

            var cell = headerTable.Rows[0].Cells[0];
            Paragraph beforeDefaultLogoBackgroundParagraph = cell.Blocks.AddParagraph();
            cell.Padding = new Padding(0);
            editor.MoveToParagraphStart(beforeDefaultLogoBackgroundParagraph);

            editor.InsertText("Date: ");
            // These are Word-style DATE fields with format switches; "result" is each field's
            // initial result text until the fields are updated.
            editor.InsertField("DATE \\@ dd/MM/yyyy", "result");
            editor.InsertText("\t\tTime: ");
            editor.InsertField("DATE \\@ HH:mm", "result");
            beforeDefaultLogoBackgroundParagraph.Spacing.LineSpacing = 0.5;


            Paragraph pageNoParagraph = headerTable.Rows[0].Cells[1].Blocks.AddParagraph();
            pageNoParagraph.TextAlignment = Alignment.Right;
            editor.MoveToParagraphStart(pageNoParagraph);
            editor.InsertText("Page:");
            editor.InsertField("PAGE", "1");

            pageNoParagraph.Spacing.LineSpacing = 0.5;

            headerTable.LayoutType = TableLayoutType.AutoFit;
            // Moves the editor past the table so that anything inserted next does not land in the
            // last cell.
            editor.MoveToTableEnd(headerTable);


            return document;
        }

        /// <summary>
        /// cellPadding is applied as paragraph line spacing, while the cell's own padding is always
        /// set to zero.
        /// </summary>
        protected static void AddText(RadFlowDocumentEditor editor, TableCell cell, string text, bool isBold = false, double cellPadding = 0.5)
        {
            Paragraph paragraph = cell.Blocks.AddParagraph();
            cell.Padding = new Padding(0);
            editor.MoveToParagraphStart(paragraph);
            Run paragraphRun = editor.InsertText(text);
            paragraph.Spacing.LineSpacing = cellPadding;
            if (isBold)
            {
                paragraphRun.FontWeight = FontWeights.Bold;
            }
        }
    }
}
