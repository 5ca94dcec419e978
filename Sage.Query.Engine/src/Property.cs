/*
 * Plain holders for the parts of a select query: a returned expression with its optional name, the
 * condition rows must meet, a grouping on a property, and a sort on a property in a given
 * direction.
 */
using Sage.Expressions;
using Sage.Query.Engine.Model;

namespace Sage.Query.Engine
{
	public class Property : IProperty
	{
		public Property()
		{
		}

		public Property(IExpression expression)
		{
			Expression = expression;
		}

		public Property(IExpression expression, string alias)
		{
			Expression = expression;
			Alias = alias;
		}

		public IExpression Expression { get; set; }

		public string Alias { get; set; }

		public override string ToString()
		{
			// With no alias the text is the expression alone; with alias "Total" it reads
			// "<expression> AS Total".
			return (Alias == null) ? string.Format("{0}", Expression) : string.Format("{0} AS {1}", Expression, Alias);
		}
	}

	public class Filter : IFilter
	{
		public Filter()
		{
		}

		public Filter(IExpression expression)
		{
			Expression = expression;
		}

		public IExpression Expression { get; set; }
	}

	public class Group : IGroup
	{
		public Group()
		{
		}

		public Group(IProperty property)
		{
			Property = property;
		}

		public IProperty Property { get; set; }
	}

	public class Sort : ISort
	{
		public Sort()
		{
			// A sort made without arguments runs ascending; the two-argument constructor takes the
			// direction as passed.
			Ascending = true;
		}

		public Sort(IProperty property, bool ascending)
		{
			Property = property;
			Ascending = ascending;
		}

		public IProperty Property { get; set; }

		public bool Ascending { get; set; }
	}
}
