/*
 * Holds one query expression as a mutable filter for the query engine; the expression is set at
 * construction and can be replaced through the property.
 */
using Sage.Query.Engine.Model;
using Sage.Expressions;

namespace CalbeTro.Payroll.Business.Reporting.DataProvider
{
	internal class VallaZoQueryFilter : IFilter
	{
		private IExpression _expression;

		internal VallaZoQueryFilter(IExpression expression)
		{
			_expression = expression;
		}

		public IExpression Expression
		{
			get
			{
				return _expression;
			}
			set
			{
				_expression = value;
			}
		}

	}
}
