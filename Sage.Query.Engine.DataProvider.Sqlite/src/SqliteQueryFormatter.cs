using System;
using System.Data;
using System.Linq;
using Sage.Expressions;
using Sage.Query.Engine.DataProvider.Default;
using Sage.Query.Engine.Model;

namespace Sage.Query.Engine.DataProvider.Sqlite
{
    /// <summary>
    /// Writes queries in SQLite's SQL: no row limit in the text (SQLite has no TOP; the engine
    /// reads no more than the query's maximum), and Concat as the || operator, a NULL part as empty
    /// text.
    /// </summary>
    internal class SqliteQueryFormatter : QueryFormatter
    {
        protected override string FormatMaxResults(int maxResults, IAttributes queryAttributes)
        {
            return string.Empty;
        }

        protected override string FormatExpression(IExpression expression, IAttributes queryAttributes, IDbCommand command)
        {
            FunctionExpression function = expression as FunctionExpression;
            if (function != null && function.Children.Count > 0 && string.Equals(function.Name, "Concat", StringComparison.OrdinalIgnoreCase))
            {
                return "(" + string.Join(" || ", function.Children.Select(c => "IFNULL(" + FormatExpression(c, queryAttributes, command) + ", '')")) + ")";
            }
            return base.FormatExpression(expression, queryAttributes, command);
        }
    }
}
