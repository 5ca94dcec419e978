using System;
using System.Collections.Generic;
using Sage.Expressions;
using Sage.Query.Engine.Model;

namespace Sage.Query.Engine.Expression
{
	/// <summary>
	/// Reads a query written in its SQL-like text into a query:
	/// <code>
	/// SELECT [ALL | DISTINCT] [TOP n] expression [AS alias], ...
	/// FROM table [[AS] alias] { join table [[AS] alias] [ON condition] }
	/// [WHERE condition] [GROUP BY expression, ...] [ORDER BY expression [ASC | DESC], ...]
	/// </code>
	/// where a join is INNER JOIN, LEFT [OUTER] JOIN, RIGHT [OUTER] JOIN, CROSS JOIN or STATIC
	/// JOIN (both give an Or join, one without keys), optionally followed by "/ join" naming the
	/// conditional join type; a table is a name, a [bracketed name] or a dotted schema.name, and
	/// a bracketed list of joins stands as a table. Expressions and conditions are expression
	/// language text; each comparison of an ON condition's AND-ed parts becomes a join key.
	/// </summary>
	public class QueryExpression
	{
		private static readonly string[] ReservedWords = { "ON", "INNER", "LEFT", "RIGHT", "CROSS", "STATIC", "JOIN", "OUTER", "WHERE", "GROUP", "ORDER" };

		private string _text;
		private List<QueryToken> _tokens;

		/// <summary>
		/// Fills the query from a whole query text.
		/// </summary>
		public void Parse(IQuery query, string expression)
		{
			Start(expression);
			int i = 0;
			if (!Word(i, "SELECT"))
				throw Error(i, "SELECT");
			++i;

			query.Distinct = false;
			query.MaxResults = 0;
			while (true)
			{
				if (Word(i, "ALL"))
				{
					++i;
				}
				else if (Word(i, "DISTINCT"))
				{
					query.Distinct = true;
					++i;
				}
				else if (Word(i, "TOP") && i + 1 < _tokens.Count && _tokens[i + 1].Kind == QueryTokenKind.Number)
				{
					query.MaxResults = int.Parse(_tokens[i + 1].Text, System.Globalization.CultureInfo.InvariantCulture);
					i += 2;
				}
				else
				{
					break;
				}
			}

			int from = FindWord(i, _tokens.Count, "FROM");
			if (from < 0)
				throw Error(_tokens.Count, "FROM");
			query.Properties.Clear();
			foreach (Range item in Split(i, from))
			{
				IProperty property = ParseProperty(item);
				if (property != null)
					query.Properties.Add(property);
			}

			i = from + 1;
			int end = FindClause(i);
			query.DataObject = ParseDataObject(ref i, end);

			query.Filter = null;
			query.Groups.Clear();
			query.Sorts.Clear();
			while (i < _tokens.Count)
			{
				if (Word(i, "WHERE"))
				{
					end = FindClause(i + 1);
					query.Filter = new Filter(ParseExpression(i + 1, end));
				}
				else if (Word(i, "GROUP") && Word(i + 1, "BY"))
				{
					end = FindClause(i + 2);
					foreach (Range item in Split(i + 2, end))
						query.Groups.Add(new Group(new Property(ParseExpression(item.Start, item.End))));
				}
				else if (Word(i, "ORDER") && Word(i + 1, "BY"))
				{
					end = FindClause(i + 2);
					foreach (Range item in Split(i + 2, end))
						query.Sorts.Add(ParseSort(item));
				}
				else
				{
					throw Error(i, "WHERE, GROUP BY or ORDER BY");
				}
				i = end;
			}
		}

		/// <summary>
		/// Sets the query's data object from the text of a FROM clause (without the word FROM).
		/// </summary>
		public void ParseJoins(IQuery query, string expression)
		{
			Start(expression);
			int i = 0;
			IDataObject dataObject = ParseDataObject(ref i, _tokens.Count);
			if (i < _tokens.Count)
				throw Error(i, "a join");
			query.DataObject = dataObject;
		}

		private void Start(string expression)
		{
			if (expression == null)
				throw new ArgumentNullException("expression");
			_text = expression;
			_tokens = QueryTokenizer.Tokenize(expression);
		}

		#region Clauses

		private IProperty ParseProperty(Range item)
		{
			if (item.End - item.Start == 1 && _tokens[item.Start].IsSymbol("*"))
				return null;

			string alias = null;
			int end = item.End;
			if (end - item.Start >= 3 && Word(end - 2, "AS") && IsName(end - 1))
			{
				alias = _tokens[end - 1].Value;
				end -= 2;
			}
			return new Property(ParseExpression(item.Start, end), alias);
		}

		private ISort ParseSort(Range item)
		{
			int end = item.End;
			bool ascending = true;
			if (Word(end - 1, "DESC"))
			{
				ascending = false;
				--end;
			}
			else if (Word(end - 1, "ASC"))
			{
				--end;
			}
			return new Sort(new Property(ParseExpression(item.Start, end)), ascending);
		}

		private IExpression ParseExpression(int start, int end)
		{
			if (start >= end)
				throw Error(start, "an expression");
			return ExpressionLibrary.Parse(_text.Substring(_tokens[start].Start, _tokens[end - 1].End - _tokens[start].Start));
		}

		/// <summary>
		/// Where the clause starting at <paramref name="start"/> ends: at the next WHERE, GROUP BY
		/// or ORDER BY outside brackets, or at the end.
		/// </summary>
		private int FindClause(int start)
		{
			for (int i = start; i < _tokens.Count; ++i)
			{
				if (_tokens[i].Depth == 0 && (Word(i, "WHERE") || ((Word(i, "GROUP") || Word(i, "ORDER")) && Word(i + 1, "BY"))))
					return i;
			}
			return _tokens.Count;
		}

		private int FindWord(int start, int end, string word)
		{
			for (int i = start; i < end; ++i)
			{
				if (_tokens[i].Depth == 0 && Word(i, word))
					return i;
			}
			return -1;
		}

		/// <summary>
		/// The comma-separated items between start and end, outside brackets.
		/// </summary>
		private IEnumerable<Range> Split(int start, int end)
		{
			int depth = (start < end) ? _tokens[start].Depth : 0;
			int itemStart = start;
			for (int i = start; i <= end; ++i)
			{
				if (i == end || (_tokens[i].Depth == depth && _tokens[i].IsSymbol(",")))
				{
					if (i == itemStart)
						throw Error(i, "an expression");
					yield return new Range(itemStart, i);
					itemStart = i + 1;
				}
			}
		}

		#endregion

		#region Data objects

		private IDataObject ParseDataObject(ref int i, int end)
		{
			int depth = (i < end) ? _tokens[i].Depth : 0;
			IDataObject left = ParseTableReference(ref i, end);
			while (i < end)
			{
				JoinType joinType;
				if (!ReadJoinType(ref i, end, out joinType))
					throw Error(i, "a join");
				JoinType conditionalJoinType = joinType;
				if (i < end && _tokens[i].IsSymbol("/"))
				{
					++i;
					if (!ReadJoinType(ref i, end, out conditionalJoinType))
						throw Error(i, "a join");
				}

				IDataObject right = ParseTableReference(ref i, end);
				Join join = new Join(left, right, joinType);
				join.ConditionalJoinType = conditionalJoinType;

				if (i < end && Word(i, "ON"))
				{
					int conditionEnd = ++i;
					JoinType unused;
					int next;
					while (conditionEnd < end && !(_tokens[conditionEnd].Depth == depth && ReadJoinType(conditionEnd, end, out unused, out next)))
						++conditionEnd;
					AddJoinKeys(join, ParseExpression(i, conditionEnd));
					i = conditionEnd;
				}
				left = join;
			}
			return left;
		}

		private IDataObject ParseTableReference(ref int i, int end)
		{
			if (i >= end)
				throw Error(i, "a table");

			if (_tokens[i].IsSymbol("("))
			{
				int close = i + 1;
				while (close < end && !(_tokens[close].IsSymbol(")") && _tokens[close].Depth == _tokens[i].Depth))
					++close;
				int inner = i + 1;
				IDataObject dataObject = ParseDataObject(ref inner, close);
				i = close + 1;
				return dataObject;
			}

			if (!IsName(i))
				throw Error(i, "a table");
			List<string> parts = new List<string> { _tokens[i++].Value };
			while (i + 1 < end && _tokens[i].IsSymbol(".") && IsName(i + 1))
			{
				parts.Add(_tokens[i + 1].Value);
				i += 2;
			}

			Table table = new Table();
			table.Name = parts[parts.Count - 1];
			if (parts.Count > 1)
				table.Schema = string.Join(".", parts.GetRange(0, parts.Count - 1));

			if (i + 1 < end && Word(i, "AS") && IsName(i + 1))
			{
				table.Alias = _tokens[i + 1].Value;
				i += 2;
			}
			else if (i < end && IsName(i) && !IsReserved(i))
			{
				table.Alias = _tokens[i].Value;
				++i;
			}
			return table;
		}

		private bool ReadJoinType(ref int i, int end, out JoinType joinType)
		{
			int next;
			if (!ReadJoinType(i, end, out joinType, out next))
				return false;
			i = next;
			return true;
		}

		/// <summary>
		/// Reads INNER JOIN, LEFT [OUTER] JOIN, RIGHT [OUTER] JOIN, CROSS JOIN, STATIC JOIN or JOIN.
		/// </summary>
		private bool ReadJoinType(int i, int end, out JoinType joinType, out int next)
		{
			joinType = JoinType.Inner;
			next = i;
			if (i >= end)
				return false;
			if (Word(i, "INNER"))
			{
				++i;
			}
			else if (Word(i, "LEFT") || Word(i, "RIGHT"))
			{
				joinType = Word(i, "LEFT") ? JoinType.Left : JoinType.Right;
				++i;
				if (i < end && Word(i, "OUTER"))
					++i;
			}
			else if (Word(i, "CROSS") || Word(i, "STATIC"))
			{
				joinType = JoinType.Or;
				++i;
			}
			if (i >= end || !Word(i, "JOIN"))
				return false;
			next = i + 1;
			return true;
		}

		private static void AddJoinKeys(IJoin join, IExpression condition)
		{
			while (condition is IParenthesesExpression)
				condition = condition.Children[0];

			if (condition is IAndExpression)
			{
				AddJoinKeys(join, ((IAndExpression)condition).Lhs);
				AddJoinKeys(join, ((IAndExpression)condition).Rhs);
				return;
			}

			JoinOperator joinOperator;
			if (condition is LessThanOrEqualExpression)
				joinOperator = JoinOperator.LessThanOrEquals;
			else if (condition is GreaterThanOrEqualExpression)
				joinOperator = JoinOperator.GreaterThanOrEquals;
			else if (condition is NotEqualsExpression)
				joinOperator = JoinOperator.NotEquals;
			else if (condition is IEqualityExpression)
				joinOperator = JoinOperator.Equals;
			else if (condition is ILessThanExpression)
				joinOperator = JoinOperator.LessThan;
			else if (condition is IGreaterThanExpression)
				joinOperator = JoinOperator.GreaterThan;
			else
				throw new ExpressionSyntaxException(string.Format("'{0}' is not a join condition.", condition));

			IBinaryOperatorExpression comparison = (IBinaryOperatorExpression)condition;
			join.JoinKeys.Add(new JoinKey(joinOperator, comparison.Lhs, comparison.Rhs));
		}

		#endregion

		#region Tokens

		private bool Word(int i, string word)
		{
			return i >= 0 && i < _tokens.Count && _tokens[i].IsWord(word);
		}

		private bool IsName(int i)
		{
			return i < _tokens.Count && (_tokens[i].Kind == QueryTokenKind.Word || _tokens[i].Kind == QueryTokenKind.Name);
		}

		private bool IsReserved(int i)
		{
			return _tokens[i].Kind == QueryTokenKind.Word && Array.Exists(ReservedWords, w => _tokens[i].IsWord(w));
		}

		private Exception Error(int i, string expected)
		{
			string found = (i < _tokens.Count) ? string.Format("'{0}' at {1}", _tokens[i].Text, _tokens[i].Start) : "the end";
			return new ExpressionSyntaxException(string.Format("Expected {0} but found {1} in query '{2}'.", expected, found, _text));
		}

		private struct Range
		{
			public readonly int Start;
			public readonly int End;

			public Range(int start, int end)
			{
				Start = start;
				End = end;
			}
		}

		#endregion
	}
}
