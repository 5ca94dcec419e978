/*
 * Turns expression text into a list of tokens in one left-to-right pass. Tokenize calls Next until
 * Next yields an End token. Next skips white space, counting lines as it goes, and records where
 * the token starts. It then picks a reader from the first character: a digit goes to ReadNumber, a
 * double quote to ReadString, '#' to ReadDate, and a letter, '_' or '[' to ReadName; anything else
 * is looked up in the symbol table. The readers only move the shared position and set the kind and
 * value, and Next then fills in the raw text and the end position. Errors carry the line and
 * column of the position reached when they are thrown.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Sage.Expressions
{
    /// <summary>
    /// End marks the token after the last character. Keyword is a one-part name, without brackets,
    /// whose text in any case is in the keyword list.
    /// </summary>
    internal enum TokenKind
    {
        End,
        Number,
        String,
        Date,
        Name,
        Keyword,
        Symbol
    }

    /// <summary>
    /// A piece of the source: its kind, its text as written, its value (for strings and dates)
    /// and where it stands (lines and columns from 1).
    /// </summary>
    internal class Token
    {
        public TokenKind Kind;
        public string Text;
        public object Value;
        public int Line;
        public int Column;
        public int EndLine;
        public int EndColumn;

        /// <summary>
        /// Whether the token is the given keyword (in any case) or symbol.
        /// </summary>
        public bool Is(string text)
        {
            // Symbols match case-sensitively and keywords in any case, so Is("AND") matches the
            // keyword written "and". A Name never matches, even when it is spelled like a keyword.
            return (Kind == TokenKind.Symbol && Text == text) || (Kind == TokenKind.Keyword && string.Equals(Text, text, StringComparison.OrdinalIgnoreCase));
        }

        public override string ToString()
        {
            return (Kind == TokenKind.End) ? "end of expression" : "'" + Text + "'";
        }
    }

    /// <summary>
    /// Splits expression text into tokens. Names are letters, digits, _ and # (not starting with
    /// a digit or #), or any text but dots in brackets; parts joined by dots make one name.
    /// Strings are in double quotes with \ escapes; dates stand between # signs.
    /// </summary>
    internal class Tokenizer
    {
        private static readonly string[] Keywords = { "and", "or", "not", "in", "like", "true", "false", "null", "if", "then", "else", "switch", "case", "default", "begin", "end" };

        /// <summary>
        /// Two-character symbols come before their one-character prefixes because Next takes the
        /// first entry that matches: the text "&lt;=5" gives "&lt;=" and not "&lt;".
        /// </summary>
        private static readonly string[] Symbols = { ":=", "->", "<=", ">=", "<>", "!=", "==", "&&", "||", "+", "-", "*", "/", "%", "^", "=", "<", ">", "!", "?", ":", ";", ",", "(", ")", "{", "}", "$" };

        private static readonly string[] DateFormats = { "yyyy-MM-dd", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-ddTHH:mm:ss", "dd-MM-yyyy", "dd-MM-yyyy HH:mm:ss", "dd/MM/yyyy", "dd/MM/yyyy HH:mm:ss" };

        private readonly string _text;
        private int _position;
        private int _line = 1;
        /// <summary>
        /// Index in the text of the first character of the current line; a column is the position
        /// minus this value plus 1.
        /// </summary>
        private int _lineStart;

        public Tokenizer(string text)
        {
            _text = text;
        }

        /// <summary>
        /// The list always ends with the End token, so empty or all-white-space text yields exactly
        /// one token, of kind End with empty text.
        /// </summary>
        public static List<Token> Tokenize(string text)
        {
            Tokenizer tokenizer = new Tokenizer(text);
            List<Token> tokens = new List<Token>();
            Token token;
            do
            {
                token = tokenizer.Next();
                tokens.Add(token);
            }
            while (token.Kind != TokenKind.End);
            return tokens;
        }

        private char Peek(int offset = 0)
        {
            // Past the end of the text this returns '\0', which matches no digit, letter, quote or
            // symbol test, so readers can look ahead without their own bounds check.
            return (_position + offset < _text.Length) ? _text[_position + offset] : '\0';
        }

        private ExpressionSyntaxException Error(string message)
        {
            // The column comes from the current position, so an error found inside a token points
            // to where reading stopped rather than to where the token began.
            return new ExpressionSyntaxException(string.Format("{0} at line {1}, column {2}", message, _line, _position - _lineStart + 1));
        }

        private static bool IsNameStart(char c)
        {
            return char.IsLetter(c) || c == '_';
        }

        private static bool IsNamePart(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_' || c == '#';
        }

        private Token Next()
        {
            // Only '\n' starts a new line, so "\r\n" counts once, and _lineStart moves to the
            // index just after it.
            while (_position < _text.Length && char.IsWhiteSpace(Peek()))
            {
                if (Peek() == '\n')
                {
                    _line++;
                    _lineStart = _position + 1;
                }
                _position++;
            }
            Token token = new Token { Line = _line, Column = _position - _lineStart + 1 };
            int start = _position;
            char c = Peek();
            if (_position >= _text.Length)
                token.Kind = TokenKind.End;
            else if (char.IsDigit(c))
                ReadNumber(token);
            else if (c == '"')
                ReadString(token);
            else if (c == '#')
                ReadDate(token);
            else if (IsNameStart(c) || c == '[')
                ReadName(token, start);
            else
            {
                token.Kind = TokenKind.Symbol;
                // CompareOrdinal fails when the text runs out before s does, so a lone '<' at the
                // end does not match "<=" but does match "<" further down the list.
                token.Text = Array.Find(Symbols, s => string.CompareOrdinal(_text, _position, s, 0, s.Length) == 0);
                if (token.Text == null)
                    throw Error(string.Format("Unexpected character '{0}'", c));
                _position += token.Text.Length;
            }
            // Only the symbol branch sets Text itself; every other kind gets the raw source slice.
            // A string's Text therefore keeps its quotes and escapes, while its Value holds the
            // decoded characters.
            if (token.Text == null)
                token.Text = _text.Substring(start, _position - start);
            token.EndLine = _line;
            // EndColumn is the column of the last character, not one past it: "abc" starting at
            // column 1 ends at column 3.
            token.EndColumn = _position - _lineStart;
            return token;
        }

        private void ReadNumber(Token token)
        {
            token.Kind = TokenKind.Number;
            while (char.IsDigit(Peek()))
                _position++;
            // A dot belongs to the number only when a digit follows it: "1.5" is one token, while
            // in "1.x" the number stops at "1" and the dot is left for the next token.
            if (Peek() == '.' && char.IsDigit(Peek(1)))
            {
                _position++;
                while (char.IsDigit(Peek()))
                    _position++;
            }
        }

        private void ReadString(Token token)
        {
            token.Kind = TokenKind.String;
            StringBuilder value = new StringBuilder();
            _position++;
            while (Peek() != '"')
            {
                if (_position >= _text.Length)
                    throw Error("Unterminated string");
                char c = _text[_position++];
                // Only \t, \r and \n are translated; any other escaped character, such as \" or
                // \\, is kept as itself, which is how a quote gets into a string.
                if (c == '\\' && _position < _text.Length)
                {
                    c = _text[_position++];
                    switch (c)
                    {
                        case 't': c = '\t'; break;
                        case 'r': c = '\r'; break;
                        case 'n': c = '\n'; break;
                    }
                }
                value.Append(c);
            }
            // Steps over the closing quote.
            _position++;
            token.Value = value.ToString();
        }

        private void ReadDate(Token token)
        {
            token.Kind = TokenKind.Date;
            // The date runs to the next '#', so it cannot contain a '#' itself; the text in
            // between is trimmed before parsing.
            int end = _text.IndexOf('#', _position + 1);
            if (end < 0)
                throw Error("Unterminated date");
            string text = _text.Substring(_position + 1, end - _position - 1).Trim();
            DateTime value;
            // The fixed formats are tried first with the invariant culture. Only when none fits is
            // the text parsed by the current culture's rules, so text outside those formats may
            // read differently under another culture.
            if (!DateTime.TryParseExact(text, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out value)
                && !DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out value))
                throw Error(string.Format("'{0}' is not a date", text));
            token.Value = value;
            _position = end + 1;
        }

        private void ReadName(Token token, int start)
        {
            token.Kind = TokenKind.Name;
            bool bracketed = false;
            do
            {
                // Skips the dot that joins two parts. On the first pass there is none, because
                // Next has already seen a letter, '_' or '['.
                if (Peek() == '.')
                    _position++;
                if (Peek() == '[')
                {
                    bracketed = true;
                    int end = _text.IndexOf(']', _position);
                    int dot = _text.IndexOf('.', _position);
                    if (end < 0)
                        throw Error("Unterminated [name]");
                    // A dot before the closing bracket is refused because dots are what split a
                    // name into parts.
                    if (dot >= 0 && dot < end)
                        throw Error("A [name] cannot hold '.'");
                    _position = end + 1;
                }
                else if (IsNameStart(Peek()))
                {
                    // After a first letter or '_', digits and '#' may follow.
                    while (IsNamePart(Peek()))
                        _position++;
                }
                else
                    throw Error("Name expected");
            }
            while (Peek() == '.');
            string text = _text.Substring(start, _position - start);
            // Only a plain one-part name can become a keyword: "AND" is the keyword and, but
            // "[and]" and "x.and" stay names.
            if (!bracketed && text.IndexOf('.') < 0 && Array.IndexOf(Keywords, text.ToLowerInvariant()) >= 0)
                token.Kind = TokenKind.Keyword;
        }
    }
}
