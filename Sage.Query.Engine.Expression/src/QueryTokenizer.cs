using System.Collections.Generic;
using Sage.Expressions;

namespace Sage.Query.Engine.Expression
{
	internal enum QueryTokenKind
	{
		Word,
		/// <summary>
		/// A name in brackets: [My Table].
		/// </summary>
		Name,
		Text,
		Number,
		Symbol
	}

	internal class QueryToken
	{
		public QueryTokenKind Kind;
		public string Text;
		public int Start;
		public int End;
		/// <summary>
		/// How many brackets enclose the token.
		/// </summary>
		public int Depth;

		/// <summary>
		/// The name a word or bracketed name stands for.
		/// </summary>
		public string Value
		{
			get { return (Kind == QueryTokenKind.Name) ? Text.Substring(1, Text.Length - 2) : Text; }
		}

		public bool IsWord(string word)
		{
			return Kind == QueryTokenKind.Word && string.Equals(Text, word, System.StringComparison.OrdinalIgnoreCase);
		}

		public bool IsSymbol(string symbol)
		{
			return Kind == QueryTokenKind.Symbol && Text == symbol;
		}
	}

	/// <summary>
	/// Splits query text into words, bracketed names, texts, numbers and symbols, keeping where
	/// each stands, so that the parts holding expressions can be handed whole to the expression
	/// parser.
	/// </summary>
	internal static class QueryTokenizer
	{
		public static List<QueryToken> Tokenize(string text)
		{
			List<QueryToken> tokens = new List<QueryToken>();
			int depth = 0;
			int i = 0;
			while (i < text.Length)
			{
				char c = text[i];
				if (char.IsWhiteSpace(c))
				{
					++i;
					continue;
				}

				int start = i;
				QueryTokenKind kind;
				if (char.IsLetter(c) || c == '_' || c == '$')
				{
					while (i < text.Length && (char.IsLetterOrDigit(text[i]) || text[i] == '_' || text[i] == '$'))
						++i;
					kind = QueryTokenKind.Word;
				}
				else if (char.IsDigit(c))
				{
					while (i < text.Length && (char.IsLetterOrDigit(text[i]) || text[i] == '.'))
						++i;
					kind = QueryTokenKind.Number;
				}
				else if (c == '[')
				{
					i = Skip(text, i, ']');
					kind = QueryTokenKind.Name;
				}
				else if (c == '"' || c == '\'' || c == '#')
				{
					i = Skip(text, i, c);
					kind = QueryTokenKind.Text;
				}
				else
				{
					++i;
					kind = QueryTokenKind.Symbol;
				}

				QueryToken token = new QueryToken { Kind = kind, Text = text.Substring(start, i - start), Start = start, End = i };
				if (token.IsSymbol(")"))
					--depth;
				token.Depth = depth;
				if (token.IsSymbol("("))
					++depth;
				tokens.Add(token);
			}
			if (depth != 0)
				throw new ExpressionSyntaxException("The brackets of the query do not match.");
			return tokens;
		}

		/// <summary>
		/// The position after the closing character; a backslash in a text escapes the next
		/// character.
		/// </summary>
		private static int Skip(string text, int start, char close)
		{
			int i = start + 1;
			while (i < text.Length && text[i] != close)
			{
				if (text[i] == '\\' && close != ']')
					++i;
				++i;
			}
			if (i >= text.Length)
				throw new ExpressionSyntaxException(string.Format("'{0}' at {1} is not closed.", text[start], start));
			return i + 1;
		}
	}
}
