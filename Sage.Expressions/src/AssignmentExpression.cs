using System;

namespace Sage.Expressions
{
    /// <summary>
    /// target := value, where the target is a field or a member of an object. The value is
    /// converted to the target's type (numbers between number types, text to an enum member);
    /// the assignment gives the stored value, so assignments chain from the right.
    /// </summary>
    public class AssignmentExpression : BinaryOperatorExpression, IAssignmentExpression
    {
        public AssignmentExpression(IExpression lhs, IExpression rhs, int startLine = 0, int startColumn = 0, int endLine = 0, int endColumn = 0)
            : base(":=", lhs, rhs, startLine, startColumn, endLine, endColumn)
        {
            if (!(lhs is IAssignable))
                throw new ExpressionSyntaxException(string.Format("Cannot assign to '{0}'{1}", lhs, Where));
        }

        public override Type CheckTypes(ExpressionEnvironment environment)
        {
            Type target = Lhs.CheckTypes(environment);
            if (Lhs is FieldExpression)
                ((FieldExpression)Lhs).CheckWritable(environment);
            Type value = Rhs.CheckTypes(environment);
            if (target != typeof(object) && Conversion.Cost(value, target, true) < 0)
                throw TypeError(new[] { target, value });
            return target;
        }

        public override object Evaluate(ExpressionEnvironment environment)
        {
            return ((IAssignable)Lhs).Assign(environment, Rhs.Evaluate(environment));
        }
    }
}
