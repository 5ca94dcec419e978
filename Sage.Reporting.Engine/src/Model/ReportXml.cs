/*
 * Turns a report model into the XML document that ReportFile compresses into the file body, and
 * builds a new Report from that XML. Write and Read mirror each other: every attribute or element
 * Write emits has a matching lookup in Read, and a missing attribute or element reads back as
 * null, 0 or the new report's default. Values of unknown type go through WriteValue and ReadValue,
 * which record a type name so the value can be rebuilt. The flags, application number and last run
 * date are not in this XML; ReportFile keeps them in the binary header.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Sage.Query.Engine.Model;
using Sage.Reporting.Model;

namespace Sage.Reporting.Engine.Model
{
	/// <summary>
	/// The XML body of a report file:
	/// <code>
	/// &lt;Report Name DataProvider Template Tags&gt;
	///   &lt;DataObject&gt;…&lt;/DataObject&gt;
	///   &lt;QueryAttributes&gt;&lt;Value Name Type&gt;…&lt;/Value&gt;…&lt;/QueryAttributes&gt;
	///   &lt;Attributes&gt;&lt;Value Name Type&gt;…&lt;/Value&gt;…&lt;/Attributes&gt;
	///   &lt;Criteria&gt;&lt;Criterion Name Class State&gt;&lt;Value …/&gt;&lt;DefaultValue …/&gt;&lt;/Criterion&gt;…&lt;/Criteria&gt;
	///   &lt;PaperLayout&gt;&lt;PrinterSettings PrinterName/&gt;&lt;PaperSize …/&gt;&lt;PaperSource …/&gt;&lt;/PaperLayout&gt;
	///   &lt;Page Name TopMargin BottomMargin LeftMargin RightMargin PrinterOffsetX PrinterOffsetY&gt;
	///     &lt;DetailSection Name GroupExpression&gt;&lt;Variable Name Expression/&gt;&lt;SubReport Name/&gt;…&lt;/DetailSection&gt;…
	///   &lt;/Page&gt;…
	/// &lt;/Report&gt;
	/// </code>
	/// A value of a simple type is written as text with its type's name; a range as its type and
	/// bounds; any other value as its type's assembly-qualified name and its XML serialization.
	/// </summary>
	internal static class ReportXml
	{
		/// <summary>
		/// The section classes a Page element's children may name; Read matches a child's element
		/// name against each type's short Name and rejects any other name.
		/// </summary>
		private static readonly Type[] SectionTypes =
		{
			typeof(PageHeaderSection), typeof(GroupHeaderSection), typeof(DetailSection), typeof(GroupFooterSection), typeof(PageFooterSection)
		};

		#region Write

		/// <summary>
		/// ReportFile passes includePrinterSettings as false when the report's flags include
		/// RemovePrinterSettings; the PaperLayout element is still written, without its
		/// PrinterSettings child.
		/// </summary>
		public static XmlDocument Write(IReport report, bool includePrinterSettings)
		{
			XmlDocument document = new XmlDocument();
			XmlElement root = document.CreateElement("Report");
			document.AppendChild(root);
			SetAttribute(root, "Name", report.Name);
			SetAttribute(root, "DataProvider", report.DataProvider);
			SetAttribute(root, "Template", report.Template);
			SetAttribute(root, "Tags", report.Tags);

			if (report.DataObject != null)
			{
				// Written only when set, so Read leaves DataObject unset for a report that had
				// none.
				AppendElement(root, "DataObject").InnerText = report.DataObject;
			}

			XmlElement queryAttributes = AppendElement(root, "QueryAttributes");
			foreach (IAttribute attribute in report.QueryAttributes)
			{
				WriteValue(AppendElement(queryAttributes, "Value"), attribute.Name, attribute.Value);
			}

			XmlElement attributes = AppendElement(root, "Attributes");
			foreach (KeyValuePair<string, object> attribute in report.Attributes)
			{
				WriteValue(AppendElement(attributes, "Value"), attribute.Key, attribute.Value);
			}

			XmlElement criteria = AppendElement(root, "Criteria");
			foreach (ICriterion criterion in report.Criteria)
			{
				XmlElement element = AppendElement(criteria, "Criterion");
				SetAttribute(element, "Name", criterion.Name);
				// The full type name is what Read passes to Assembly.GetType on the assembly
				// holding Report, so a criterion class must live there and have a parameterless
				// constructor.
				SetAttribute(element, "Class", criterion.GetType().FullName);
				SetAttribute(element, "State", criterion.State.ToString());
				// Value and DefaultValue carry no Name; the element name alone tells them apart.
				WriteValue(AppendElement(element, "Value"), null, criterion.Value);
				WriteValue(AppendElement(element, "DefaultValue"), null, criterion.DefaultValue);
			}

			XmlElement paperLayout = AppendElement(root, "PaperLayout");
			if (includePrinterSettings)
			{
				SetAttribute(AppendElement(paperLayout, "PrinterSettings"), "PrinterName", report.PaperLayout.PrinterSettings.PrinterName);
			}
			XmlElement paperSize = AppendElement(paperLayout, "PaperSize");
			SetAttribute(paperSize, "PaperName", report.PaperLayout.PaperSize.PaperName);
			SetNumber(paperSize, "Width", report.PaperLayout.PaperSize.Width);
			SetNumber(paperSize, "Height", report.PaperLayout.PaperSize.Height);
			SetNumber(paperSize, "RawKind", report.PaperLayout.PaperSize.RawKind);
			XmlElement paperSource = AppendElement(paperLayout, "PaperSource");
			SetAttribute(paperSource, "SourceName", report.PaperLayout.PaperSource.SourceName);
			SetNumber(paperSource, "RawKind", report.PaperLayout.PaperSource.RawKind);

			foreach (IPage page in report.Pages)
			{
				XmlElement pageElement = AppendElement(root, "Page");
				SetAttribute(pageElement, "Name", page.Name);
				SetNumber(pageElement, "TopMargin", page.TopMargin);
				SetNumber(pageElement, "BottomMargin", page.BottomMargin);
				SetNumber(pageElement, "LeftMargin", page.LeftMargin);
				SetNumber(pageElement, "RightMargin", page.RightMargin);
				// Only pages that implement IPrinterOffsetPage get offsets; for the others Read
				// finds no attribute and sets both offsets to 0.
				IPrinterOffsetPage offsetPage = page as IPrinterOffsetPage;
				if (offsetPage != null)
				{
					SetNumber(pageElement, "PrinterOffsetX", offsetPage.PrinterOffsetX);
					SetNumber(pageElement, "PrinterOffsetY", offsetPage.PrinterOffsetY);
				}

				foreach (ISection section in page.Sections)
				{
					// The element is named after the section's runtime class, e.g. a DetailSection
					// becomes a DetailSection element, which Read maps back through SectionTypes.
					XmlElement sectionElement = AppendElement(pageElement, section.GetType().Name);
					SetAttribute(sectionElement, "Name", section.Name);
					SetAttribute(sectionElement, "GroupExpression", section.GroupExpression);
					foreach (IReportElement element in section.Elements)
					{
						// Named after the element's class, so ReadElement can recreate it; Read
						// handles only Variable and SubReport.
						XmlElement elementElement = AppendElement(sectionElement, element.GetType().Name);
						SetAttribute(elementElement, "Name", element.Name);
						Sage.Reporting.Engine.Model.IExpression expression = element as Sage.Reporting.Engine.Model.IExpression;
						if (expression != null)
						{
							SetAttribute(elementElement, "Expression", expression.Expression);
						}
					}
				}
			}
			return document;
		}

		private static XmlElement AppendElement(XmlElement parent, string name)
		{
			XmlElement element = parent.OwnerDocument.CreateElement(name);
			parent.AppendChild(element);
			return element;
		}

		private static void SetAttribute(XmlElement element, string name, string value)
		{
			// A null value writes no attribute at all, and GetAttribute turns a missing attribute
			// back into null, so null and an empty string stay distinct.
			if (value != null)
			{
				element.SetAttribute(name, value);
			}
		}

		private static void SetNumber(XmlElement element, string name, IFormattable value)
		{
			// Invariant culture keeps the text the same on every machine: a margin of 12.5 is
			// written as "12.5", never "12,5", and GetFloat parses it back with the same culture.
			element.SetAttribute(name, value.ToString(null, CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// A null value writes only the Name, with no Type attribute; ReadValue returns null for
		/// any element without Type.
		/// </summary>
		private static void WriteValue(XmlElement element, string name, object value)
		{
			SetAttribute(element, "Name", name);
			if (value == null)
			{
				return;
			}

			Type type = value.GetType();
			if (IsSimple(type))
			{
				// For example, the int 5 becomes Type="System.Int32" with text "5"; ReadValue
				// resolves the name and converts the text back.
				element.SetAttribute("Type", TypeName(type));
				element.InnerText = Convert.ToString(value, CultureInfo.InvariantCulture);
			}
			else if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(BetweenCriterionValue<>))
			{
				element.SetAttribute("Type", "Range");
				element.SetAttribute("ValueType", TypeName(type.GetGenericArguments()[0]));
				// The range type's enum name, which ReadValue parses back as a
				// BetweenCriterionType.
				element.SetAttribute("RangeType", type.GetProperty("Type").GetValue(value, null).ToString());
				WriteValue(AppendElement(element, "Low"), null, type.GetProperty("LowValue").GetValue(value, null));
				WriteValue(AppendElement(element, "High"), null, type.GetProperty("HighValue").GetValue(value, null));
				SetAttribute(element, "LowText", (string)type.GetProperty("LowTextValue").GetValue(value, null));
				SetAttribute(element, "HighText", (string)type.GetProperty("HighTextValue").GetValue(value, null));
				SetAttribute(element, "Text", (string)type.GetProperty("TextValues").GetValue(value, null));
			}
			else
			{
				// Any other type is stored by its assembly-qualified name, with its XmlSerializer
				// output as the single child element.
				element.SetAttribute("Type", type.AssemblyQualifiedName);
				using (StringWriter text = new StringWriter(CultureInfo.InvariantCulture))
				{
					new XmlSerializer(type).Serialize(text, value);
					XmlDocument serialized = new XmlDocument();
					// The serializer writes text, so it is loaded into a separate document and
					// imported, because a node cannot be appended to a document other than its
					// own.
					serialized.LoadXml(text.ToString());
					element.AppendChild(element.OwnerDocument.ImportNode(serialized.DocumentElement, true));
				}
			}
		}

		/// <summary>
		/// The name a type is found by again: its full name for the framework's own types, else
		/// its assembly-qualified name.
		/// </summary>
		private static string TypeName(Type type)
		{
			// Type.GetType finds a framework type by its full name, so those stay short; other
			// types need the assembly part to be found at all.
			return (type.Assembly == typeof(object).Assembly) ? type.FullName : type.AssemblyQualifiedName;
		}

		private static bool IsSimple(Type type)
		{
			// These are the types whose invariant text Convert.ChangeType or Enum.Parse can turn
			// back into a value in ReadValue.
			return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime);
		}

		#endregion

		#region Read

		public static Report Read(XmlDocument document)
		{
			XmlElement root = document.DocumentElement;
			// Any document whose root is not a Report element is refused before anything is built.
			if (root == null || root.Name != "Report")
			{
				throw new InvalidDataException("The file holds no report.");
			}

			Report report = new Report();
			report.Name = GetAttribute(root, "Name");
			report.DataProvider = GetAttribute(root, "DataProvider");
			report.Template = GetAttribute(root, "Template");
			report.Tags = GetAttribute(root, "Tags");

			XmlElement dataObject = root["DataObject"];
			if (dataObject != null)
			{
				report.DataObject = dataObject.InnerText;
			}

			foreach (XmlElement value in Children(root["QueryAttributes"], "Value"))
			{
				report.QueryAttributes.Add(new Sage.Query.Engine.Attribute(value.GetAttribute("Name"), ReadValue(value)));
			}

			foreach (XmlElement value in Children(root["Attributes"], "Value"))
			{
				// Set by the indexer, so when two Value elements share a Name the later one is
				// kept.
				report.Attributes[value.GetAttribute("Name")] = ReadValue(value);
			}

			foreach (XmlElement element in Children(root["Criteria"], "Criterion"))
			{
				// The second argument makes GetType throw for an unknown class rather than return
				// null; State is parsed from its enum name.
				ICriterion criterion = (ICriterion)Activator.CreateInstance(typeof(Report).Assembly.GetType(element.GetAttribute("Class"), true));
				criterion.Name = GetAttribute(element, "Name");
				criterion.State = (CriterionState)Enum.Parse(typeof(CriterionState), element.GetAttribute("State"));
				criterion.Value = ReadValue(element["Value"]);
				criterion.DefaultValue = ReadValue(element["DefaultValue"]);
				((Criteria)report.Criteria).Add(criterion);
			}

			XmlElement paperLayout = root["PaperLayout"];
			if (paperLayout != null)
			{
				XmlElement printerSettings = paperLayout["PrinterSettings"];
				// A file saved without printer settings leaves the new report's own printer name
				// in place.
				if (printerSettings != null)
				{
					report.PaperLayout.PrinterSettings.PrinterName = GetAttribute(printerSettings, "PrinterName");
				}
				XmlElement paperSize = paperLayout["PaperSize"];
				if (paperSize != null)
				{
					report.PaperLayout.PaperSize.PaperName = GetAttribute(paperSize, "PaperName");
					report.PaperLayout.PaperSize.Width = GetInt(paperSize, "Width");
					report.PaperLayout.PaperSize.Height = GetInt(paperSize, "Height");
					report.PaperLayout.PaperSize.RawKind = GetInt(paperSize, "RawKind");
				}
				XmlElement paperSource = paperLayout["PaperSource"];
				if (paperSource != null)
				{
					report.PaperLayout.PaperSource.SourceName = GetAttribute(paperSource, "SourceName");
					report.PaperLayout.PaperSource.RawKind = GetInt(paperSource, "RawKind");
				}
			}

			// Pages are rebuilt in document order; PrinterOffsetX and PrinterOffsetY read as 0
			// when Write left them out.
			foreach (XmlElement pageElement in Children(root, "Page"))
			{
				Page page = new Page();
				page.Name = GetAttribute(pageElement, "Name");
				page.TopMargin = GetFloat(pageElement, "TopMargin");
				page.BottomMargin = GetFloat(pageElement, "BottomMargin");
				page.LeftMargin = GetFloat(pageElement, "LeftMargin");
				page.RightMargin = GetFloat(pageElement, "RightMargin");
				page.PrinterOffsetX = GetFloat(pageElement, "PrinterOffsetX");
				page.PrinterOffsetY = GetFloat(pageElement, "PrinterOffsetY");
				report.Pages.Add(page);

				foreach (XmlElement sectionElement in pageElement.ChildNodes.OfType<XmlElement>())
				{
					// Matching uses the short class name only, mirroring Write's use of
					// GetType().Name.
					Type sectionType = SectionTypes.FirstOrDefault(t => t.Name == sectionElement.Name);
					if (sectionType == null)
					{
						throw new InvalidDataException(string.Format("'{0}' is not a section.", sectionElement.Name));
					}

					Section section = (Section)Activator.CreateInstance(sectionType);
					section.Name = GetAttribute(sectionElement, "Name");
					section.GroupExpression = GetAttribute(sectionElement, "GroupExpression");
					page.Sections.Add(section);

					foreach (XmlElement elementElement in sectionElement.ChildNodes.OfType<XmlElement>())
					{
						section.Elements.Add(ReadElement(elementElement));
					}
				}
			}
			return report;
		}

		private static IReportElement ReadElement(XmlElement element)
		{
			// Only the element kinds listed here can be read; any other element name fails the
			// whole load.
			switch (element.Name)
			{
				case "Variable":
					return new Variable { Name = GetAttribute(element, "Name"), Expression = GetAttribute(element, "Expression") };
				case "SubReport":
					return new SubReport { Name = GetAttribute(element, "Name") };
				default:
					throw new InvalidDataException(string.Format("'{0}' is not a report element.", element.Name));
			}
		}

		private static object ReadValue(XmlElement element)
		{
			// Covers both a missing element, such as a criterion without DefaultValue, and a value
			// written as null.
			if (element == null || !element.HasAttribute("Type"))
			{
				return null;
			}

			string typeName = element.GetAttribute("Type");
			// "Range" is the marker Write puts on BetweenCriterionValue instances; ValueType names
			// the generic argument.
			if (typeName == "Range")
			{
				Type valueType = Type.GetType(element.GetAttribute("ValueType"), true);
				object range = Activator.CreateInstance(typeof(BetweenCriterionValue<>).MakeGenericType(valueType));
				Type rangeType = range.GetType();
				rangeType.GetProperty("Type").SetValue(range, Enum.Parse(typeof(BetweenCriterionType), element.GetAttribute("RangeType")), null);
				object low = ReadValue(element["Low"]);
				object high = ReadValue(element["High"]);
				// A bound is set only when one was written, so an absent bound keeps the range's
				// own default instead of being set to null.
				if (low != null)
				{
					rangeType.GetProperty("LowValue").SetValue(range, low, null);
				}
				if (high != null)
				{
					rangeType.GetProperty("HighValue").SetValue(range, high, null);
				}
				rangeType.GetProperty("LowTextValue").SetValue(range, GetAttribute(element, "LowText"), null);
				rangeType.GetProperty("HighTextValue").SetValue(range, GetAttribute(element, "HighText"), null);
				rangeType.GetProperty("TextValues").SetValue(range, GetAttribute(element, "Text"), null);
				return range;
			}

			// Throws when the stored type name cannot be resolved, for example when its assembly
			// cannot be loaded.
			Type type = Type.GetType(typeName, true);
			if (IsSimple(type))
			{
				// Enums are stored by name, e.g. "Landscape", so they need Enum.Parse; the other
				// simple types go through Convert with invariant culture.
				return type.IsEnum
					? Enum.Parse(type, element.InnerText)
					: Convert.ChangeType(element.InnerText, type, CultureInfo.InvariantCulture);
			}

			// The first child element is the XmlSerializer output that Write imported.
			XmlElement serialized = element.ChildNodes.OfType<XmlElement>().FirstOrDefault();
			using (XmlNodeReader reader = new XmlNodeReader(serialized))
			{
				return new XmlSerializer(type).Deserialize(reader);
			}
		}

		private static IEnumerable<XmlElement> Children(XmlElement parent, string name)
		{
			// A missing container reads as having no children, so a file without, say, Criteria
			// loads with none.
			return (parent == null) ? Enumerable.Empty<XmlElement>() : parent.ChildNodes.OfType<XmlElement>().Where(e => e.Name == name);
		}

		private static string GetAttribute(XmlElement element, string name)
		{
			return element.HasAttribute(name) ? element.GetAttribute(name) : null;
		}

		private static int GetInt(XmlElement element, string name)
		{
			// A missing number reads as 0; a present one must parse in invariant culture or the
			// load throws.
			return element.HasAttribute(name) ? int.Parse(element.GetAttribute(name), CultureInfo.InvariantCulture) : 0;
		}

		private static float GetFloat(XmlElement element, string name)
		{
			return element.HasAttribute(name) ? float.Parse(element.GetAttribute(name), CultureInfo.InvariantCulture) : 0;
		}

		#endregion
	}
}
