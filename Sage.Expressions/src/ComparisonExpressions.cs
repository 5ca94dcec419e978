/*
 * Implements the comparison operators, LIKE and IN for the expression language. The
 * ComparisonExpression base does all the type checking and comparing. Each operator subclass only
 * turns the ordering result into true or false through Accept, and IsEquality widens what = and <>
 * allow. The text-against-date overloads on =, <= and >= go through CompareText. LIKE builds a
 * regular expression from its pattern, and IN reuses a private EqualsExpression to test its value
 * against each item in turn.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Sage.Expressions
{
    /// <summary>
    /// Base of the comparisons. Numbers compare by value whatever their types, text compares
    /// with an enum by the enum's member names, other values through IComparable (or, for
    /// equality, Equals). Null equals only null and is neither less nor greater than anything.
    /// </summary>
    public abstract class ComparisonExpression : BinaryOperatorExpression
    {
        protected ComparisonExpression(string op, IExpression lhs, IExpression rhs, int startLine, int startColumn, int endLine, int endColumn)
            : base(op, lhs, rhs, startLine, startColumn, endLine, endColumn)
        {
        }

        /// <summary>
        /// Whether the operator holds for the given ordering of the operands (negative, zero or
        /// positive).
        /// </summary>
        protected abstract bool Accept(int comparison);

        protected virtual bool IsEquality
        {
            get { return false; }
        }

        /// <summary>
        /// Checking accepts any pair for = and &lt;&gt;, because Compare falls back to Equals for
        /// them. The ordering operators need one of these: enum and text, a static operator method
        /// found by Resolve, two number types, or an IComparable type related by assignment to the
        /// other. Anything else is a type error before evaluation.
        /// </summary>
        protected override Type CheckOperands(Type[] types)
        {
            Type l = types[0], r = types[1];
            bool valid = IsEquality || (l.IsEnum && r == typeof(string)) || (r.IsEnum && l == typeof(string))
                || Resolve(types) != null || (Conversion.IsNumeric(l) && Conversion.IsNumeric(r))
                || (typeof(IComparable).IsAssignableFrom(l) && (l.IsAssignableFrom(r) || r.IsAssignableFrom(l)));
            if (!valid)
                throw TypeError(types);
            return typeof(bool);
        }

        protected override object Apply(object[] values)
        {
            return Compare(values[0], values[1]);
        }

        internal bool Compare(object l, object r)
        {
            // Null overrides every other rule. For = and <>, both null gives comparison 0 and one
            // null gives 1, so null = null is true and null <> 5 is true. The operators <, >, <=
            // and >= return false whenever either side is null.
            if (l == null || r == null)
                return IsEquality && Accept(l == r ? 0 : 1);
            // The text side is converted to the enum's type first, so the later steps see two
            // values of the same enum type.
            if (l is Enum && r is string)
                r = Conversion.To(r, l.GetType());
            else if (r is Enum && l is string)
                l = Conversion.To(l, r.GetType());
            // A resolved static method, such as the text-date overloads below, takes precedence
            // over the number and IComparable rules.
            MethodInfo method = Resolve(new[] { l.GetType(), r.GetType() });
            if (method != null)
                return (bool)Conversion.Invoke(method, null, new[] { l, r });
            if (Conversion.IsNumeric(l.GetType()) && Conversion.IsNumeric(r.GetType()))
            {
                // Number pairs are widened to one type in this order: any double or float makes
                // both double, else any decimal makes both decimal, else both become long. For
                // example 2 against 2.5f compares 2.0 with 2.5 and gives -1, while 3m against 3
                // compares as decimals and gives 0.
                if (l is double || l is float || r is double || r is float)
                    return Accept(Convert.ToDouble(l).CompareTo(Convert.ToDouble(r)));
                if (l is decimal || r is decimal)
                    return Accept(Convert.ToDecimal(l).CompareTo(Convert.ToDecimal(r)));
                // Convert.ToInt64 throws OverflowException for a value outside long's range.
                return Accept(Convert.ToInt64(l).CompareTo(Convert.ToInt64(r)));
            }
            // This step applies only when one value's type is an instance of the other's. Two
            // strings reaching it compare with string.CompareTo, which uses the current culture.
            if (l is IComparable && (l.GetType().IsInstanceOfType(r) || r.GetType().IsInstanceOfType(l)))
                return Accept(((IComparable)l).CompareTo(r));
            // Equality never reaches the throw below: unrelated types simply compare unequal
            // through object.Equals.
            if (IsEquality)
                return Accept(Equals(l, r) ? 0 : 1);
            throw TypeError(new[] { l.GetType(), r.GetType() });
        }

        /// <summary>
        /// Orders text against a date: text that reads as a date (a zone-less one taken as UTC)
        /// compares as that date, clock time against clock time; other text (and null) compares
        /// as text with the date written in sortable form.
        /// </summary>
        protected static int CompareText(string text, DateTime date)
        {
            DateTime parsed;
            // AssumeUniversal makes zone-less text UTC, and AdjustToUniversal converts text with
            // an offset to UTC. DateTime.CompareTo then compares ticks without looking at the
            // other date's Kind.
            if (DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out parsed))
                return parsed.CompareTo(date);
            // CompareOrdinal ranks null before any string, so a null text is less than every date.
            return string.CompareOrdinal(text, date.ToString("s", CultureInfo.InvariantCulture));
        }
    }

    public class EqualsExpression : ComparisonExpression, IEqualityExpression
    {
        public EqualsExpression(IExpression lhs, IExpression rhs, int startLine = 0, int startColumn = 0, int endLine = 0, int endColumn = 0)
            : base("=", lhs, rhs, startLine, startColumn, endLine, endColumn)
        {
        }

        /// <summary>
        /// Makes Compare treat a null pair as equal and fall back to Equals for unrelated types;
        /// &lt;&gt; shares these rules and differs only in Accept.
        /// </summary>
        protected override bool IsEquality
        {
            get { return true; }
        }

        protected override bool Accept(int comparison)
        {
            return comparison == 0;
        }

        public static bool PrimitiveOperator(string lhs, DateTime rhs)
        {
            return CompareText(lhs, rhs) == 0;
        }

        public static bool PrimitiveOperator(DateTime lhs, string rhs)
        {
            return PrimitiveOperator(rhs, lhs);
        }
    }

    public class NotEqualsExpression : ComparisonExpression
    {
        public NotEqualsExpression(IExpression lhs, IExpression rhs, int startLine = 0, int startColumn = 0, int endLine = 0, int endColumn = 0)
            : base("<>", lhs, rhs, startLine, startColumn, endLine, endColumn)
        {
        }

        protected override bool IsEquality
        {
            get { return true; }
        }

        protected override bool Accept(int comparison)
        {
            return comparison != 0;
        }
    }

    public class LessThanExpression : ComparisonExpression, ILessThanExpression
    {
        public LessThanExpression(IExpression lhs, IExpression rhs, int startLine = 0, int startColumn = 0, int endLine = 0, int endColumn = 0)
            : base("<", lhs, rhs, startLine, startColumn, endLine, endColumn)
        {
        }

        protected override bool Accept(int comparison)
        {
            return comparison < 0;
        }
    }

    public class GreaterThanExpression : ComparisonExpression, IGreaterThanExpression
    {
        public GreaterThanExpression(IExpression lhs, IExpression rhs, int startLine = 0, int startColumn = 0, int endLine = 0, int endColumn = 0)
            : base(">", lhs, rhs, startLine, startColumn, endLine, endColumn)
        {
        }

        protected override bool Accept(int comparison)
        {
            return comparison > 0;
        }
    }

    public class LessThanOrEqualExpression : ComparisonExpression
    {
        public LessThanOrEqualExpression(IExpression lhs, IExpression rhs, int startLine = 0, int startColumn = 0, int endLine = 0, int endColumn = 0)
            : base("<=", lhs, rhs, startLine, startColumn, endLine, endColumn)
        {
        }

        protected override bool Accept(int comparison)
        {
            return comparison <= 0;
        }

        public static bool PrimitiveOperator(string lhs, DateTime rhs)
        {
            return CompareText(lhs, rhs) <= 0;
        }

        /// <summary>
        /// Gives the same result as the overload with the text first.
        /// </summary>
        public static bool PrimitiveOperator(DateTime lhs, string rhs)
        {
            return PrimitiveOperator(rhs, lhs);
        }
    }

    public class GreaterThanOrEqualExpression : ComparisonExpression
    {
        public GreaterThanOrEqualExpression(IExpression lhs, IExpression rhs, int startLine = 0, int startColumn = 0, int endLine = 0, int endColumn = 0)
            : base(">=", lhs, rhs, startLine, startColumn, endLine, endColumn)
        {
        }

        protected override bool Accept(int comparison)
        {
            return comparison >= 0;
        }

        public static bool PrimitiveOperator(string lhs, DateTime rhs)
        {
            return CompareText(lhs, rhs) >= 0;
        }

        /// <summary>
        /// Gives the same result as the overload with the text first.
        /// </summary>
        public static bool PrimitiveOperator(DateTime lhs, string rhs)
        {
            return PrimitiveOperator(rhs, lhs);
        }
    }

    /// <summary>
    /// Text LIKE pattern, without regard to case: % matches any run of characters, _ any one.
    /// NOT LIKE gives the opposite; null matches nothing.
    /// </summary>
    public class LikeExpression : BinaryOperatorExpression
    {
        public LikeExpression(IExpression lhs, IExpression rhs, bool not = false, int startLine = 0, int startColumn = 0, int endLine = 0, int endColumn = 0)
            : base(not ? "NOT LIKE" : "LIKE", lhs, rhs, startLine, startColumn, endLine, endColumn)
        {
            Not = not;
        }

        public bool Not { get; private set; }

        public static bool PrimitiveOperator(string lhs, string rhs)
        {
            // Regex.Escape leaves % and _ untouched, so they can be replaced afterwards: a_c%
            // becomes ^a.c.*$, which matches ABCdef because of IgnoreCase. Singleline lets the
            // wildcards also match line breaks, and the anchors make the pattern cover the whole
            // text.
            string pattern = "^" + Regex.Escape(rhs).Replace("%", ".*").Replace("_", ".") + "$";
            return Regex.IsMatch(lhs, pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }

        protected override object Apply(object[] values)
        {
            object result = base.Apply(values);
            // A null result from the base counts as no match for both LIKE and NOT LIKE, so NOT
            // LIKE is false as well. Otherwise Not flips the match.
            return result != null && (bool)result != Not;
        }
    }

    /// <summary>
    /// value IN (item, ...): true where the value equals one of the items; NOT IN gives the
    /// opposite.
    /// </summary>
    public class InExpression : Expression, IInExpression
    {
        /// <summary>
        /// Built with no operands and used only for its Compare method, so IN follows the same
        /// null, number and enum rules as =.
        /// </summary>
        private readonly EqualsExpression _equals = new EqualsExpression(null, null);

        public InExpression(IExpression value, IExpression[] items, bool not = false, int startLine = 0, int startColumn = 0, int endLine = 0, int endColumn = 0)
            : base(new[] { value }.Concat(items), startLine, startColumn, endLine, endColumn)
        {
            Not = not;
        }

        public bool Not { get; private set; }

        public override Type CheckTypes(ExpressionEnvironment environment)
        {
            // Each child is checked on its own; the item types are not checked against the value's
            // type.
            foreach (IExpression child in Children)
                child.CheckTypes(environment);
            return typeof(bool);
        }

        public override object Evaluate(ExpressionEnvironment environment)
        {
            object value = Children[0].Evaluate(environment);
            // The value is evaluated once, and Any stops at the first equal item, so later items
            // are not evaluated. For example 2 IN (1, 2, x) never evaluates x, and null IN (null)
            // is true.
            return Children.Skip(1).Any(item => _equals.Compare(value, item.Evaluate(environment))) != Not;
        }

        public override string ToString()
        {
            return Children[0] + (Not ? " NOT IN (" : " IN (") + string.Join(", ", Children.Skip(1)) + ")";
        }
    }
}
