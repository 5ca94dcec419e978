/*
 * Holds a constant value with its source span. Type checking and evaluation both return that value
 * without using the environment. ToString gives the written text where it was kept, else rebuilds
 * literal text from the value. NumericLiteralExpression parses its text once, at construction.
 */
using System;
using System.Globalization;

namespace Sage.Expressions
{
    /// <summary>
    /// A constant: number, text, date, true, false or null.
    /// </summary>
    public class LiteralExpression : Expression, ILiteralExpression
    {
        private readonly string _text;

        public LiteralExpression(object value, int startLine = 0, int startColumn = 0, int endLine = 0, int endColumn = 0)
            : this(value, null, startLine, startColumn, endLine, endColumn)
        {
        }

        /// <param name="text">The literal as written, or null to write it from the value.</param>
        internal LiteralExpression(object value, string text, int startLine, int startColumn, int endLine, int endColumn)
            : base(null, startLine, startColumn, endLine, endColumn)
        {
            Value = value;
            _text = text;
        }

        public object Value { get; private set; }

        public Type ValueType
        {
            // A null value checks as typeof(object), the run-time-only type, so
            // OperatorExpression.CheckTypes skips the operand check for any operator over it.
            get { return Value == null ? typeof(object) : Value.GetType(); }
        }

        internal override bool IsConstant
        {
            // Lets OperatorExpression.IsConstant count an operator whose operands are all literals
            // as constant.
            get { return true; }
        }

        public override Type CheckTypes(ExpressionEnvironment environment)
        {
            return ValueType;
        }

        public override object Evaluate(ExpressionEnvironment environment)
        {
            return Value;
        }

        public override string ToString()
        {
            // Keeping the written text preserves its form: "1.50" prints as written, while the
            // rebuilt text of 1.5 is "1.5".
            return _text ?? ExpressionLibrary.GetLiteralExpression(Value);
        }
    }

    /// <summary>
    /// A number as written: a whole number is a long, one with a decimal point a double.
    /// </summary>
    public class NumericLiteralExpression : LiteralExpression
    {
        public NumericLiteralExpression(string text, int startLine = 0, int startColumn = 0, int endLine = 0, int endColumn = 0)
            : base(Parse(text), text, startLine, startColumn, endLine, endColumn)
        {
        }

        private static object Parse(string text)
        {
            long whole;
            // A whole number too large for long, such as 9223372036854775808, fails here and
            // becomes a double. So does "1e3", since Integer rejects exponents and Float gives
            // 1000.
            if (long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out whole))
                return whole;
            double real;
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out real))
                return real;
            throw new ExpressionSyntaxException(string.Format("'{0}' is not a number", text));
        }
    }
}
