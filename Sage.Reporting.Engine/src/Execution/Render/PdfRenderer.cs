using System;
using Sage.Reporting.Engine.Integration;

namespace Sage.Reporting.Engine.Execution.Render
{
	/// <summary>
	/// Writes a report to a PDF file: a line of text for each rendered section that has values,
	/// its values side by side, on as many pages as they take.
	/// </summary>
	public class PdfRenderer : PreviewRenderer
	{
		public PdfRenderer(ExecutionEngine engine, string path)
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

		public override void EndReport()
		{
			PdfWriter.Write(Path, Lines);
		}
	}
}
