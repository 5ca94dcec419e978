/*
 * Writes MySQL's SQL: back-quoted names, LAST_INSERT_ID for an inserted key, and the row limit as
 * a trailing LIMIT instead of TOP.
 */
using System.Data;
using System.Globalization;
using Sage.Query.Engine.DataProvider.Default;
using Sage.Query.Engine.Model;

namespace Sage.Query.Engine.DataProvider.MySql
{
	/// <summary>
	/// MySQL's SQL: names in back quotes, the row limit as LIMIT at the end.
	/// </summary>
	public class MySqlQueryFormatter : QueryFormatter
	{
		public MySqlQueryFormatter()
		{
			SourceLeftQuote = "`";
			SourceRightQuote = "`";
			ObjectLeftQuote = "`";
			ObjectRightQuote = "`";
			ColumnLeftQuote = "`";
			ColumnRightQuote = "`";
			LastInsertIdQuery = "SELECT LAST_INSERT_ID()";
		}

		public override string FormatQuery(IQuery query, IDbCommand command)
		{
			string sql = base.FormatQuery(query, command);
			if (query.MaxResults > 0)
			{
				// FormatMaxResults below writes no TOP, so MaxResults 10 gives "... ORDER BY `x`
				// ASC LIMIT 10".
				sql += string.Format(CultureInfo.InvariantCulture, " LIMIT {0}", query.MaxResults);
				// The base method has already set the text without LIMIT.
				if (command != null)
					command.CommandText = sql;
			}
			return sql;
		}

		protected override string FormatMaxResults(int maxResults, IAttributes queryAttributes)
		{
			return string.Empty;
		}
	}
}
