using System;
using System.Collections.Generic;
using System.Data;
using Sage.Expressions;
using Sage.Query.Engine.DataProvider.Default;
using Sage.Query.Engine.Model;
using CalbeTro.Payroll.Business.Reporting.QueryFormatter;

namespace CalbeTro.Payroll.Business.Reporting
{
	/// <summary>
	/// Payroll-specific query formatter. Context must be set before FormatQuery is called, because
	/// FormatQuery reads it without a null check.
	/// </summary>
	internal class VallaZoQueryFormatter : global::Sage.Query.Engine.DataProvider.Default.QueryFormatter
	{
		private VallaZoDataProviderContext _context;
		/// <summary>
		/// Together with _maxStringValue, these are the bounds an open-ended string filter is
		/// given. A literal equal to either one marks that side of the range as unbounded.
		/// </summary>
		private const string _minStringValue = "";
		private const string _maxStringValue = "ZZZZZZZZ";

		internal VallaZoQueryFormatter()
			: base()
		{

		}

		/// <summary>
		/// This property is write-only. The only reader is FormatQuery, which uses the value set
		/// here.
		/// </summary>
		public VallaZoDataProviderContext Context
		{
			set { _context = value; }
		}

		public IQuery FormatQuery(IQuery query, VallaZoSchema schema)
		{
			PayrollReportTypes reportType = _context.ReportType;

			// The factory picks a formatter for this query. When it returns null, the query is
			// passed back unchanged.
			QueryFormatterBase formatter = QueryFormatterFactory.GetFormatter(query);
			IQuery formattedQuery = query;
			if (formatter != null)
			{
				formattedQuery = formatter.FormatQuery(query, _context, schema);
			}
			return formattedQuery;
		}

		/// <summary>
		/// Formats an IFilter into SQL by processing child expressions
		/// </summary>
		/// <param name="filter">A filter</param>
		/// <param name="queryAttributes">Query attributes</param>
		/// <param name="command">When provided, this methods functions as a command builder</param>
		/// <returns>The formatted SQL filter</returns>
		protected override string FormatFilters(IFilter filter, IAttributes queryAttributes, IDbCommand command)
		{
			// The base class formats the filter once null field checks are added to it.
			return base.FormatFilters(new Sage.Query.Engine.Filter(AddNullFieldChecks(filter.Expression)), queryAttributes, command);
		}

        /// <summary>
        /// Adds check for NULL to fields used in expressions, because a NULL in those fields will affect the query results.
        /// </summary>
        /// <param name="expression">An expression that is being filtered on</param>
        private IExpression AddNullFieldChecks(IExpression expression)
        {
            FieldExpressionList fields = new FieldExpressionList();
            IFieldExpression field;
            ILiteralExpression literalExpression;
            IExpression returnExpression = null;

            // Equality and IN comparisons are returned untouched. Only range-style expressions get
            // the extra NULL alternatives.
            if (!(expression is IEqualityExpression) && !(expression is IInExpression))
            {
                for (int i = 0; i < expression.Children.Count; i++)
                {
                    if (expression.Children[i] is IFieldExpression)
                    {
                        field = expression.Children[i] as IFieldExpression;

                        //DALRONO-1288 validation should only be applied to date fields, other numeric code fields a should use the join between the report source field and the underlying lookup table
                        if (field.FieldName.ToLower().Contains("date") && field.FieldName != "REPORT.DATE")
                        {
                            fields.AddUnique(field);
                        }
                    }
                    else if (expression.Children[i] is ILiteralExpression)
                    {
                        literalExpression = expression.Children[i] as ILiteralExpression;
                        if (literalExpression.ValueType == typeof(string))
                        {
                            string stringValue = (string)literalExpression.Value;
                            // A bound literal means the filter is open-ended on that side. Every
                            // field among the siblings is then collected, whatever its name.
                            if (stringValue == _maxStringValue || stringValue == _minStringValue)
                            {
                                foreach (IExpression e in expression.Children)
                                {
                                    if (e is IFieldExpression)
                                    {
                                        fields.AddUnique(e as IFieldExpression);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Children that are neither fields nor literals are processed recursively.
                        // Each one is replaced in place by its rewritten form.
                        expression.Children[i] = AddNullFieldChecks(expression.Children[i]);
                    }
                }

                if (fields.Count > 0)
                {
                    EqualsExpression equalsExpression;
                    IExpression fieldExpression = expression;

                    // Each field adds one wrapping level. For example, fields A and B turn X into
                    // ((X OR A = NULL) OR B = NULL), so rows where A or B is NULL still match.
                    for (int i = 0; i < fields.Count; i++)
                    {
                        equalsExpression = new EqualsExpression(fields[i], new LiteralExpression(null));
                        fieldExpression = new ParenthesesExpression(new OrExpression(fieldExpression, equalsExpression));
                    }
                    returnExpression = fieldExpression;
                }
            }
            // Returns the original expression whenever no fields were collected, or when the
            // expression is an equality or IN.
            if (returnExpression != null)
            {
                return returnExpression;
            }
            else
            {
                return expression;
            }
        }

        /// <summary>
		/// A type-specific IFieldExpression list
		/// </summary>
		private class FieldExpressionList : List<IFieldExpression>
		{
			/// <summary>
			/// Adds a unique instance of the given field
			/// </summary>
			/// <param name="expression">The field expression</param>
			public void AddUnique(IFieldExpression expression)
			{
                // Uniqueness is decided by FieldName alone. Two field expressions with the same
                // name count as duplicates, and the first one added is kept.
                if (Find(
                    delegate(IFieldExpression ex)
				{
                    return (ex.FieldName == expression.FieldName);
                }
                ) == null)
				{
					base.Add(expression);
				}
			}
		}
	}
}
