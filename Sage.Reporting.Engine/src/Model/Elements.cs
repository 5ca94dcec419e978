using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Sage.Query.Engine;
using Sage.Query.Engine.Model;
using Sage.Query.Engine.Model.DataProvider;
using Sage.Reporting.Model;

namespace Sage.Reporting.Engine.Model
{
	/// <summary>
	/// The elements beneath an element, typed as the element holds them.
	/// </summary>
	public class ElementCollection<T> : Collection<T>, IElements where T : IElement
	{
		IEnumerator<IElement> IEnumerable<IElement>.GetEnumerator()
		{
			foreach (var element in this)
			{
				yield return element;
			}
		}
	}

	public abstract class Element : IElement
	{
		private static readonly ElementCollection<IElement> NoChildren = new ElementCollection<IElement>();

		public string Name { get; set; }

		public virtual IElements Children
		{
			get { return NoChildren; }
		}
	}

	public class Criteria : Collection<ICriterion>, ICriteria
	{
		public void Add(string name, object value)
		{
			Add(new Criterion { Name = name, Value = value, State = CriterionState.Value });
		}
	}

	/// <summary>
	/// A criterion holding a value as it is given.
	/// </summary>
	public class Criterion : ICriterion
	{
		public string Name { get; set; }

		public object Value { get; set; }

		public object DefaultValue { get; set; }

		public CriterionState State { get; set; }

		public override string ToString()
		{
			return Name;
		}
	}

	public class Report : Element, IReport
	{
		private readonly IAttributes _queryAttributes = new Sage.Query.Engine.Attributes();
		private readonly Criteria _criteria = new Criteria();
		private readonly ElementCollection<IPage> _pages = new ElementCollection<IPage>();
		private readonly Dictionary<string, object> _attributes = new Dictionary<string, object>();
		private readonly PaperLayout _paperLayout = new PaperLayout();

		public IAttributes QueryAttributes
		{
			get { return _queryAttributes; }
		}

		public ICriteria Criteria
		{
			get { return _criteria; }
		}

		public IList<IPage> Pages
		{
			get { return _pages; }
		}

		public override IElements Children
		{
			get { return _pages; }
		}

		public string DataProvider { get; set; }

		public IDataProvider DataProviderInstance
		{
			get { return DataSourceRegistry.Current[DataProvider]; }
		}

		public string DataObject { get; set; }

		public IDictionary<string, object> Attributes
		{
			get { return _attributes; }
		}

		public string Template { get; set; }

		public string Tags { get; set; }

		/// <summary>
		/// The flags of the report's file header.
		/// </summary>
		public ReportFlags Flags { get; set; }

		/// <summary>
		/// The number the application keeps in the report's file header.
		/// </summary>
		public int AppSpecificData { get; set; }

		/// <summary>
		/// When the report last ran, as its file header holds it.
		/// </summary>
		public DateTime LastRunDate { get; set; }

		public IPaperLayout PaperLayout
		{
			get { return _paperLayout; }
		}
	}

	public class PaperLayout : IPaperLayout
	{
		private readonly PrinterSettings _printerSettings = new PrinterSettings();
		private readonly PaperSize _paperSize = new PaperSize();
		private readonly PaperSource _paperSource = new PaperSource();

		public IPrinterSettings PrinterSettings
		{
			get { return _printerSettings; }
		}

		public IPaperSize PaperSize
		{
			get { return _paperSize; }
		}

		public IPaperSource PaperSource
		{
			get { return _paperSource; }
		}
	}

	public class PrinterSettings : IPrinterSettings
	{
		public string PrinterName { get; set; }
	}

	public class PaperSize : IPaperSize
	{
		public string PaperName { get; set; }

		public int Width { get; set; }

		public int Height { get; set; }

		public int RawKind { get; set; }
	}

	public class PaperSource : IPaperSource
	{
		public string SourceName { get; set; }

		public int RawKind { get; set; }
	}

	public class Page : Element, IPrinterOffsetPage
	{
		private readonly ElementCollection<ISection> _sections = new ElementCollection<ISection>();

		public IList<ISection> Sections
		{
			get { return _sections; }
		}

		public float TopMargin { get; set; }

		public float BottomMargin { get; set; }

		public float LeftMargin { get; set; }

		public float RightMargin { get; set; }

		public float PrinterOffsetX { get; set; }

		public float PrinterOffsetY { get; set; }

		public override IElements Children
		{
			get { return _sections; }
		}
	}

	public abstract class Section : Element, ISection
	{
		private readonly ElementCollection<IReportElement> _elements = new ElementCollection<IReportElement>();

		public IList<IReportElement> Elements
		{
			get { return _elements; }
		}

		public override IElements Children
		{
			get { return _elements; }
		}

		public string GroupExpression { get; set; }
	}

	/// <summary>
	/// Printed at the top of each page.
	/// </summary>
	public class PageHeaderSection : Section
	{
	}

	/// <summary>
	/// Printed before the rows of each group.
	/// </summary>
	public class GroupHeaderSection : Section
	{
	}

	/// <summary>
	/// Printed once for each row.
	/// </summary>
	public class DetailSection : Section
	{
	}

	/// <summary>
	/// Printed after the rows of each group.
	/// </summary>
	public class GroupFooterSection : Section
	{
	}

	/// <summary>
	/// Printed at the foot of each page.
	/// </summary>
	public class PageFooterSection : Section
	{
	}

	/// <summary>
	/// An element that shows the value of an expression.
	/// </summary>
	public interface IExpression : IReportElement
	{
		string Expression { get; set; }
	}

	/// <summary>
	/// Shows the value of an expression.
	/// </summary>
	public class Variable : Element, IExpression
	{
		public string Expression { get; set; }
	}

	/// <summary>
	/// Places another report, known by its name, on a section.
	/// </summary>
	public class SubReport : Element, IReportElement
	{
	}
}
