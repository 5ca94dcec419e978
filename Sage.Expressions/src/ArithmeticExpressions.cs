/*
 * Defines the arithmetic operators of the expression language as small classes over
 * BinaryOperatorExpression or UnaryOperatorExpression. Each constructor passes its operator symbol
 * and source span to the base. Where a class overrides OperatorMethodName, it gives the standard
 * .NET name of the matching user-defined operator method. The PrimitiveOperator overloads do the
 * work themselves for the built-in operand types. No class keeps any state of its own.
 */
using System;

namespace Sage.Expressions
{
    // Integer operands give long results and real ones double; other types (decimal, DateTime,
    // TimeSpan, ...) use their own operator methods.

    public class PlusExpression : BinaryOperatorExpression, IPlusExpression
    {
        /// <summary>
        /// The four position arguments default to 0, so a node built without them carries a zero
        /// source span.
        /// </summary>
        public PlusExpression(IExpression lhs, IExpression rhs, int startLine = 0, int startColumn = 0, int endLine = 0, int endColumn = 0)
            : base("+", lhs, rhs, startLine, startColumn, endLine, endColumn)
        {
        }

        protected override string OperatorMethodName
        {
            // op_Addition is the name C# gives a user-defined + operator, so types such as decimal
            // or DateTime add through their own operator.
            get { return "op_Addition"; }
        }

        public static long PrimitiveOperator(long lhs, long rhs)
        {
            // In C#'s default unchecked context the long sum wraps round past long.MaxValue.
            return lhs + rhs;
        }

        public static double PrimitiveOperator(double lhs, double rhs)
        {
            return lhs + rhs;
        }

        /// <summary>
        /// Concatenation treats a null operand as empty, so "a" + null gives "a". Only Plus has a
        /// text overload.
        /// </summary>
        public static string PrimitiveOperator(string lhs, string rhs)
        {
            return lhs + rhs;
        }
    }

    public class MinusExpression : BinaryOperatorExpression, IMinusExpression
    {
        public MinusExpression(IExpression lhs, IExpression rhs, int startLine = 0, int startColumn = 0, int endLine = 0, int endColumn = 0)
            : base("-", lhs, rhs, startLine, startColumn, endLine, endColumn)
        {
        }

        protected override string OperatorMethodName
        {
            get { return "op_Subtraction"; }
        }

        public static long PrimitiveOperator(long lhs, long rhs)
        {
            return lhs - rhs;
        }

        public static double PrimitiveOperator(double lhs, double rhs)
        {
            return lhs - rhs;
        }
    }

    public class MultiplyExpression : BinaryOperatorExpression, IMultiplyExpression
    {
        public MultiplyExpression(IExpression lhs, IExpression rhs, int startLine = 0, int startColumn = 0, int endLine = 0, int endColumn = 0)
            : base("*", lhs, rhs, startLine, startColumn, endLine, endColumn)
        {
        }

        protected override string OperatorMethodName
        {
            get { return "op_Multiply"; }
        }

        public static long PrimitiveOperator(long lhs, long rhs)
        {
            return lhs * rhs;
        }

        public static double PrimitiveOperator(double lhs, double rhs)
        {
            return lhs * rhs;
        }
    }

    public class DivideExpression : BinaryOperatorExpression, IDivideExpression
    {
        public DivideExpression(IExpression lhs, IExpression rhs, int startLine = 0, int startColumn = 0, int endLine = 0, int endColumn = 0)
            : base("/", lhs, rhs, startLine, startColumn, endLine, endColumn)
        {
        }

        protected override string OperatorMethodName
        {
            get { return "op_Division"; }
        }

        /// <summary>
        /// Whole-number division: the remainder is dropped.
        /// </summary>
        public static long PrimitiveOperator(long lhs, long rhs)
        {
            // Truncates toward zero: 7 / 2 gives 3 and -7 / 2 gives -3. A zero divisor throws
            // DivideByZeroException.
            return lhs / rhs;
        }

        public static double PrimitiveOperator(double lhs, double rhs)
        {
            // Real division by zero does not throw: 1.0 / 0 gives positive infinity and 0.0 / 0
            // gives NaN.
            return lhs / rhs;
        }
    }

    public class ModulusExpression : BinaryOperatorExpression, IModulusExpression
    {
        public ModulusExpression(IExpression lhs, IExpression rhs, int startLine = 0, int startColumn = 0, int endLine = 0, int endColumn = 0)
            : base("%", lhs, rhs, startLine, startColumn, endLine, endColumn)
        {
        }

        protected override string OperatorMethodName
        {
            get { return "op_Modulus"; }
        }

        public static long PrimitiveOperator(long lhs, long rhs)
        {
            // The remainder takes the sign of the left operand: -7 % 3 gives -1 and 7 % -3 gives
            // 1. A zero right operand throws DivideByZeroException.
            return lhs % rhs;
        }

        public static double PrimitiveOperator(double lhs, double rhs)
        {
            // The same sign rule holds for reals, and 5.5 % 2 gives 1.5; a zero right operand
            // gives NaN instead of throwing.
            return lhs % rhs;
        }
    }

    /// <summary>
    /// Raises to a power; always a double, and only for the built-in number types.
    /// </summary>
    public class PowerExpression : BinaryOperatorExpression, IPowerExpression
    {
        public PowerExpression(IExpression lhs, IExpression rhs, int startLine = 0, int startColumn = 0, int endLine = 0, int endColumn = 0)
            : base("^", lhs, rhs, startLine, startColumn, endLine, endColumn)
        {
        }

        public static double PrimitiveOperator(double lhs, double rhs)
        {
            // Math.Pow(2, 10) gives 1024. A negative base with a fractional exponent, such as -8
            // to the power 0.5, gives NaN rather than an error.
            return Math.Pow(lhs, rhs);
        }
    }

    public class NegationExpression : UnaryOperatorExpression, INegationExpression
    {
        public NegationExpression(IExpression operand, int startLine = 0, int startColumn = 0, int endLine = 0, int endColumn = 0)
            : base("-", operand, startLine, startColumn, endLine, endColumn)
        {
        }

        protected override string OperatorMethodName
        {
            get { return "op_UnaryNegation"; }
        }

        public static long PrimitiveOperator(long operand)
        {
            // In an unchecked context, negating long.MinValue leaves it unchanged, because its
            // positive counterpart is out of range.
            return -operand;
        }

        public static double PrimitiveOperator(double operand)
        {
            return -operand;
        }
    }
}
