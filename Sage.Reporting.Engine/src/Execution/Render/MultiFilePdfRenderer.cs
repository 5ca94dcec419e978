using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Sage.Reporting.Engine.Integration;
using Sage.Reporting.Engine.Model;
using Sage.Reporting.Model;

namespace Sage.Reporting.Engine.Execution.Render
{
	/// <summary>
	/// Renders a report run by an engine to PDF files, several files to one output folder: one
	/// for each group of the report's outermost grouping (the whole report where it has none),
	/// named after the report file with the group's number ("Payslips_1.pdf", ...). Each file
	/// starts with what the report renders before its first group (the page headers); what it
	/// renders after its last group (the page footers) ends the last file.
	/// </summary>
	public class MultiFilePdfRenderer : IRenderer
	{
		private readonly List<string> _heading = new List<string>();
		private List<string> _group;
		private int _groupCount;

		public MultiFilePdfRenderer(ExecutionEngine engine, string reportPath, string outputPath)
		{
			if (engine == null)
			{
				throw new ArgumentNullException("engine");
			}

			if (string.IsNullOrEmpty(reportPath) || !(File.Exists(reportPath) || Directory.Exists(reportPath)))
			{
				throw new FileNotFoundException("The report path does not exist.", reportPath);
			}

			if (string.IsNullOrEmpty(outputPath) || !Directory.Exists(outputPath))
			{
				throw new FileNotFoundException("The output folder does not exist.", outputPath);
			}

			Engine = engine;
			ReportPath = reportPath;
			OutputPath = outputPath;
		}

		public ExecutionEngine Engine { get; private set; }

		public string ReportPath { get; private set; }

		public string OutputPath { get; private set; }

		public void BeginReport()
		{
			_heading.Clear();
			_group = null;
			_groupCount = 0;
		}

		public void RenderSection(ISection section, object[] values)
		{
			ReportRun run = ReportRun.Current;
			if (section is GroupHeaderSection && run != null && run.Level == 1)
			{
				WriteGroup();
				_group = new List<string>(_heading);
				_groupCount++;
			}

			if (values.Length > 0)
			{
				(_group ?? _heading).Add(PreviewRenderer.Line(values));
			}
		}

		public void EndReport()
		{
			if (_group == null)
			{
				_group = _heading;
				_groupCount = 1;
			}
			WriteGroup();
		}

		private void WriteGroup()
		{
			if (_group != null)
			{
				string name = Path.GetFileNameWithoutExtension(ReportPath.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));
				PdfWriter.Write(Path.Combine(OutputPath, string.Format(CultureInfo.InvariantCulture, "{0}_{1}.pdf", name, _groupCount)), _group);
				_group = null;
			}
		}
	}
}
