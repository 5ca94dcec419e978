/*
 * Holds the tree nodes for a field reference and for brackets. A field node looks its field up in
 * the environment on every check, read and write, using the name with all brackets removed. A
 * parentheses node passes typing, evaluation and constness through to its single operand.
 */
using System;

namespace Sage.Expressions
{
    /// <summary>
    /// Something an assignment can store a value into.
    /// </summary>
    internal interface IAssignable
    {
        /// <summary>
        /// Returns the value as stored, after conversion.
        /// </summary>
        object Assign(ExpressionEnvironment environment, object value);
    }

    /// <summary>
    /// A field of the environment, named as written: <c>Name</c>, <c>[My Name]</c> or a dotted
    /// <c>[My Table].Name</c>.
    /// </summary>
    public class FieldExpression : Expression, IFieldExpression, IAssignable
    {
        private readonly string _text;

        public FieldExpression(string text, int startLine = 0, int startColumn = 0, int endLine = 0, int endColumn = 0)
            : base(null, startLine, startColumn, endLine, endColumn)
        {
            _text = text;
            // "[My Table].Name" becomes "My Table.Name", which is then matched against field names
            // ignoring case.
            FieldName = text.Replace("[", string.Empty).Replace("]", string.Empty);
        }

        public string FieldName { get; private set; }

        private ExpressionField Find(ExpressionEnvironment environment)
        {
            // With no environment the lookup fails, so Evaluate() without an environment throws
            // here.
            ExpressionField field = (environment == null) ? null : environment.Fields.Find(FieldName);
            if (field == null)
                throw new ExpressionUndefinedException(string.Format("Field '{0}' is not defined{1}", FieldName, Where));
            return field;
        }

        public override Type CheckTypes(ExpressionEnvironment environment)
        {
            // Without an environment the type is known only at run time, so object is reported.
            return (environment == null) ? typeof(object) : Find(environment).Type;
        }

        public override object Evaluate(ExpressionEnvironment environment)
        {
            return Find(environment).Value;
        }

        internal void CheckWritable(ExpressionEnvironment environment)
        {
            // With no environment nothing is checked here, and Assign then fails in Find.
            if (environment != null && Find(environment).ReadOnly)
                throw new ExpressionTypeException(string.Format("Field '{0}' is read-only{1}", FieldName, Where));
        }

        object IAssignable.Assign(ExpressionEnvironment environment, object value)
        {
            CheckWritable(environment);
            ExpressionField field = Find(environment);
            // Conversion comes first because the Value setter takes only exact instances: an int 5
            // for a double field is stored as 5.0, and text that cannot be converted throws
            // ExpressionTypeException.
            field.Value = Conversion.To(value, field.Type);
            return field.Value;
        }

        public override string ToString()
        {
            return _text;
        }
    }

    /// <summary>
    /// An expression in brackets.
    /// </summary>
    public class ParenthesesExpression : Expression, IParenthesesExpression
    {
        public ParenthesesExpression(IExpression inner, int startLine = 0, int startColumn = 0, int endLine = 0, int endColumn = 0)
            : base(new[] { inner }, startLine, startColumn, endLine, endColumn)
        {
        }

        internal override bool IsConstant
        {
            // Only an Expression that reports itself constant counts; any other IExpression
            // operand makes the brackets non-constant.
            get { return Children[0] is Expression && ((Expression)Children[0]).IsConstant; }
        }

        public override Type CheckTypes(ExpressionEnvironment environment)
        {
            return Children[0].CheckTypes(environment);
        }

        public override object Evaluate(ExpressionEnvironment environment)
        {
            return Children[0].Evaluate(environment);
        }

        public override string ToString()
        {
            return "(" + Children[0] + ")";
        }
    }
}
