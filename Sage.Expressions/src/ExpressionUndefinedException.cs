using System;

namespace Sage.Expressions
{
    /// <summary>
    /// Thrown when an expression names a field, function or member that is not defined.
    /// </summary>
    [Serializable]
    public class ExpressionUndefinedException : Exception
    {
        public ExpressionUndefinedException(string message)
            : base(message)
        {
        }
    }
}
