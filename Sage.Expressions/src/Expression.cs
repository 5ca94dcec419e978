using System;
using System.Collections.Generic;
using System.Linq;

namespace Sage.Expressions
{
    /// <summary>
    /// Base of every expression node: its operands and the place in the source text it came from.
    /// </summary>
    public abstract class Expression : IExpression
    {
        private readonly List<IExpression> _children;

        protected Expression(IEnumerable<IExpression> children, int startLine, int startColumn, int endLine, int endColumn)
        {
            _children = new List<IExpression>(children ?? Enumerable.Empty<IExpression>());
            SetSpan(startLine, startColumn, endLine, endColumn);
        }

        public IList<IExpression> Children
        {
            get { return _children; }
        }

        public int StartLine { get; private set; }

        public int StartColumn { get; private set; }

        public int EndLine { get; private set; }

        public int EndColumn { get; private set; }

        /// <summary>
        /// True where the value can never change: literals and what is built from them alone.
        /// </summary>
        internal virtual bool IsConstant
        {
            get { return false; }
        }

        public object Evaluate()
        {
            return Evaluate(null);
        }

        public abstract object Evaluate(ExpressionEnvironment environment);

        public abstract Type CheckTypes(ExpressionEnvironment environment);

        public virtual void Reset()
        {
            foreach (IExpression child in _children)
                child.Reset();
        }

        internal void SetSpan(int startLine, int startColumn, int endLine, int endColumn)
        {
            StartLine = startLine;
            StartColumn = startColumn;
            EndLine = endLine;
            EndColumn = endColumn;
        }

        /// <summary>
        /// Where the node stands in the source, for error messages.
        /// </summary>
        protected string Where
        {
            get { return StartLine > 0 ? string.Format(" at line {0}, column {1}", StartLine, StartColumn) : string.Empty; }
        }

        protected static bool IsTrue(object value)
        {
            return value is bool && (bool)value;
        }

        /// <summary>
        /// Checks that a condition is boolean (or known only at run time).
        /// </summary>
        protected static void CheckCondition(IExpression condition, ExpressionEnvironment environment)
        {
            Type type = condition.CheckTypes(environment);
            if (type != typeof(bool) && type != typeof(object))
                throw new ExpressionTypeException(string.Format("Condition '{0}' is {1}, not Boolean", condition, type.Name));
        }
    }
}
