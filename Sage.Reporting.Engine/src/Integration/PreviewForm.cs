using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Sage.Reporting.Model;

namespace Sage.Reporting.Engine.Integration
{
	/// <summary>
	/// Keeps what a report run renders as lines of text: a section's values side by side.
	/// </summary>
	public class PreviewRenderer : IRenderer
	{
		private readonly List<string> _lines = new List<string>();

		public IList<string> Lines
		{
			get { return _lines; }
		}

		public void BeginReport()
		{
			_lines.Clear();
		}

		public void RenderSection(ISection section, object[] values)
		{
			if (values.Length > 0)
			{
				_lines.Add(Line(values));
			}
		}

		public virtual void EndReport()
		{
		}

		/// <summary>
		/// A section's values as a line of text, as the engine's text renderers write them.
		/// </summary>
		internal static string Line(object[] values)
		{
			return string.Join("    ", values.Select(v => Convert.ToString(v, CultureInfo.CurrentCulture)));
		}
	}

	/// <summary>
	/// Shows the lines of a report run in a window.
	/// </summary>
	internal class PreviewForm : Form
	{
		public PreviewForm(string title, IList<string> lines)
		{
			Text = title;
			ClientSize = new Size(640, 480);
			StartPosition = FormStartPosition.CenterParent;

			TextBox text = new TextBox();
			text.Multiline = true;
			text.ReadOnly = true;
			text.ScrollBars = ScrollBars.Both;
			text.WordWrap = false;
			text.Font = new Font(FontFamily.GenericMonospace, 9f);
			text.Dock = DockStyle.Fill;
			text.Lines = lines.ToArray();
			Controls.Add(text);
		}
	}
}
