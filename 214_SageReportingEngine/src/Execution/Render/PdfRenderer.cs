using System;
using System.Collections.Generic;
using Sage.Reporting.Engine.Integration;
using Sage.Reporting.Model;

namespace Sage.Reporting.Engine.Execution.Render
{
	/// <summary>
	/// Writes a report to a PDF file: a line of text for each rendered section that has values,
	/// its values side by side, on as many pages as they take.
	/// </summary>
	public class PdfRenderer : IRenderer
	{
		private readonly List<string> _lines = new List<string>();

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

		public void BeginReport()
		{
			_lines.Clear();
		}

		public void RenderSection(ISection section, object[] values)
		{
			if (values.Length > 0)
			{
				_lines.Add(PreviewRenderer.Line(values));
			}
		}

		public void EndReport()
		{
			PdfWriter.Write(Path, _lines);
		}
	}
}
