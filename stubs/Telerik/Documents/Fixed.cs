// Stand-in for Telerik Document Processing (RadPdfProcessing): a fixed-layout document of pages
// holding positioned text, and a provider that writes it as a PDF file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Telerik.Windows.Documents.Fixed.Model
{
    /// <summary>A line of text placed on a page; X and Y are in points from the top-left corner.</summary>
    public class TextFragment
    {
        public TextFragment(string text, double x, double y, double fontSize, bool isBold)
        {
            Text = text ?? string.Empty;
            X = x;
            Y = y;
            FontSize = fontSize;
            IsBold = isBold;
        }

        public string Text { get; }
        public double X { get; }
        public double Y { get; }
        public double FontSize { get; }
        public bool IsBold { get; }
    }

    public class RadFixedPage
    {
        public RadFixedPage(double width, double height)
        {
            Width = width;
            Height = height;
        }

        public double Width { get; }
        public double Height { get; }
        public IList<TextFragment> Content { get; } = new List<TextFragment>();
    }

    public class RadFixedDocument
    {
        public IList<RadFixedPage> Pages { get; } = new List<RadFixedPage>();

        public RadFixedPage AddPage(double width = 595, double height = 842)
        {
            var page = new RadFixedPage(width, height);
            Pages.Add(page);
            return page;
        }
    }
}

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf
{
    using Telerik.Windows.Documents.Fixed.Model;

    /// <summary>Writes a fixed document as PDF 1.4 text pages in the standard Helvetica fonts.</summary>
    public class PdfFormatProvider
    {
        public void Export(RadFixedDocument document, Stream output)
        {
            if (document == null)
            {
                throw new ArgumentNullException(nameof(document));
            }
            // Text is encoded in code page 1252 and set in the standard Helvetica fonts, so
            // characters outside that code page can't be shown. Telerik's provider can embed fonts
            // for such text.
            var encoding = Encoding.GetEncoding(1252);
            var offsets = new List<long>();
            var body = new MemoryStream();

            void Write(string text)
            {
                var bytes = encoding.GetBytes(text);
                body.Write(bytes, 0, bytes.Length);
            }

            void BeginObject()
            {
                offsets.Add(body.Position);
                Write($"{offsets.Count} 0 obj\n");
            }

            var pageCount = Math.Max(1, document.Pages.Count);
            // Objects: 1 catalog, 2 page tree, 3 regular font, 4 bold font, then a page and its content stream per page.
            Write("%PDF-1.4\n");
            BeginObject();
            Write("<< /Type /Catalog /Pages 2 0 R >>\nendobj\n");
            BeginObject();
            var kids = new StringBuilder();
            for (var i = 0; i < pageCount; i++)
            {
                kids.Append($"{5 + i * 2} 0 R ");
            }
            Write($"<< /Type /Pages /Kids [{kids}] /Count {pageCount} >>\nendobj\n");
            BeginObject();
            Write("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>\nendobj\n");
            BeginObject();
            Write("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica-Bold /Encoding /WinAnsiEncoding >>\nendobj\n");

            for (var i = 0; i < pageCount; i++)
            {
                var page = i < document.Pages.Count ? document.Pages[i] : new RadFixedPage(595, 842);
                var content = new StringBuilder();
                foreach (var fragment in page.Content)
                {
                    var baseline = page.Height - fragment.Y - fragment.FontSize;
                    content.Append("BT /")
                           .Append(fragment.IsBold ? "F2 " : "F1 ")
                           .Append(Number(fragment.FontSize)).Append(" Tf ")
                           .Append(Number(fragment.X)).Append(' ').Append(Number(baseline)).Append(" Td (")
                           .Append(Escape(fragment.Text)).Append(") Tj ET\n");
                }
                var contentBytes = encoding.GetBytes(content.ToString());
                BeginObject();
                Write($"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {Number(page.Width)} {Number(page.Height)}] " +
                      $"/Resources << /Font << /F1 3 0 R /F2 4 0 R >> >> /Contents {6 + i * 2} 0 R >>\nendobj\n");
                BeginObject();
                Write($"<< /Length {contentBytes.Length} >>\nstream\n");
                body.Write(contentBytes, 0, contentBytes.Length);
                Write("\nendstream\nendobj\n");
            }

            var xref = body.Position;
            Write($"xref\n0 {offsets.Count + 1}\n0000000000 65535 f \n");
            foreach (var offset in offsets)
            {
                Write(offset.ToString("D10", CultureInfo.InvariantCulture) + " 00000 n \n");
            }
            Write($"trailer\n<< /Size {offsets.Count + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            body.Position = 0;
            body.CopyTo(output);
        }

        public byte[] Export(RadFixedDocument document)
        {
            using (var stream = new MemoryStream())
            {
                Export(document, stream);
                return stream.ToArray();
            }
        }

        private static string Number(double value) => value.ToString("0.##", CultureInfo.InvariantCulture);

        private static string Escape(string text)
        {
            var builder = new StringBuilder(text.Length);
            foreach (var c in text)
            {
                if (c == '\\' || c == '(' || c == ')')
                {
                    builder.Append('\\');
                }
                builder.Append(c == '\r' || c == '\n' || c == '\t' ? ' ' : c);
            }
            return builder.ToString();
        }
    }
}
