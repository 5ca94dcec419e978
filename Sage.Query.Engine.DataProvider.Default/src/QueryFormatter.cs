using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using Sage.Expressions;
using Sage.Query.Engine.Model;

namespace Sage.Query.Engine.DataProvider.Default
{
	/// <summary>
	/// Writes queries as SQL for a command: names in quotes ([ ] unless a subclass sets others),
	/// values as command parameters. The parts of an expression that name no field are worked out
	/// by the engine, with the environment the query runs with, and sent as parameters; the rest
	/// becomes SQL operators, and function calls keep their names.
	/// </summary>
	public class QueryFormatter
	{
		protected string FieldList = "SELECT ";
		protected string Distinct = "DISTINCT ";
		protected string Joins = " FROM ";
		protected string Filters = " WHERE ";
		protected string Sorts = " ORDER BY ";
		protected string Group = " GROUP BY ";

		private ExpressionEnvironment _environment;

		public QueryFormatter()
		{
			SourceLeftQuote = "[";
			SourceRightQuote = "]";
			ObjectLeftQuote = "[";
			ObjectRightQuote = "]";
			ColumnLeftQuote = "[";
			ColumnRightQuote = "]";
		}

		/// <summary>
		/// Quotes around the name of a schema (the source of a table).
		/// </summary>
		public string SourceLeftQuote { get; set; }

		public string SourceRightQuote { get; set; }

		/// <summary>
		/// Quotes around the name of a table or an alias.
		/// </summary>
		public string ObjectLeftQuote { get; set; }

		public string ObjectRightQuote { get; set; }

		public string ColumnLeftQuote { get; set; }

		public string ColumnRightQuote { get; set; }

		/// <summary>
		/// The SQL that gives the key of the row an insert just added, on the same connection;
		/// null where the database has none.
		/// </summary>
		public string LastInsertIdQuery { get; set; }

		public virtual IDictionary<JoinType, string> JoinTypes
		{
			get
			{
				return new Dictionary<JoinType, string>
				{
					{ JoinType.Inner, "INNER JOIN" },
					{ JoinType.Left, "LEFT OUTER JOIN" },
					{ JoinType.Right, "RIGHT OUTER JOIN" },
					{ JoinType.Or, "CROSS JOIN" }
				};
			}
		}

		public virtual IDictionary<JoinOperator, string> JoinOperators
		{
			get
			{
				return new Dictionary<JoinOperator, string>
				{
					{ JoinOperator.Equals, "=" },
					{ JoinOperator.NotEquals, "<>" },
					{ JoinOperator.LessThan, "<" },
					{ JoinOperator.LessThanOrEquals, "<=" },
					{ JoinOperator.GreaterThan, ">" },
					{ JoinOperator.GreaterThanOrEquals, ">=" }
				};
			}
		}

		#region Select

		/// <summary>
		/// Writes the query; where a command is given, the SQL becomes its text and the values its
		/// parameters, else the values are written into the SQL.
		/// </summary>
		public virtual string FormatQuery(IQuery query, IDbCommand command)
		{
			_environment = (query is Query) ? ((Query)query).Environment : null;

			StringBuilder builder = new StringBuilder();
			builder.Append(FieldList);
			if (query.Distinct)
				builder.Append(Distinct);
			if (query.MaxResults > 0)
				builder.Append(FormatMaxResults(query.MaxResults, query.Attributes));
			builder.Append(FormatProperties(query.Properties, query.Attributes, command));
			builder.Append(Joins);
			builder.Append(FormatDataObject(query, query.DataObject, query.Attributes, command));
			if (query.Filter != null && query.Filter.Expression != null)
			{
				builder.Append(Filters);
				builder.Append(FormatFilters(query.Filter, query.Attributes, command));
			}
			if (query.Groups.Count > 0)
			{
				builder.Append(Group);
				builder.Append(FormatGroups(query.Groups, query.Attributes, command));
			}
			if (query.Sorts.Count > 0)
			{
				builder.Append(Sorts);
				builder.Append(FormatSorts(query.Sorts, query.Attributes, command));
			}

			string sql = builder.ToString();
			if (command != null)
				command.CommandText = sql;
			return sql;
		}

		protected virtual string FormatMaxResults(int maxResults, IAttributes queryAttributes)
		{
			return string.Format(CultureInfo.InvariantCulture, "TOP {0} ", maxResults);
		}

		/// <summary>
		/// The properties separated by commas, each with its alias; * where there are none.
		/// </summary>
		protected virtual string FormatProperties(IProperties properties, IAttributes queryAttributes, IDbCommand command)
		{
			if (properties.Count == 0)
				return "*";
			return string.Join(", ", properties.Select(p => FormatExpression(p.Expression, queryAttributes, command)
				+ ((p.Alias == null) ? string.Empty : " AS " + ObjectLeftQuote + p.Alias + ObjectRightQuote)));
		}

		/// <summary>
		/// A table with its schema and alias, or a join with the join type that applies in this
		/// query and its keys; a join on the left side of another is put in brackets.
		/// </summary>
		protected virtual string FormatDataObject(IQuery query, IDataObject dataSource, IAttributes queryAttributes, IDbCommand command)
		{
			ITable table = dataSource as ITable;
			if (table != null)
			{
				string schema = (table is Table) ? ((Table)table).Schema : null;
				string name = ((schema == null) ? string.Empty : SourceLeftQuote + schema + SourceRightQuote + ".")
					+ ObjectLeftQuote + table.Name + ObjectRightQuote;
				return (table.Alias == null) ? name : name + " AS " + ObjectLeftQuote + table.Alias + ObjectRightQuote;
			}

			IJoin join = dataSource as IJoin;
			if (join == null)
				throw new NotSupportedException(string.Format("A {0} cannot be written as SQL.", dataSource.GetType().Name));

			string left = FormatDataObject(query, join.LeftObject, queryAttributes, command);
			if (join.LeftObject is IJoin)
				left = "(" + left + ")";
			string right = FormatDataObject(query, join.RightObject, queryAttributes, command);
			if (join.RightObject is IJoin)
				right = "(" + right + ")";

			StringBuilder builder = new StringBuilder();
			builder.Append(left).Append(' ').Append(JoinTypes[Join.GetJoinType(query, join)]).Append(' ').Append(right);
			if (join.JoinKeys.Count > 0)
			{
				IDictionary<JoinOperator, string> joinOperators = JoinOperators;
				builder.Append(" ON ");
				builder.Append(string.Join(" AND ", join.JoinKeys.Select(k => FormatExpression(k.LeftKey, queryAttributes, command)
					+ " " + joinOperators[k.JoinOperator] + " " + FormatExpression(k.RightKey, queryAttributes, command))));
			}
			return builder.ToString();
		}

		protected virtual string FormatFilters(IFilter filter, IAttributes queryAttributes, IDbCommand command)
		{
			return FormatExpression(filter.Expression, queryAttributes, command);
		}

		protected virtual string FormatGroups(IGroups groups, IAttributes queryAttributes, IDbCommand command)
		{
			return string.Join(", ", groups.Select(g => FormatExpression(g.Property.Expression, queryAttributes, command)));
		}

		protected virtual string FormatSorts(ISorts sorts, IAttributes queryAttributes, IDbCommand command)
		{
			return string.Join(", ", sorts.Select(s => FormatExpression(s.Property.Expression, queryAttributes, command) + (s.Ascending ? " ASC" : " DESC")));
		}

		#endregion

		#region Insert, update and delete

		/// <summary>
		/// Writes an insert, update or delete query into the command.
		/// </summary>
		public virtual string FormatWriteQuery(IWriteQuery query, IDbCommand command)
		{
			_environment = (query is WriteQuery) ? ((WriteQuery)query).Environment : null;

			string table = FormatDataObject(null, query.Table, null, command);
			string sql;
			if (query is IInsertQuery)
			{
				IList<IAssignmentExpression> assignments = ((IInsertQuery)query).Assignments;
				sql = string.Format("INSERT INTO {0} ({1}) VALUES ({2})", table,
					string.Join(", ", assignments.Select(a => FormatColumn(a.Lhs))),
					string.Join(", ", assignments.Select(a => FormatExpression(a.Rhs, null, command))));
			}
			else if (query is IUpdateQuery)
			{
				IUpdateQuery update = (IUpdateQuery)query;
				sql = string.Format("UPDATE {0} SET {1}", table,
					string.Join(", ", update.Assignments.Select(a => FormatColumn(a.Lhs) + " = " + FormatExpression(a.Rhs, null, command))));
				if (update.Filter != null && update.Filter.Expression != null)
					sql += Filters + FormatFilters(update.Filter, null, command);
			}
			else if (query is IDeleteQuery)
			{
				IDeleteQuery delete = (IDeleteQuery)query;
				sql = "DELETE FROM " + table;
				if (delete.Filter != null && delete.Filter.Expression != null)
					sql += Filters + FormatFilters(delete.Filter, null, command);
			}
			else
			{
				throw new NotSupportedException(string.Format("A {0} cannot be written as SQL.", query.GetType().Name));
			}

			if (command != null)
				command.CommandText = sql;
			return sql;
		}

		/// <summary>
		/// The column an assignment sets, without its table.
		/// </summary>
		private string FormatColumn(IExpression expression)
		{
			IFieldExpression field = expression as IFieldExpression;
			if (field == null)
				throw new NotSupportedException(string.Format("'{0}' is not a column.", expression));
			string name = field.FieldName;
			return ColumnLeftQuote + name.Substring(name.LastIndexOf('.') + 1) + ColumnRightQuote;
		}

		#endregion

		#region Expressions

		/// <summary>
		/// Writes an expression as SQL.
		/// </summary>
		protected virtual string FormatExpression(IExpression expression, IAttributes queryAttributes, IDbCommand command)
		{
			if (expression is IFieldExpression)
				return FormatField(((IFieldExpression)expression).FieldName);

			if (expression is ILiteralExpression)
				return FormatValue(((ILiteralExpression)expression).Value, queryAttributes, command);

			if (!NamesField(expression))
				return FormatValue(expression.Evaluate(_environment ?? new ExpressionEnvironment()), queryAttributes, command);

			if (expression is IParenthesesExpression)
				return "(" + FormatExpression(expression.Children[0], queryAttributes, command) + ")";

			if (expression is NotExpression)
				return "NOT " + FormatExpression(expression.Children[0], queryAttributes, command);

			if (expression is INegationExpression)
				return "-" + FormatExpression(expression.Children[0], queryAttributes, command);

			if (expression is InExpression)
			{
				InExpression inExpression = (InExpression)expression;
				return FormatExpression(inExpression.Children[0], queryAttributes, command) + (inExpression.Not ? " NOT IN (" : " IN (")
					+ string.Join(", ", inExpression.Children.Skip(1).Select(c => FormatExpression(c, queryAttributes, command))) + ")";
			}

			if (expression is FunctionExpression)
			{
				return ((FunctionExpression)expression).Name + "("
					+ string.Join(", ", expression.Children.Select(c => FormatExpression(c, queryAttributes, command))) + ")";
			}

			IBinaryOperatorExpression binary = expression as IBinaryOperatorExpression;
			if (binary != null)
			{
				if (binary is IPowerExpression)
					return "POWER(" + FormatExpression(binary.Lhs, queryAttributes, command) + ", " + FormatExpression(binary.Rhs, queryAttributes, command) + ")";

				if (IsNull(binary.Rhs) && (binary is IEqualityExpression || binary is NotEqualsExpression))
					return FormatExpression(binary.Lhs, queryAttributes, command) + ((binary is IEqualityExpression) ? " IS NULL" : " IS NOT NULL");

				string sqlOperator = BinaryOperator(binary);
				if (sqlOperator != null)
					return FormatExpression(binary.Lhs, queryAttributes, command) + " " + sqlOperator + " " + FormatExpression(binary.Rhs, queryAttributes, command);
			}

			throw new NotSupportedException(string.Format("'{0}' cannot be written as SQL.", expression));
		}

		/// <summary>
		/// A field as a quoted column, with its table (and schema) where the name has them.
		/// </summary>
		protected virtual string FormatField(string fieldName)
		{
			string[] parts = fieldName.Split('.');
			int column = parts.Length - 1;
			StringBuilder builder = new StringBuilder();
			for (int i = 0; i < column; ++i)
			{
				if (i == column - 1)
					builder.Append(ObjectLeftQuote).Append(parts[i]).Append(ObjectRightQuote).Append('.');
				else
					builder.Append(SourceLeftQuote).Append(parts[i]).Append(SourceRightQuote).Append('.');
			}
			builder.Append(ColumnLeftQuote).Append(parts[column]).Append(ColumnRightQuote);
			return builder.ToString();
		}

		/// <summary>
		/// A value as a parameter of the command, or written into the SQL where there is no
		/// command.
		/// </summary>
		private string FormatValue(object value, IAttributes queryAttributes, IDbCommand command)
		{
			if (value == null)
				return "NULL";
			if (command == null)
				return FormatLiteral(value);
			return AddParameter(command, queryAttributes, value);
		}

		/// <summary>
		/// Adds the value to the command as a parameter and returns the parameter's name.
		/// </summary>
		protected virtual string AddParameter(IDbCommand command, IAttributes queryAttributes, object value)
		{
			IDbDataParameter parameter = command.CreateParameter();
			parameter.ParameterName = "@p" + command.Parameters.Count.ToString(CultureInfo.InvariantCulture);
			parameter.Value = value;
			command.Parameters.Add(parameter);
			return parameter.ParameterName;
		}

		/// <summary>
		/// A value written as SQL text, for showing a query.
		/// </summary>
		protected virtual string FormatLiteral(object value)
		{
			if (value is string)
				return "'" + ((string)value).Replace("'", "''") + "'";
			if (value is DateTime)
				return "'" + ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
			if (value is bool)
				return (bool)value ? "1" : "0";
			if (value is IFormattable)
				return ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture);
			return "'" + value.ToString().Replace("'", "''") + "'";
		}

		private static string BinaryOperator(IBinaryOperatorExpression expression)
		{
			if (expression is IAndExpression)
				return "AND";
			if (expression is OrExpression)
				return "OR";
			if (expression is IEqualityExpression)
				return "=";
			if (expression is NotEqualsExpression)
				return "<>";
			if (expression is LessThanOrEqualExpression)
				return "<=";
			if (expression is GreaterThanOrEqualExpression)
				return ">=";
			if (expression is ILessThanExpression)
				return "<";
			if (expression is IGreaterThanExpression)
				return ">";
			if (expression is LikeExpression)
				return ((LikeExpression)expression).Not ? "NOT LIKE" : "LIKE";
			if (expression is IPlusExpression)
				return "+";
			if (expression is IMinusExpression)
				return "-";
			if (expression is IMultiplyExpression)
				return "*";
			if (expression is IDivideExpression)
				return "/";
			if (expression is IModulusExpression)
				return "%";
			return null;
		}

		private static bool IsNull(IExpression expression)
		{
			return expression is ILiteralExpression && ((ILiteralExpression)expression).Value == null;
		}

		/// <summary>
		/// Whether a field of the data object takes part in the expression.
		/// </summary>
		private static bool NamesField(IExpression expression)
		{
			return expression is IFieldExpression || expression.Children.Any(NamesField);
		}

		#endregion
	}
}
