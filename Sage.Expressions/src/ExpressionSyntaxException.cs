using System;

namespace Sage.Expressions
{
    /// <summary>
    /// Thrown when the text of an expression does not follow the grammar.
    /// </summary>
    [Serializable]
    public class ExpressionSyntaxException : Exception
    {
        public ExpressionSyntaxException(string message)
            : base(message)
        {
        }
    }
}
