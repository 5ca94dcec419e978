using System;

namespace Sage.Expressions
{
    /// <summary>
    /// Thrown when an operator, function or assignment is used with values of types it does not
    /// accept, or when a read-only field is assigned.
    /// </summary>
    [Serializable]
    public class ExpressionTypeException : Exception
    {
        public ExpressionTypeException(string message)
            : base(message)
        {
        }
    }
}
