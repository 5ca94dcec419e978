/*
 * Renders report sections as rows of a single worksheet in the XML Spreadsheet format. BeginReport
 * must run first, since it opens the file and the Workbook, Worksheet and Table elements. Each
 * RenderSection call that has values adds one Row, and EndReport closes those three elements
 * before releasing the writer.
 */
using System;
using System.Globalization;
using System.Text;
using System.Xml;
using Sage.Reporting.Engine.Model;
using Sage.Reporting.Model;

namespace Sage.Reporting.Engine
{
	/// <summary>
	/// Writes a report to an Excel workbook (the XML Spreadsheet format that Excel opens): one
	/// worksheet, a row for each rendered section that has values, numbers and dates as such and
	/// text made safe for a spreadsheet.
	/// </summary>
	public class ExcelRenderer : IRenderer, IDisposable
	{
		private const string SpreadsheetNamespace = "urn:schemas-microsoft-com:office:spreadsheet";

		private XmlWriter _writer;

		public ExcelRenderer(ExecutionEngine engine, string path)
		{
			if (engine == null)
			{
				throw new ArgumentNullException("engine");
			}

			if (string.IsNullOrEmpty(path))
			{
				throw new ArgumentNullException("path");
			}

			Engine = engine;
			Path = path;
		}

		public ExecutionEngine Engine { get; private set; }

		public string Path { get; private set; }

		public void BeginReport()
		{
			_writer = XmlWriter.Create(Path, new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true });
			// This processing instruction marks the XML file as a workbook for Excel to open.
			_writer.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
			_writer.WriteStartElement("Workbook", SpreadsheetNamespace);
			_writer.WriteAttributeString("xmlns", "ss", null, SpreadsheetNamespace);
			_writer.WriteStartElement("Worksheet", SpreadsheetNamespace);
			// The worksheet is named after the report, or "Report" where the report's name is null
			// or empty.
			_writer.WriteAttributeString("Name", SpreadsheetNamespace, string.IsNullOrEmpty(Engine.Report.Name) ? "Report" : Engine.Report.Name);
			_writer.WriteStartElement("Table", SpreadsheetNamespace);
		}

		public void RenderSection(ISection section, object[] values)
		{
			if (values.Length == 0)
			{
				return;
			}

			_writer.WriteStartElement("Row", SpreadsheetNamespace);
			foreach (var value in values)
			{
				_writer.WriteStartElement("Cell", SpreadsheetNamespace);
				_writer.WriteStartElement("Data", SpreadsheetNamespace);
				// DateTime is tested first because it is itself IConvertible and would otherwise
				// be written as a number.
				if (value is DateTime)
				{
					_writer.WriteAttributeString("Type", SpreadsheetNamespace, "DateTime");
					_writer.WriteString(((DateTime)value).ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture));
				}
				else if (value is IConvertible && !(value is string) && !(value is bool) && !(value is char))
				{
					// Other convertible values except strings, bools and chars, such as ints,
					// decimals and doubles, are written in the invariant culture, so 1234.5 stays
					// "1234.5" whatever the current culture.
					_writer.WriteAttributeString("Type", SpreadsheetNamespace, "Number");
					_writer.WriteString(Convert.ToString(value, CultureInfo.InvariantCulture));
				}
				else
				{
					_writer.WriteAttributeString("Type", SpreadsheetNamespace, "String");
					// Strings, bools, chars, nulls (which become an empty string) and
					// non-convertible objects are formatted in the current culture and pass
					// through the spreadsheet safety filter.
					_writer.WriteString(VariableExcelSecurity.GetSafeString(Convert.ToString(value, CultureInfo.CurrentCulture)));
				}
				// These two ends close Data and then Cell; the end after the loop closes Row.
				_writer.WriteEndElement();
				_writer.WriteEndElement();
			}
			_writer.WriteEndElement();
		}

		public void EndReport()
		{
			// Without a prior BeginReport this does nothing; otherwise the three ends close Table,
			// Worksheet and Workbook in that order.
			if (_writer != null)
			{
				_writer.WriteEndElement();
				_writer.WriteEndElement();
				_writer.WriteEndElement();
				Dispose();
			}
		}

		public void Dispose()
		{
			// Resetting the writer to null makes a second Dispose, or a Dispose after EndReport,
			// do nothing.
			if (_writer != null)
			{
				_writer.Dispose();
				_writer = null;
			}
		}
	}
}
