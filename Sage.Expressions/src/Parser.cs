/*
 * A recursive-descent parser over the token list from Tokenizer, with one method per precedence
 * level. Each level calls the next tighter one for its operands, and the cursor _index is the only
 * state, advanced by Accept. Left-associative levels loop, while := and ^ recurse into themselves
 * so that they associate from the right. Every node gets its source span through Node, which runs
 * after the construct is consumed and takes the end from the last consumed token. ParseSingle and
 * ParseMultiple are the entry points, and both require the End token afterwards.
 */
using System.Collections.Generic;
using System.Linq;

namespace Sage.Expressions
{
    /// <summary>
    /// Builds the expression tree from tokens. From the loosest binding to the tightest:
    /// statements separated by ; (or ,), := (from the right), ? :, or/||, and/&amp;&amp;, not/!,
    /// the comparisons (= == != &lt;&gt; &lt; &gt; &lt;= &gt;= [NOT] IN (...) [NOT] LIKE), + -,
    /// * / %, unary -, ^ (from the right), member access ($ or ->), and the primaries: literals,
    /// names, function calls, ( ), if ... then ... [else ...], switch ... case ...: [default:],
    /// begin ... end and { ... }.
    /// </summary>
    internal class Parser
    {
        private readonly List<Token> _tokens;
        /// <summary>
        /// Index of the current token; it only moves forward.
        /// </summary>
        private int _index;

        public Parser(string text)
        {
            _tokens = Tokenizer.Tokenize(text);
        }

        private Token Current
        {
            get { return _tokens[_index]; }
        }

        private Token Previous
        {
            get { return _tokens[_index - 1]; }
        }

        private Token Next
        {
            // Clamped to the last token, so looking ahead from the final token reads that token
            // again instead of running off the list.
            get { return _tokens[System.Math.Min(_index + 1, _tokens.Count - 1)]; }
        }

        /// <summary>
        /// Parses the whole text as one expression (a list of statements makes a compound).
        /// </summary>
        public IExpression ParseSingle()
        {
            // Commas count as statement separators here, so a, b parses as one compound of two
            // statements.
            IExpression result = Statements(true);
            ExpectEnd();
            return result;
        }

        /// <summary>
        /// Parses the text as expressions separated by commas.
        /// </summary>
        public IExpression[] ParseMultiple()
        {
            List<IExpression> result = new List<IExpression>();
            do
            {
                // Commas are not separators inside a statement list here: for a; b, c the first
                // item is the compound a; b and the second is c.
                result.Add(Statements(false));
            }
            while (Accept(","));
            ExpectEnd();
            return result.ToArray();
        }

        private ExpressionSyntaxException Unexpected()
        {
            return new ExpressionSyntaxException(string.Format("Unexpected {0} at line {1}, column {2}", Current, Current.Line, Current.Column));
        }

        private bool Accept(string text)
        {
            if (!Current.Is(text))
                return false;
            _index++;
            return true;
        }

        private Token AcceptAny(params string[] texts)
        {
            // Tries the texts in order, stops at the first match, and returns the consumed token.
            return texts.Any(Accept) ? Previous : null;
        }

        private void Expect(string text)
        {
            if (!Accept(text))
                throw new ExpressionSyntaxException(string.Format("'{0}' expected instead of {1} at line {2}, column {3}", text, Current, Current.Line, Current.Column));
        }

        private void ExpectEnd()
        {
            if (Current.Kind != TokenKind.End)
                throw Unexpected();
        }

        private T Node<T>(T node, Token start) where T : Expression
        {
            // Previous is the last token consumed, so the span ends where the construct's text
            // ends.
            node.SetSpan(start.Line, start.Column, Previous.EndLine, Previous.EndColumn);
            return node;
        }

        private T Node<T>(T node, IExpression start) where T : Expression
        {
            Expression first = (Expression)start;
            node.SetSpan(first.StartLine, first.StartColumn, Previous.EndLine, Previous.EndColumn);
            return node;
        }

        private IExpression Statements(bool commas)
        {
            Token start = Current;
            List<IExpression> statements = StatementList(commas);
            if (statements.Count == 0)
                throw Unexpected();
            // A lone statement is returned unwrapped. A compound built here has null delimiters,
            // unlike one built by Block.
            return (statements.Count == 1) ? statements[0] : Node(new CompoundExpression(statements, null, null), start);
        }

        /// <summary>
        /// Statements separated by ; (and by , where <paramref name="commas"/>); a separator may
        /// end the list.
        /// </summary>
        private List<IExpression> StatementList(bool commas)
        {
            List<IExpression> statements = new List<IExpression>();
            // A ',' at the start of a statement ends the list. With commas off, this lets
            // ParseMultiple take the comma, as in a;, b.
            while (Current.Kind != TokenKind.End && !Current.Is("end") && !Current.Is("}") && !Current.Is(","))
            {
                statements.Add(ParseExpression());
                // Without a separator the list ends, so a; b; gives two statements and the
                // trailing ; is consumed.
                if (!Accept(";") && !(commas && Accept(",")))
                    break;
            }
            return statements;
        }

        private IExpression ParseExpression()
        {
            IExpression lhs = ParseTrinary();
            if (!Accept(":="))
                return lhs;
            // The right operand recurses into ParseExpression, so a := b := 1 assigns 1 to b and
            // then that result to a.
            return Node(new AssignmentExpression(lhs, ParseExpression()), lhs);
        }

        private IExpression ParseTrinary()
        {
            IExpression condition = ParseOr();
            if (!Accept("?"))
                return condition;
            // Both branches are parsed by ParseTrinary, so a ? b : c ? d : e groups as a ? b : (c
            // ? d : e).
            IExpression whenTrue = ParseTrinary();
            Expect(":");
            return Node(new TrinaryExpression(condition, whenTrue, ParseTrinary()), condition);
        }

        private IExpression ParseOr()
        {
            IExpression lhs = ParseAnd();
            Token op;
            while ((op = AcceptAny("or", "||")) != null)
                lhs = Node(new OrExpression(lhs, ParseAnd()) { Operator = op.Text }, lhs);
            return lhs;
        }

        private IExpression ParseAnd()
        {
            IExpression lhs = ParseNot();
            Token op;
            while ((op = AcceptAny("and", "&&")) != null)
                lhs = Node(new AndExpression(lhs, ParseNot()) { Operator = op.Text }, lhs);
            return lhs;
        }

        private IExpression ParseNot()
        {
            Token op = AcceptAny("not", "!");
            if (op == null)
                return ParseComparison();
            // Recursion allows not not x, and because the operand is a whole comparison, not a = b
            // means not (a = b).
            return Node(new NotExpression(ParseNot()) { Operator = op.Text }, op);
        }

        private IExpression ParseComparison()
        {
            IExpression lhs = ParseAdditive();
            // Two-token lookahead: not is taken as part of NOT IN or NOT LIKE only when one of
            // those words follows; otherwise it is left unconsumed.
            bool not = Current.Is("not") && (Next.Is("in") || Next.Is("like"));
            if (not)
                _index++;
            if (Accept("in"))
            {
                Expect("(");
                List<IExpression> items = new List<IExpression>();
                do
                {
                    items.Add(ParseExpression());
                }
                while (Accept(","));
                Expect(")");
                return Node(new InExpression(lhs, items.ToArray(), not), lhs);
            }
            if (Accept("like"))
                return Node(new LikeExpression(lhs, ParseAdditive(), not), lhs);
            // Only one comparison operator is parsed at this level, so comparisons do not chain.
            Token op = AcceptAny("=", "==", "!=", "<>", "<=", ">=", "<", ">");
            if (op == null)
                return lhs;
            IExpression rhs = ParseAdditive();
            BinaryOperatorExpression node;
            switch (op.Text)
            {
                case "=":
                case "==":
                    node = new EqualsExpression(lhs, rhs);
                    break;
                case "!=":
                case "<>":
                    node = new NotEqualsExpression(lhs, rhs);
                    break;
                case "<=":
                    node = new LessThanOrEqualExpression(lhs, rhs);
                    break;
                case ">=":
                    node = new GreaterThanOrEqualExpression(lhs, rhs);
                    break;
                case "<":
                    node = new LessThanExpression(lhs, rhs);
                    break;
                // Only > can reach here, since AcceptAny returned one of the listed texts.
                default:
                    node = new GreaterThanExpression(lhs, rhs);
                    break;
            }
            node.Operator = op.Text;
            return Node(node, lhs);
        }

        private IExpression ParseAdditive()
        {
            IExpression lhs = ParseMultiplicative();
            Token op;
            while ((op = AcceptAny("+", "-")) != null)
            {
                IExpression rhs = ParseMultiplicative();
                // The loop associates to the left: 8 - 3 - 2 is (8 - 3) - 2, giving 3.
                lhs = Node((op.Text == "+") ? (Expression)new PlusExpression(lhs, rhs) : new MinusExpression(lhs, rhs), lhs);
            }
            return lhs;
        }

        private IExpression ParseMultiplicative()
        {
            IExpression lhs = ParseUnary();
            Token op;
            while ((op = AcceptAny("*", "/", "%")) != null)
            {
                IExpression rhs = ParseUnary();
                if (op.Text == "*")
                    lhs = Node(new MultiplyExpression(lhs, rhs), lhs);
                else if (op.Text == "/")
                    lhs = Node(new DivideExpression(lhs, rhs), lhs);
                else
                    lhs = Node(new ModulusExpression(lhs, rhs), lhs);
            }
            return lhs;
        }

        private IExpression ParseUnary()
        {
            // Captured before Accept so that a negation's span starts at the minus sign.
            Token op = Current;
            if (Accept("-"))
                return Node(new NegationExpression(ParseUnary()), op);
            IExpression lhs = ParsePostfix();
            if (!Accept("^"))
                return lhs;
            // The exponent is parsed by ParseUnary, so ^ associates from the right: 2^3^2 is
            // 2^(3^2) = 512, and 2^-1 is accepted.
            return Node(new PowerExpression(lhs, ParseUnary()), lhs);
        }

        private IExpression ParsePostfix()
        {
            IExpression target = ParsePrimary();
            Token separator;
            while ((separator = AcceptAny("$", "->")) != null)
            {
                Token name = Current;
                // Member names must be single Name tokens; texts containing '.' or '[' are
                // rejected.
                if (name.Kind != TokenKind.Name || name.Text.IndexOfAny(new[] { '.', '[' }) >= 0)
                    throw Unexpected();
                _index++;
                // A following ( makes this a call; otherwise the arguments stay null and the node
                // is a property or field access.
                IExpression[] arguments = Current.Is("(") ? ParseArguments() : null;
                target = Node(new MemberExpression(target, name.Text, arguments, separator.Text), target);
            }
            return target;
        }

        private IExpression[] ParseArguments()
        {
            Expect("(");
            List<IExpression> arguments = new List<IExpression>();
            // Empty parentheses give an empty array, which MemberExpression treats as a call
            // rather than as null.
            if (Accept(")"))
                return arguments.ToArray();
            do
            {
                arguments.Add(ParseExpression());
            }
            while (Accept(","));
            Expect(")");
            return arguments.ToArray();
        }

        private IExpression ParsePrimary()
        {
            Token token = Current;
            switch (token.Kind)
            {
                case TokenKind.Number:
                    _index++;
                    return Node(new NumericLiteralExpression(token.Text), token);
                case TokenKind.String:
                case TokenKind.Date:
                    _index++;
                    // The token's Value carries the parsed string or date, and its text is kept as
                    // well; the zero span is overwritten by Node.
                    return Node(new LiteralExpression(token.Value, token.Text, 0, 0, 0, 0), token);
                case TokenKind.Name:
                    _index++;
                    // A name directly followed by ( is a function call; otherwise it is a field
                    // reference.
                    if (Current.Is("("))
                        return Node(new FunctionExpression(token.Text, ParseArguments()), token);
                    return Node(new FieldExpression(token.Text), token);
            }
            if (Accept("true") || Accept("false"))
                return Node(new LiteralExpression(token.Is("true"), token.Text, 0, 0, 0, 0), token);
            if (Accept("null"))
                return Node(new LiteralExpression(null, token.Text, 0, 0, 0, 0), token);
            if (Accept("("))
            {
                IExpression inner = ParseExpression();
                Expect(")");
                // Parentheses keep a node of their own rather than returning the inner expression.
                return Node(new ParenthesesExpression(inner), token);
            }
            if (Accept("if"))
            {
                IExpression condition = ParseExpression();
                Expect("then");
                IExpression then = ParseExpression();
                // Without else, the third operand is null.
                return Node(new IfExpression(condition, then, Accept("else") ? ParseExpression() : null), token);
            }
            if (Accept("switch"))
                return ParseSwitch(token);
            if (Accept("begin"))
                return Block(token, "end");
            if (Accept("{"))
                return Block(token, "}");
            throw Unexpected();
        }

        private IExpression ParseSwitch(Token start)
        {
            IExpression value = ParseExpression();
            List<KeyValuePair<IExpression, IExpression>> cases = new List<KeyValuePair<IExpression, IExpression>>();
            IExpression otherwise = null;
            while (Current.Is("case") || Current.Is("default"))
            {
                // Any case after a default is an error, which keeps default last.
                if (otherwise != null)
                    throw new ExpressionSyntaxException(string.Format("'default' must be the last case of a switch, at line {0}, column {1}", Current.Line, Current.Column));
                if (Accept("default"))
                {
                    Expect(":");
                    otherwise = ParseExpression();
                }
                else
                {
                    // Skips the case keyword. The match value is parsed by ParseTrinary, so it
                    // cannot be an assignment.
                    _index++;
                    IExpression match = ParseTrinary();
                    Expect(":");
                    cases.Add(new KeyValuePair<IExpression, IExpression>(match, ParseExpression()));
                }
            }
            // A switch needs at least one case or a default.
            if (cases.Count == 0 && otherwise == null)
                throw Unexpected();
            return Node(new SwitchExpression(value, cases, otherwise), start);
        }

        private IExpression Block(Token start, string close)
        {
            // Unlike Statements, this allows an empty block such as begin end or {}, and both ;
            // and , separate its statements.
            List<IExpression> statements = StatementList(true);
            Expect(close);
            // Passes the opening token's text and Previous, which is the closing token just
            // consumed.
            return Node(new CompoundExpression(statements, start.Text, Previous.Text), start);
        }
    }
}
