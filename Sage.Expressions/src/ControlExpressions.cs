/*
 * Provides the control-flow nodes of the expression language: the ?: choice, if, switch and
 * statement blocks. Each node keeps its parts as Children in a fixed order and evaluates only the
 * parts its condition or match selects. Only TrinaryExpression keeps state between calls: a result
 * type cached per environment and cleared by Reset. SwitchExpression reuses a private
 * EqualsExpression, so its cases match by the same rules as =.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Sage.Expressions
{
    /// <summary>
    /// condition ? value : other. Branches of different number types give the wider type.
    /// </summary>
    public class TrinaryExpression : Expression
    {
        private ExpressionEnvironment _typedFor;
        private Type _type;

        public TrinaryExpression(IExpression condition, IExpression whenTrue, IExpression whenFalse, int startLine = 0, int startColumn = 0, int endLine = 0, int endColumn = 0)
            : base(new[] { condition, whenTrue, whenFalse }, startLine, startColumn, endLine, endColumn)
        {
        }

        public override Type CheckTypes(ExpressionEnvironment environment)
        {
            CheckCondition(Children[0], environment);
            // The common type of the two branches is cached together with the environment it was
            // worked out for.
            _type = Conversion.Common(Children[1].CheckTypes(environment), Children[2].CheckTypes(environment));
            _typedFor = environment;
            return _type;
        }

        public override object Evaluate(ExpressionEnvironment environment)
        {
            // Evaluating without a prior check, or in an environment other than the one last
            // checked, redoes the type check first so that _type fits the branches.
            if (_type == null || _typedFor != environment)
                CheckTypes(environment);
            // Only the chosen branch is evaluated, and its value is converted to the common type,
            // so true ? 1 : 2.5 gives 1.0 rather than 1.
            return Conversion.To(Children[IsTrue(Children[0].Evaluate(environment)) ? 1 : 2].Evaluate(environment), _type);
        }

        public override void Reset()
        {
            // Clearing the cache makes the next Evaluate recompute the common type.
            _type = null;
            _typedFor = null;
            base.Reset();
        }

        public override string ToString()
        {
            return Children[0] + " ? " + Children[1] + " : " + Children[2];
        }
    }

    /// <summary>
    /// if condition then statement [else statement]; gives the value of the branch taken (null
    /// where there is none).
    /// </summary>
    public class IfExpression : Expression
    {
        public IfExpression(IExpression condition, IExpression then, IExpression otherwise = null, int startLine = 0, int startColumn = 0, int endLine = 0, int endColumn = 0)
            : base(otherwise == null ? new[] { condition, then } : new[] { condition, then, otherwise }, startLine, startColumn, endLine, endColumn)
        {
        }

        public override Type CheckTypes(ExpressionEnvironment environment)
        {
            CheckCondition(Children[0], environment);
            Type then = Children[1].CheckTypes(environment);
            // Unlike the ?: node, Evaluate does not convert to this common type. It returns the
            // taken branch's value as it is, and null when there is no else.
            return (Children.Count > 2) ? Conversion.Common(then, Children[2].CheckTypes(environment)) : then;
        }

        public override object Evaluate(ExpressionEnvironment environment)
        {
            if (IsTrue(Children[0].Evaluate(environment)))
                return Children[1].Evaluate(environment);
            return (Children.Count > 2) ? Children[2].Evaluate(environment) : null;
        }

        public override string ToString()
        {
            return "if " + Children[0] + " then " + Children[1] + ((Children.Count > 2) ? " else " + Children[2] : string.Empty);
        }
    }

    /// <summary>
    /// switch value case match: statement ... [default: statement]; runs the first case whose
    /// match equals the value, else the default. Children: the value, then a match and a
    /// statement per case, then the default statement.
    /// </summary>
    public class SwitchExpression : Expression
    {
        private readonly EqualsExpression _equals = new EqualsExpression(null, null);

        public SwitchExpression(IExpression value, IEnumerable<KeyValuePair<IExpression, IExpression>> cases, IExpression otherwise = null, int startLine = 0, int startColumn = 0, int endLine = 0, int endColumn = 0)
            : base(new[] { value }.Concat(cases.SelectMany(c => new[] { c.Key, c.Value })).Concat(otherwise == null ? new IExpression[0] : new[] { otherwise }), startLine, startColumn, endLine, endColumn)
        {
            HasDefault = otherwise != null;
        }

        public bool HasDefault { get; private set; }

        private int CaseCount
        {
            // Integer division drops the default. Children [value, 1, a, 2, b, default] number 6
            // and give (6 - 1) / 2 = 2 cases, and the five children without a default also give 2.
            get { return (Children.Count - 1) / 2; }
        }

        public override Type CheckTypes(ExpressionEnvironment environment)
        {
            foreach (IExpression child in Children)
                child.CheckTypes(environment);
            // Match types are not checked against the value, and the result type is object
            // whatever the statements give.
            return typeof(object);
        }

        public override object Evaluate(ExpressionEnvironment environment)
        {
            object value = Children[0].Evaluate(environment);
            for (int i = 0; i < CaseCount; i++)
            {
                // Matches are evaluated in order and only until one equals the value, so a later
                // duplicate case never runs.
                if (_equals.Compare(value, Children[1 + 2 * i].Evaluate(environment)))
                    return Children[2 + 2 * i].Evaluate(environment);
            }
            return HasDefault ? Children[Children.Count - 1].Evaluate(environment) : null;
        }

        public override string ToString()
        {
            StringBuilder text = new StringBuilder("switch " + Children[0]);
            for (int i = 0; i < CaseCount; i++)
                text.Append(" case " + Children[1 + 2 * i] + ": " + Children[2 + 2 * i]);
            if (HasDefault)
                text.Append(" default: " + Children[Children.Count - 1]);
            return text.ToString();
        }
    }

    /// <summary>
    /// Statements run in turn: begin ... end, { ... }, or a list separated by ; at the top. Gives
    /// the value of the last statement.
    /// </summary>
    public class CompoundExpression : Expression
    {
        public CompoundExpression(IEnumerable<IExpression> statements, string open = "begin", string close = "end", int startLine = 0, int startColumn = 0, int endLine = 0, int endColumn = 0)
            : base(statements, startLine, startColumn, endLine, endColumn)
        {
            Open = open;
            Close = close;
        }

        public string Open { get; private set; }

        public string Close { get; private set; }

        public override Type CheckTypes(ExpressionEnvironment environment)
        {
            Type type = typeof(object);
            // The block takes the type of its last statement; an empty block reports object and
            // evaluates to null.
            foreach (IExpression child in Children)
                type = child.CheckTypes(environment);
            return type;
        }

        public override object Evaluate(ExpressionEnvironment environment)
        {
            object value = null;
            foreach (IExpression child in Children)
                value = child.Evaluate(environment);
            return value;
        }

        public override string ToString()
        {
            string statements = string.Join("; ", Children);
            // A null Open gives the bare list joined with ; and Close is then ignored.
            return (Open == null) ? statements : Open + " " + statements + " " + Close;
        }
    }
}
