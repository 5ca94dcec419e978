using System;
using System.IO;

namespace Sage.Reporting.Engine.Execution.Render
{
	/// <summary>
	/// Renders a report run by an engine to PDF files, several files to one output folder.
	/// </summary>
	public class MultiFilePdfRenderer
	{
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
	}
}
