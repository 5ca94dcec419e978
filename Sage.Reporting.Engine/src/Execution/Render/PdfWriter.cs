using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Sage.Reporting.Engine.Execution.Render
{
	/// <summary>
	/// Writes lines of text to a PDF file on A4 pages, in Courier (one of the fonts every PDF
	/// reader has, so none is embedded), as many lines to a page as fit; a line too long for the
	/// page goes on over the next lines. Characters outside Latin-1 are written as "?".
	/// </summary>
	internal static class PdfWriter
	{
		private const int PageWidth = 595;
		private const int PageHeight = 842;
		private const int Margin = 36;
		private const int FontSize = 9;
		private const int LineHeight = 11;

		// Courier's characters are 0.6 of the font size wide.
		private const int LineLength = (int)((PageWidth - 2 * Margin) / (FontSize * 0.6));
		private const int PageLength = (PageHeight - 2 * Margin) / LineHeight;

		public static void Write(string path, IEnumerable<string> lines)
		{
			List<List<string>> pages = Paginate(lines);
			using (FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write))
			{
				// Objects: 1 the catalog, 2 the page tree, 3 the font, then each page and its
				// content.
				List<long> offsets = new List<long>();
				WriteText(stream, "%PDF-1.4\n%\u00E2\u00E3\u00CF\u00D3\n");

				offsets.Add(stream.Position);
				WriteText(stream, "1 0 obj\n<< /Type /Catalog /Pages 2 0 R >>\nendobj\n");

				StringBuilder kids = new StringBuilder();
				for (int page = 0; page < pages.Count; ++page)
				{
					kids.Append(4 + 2 * page).Append(" 0 R ");
				}
				offsets.Add(stream.Position);
				WriteText(stream, string.Format(CultureInfo.InvariantCulture, "2 0 obj\n<< /Type /Pages /Kids [ {0}] /Count {1} >>\nendobj\n", kids, pages.Count));

				offsets.Add(stream.Position);
				WriteText(stream, "3 0 obj\n<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding /WinAnsiEncoding >>\nendobj\n");

				for (int page = 0; page < pages.Count; ++page)
				{
					int pageObject = 4 + 2 * page;
					offsets.Add(stream.Position);
					WriteText(stream, string.Format(CultureInfo.InvariantCulture,
						"{0} 0 obj\n<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {1} {2}] /Resources << /Font << /F1 3 0 R >> >> /Contents {3} 0 R >>\nendobj\n",
						pageObject, PageWidth, PageHeight, pageObject + 1));

					byte[] content = Content(pages[page]);
					offsets.Add(stream.Position);
					WriteText(stream, string.Format(CultureInfo.InvariantCulture, "{0} 0 obj\n<< /Length {1} >>\nstream\n", pageObject + 1, content.Length));
					stream.Write(content, 0, content.Length);
					WriteText(stream, "\nendstream\nendobj\n");
				}

				long xref = stream.Position;
				StringBuilder table = new StringBuilder();
				table.Append("xref\n0 ").Append(offsets.Count + 1).Append("\n0000000000 65535 f \n");
				foreach (long offset in offsets)
				{
					table.Append(offset.ToString("D10", CultureInfo.InvariantCulture)).Append(" 00000 n \n");
				}
				table.AppendFormat(CultureInfo.InvariantCulture, "trailer\n<< /Size {0} /Root 1 0 R >>\nstartxref\n{1}\n%%EOF\n", offsets.Count + 1, xref);
				WriteText(stream, table.ToString());
			}
		}

		/// <summary>
		/// The lines cut to the page's width and shared out over pages; one empty page where
		/// there are no lines.
		/// </summary>
		private static List<List<string>> Paginate(IEnumerable<string> lines)
		{
			List<List<string>> pages = new List<List<string>> { new List<string>() };
			foreach (string line in lines)
			{
				string rest = line ?? string.Empty;
				do
				{
					if (pages[pages.Count - 1].Count == PageLength)
					{
						pages.Add(new List<string>());
					}
					int length = System.Math.Min(rest.Length, LineLength);
					pages[pages.Count - 1].Add(rest.Substring(0, length));
					rest = rest.Substring(length);
				}
				while (rest.Length > 0);
			}
			return pages;
		}

		/// <summary>
		/// The page's content stream: the lines from the top left corner down.
		/// </summary>
		private static byte[] Content(List<string> lines)
		{
			MemoryStream content = new MemoryStream();
			WriteText(content, string.Format(CultureInfo.InvariantCulture, "BT\n/F1 {0} Tf\n{1} TL\n{2} {3} Td\n", FontSize, LineHeight, Margin, PageHeight - Margin - FontSize));
			foreach (string line in lines)
			{
				content.WriteByte((byte)'(');
				foreach (char c in line)
				{
					if (c == '(' || c == ')' || c == '\\')
					{
						content.WriteByte((byte)'\\');
					}
					content.WriteByte(c < ' ' ? (byte)' ' : (c > '\u00FF' || (c >= '\u007F' && c < '\u00A0')) ? (byte)'?' : (byte)c);
				}
				WriteText(content, ") Tj T*\n");
			}
			WriteText(content, "ET");
			return content.ToArray();
		}

		private static void WriteText(Stream stream, string text)
		{
			// Latin-1, so the marker bytes of the header go through as they are.
			byte[] bytes = new byte[text.Length];
			for (int i = 0; i < text.Length; ++i)
			{
				bytes[i] = (byte)text[i];
			}
			stream.Write(bytes, 0, bytes.Length);
		}
	}
}
