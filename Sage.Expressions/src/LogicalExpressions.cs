/*
 * Boolean operators for and, or and not. And and Or override Evaluate with the C# short-circuit
 * operators, so the right operand is evaluated only when the left one does not settle the result.
 * Their PrimitiveOperator overloads are found by OperatorExpression.Resolve, so they decide the
 * checked result type when the operand types are known. Not keeps the base evaluation, where a
 * null operand yields null and a non-null one goes to the resolved PrimitiveOperator overload.
 */
namespace Sage.Expressions
{
    // "and"/"&&", "or"/"||" and "not"/"!". The right operand of and/or is evaluated only when it
    // decides the result; a null operand counts as false.

    public class AndExpression : BinaryOperatorExpression, IAndExpression
    {
        public AndExpression(IExpression lhs, IExpression rhs, int startLine = 0, int startColumn = 0, int endLine = 0, int endColumn = 0)
            : base("AND", lhs, rhs, startLine, startColumn, endLine, endColumn)
        {
        }

        public static bool PrimitiveOperator(bool lhs, bool rhs)
        {
            return lhs && rhs;
        }

        public override object Evaluate(ExpressionEnvironment environment)
        {
            // For example, false and f() returns false without calling f.
            return IsTrue(Lhs.Evaluate(environment)) && IsTrue(Rhs.Evaluate(environment));
        }
    }

    public class OrExpression : BinaryOperatorExpression
    {
        public OrExpression(IExpression lhs, IExpression rhs, int startLine = 0, int startColumn = 0, int endLine = 0, int endColumn = 0)
            : base("OR", lhs, rhs, startLine, startColumn, endLine, endColumn)
        {
        }

        public static bool PrimitiveOperator(bool lhs, bool rhs)
        {
            return lhs || rhs;
        }

        public override object Evaluate(ExpressionEnvironment environment)
        {
            // If the left operand is true, the right one is never evaluated.
            return IsTrue(Lhs.Evaluate(environment)) || IsTrue(Rhs.Evaluate(environment));
        }
    }

    public class NotExpression : UnaryOperatorExpression
    {
        public NotExpression(IExpression operand, int startLine = 0, int startColumn = 0, int endLine = 0, int endColumn = 0)
            : base("NOT", operand, startLine, startColumn, endLine, endColumn)
        {
        }

        public static bool PrimitiveOperator(bool operand)
        {
            return !operand;
        }
    }
}
