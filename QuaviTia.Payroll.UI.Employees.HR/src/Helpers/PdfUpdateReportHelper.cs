/*
 * Builds three forms of an employee update report: a Telerik flow-document table, a spreadsheet
 * workbook and comma-separated text. Each form has a header row and then one row per employee in
 * list order, giving the reference, surname, forename and Yes/No for whether personal and bank
 * details were updated. An Errors column header appears only when IsErrorColumnVisible finds at
 * least one employee with error text. The document path runs from PrepareRadDocument in the base
 * helper, through an editor over that same document, to AddUpdateTable, which fills each body row
 * through AddUpdateRow.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using RestSharp.Extensions;
using QuaviTia.Payroll.Shared.Presentation;
using QuaviTia.Payroll.UI.Common.Helpers;
using QuaviTia.Payroll.UI.Employees.HR.Wrappers;
using Telerik.Windows.Documents.Flow.Model;
using Telerik.Windows.Documents.Flow.Model.Editing;
using Telerik.Windows.Documents.Flow.Model.Styles;
using Telerik.Windows.Documents.Spreadsheet.Model;

namespace QuaviTia.Payroll.UI.Employees.HR.Helpers
{
	/// <summary>
	/// Generates reports of employee updates made.
	/// </summary>
	public class PdfUpdateReportHelper : PdfReportHelper
	{
		/// <summary>
		/// Point size for body rows only; the header cells are written before this size is applied
		/// to the editor.
		/// </summary>
		private const int MAIN_CONTENT_FONT_SIZE = 10;

		/// <summary>
		/// Generates the successful update document.
		/// </summary>
		/// <param name="updatedEmployees">The updated employees.</param>
		public static RadFlowDocument GenerateSuccessfulUpdateDocument(IList<UpdatedEmployeeWrapper> updatedEmployees)
		{
			// The table is inserted through an editor that wraps this same document, so the
			// instance returned below holds the table.
			var document = PrepareRadDocument("Employees to update", string.Empty);

			var documentEditor = new RadFlowDocumentEditor(document);

			GenerateSuccessfulUpdateDocument(updatedEmployees, documentEditor);

			return document;
		}

		/// <summary>
		/// Generates the successful update document.
		/// </summary>
		/// <param name="updatedEmployees">The updated employees.</param>
		/// <param name="editor">The editor.</param>
		public static void GenerateSuccessfulUpdateDocument(IList<UpdatedEmployeeWrapper> updatedEmployees, RadFlowDocumentEditor editor)
		{
			// An empty list adds no table, leaving only what PrepareRadDocument put in the
			// document.
			if (updatedEmployees.Any())
			{
				AddUpdateTable(editor, updatedEmployees.ToList());
			}
		}

		/// <summary>
		/// Generates the work book.
		/// </summary>
		/// <param name="updatedEmployees">The updated employees.</param>
		public static Workbook GenerateWorkBook(IList<UpdatedEmployeeWrapper> updatedEmployees)
		{
			var workBook = CreateWorkBook(updatedEmployees);

			return workBook;
		}

		/// <summary>
		/// Generates the csv.
		/// </summary>
		/// <param name="updatedEmployees">The updated employees.</param>
		public static string GenerateCSV(IList<UpdatedEmployeeWrapper> updatedEmployees)
		{
			var workBook = CreateCSV(updatedEmployees);

			return workBook;
		}

		/// <summary>
		/// Adds the update table.
		/// </summary>
		/// <param name="editor">The editor.</param>
		/// <param name="updatedEmployees">The updated employees.</param>
		public static void AddUpdateTable(RadFlowDocumentEditor editor, IList<UpdatedEmployeeWrapper> updatedEmployees)
		{
			// One row per employee plus a header row, with six columns created even when no errors
			// exist; for example, 3 employees give a 4 by 6 table whose sixth column stays blank.
			var table = editor.InsertTable(updatedEmployees.Count + 1, 6);
			table.PreferredWidth = new TableWidthUnit(TableWidthUnitType.Percent, 100);
			table.LayoutType = TableLayoutType.FixedWidth;

			AddText(editor, table.Rows[0].Cells[0], "Ref", true, 0.5);
			AddText(editor, table.Rows[0].Cells[1], "Surname", true, 0.5);
			AddText(editor, table.Rows[0].Cells[2], "Forename", true, 0.5);
			AddText(editor, table.Rows[0].Cells[3], "Personal details", true, 0.5);
			AddText(editor, table.Rows[0].Cells[4], "Bank details", true, 0.5);

			if (IsErrorColumnVisible(updatedEmployees))
				AddText(editor, table.Rows[0].Cells[5], "Errors", true, 0.5);

			// Rows are written under en-GB, and the finally block restores the caller's culture
			// even if writing a row throws.
			var originalCulture = Thread.CurrentThread.CurrentCulture;

			try
			{
				Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");

				// Set after the headers so that only body text uses this size; the method does not
				// reset it afterwards.
				editor.CharacterFormatting.FontSize.LocalValue = MAIN_CONTENT_FONT_SIZE;

				// Row 0 holds the headers, so employees fill rows from 1 onward.
				var rowNumber = 1;

				foreach (var employee in updatedEmployees)
				{
					AddUpdateRow(editor, table.Rows[rowNumber], employee);

					rowNumber++;
				}
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = originalCulture;
			}

			// Moves the editor past the table, so later inserts land after it and not inside its
			// last cell.
			editor.MoveToTableEnd(table);
		}

		#region Private Helpers

		/// <summary>
		/// Stops at the first employee whose Errors passes HasValue; an empty list gives false.
		/// </summary>
		private static bool IsErrorColumnVisible(IList<UpdatedEmployeeWrapper> updatedEmployees)
		{
			var result = false;

			foreach (var employee in updatedEmployees)
			{
				if (employee.Errors.HasValue())
				{
					result = true;

					break;
				}
			}

			return result;
		}

		/// <summary>
		/// When the payroll record is absent, cells 0 to 2 fall back to "Not found" or empty text;
		/// cell 5 is filled only for an employee with errors.
		/// </summary>
		private static void AddUpdateRow(RadFlowDocumentEditor editor, TableRow row, UpdatedEmployeeWrapper employee)
		{
			AddText(editor, row.Cells[0], employee?.PayrollEmployee?.Reference.ToString() ?? "Not found", false);
			AddText(editor, row.Cells[1], employee?.PayrollEmployee?.Surname ?? string.Empty, false);
			AddText(editor, row.Cells[2], employee?.PayrollEmployee?.Forename ?? string.Empty, false);
			AddText(editor, row.Cells[3], employee.CachePersonalDetailsUpdated ? "Yes" : "No", false);
			AddText(editor, row.Cells[4], employee.CacheBankDetailsUpdated ? "Yes" : "No", false);

			if (employee.Errors.HasValue())
			{
				AddText(editor, row.Cells[5], employee.Errors, false);

				// Only rows that carry errors get the wider, 40 percent error cell.
				row.Cells[5].PreferredWidth = new TableWidthUnit(TableWidthUnitType.Percent, 40);
			}
		}

		/// <summary>
		/// Mirrors the table layout in a single worksheet: headers in row 0, employees from row 1,
		/// and the Errors header only when some employee has errors.
		/// </summary>
		private static Workbook CreateWorkBook(IList<UpdatedEmployeeWrapper> updatedEmployees)
		{
			var workBook = new Workbook();

			var sheet = workBook.Worksheets.Add();

			var titleCells = sheet.Cells[0, 0, 5, 5];

			sheet.Cells[0, 0].SetValue("Ref");
			sheet.Cells[0, 1].SetValue("Surname");
			sheet.Cells[0, 2].SetValue("Forename");
			sheet.Cells[0, 3].SetValue("Personal details");
			sheet.Cells[0, 4].SetValue("Bank details");

			if (IsErrorColumnVisible(updatedEmployees))
				sheet.Cells[0, 5].SetValue("Errors");

			var rowNumber = 1;

			foreach (var employee in updatedEmployees)
			{
				sheet.Cells[rowNumber, 0].SetValue(employee?.PayrollEmployee?.Reference.ToString() ?? "Not found");
				sheet.Cells[rowNumber, 1].SetValue(employee?.PayrollEmployee?.Surname ?? string.Empty);
				sheet.Cells[rowNumber, 2].SetValue(employee?.PayrollEmployee?.Forename ?? string.Empty);
				sheet.Cells[rowNumber, 3].SetValue(employee.CachePersonalDetailsUpdated ? "Yes" : "No");
				sheet.Cells[rowNumber, 4].SetValue(employee.CacheBankDetailsUpdated ? "Yes" : "No");

				if (employee.Errors.HasValue())
					sheet.Cells[rowNumber, 5].SetValue(employee.Errors);

				rowNumber++;
			}

			return workBook;
		}

		/// <summary>
		/// The header has an Errors field only when some employee has errors; fields are joined
		/// with a comma and a space.
		/// </summary>
		private static string CreateCSV(IList<UpdatedEmployeeWrapper> updatedEmployees)
		{
			var sb = new StringBuilder();

			// Headers
			if (IsErrorColumnVisible(updatedEmployees))
				sb.AppendLine("Ref, Surname, Forename, Personal details, Bank Details, Errors");
			else
				sb.AppendLine("Ref, Surname, Forename, Personal details, Bank Details");

			foreach (var employee in updatedEmployees)
			{
				// CRLF breaks in error text become spaces, so each employee stays on one line:
				// "Bad sort code\r\nBad account" becomes "Bad sort code Bad account".
				var errors = employee.Errors?.Replace("\r\n", " ") ?? string.Empty;
				// Example: reference 12, Smith, Jo, personal details updated, bank details not, no
				// errors gives "12, Smith, Jo, Yes, No, ".
				var content = (employee?.PayrollEmployee?.Reference.ToString() ?? "Not found") + ", " +
								(employee?.PayrollEmployee?.Surname ?? string.Empty) + ", " +
								(employee?.PayrollEmployee?.Forename ?? string.Empty) + ", " +
								(employee.CachePersonalDetailsUpdated ? "Yes" : "No") + ", " +
								(employee.CacheBankDetailsUpdated ? "Yes" : "No") + ", " +
								errors;

				sb.AppendLine(content);
			}

			return sb.ToString();
		}
		#endregion
	}
}
