using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Sage.Reporting.Engine.Model;
using Sage.Reporting.Model;

namespace Sage.Reporting.Engine
{
	/// <summary>
	/// What an engine hands a report's output to, section by section.
	/// </summary>
	public interface IRenderer
	{
		void BeginReport();

		/// <summary>
		/// Renders one occurrence of a section, with the values of its expression elements in order.
		/// </summary>
		void RenderSection(ISection section, object[] values);

		void EndReport();
	}

	/// <summary>
	/// Writes a report to a CSV file: a line for each rendered section that has values, the
	/// values made safe for a spreadsheet.
	/// </summary>
	public class CSVRenderer : IRenderer, IDisposable
	{
		private static readonly char[] QuotedCharacters = { ',', '"', '\r', '\n' };

		private TextWriter _writer;

		public CSVRenderer(ExecutionEngine engine, string path)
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
			_writer = new StreamWriter(Path, false, Encoding.UTF8);
		}

		public void RenderSection(ISection section, object[] values)
		{
			if (values.Length > 0)
			{
				_writer.WriteLine(string.Join(",", values.Select(ToField)));
			}
		}

		public void EndReport()
		{
			Dispose();
		}

		public void Dispose()
		{
			if (_writer != null)
			{
				_writer.Dispose();
				_writer = null;
			}
		}

		private static string ToField(object value)
		{
			var text = VariableExcelSecurity.GetSafeString(Convert.ToString(value, CultureInfo.CurrentCulture));
			return text.IndexOfAny(QuotedCharacters) == -1 ? text : "\"" + text.Replace("\"", "\"\"") + "\"";
		}
	}
}
