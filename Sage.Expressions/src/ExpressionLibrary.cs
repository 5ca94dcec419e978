using System;
using System.Globalization;

namespace Sage.Expressions
{
    /// <summary>
    /// Entry point of the expression language: parses expression text into expression trees.
    /// </summary>
    public static class ExpressionLibrary
    {
        public static IExpression Parse(string expression)
        {
            return Parse(expression, null);
        }

        /// <summary>
        /// Parses the text. With an environment, the tree is also checked against it, so unknown
        /// names and mismatched types are reported here rather than on evaluation.
        /// </summary>
        public static IExpression Parse(string expression, ExpressionEnvironment environment)
        {
            if (expression == null)
                throw new ArgumentNullException("expression");
            IExpression result = new Parser(expression).ParseSingle();
            if (environment != null)
                result.CheckTypes(environment);
            return result;
        }

        /// <summary>
        /// Parses a comma-separated list of expressions.
        /// </summary>
        public static IExpression[] ParseMultiple(string expressions, ExpressionEnvironment environment)
        {
            if (expressions == null)
                throw new ArgumentNullException("expressions");
            IExpression[] result = new Parser(expressions).ParseMultiple();
            if (environment != null)
            {
                foreach (IExpression expression in result)
                    expression.CheckTypes(environment);
            }
            return result;
        }

        /// <summary>
        /// Writes a value as the text of a literal that parses back to it.
        /// </summary>
        public static string GetLiteralExpression(object value)
        {
            if (value == null)
                return "null";
            if (value is bool)
                return (bool)value ? "true" : "false";
            if (value is DateTime)
            {
                DateTime date = (DateTime)value;
                return "#" + date.ToString(date.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "#";
            }
            if (value is double || value is float)
            {
                string text = ((IFormattable)value).ToString("R", CultureInfo.InvariantCulture);
                return (text.IndexOfAny(new[] { '.', 'E' }) < 0) ? text + ".0" : text;
            }
            if (Conversion.IsNumeric(value.GetType()))
                return ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture);
            string escaped = value.ToString().Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\t", "\\t").Replace("\r", "\\r").Replace("\n", "\\n");
            return "\"" + escaped + "\"";
        }
    }
}
