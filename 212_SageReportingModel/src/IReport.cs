using System.Collections.Generic;
using Sage.Query.Engine.Model;
using Sage.Query.Engine.Model.DataProvider;

namespace Sage.Reporting.Model
{
	/// <summary>
	/// A report definition: the data it reads, the criteria it asks for and its pages.
	/// Its children are its pages.
	/// </summary>
	public interface IReport : IElement
	{
		/// <summary>
		/// The attributes the report's query runs with.
		/// </summary>
		IAttributes QueryAttributes { get; }

		ICriteria Criteria { get; }

		IList<IPage> Pages { get; }

		/// <summary>
		/// The name the report's data source is registered under.
		/// </summary>
		string DataProvider { get; set; }

		/// <summary>
		/// The data provider of the report's data source, or null where none is registered under
		/// that name.
		/// </summary>
		IDataProvider DataProviderInstance { get; }

		/// <summary>
		/// The tables the report reads, as the data source names them (joins included).
		/// </summary>
		string DataObject { get; set; }
	}

	/// <summary>
	/// A page layout of a report; its children are its sections.
	/// </summary>
	public interface IPage : IElement
	{
		IList<ISection> Sections { get; }
	}

	/// <summary>
	/// A band of a page (page header, group header, detail, group footer, page footer); its
	/// children are its elements.
	/// </summary>
	public interface ISection : IElement
	{
		IList<IReportElement> Elements { get; }

		/// <summary>
		/// For a group header, the expression whose value starts a new group when it changes.
		/// </summary>
		string GroupExpression { get; set; }
	}

	/// <summary>
	/// Something placed on a section.
	/// </summary>
	public interface IReportElement : IElement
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
	/// A kind of report a data provider offers, with the attributes its queries run with.
	/// </summary>
	public class ReportType
	{
		private IAttributes _queryAttributes = new Sage.Query.Engine.Attributes();

		public string Name { get; set; }

		public IAttributes QueryAttributes
		{
			get { return _queryAttributes; }
			set { _queryAttributes = value; }
		}
	}
}
