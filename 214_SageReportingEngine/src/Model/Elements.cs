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
			Add(new Criterion { Name = name, Value = value });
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
	}

	public class Report : Element, IReport
	{
		private readonly IAttributes _queryAttributes = new Sage.Query.Engine.Attributes();
		private readonly Criteria _criteria = new Criteria();
		private readonly ElementCollection<IPage> _pages = new ElementCollection<IPage>();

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
	}

	public class Page : Element, IPage
	{
		private readonly ElementCollection<ISection> _sections = new ElementCollection<ISection>();

		public IList<ISection> Sections
		{
			get { return _sections; }
		}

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
	/// Shows the value of an expression.
	/// </summary>
	public class Variable : Element, IExpression
	{
		public string Expression { get; set; }
	}
}
