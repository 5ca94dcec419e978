using System;
using System.Drawing;
using System.Drawing.Printing;
using Sage.Reporting.Engine.Integration;

namespace Sage.Reporting.Engine.Execution.Render
{
	/// <summary>
	/// Prints a report: a line of text for each rendered section that has values, its values side
	/// by side, on as many pages as they take, on the named printer or the default one.
	/// </summary>
	public class PrinterRenderer : PreviewRenderer
	{
		/// <param name="printerName">The printer; the default printer where null or empty.</param>
		public PrinterRenderer(ExecutionEngine engine, string printerName)
		{
			if (engine == null)
			{
				throw new ArgumentNullException("engine");
			}

			Engine = engine;
			PrinterName = printerName;
		}

		public ExecutionEngine Engine { get; private set; }

		public string PrinterName { get; private set; }

		public override void EndReport()
		{
			using (PrintDocument document = new PrintDocument())
			using (Font font = new Font(FontFamily.GenericMonospace, 9f))
			{
				if (!string.IsNullOrEmpty(PrinterName))
				{
					document.PrinterSettings.PrinterName = PrinterName;
				}
				document.DocumentName = Engine.Report.Name ?? string.Empty;

				int next = 0;
				document.PrintPage += (sender, e) =>
				{
					float height = font.GetHeight(e.Graphics);
					float y = e.MarginBounds.Top;
					// A page takes at least one line, so a page too small for a line still ends.
					while (next < Lines.Count && (y == e.MarginBounds.Top || y + height <= e.MarginBounds.Bottom))
					{
						e.Graphics.DrawString(Lines[next++], font, Brushes.Black, e.MarginBounds.Left, y);
						y += height;
					}
					e.HasMorePages = next < Lines.Count;
				};
				document.Print();
			}
		}
	}
}
