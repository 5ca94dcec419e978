/*
 * Builds SQL text by joining caller-supplied fragments. Instance methods quote identifiers and
 * string literals using configurable quote marks. Static methods assemble SELECT, UPDATE, INSERT
 * and DELETE statements, join clauses, aggregates, assignments and ODBC-style date literals, with
 * no parsing or checking of the fragments. Clauses are separated by CRLF, and an optional clause
 * is left out when StringHelper.IsEmpty reports it empty. Two static tables, filled once in the
 * static constructor, map filter and logical operator enums to SQL keywords.
 */
using System;
using System.Text;
using System.Collections;
using BelneLor.Common.Helper;

namespace BelneLor.Common.Data
{
	/// <summary>
	/// This class is designed as a basic SQL statement builder.
	/// </summary>
	public class DbCommandBuilder
	{
		#region Constructor
		/// <summary>
		/// Both quote marks default to a single quote, so identifiers come out like 'T'.'C' until
		/// QuotePrefix or QuoteSuffix is changed.
		/// </summary>
		public DbCommandBuilder()
		{
			
			_strQuotePrefix = QUOTE;
			_strQuoteSuffix = QUOTE;		
		}
		#endregion
		/// <summary>
		/// Operator constants carry their own surrounding spaces (EQUALS is " = "), while clause
		/// keywords such as FROM and WHERE do not, so the builders add CRLF or SPACE around those
		/// keywords themselves.
		/// </summary>
		public const string QUOTE = "'";
		public const string DOT = ".";
		public const string SPACE = " ";
		public const string CRLF = "\r\n";
		public const string EQUALS = " = ";
		public const string OUTEREQUALS = " *= ";
		public const string RIGHTOUTEREQUALS = " =* ";
		public const string GREATERTHANOREQUALS = " >= ";
		public const string LESSTHANOREQUALS = " <= ";
		public const string LESSTHAN = " < ";
		public const string PLUS = " + ";
		public const string YES = "Yes";
		public const string NO = "No";
		public const string PARAMETER = "?";
		public const string WILDCARD = "%";
		public const string COMMA = ",";
		/// <summary>
		/// The leading space here is why output reads COUNT (*) and FROM ( rather than with the
		/// bracket attached.
		/// </summary>
		public const string OPEN_BRACKET = " (";
		public const string CLOSED_BRACKET = ")";
		public const string SELECT = "SELECT ";
		public const string UPDATE = "UPDATE ";
		public const string INSERT = "INSERT INTO ";
		public const string DELETE = "DELETE FROM ";
		public const string FROM = "FROM";
		public const string WHERE = "WHERE";
		public const string HAVING = "HAVING";
		public const string ORDERBY = "ORDER BY";
		public const string GROUPBY = "GROUP BY";
		public const string AND = " AND ";
		public const string SET = "SET";
		public const string TOP = "TOP ";
		public const string COUNT = "COUNT";
		public const string AVG = "AVG";
		public const string MAX = "MAX";
		public const string MIN = "MIN";
		public const string STDEV = "STDEV";
		public const string STDEVP = "STDEVP";
		public const string SUM = "SUM";
		public const string VAR = "VAR";
		public const string VARP = "VARP";
		public const string ASCENDING = " ASC";
		public const string DESCENDING = " DESC";
		public const string VALUES = "VALUES";
		public const string INNERJOIN = "INNER JOIN ";
		public const string OUTERJOIN = "LEFT OUTER JOIN ";
		public const string RIGHTOUTERJOIN = "RIGHT OUTER JOIN ";
		public const string ON = " ON ";
		public const string ISNULL = " IS NULL";
		public const string ISNOTNULL = " IS NOT NULL";
		/// <summary>
		/// These are ODBC escape formats. The escape letters and quotes are backslash-escaped in
		/// the DateTime format, so "{ts'2020-01-02 03:04:05'}" comes out as text.
		/// </summary>
		public const string SQL_TIMESTAMP = @"{\t\s\'yyyy-MM-dd HH:mm:ss\'}";
		public const string SQL_TIME = @"{\t\'HH:mm:ss\'}";
		public const string SQL_DATE = @"{\d\'yyyy-MM-dd\'}";
		public const string CURRENT_TIMESTAMP = "CURRENT_TIMESTAMP";
		public const string ROWNUM = "ROWNUM";
		public const string ALLCOLUMNINIDCIATOR = "*";
		public const string FETCHFIRST = " FETCH FIRST ";
		public const string ROWSONLY = " ROWS ONLY";

		#region Properties
		/// <summary>
		/// The marks FormatSqlObject wraps around a value, and also the marks it looks for to
		/// decide that a value is already quoted.
		/// </summary>
		private string _strQuotePrefix;
		private string _strQuoteSuffix;
		public string QuotePrefix
		{
			get { return _strQuotePrefix; }
			set { _strQuotePrefix = value; }
		}
		public string QuoteSuffix
		{
			get { return _strQuoteSuffix; }
			set { _strQuoteSuffix = value; }
		}
		#endregion 
		#region Functions
		/// <summary>
		/// A null table formats to an empty string, so no dot is added and only the column is
		/// returned. An empty table still formats to two quote marks, giving ''.'C' with the
		/// default quotes.
		/// </summary>
		public string FormatSqlObject(string table, string column)
		{
			string strObject = FormatSqlObject(table);
			if (strObject.Length > 0)
				strObject += DOT;
			strObject += FormatSqlObject(column);
			return strObject;
		}
		/// <summary>
		/// Wraps a qualified column in an aggregate keyword, so Average on T and C gives AVG
		/// ('T'.'C'). Count ignores table and column and gives COUNT (*).
		/// </summary>
		public string FormatSqlFunction(string table, string column, AggregateFunction function)
		{
			if (function == AggregateFunction.None)
				throw new ArgumentOutOfRangeException("function", function, "A field must have an aggregate function defined before calling this method");

			string strItem;

			if (function == AggregateFunction.Count)
				strItem = ALLCOLUMNINIDCIATOR;
			else
				strItem = FormatSqlObject(table, column);

			string strFunction;

			switch (function)
			{
				case AggregateFunction.Average:
					strFunction = AVG;
					break;
				case AggregateFunction.Count:
					strFunction = COUNT;
					break;
				case AggregateFunction.Max:
					strFunction = MAX;
					break;
				case AggregateFunction.Min:
					strFunction = MIN;
					break;
				case AggregateFunction.StandardDeviation:
					strFunction = STDEV;
					break;
				case AggregateFunction.StandardDeviationP:
					strFunction = STDEVP;
					break;
				case AggregateFunction.Sum:
					strFunction = SUM;
					break;
				case AggregateFunction.Variance:
					strFunction = VAR;
					break;
				case AggregateFunction.VarianceP:
					strFunction = VARP;
					break;
				default:
					throw new ArgumentOutOfRangeException("function", function, "Unknown function type");
			}

			return strFunction + OPEN_BRACKET + strItem + CLOSED_BRACKET;
		}
		/// <summary>
		/// Returns the value unchanged when it already contains either quote mark, so pre-quoted or
		/// qualified names pass through; otherwise Orders becomes 'Orders' with the defaults. If
		/// either mark is set to an empty string, IndexOf finds it at position 0 and every value
		/// comes back unquoted.
		/// </summary>
		public virtual string FormatSqlObject(string value)
		{
			if (value == null) return string.Empty;
			if (value.IndexOf(_strQuotePrefix) > -1 || value.IndexOf(_strQuoteSuffix) > -1) return value;

			return _strQuotePrefix + value + _strQuoteSuffix;
		}
		/// <summary>
		/// Makes a literal by doubling embedded single quotes, so O'Neil becomes 'O''Neil'. It
		/// always uses the single quote, not QuotePrefix or QuoteSuffix, and null gives an empty
		/// string rather than NULL.
		/// </summary>
		public virtual string FormatSqlValue(string value)
		{
			if (value == null) return string.Empty;
			return QUOTE + value.Replace(QUOTE, QUOTE + QUOTE) + QUOTE;
		}
		/// <summary>
		/// Inner gives left = right, Outer uses *= and RightOuter uses =*. Any other JoinType
		/// leaves the operator empty, so the two sides are concatenated with nothing between them.
		/// </summary>
		public static string FormatSqlFilterJoin(JoinType type, string left, string right)
		{
			string op = "";
			switch (type)
			{
				case JoinType.Inner:
					op = EQUALS;
					break;
				case JoinType.Outer:
					op = OUTEREQUALS;
					break;
				case JoinType.RightOuter:
					op = RIGHTOUTEREQUALS;
					break;
			}
			return left + op + right;
		}
		/// <summary>
		/// Here columns is the already formatted condition, giving for example INNER JOIN T2 ON a =
		/// b. Every type other than Outer and RightOuter produces an inner join.
		/// </summary>
		public static string FormatSqlJoin(JoinType type, string rightTable, string columns)
		{
			StringBuilder strBuilder = new StringBuilder();
			// append outer if we need to
			switch (type)
			{
				case JoinType.Outer:
					strBuilder.Append(OUTERJOIN);
					break;
				case JoinType.RightOuter:
					strBuilder.AppendFormat(RIGHTOUTERJOIN);
					break;
				default:
					strBuilder.Append(INNERJOIN);
					break;
			}
			strBuilder.Append(rightTable);
			strBuilder.Append(ON);
			strBuilder.Append(columns);
			return strBuilder.ToString();
		}
		/// <summary>
		/// Passes no sort and a topN of 0, so no paging is applied.
		/// </summary>
		public static string FormatSqlSelect(string fields, string tables, string joins, string filter, string group, string having)
		{
			return FormatSqlSelect(fields, tables, joins, filter, group, having, null, 0);
		}
		public static string FormatSqlCount(string tables, string joins, string filter, string group, string having)
		{
			return FormatSqlSelect("COUNT (*)", tables, joins, filter, group, having, null, 0);
		}
		/// <summary>
		/// Places the given field list inside the count, e.g. COUNT (Id).
		/// </summary>
		public static string FormatSqlCount(string fields, string tables, string joins, string filter, string group, string having)
		{
			return FormatSqlSelect("COUNT (" + fields + ")", tables, joins, filter, group, having, null, 0);
		}
		public static string FormatSqlSelect(string fields, string tables, string joins, string filter, string group, string having, string sort, int topN)
		{
			return FormatSqlSelect(fields, tables, joins, filter, group, having, sort, topN, PagingOptions.SupportsTOP);
		}
		/// <summary>
		/// Writes each present clause on its own line in the fixed order FROM, joins, WHERE, GROUP
		/// BY, HAVING, ORDER BY. Paging applies only when topN is positive, and pagingOption picks
		/// TOP n after SELECT, FETCH FIRST n ROWS ONLY at the end, or a ROWNUM wrapper. With fields
		/// a, table t, topN 5 and ROWNUM, the result is SELECT * FROM (SELECT, then a, FROM and t
		/// on their own lines, then ) WHERE ROWNUM &lt; 6.
		/// </summary>
		public static string FormatSqlSelect(string fields, string tables, string joins, string filter, string group, string having, string sort, int topN, PagingOptions pagingOption)
		{
			// work out whether we actually need the top functionality
			bool pagingEnabled = (topN > 0);
			StringBuilder strBuilder = new StringBuilder();
			// The ROWNUM form opens an outer query here. Its closing bracket and limit are
			// appended only after the inner query is complete.
			if (pagingEnabled && pagingOption == PagingOptions.SupportsROWNUM)
			{
				strBuilder.Append(SELECT);
				strBuilder.Append(ALLCOLUMNINIDCIATOR);
				strBuilder.Append(SPACE);
				strBuilder.Append(FROM);
				strBuilder.Append(OPEN_BRACKET);
			}
			strBuilder.Append(SELECT);
			if (pagingEnabled && pagingOption == PagingOptions.SupportsTOP)
			{
				strBuilder.Append(TOP);
				strBuilder.Append(topN.ToString());
				strBuilder.Append(SPACE);
			}
			strBuilder.Append(CRLF);
			strBuilder.Append(fields);
			strBuilder.Append(CRLF);
			strBuilder.Append(FROM);
			strBuilder.Append(CRLF);
			strBuilder.Append(tables);
			if (!StringHelper.IsEmpty(joins))
			{
				strBuilder.Append(CRLF);
				strBuilder.Append(joins);
			}

			if (!StringHelper.IsEmpty(filter))
			{
				strBuilder.Append(CRLF);
				strBuilder.Append(WHERE);
				strBuilder.Append(CRLF);
				strBuilder.Append(filter);
			}

			if (!StringHelper.IsEmpty(group))
			{
				strBuilder.Append(CRLF);
				strBuilder.Append(GROUPBY);
				strBuilder.Append(CRLF);
				strBuilder.Append(group);
			}

			if (!StringHelper.IsEmpty(having))
			{
				strBuilder.Append(CRLF);
				strBuilder.Append(HAVING);
				strBuilder.Append(CRLF);
				strBuilder.Append(having);
			}

			if (!StringHelper.IsEmpty(sort))
			{
				strBuilder.Append(CRLF);
				strBuilder.Append(ORDERBY);
				strBuilder.Append(CRLF);
				strBuilder.Append(sort);
			}

			if (pagingEnabled && (pagingOption == PagingOptions.SupportsFetchFirst))
			{
				strBuilder.Append(FETCHFIRST);
				strBuilder.Append(topN.ToString());
				strBuilder.Append(ROWSONLY);
			}

			// ROWNUM counts from 1, so a limit of n is written as ROWNUM < n + 1.
			if (pagingEnabled && pagingOption == PagingOptions.SupportsROWNUM)
			{
				strBuilder.Append(CLOSED_BRACKET);
				strBuilder.Append(SPACE);
				strBuilder.Append(WHERE);
				strBuilder.Append(SPACE);
				strBuilder.Append(ROWNUM);
				strBuilder.Append(LESSTHAN);
				strBuilder.Append((topN + 1).ToString());
			}
			return strBuilder.ToString();
		}

		/// <summary>
		/// Here fields is the already joined SET list, such as output of FormatSqlObjectAssignment.
		/// Without a filter no WHERE is written, and the statement applies to every row.
		/// </summary>
		public static string FormatSqlUpdate(string tables, string fields, string filter)
		{
			StringBuilder strBuilder = new StringBuilder(UPDATE);
			strBuilder.Append(CRLF);
			strBuilder.Append(tables);
			strBuilder.Append(CRLF);
			strBuilder.Append(SET);
			strBuilder.Append(CRLF);
			strBuilder.Append(fields);
			if (!StringHelper.IsEmpty(filter))
			{
				strBuilder.Append(CRLF);
				strBuilder.Append(WHERE);
				strBuilder.Append(CRLF);
				strBuilder.Append(filter);
			}

			return strBuilder.ToString();
		}

		/// <summary>
		/// Both fields and values must already be comma separated and listed in matching order.
		/// </summary>
		public static string FormatSqlInsert(string tables, string fields, string values)
		{
			StringBuilder strBuilder = new StringBuilder(INSERT);
			strBuilder.Append(CRLF);
			strBuilder.Append(tables);
			strBuilder.Append(CRLF);
			strBuilder.Append(OPEN_BRACKET);
			strBuilder.Append(fields);
			strBuilder.Append(CLOSED_BRACKET);
			strBuilder.Append(CRLF);
			strBuilder.Append(VALUES);
			strBuilder.Append(CRLF);
			strBuilder.Append(OPEN_BRACKET);
			strBuilder.Append(values);
			strBuilder.Append(CLOSED_BRACKET);
			return strBuilder.ToString();
		}

		/// <summary>
		/// As in FormatSqlUpdate, an empty filter leaves out WHERE, so the statement deletes all
		/// rows.
		/// </summary>
		public static string FormatSqlDelete(string tables, string filter)
		{
			StringBuilder strBuilder = new StringBuilder(DELETE);
			strBuilder.Append(CRLF);
			strBuilder.Append(tables);

			if (!StringHelper.IsEmpty(filter))
			{
				strBuilder.Append(CRLF);
				strBuilder.Append(WHERE);
				strBuilder.Append(CRLF);
				strBuilder.Append(filter);
			}

			return strBuilder.ToString();
		}

		public static string FormatIsNull(string column)
		{
			return column + ISNULL;
		}

		public static string FormatIsNotNull(string column)
		{
			return column + ISNOTNULL;
		}
		public static string FormatSqlObjectAssignment(string target, string value)
		{
			return target + EQUALS + value;
		}
		/// <summary>
		/// Builds an increment, e.g. Qty and 3 give Qty = Qty + 3.
		/// </summary>
		public static string FormatSqlObjectDeltaUpdate(string target, string value)
		{
			StringBuilder strBuilder = new StringBuilder(target);
			strBuilder.Append(EQUALS);
			strBuilder.Append(target);
			strBuilder.Append(PLUS);
			strBuilder.Append(value);
			return strBuilder.ToString();
		}
		/// <summary>
		/// Returns the bare words Yes or No, not quoted and not 1 or 0.
		/// </summary>
		public static string FormatSqlBool(bool value)
		{
			if (value == false)
				return NO;
			return YES;
		}
		public static string FormatSqlParameter(string parameterPrefix, string name)
		{
			return parameterPrefix + name;
		}
		/// <summary>
		/// The date escape methods format the value with the ODBC patterns above: FormatSqlTime
		/// yields {t'HH:mm:ss'} and FormatSqlDate yields {d'yyyy-MM-dd'}, filled from the given
		/// value.
		/// </summary>
		public static string FormatSqlTimestamp(DateTime dateTime)
		{
			return dateTime.ToString(SQL_TIMESTAMP);
		}
		public static string FormatSqlTime(DateTime dateTime)
		{
			return dateTime.ToString(SQL_TIME);
		}
		public static string FormatSqlDate(DateTime dateTime)
		{
			return dateTime.ToString(SQL_DATE);
		}
		#endregion
		#region filter statics

		private static Hashtable _oFilterOperators;
		private static Hashtable _oLogicalOperators;

		static DbCommandBuilder()
		{
			_oFilterOperators = new Hashtable();
			_oFilterOperators.Add(FilterOperator.Equal, "=");
			_oFilterOperators.Add(FilterOperator.NotEqual, "<>");
			_oFilterOperators.Add(FilterOperator.LessThan, "<");
			_oFilterOperators.Add(FilterOperator.LessThanOrEqual, "<=");
			_oFilterOperators.Add(FilterOperator.GreaterThan, ">");
			_oFilterOperators.Add(FilterOperator.GreaterThanOrEqual, ">=");
			_oFilterOperators.Add(FilterOperator.Like, "Like");
			_oFilterOperators.Add(FilterOperator.NotLike, "Not Like");

			_oLogicalOperators = new Hashtable();
			_oLogicalOperators.Add(LogicalOperator.And, "AND");
			_oLogicalOperators.Add(LogicalOperator.Or, "OR");
		}
		/// <summary>
		/// NotLike, for example, gives Not Like. A value with no entry gives null, because a
		/// Hashtable indexer returns null for a missing key.
		/// </summary>
		public static string FilterOperatorToString(FilterOperator filterOperator)
		{
			string result;

			lock (_oFilterOperators.SyncRoot)
			{
				result = (string) _oFilterOperators[filterOperator];
			}

			return result;
		}

		/// <summary>
		/// Same lookup for And and Or; any other value gives null.
		/// </summary>
		public static string LogicalOperatorToString(LogicalOperator logicalOperator)
		{
			string result;

			lock (_oLogicalOperators.SyncRoot)
			{
				result = (string) _oLogicalOperators[logicalOperator];
			}

			return result;
		}
		#endregion filter statics
	}

}
