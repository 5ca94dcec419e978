using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;
using Sage.Reporting.Engine.Model;
using Sage.Reporting.Model;

namespace Sage.Reporting.Engine
{
	/// <summary>
	/// Writes a report to an XML file: a SECTION element for each rendered section, named after
	/// the section (or its kind), holding a COLUMN element for each of its values, named after
	/// the element (or its expression).
	/// </summary>
	public class XMLRenderer : IRenderer, IDisposable
	{
		private XmlWriter _writer;

		public XMLRenderer(ExecutionEngine engine, string path)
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
			_writer.WriteStartElement("REPORT");
			if (Engine.Report.Name != null)
			{
				_writer.WriteAttributeString("NAME", Engine.Report.Name);
			}
		}

		public void RenderSection(ISection section, object[] values)
		{
			_writer.WriteStartElement("SECTION");
			_writer.WriteAttributeString("NAME", SectionName(section));
			var elements = section.Elements.OfType<Sage.Reporting.Engine.Model.IExpression>().ToList();
			for (var index = 0; index < values.Length; index++)
			{
				_writer.WriteStartElement("COLUMN");
				_writer.WriteAttributeString("NAME", elements[index].Name ?? elements[index].Expression);
				_writer.WriteString(Convert.ToString(values[index], CultureInfo.InvariantCulture));
				_writer.WriteEndElement();
			}
			_writer.WriteEndElement();
		}

		public void EndReport()
		{
			if (_writer != null)
			{
				_writer.WriteEndElement();
				Dispose();
			}
		}

		public void Dispose()
		{
			if (_writer != null)
			{
				_writer.Dispose();
				_writer = null;
			}
		}

		/// <summary>
		/// The section's name, else the name of its kind ("Page Header", "Detail" and so on).
		/// </summary>
		internal static string SectionName(ISection section)
		{
			if (!string.IsNullOrEmpty(section.Name))
			{
				return section.Name;
			}
			if (section is PageHeaderSection)
			{
				return "Page Header";
			}
			if (section is GroupHeaderSection)
			{
				return "Group Header";
			}
			if (section is GroupFooterSection)
			{
				return "Group Footer";
			}
			if (section is PageFooterSection)
			{
				return "Page Footer";
			}
			return "Detail";
		}
	}
}
