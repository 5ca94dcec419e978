using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Sage.Expressions
{
    /// <summary>
    /// Base of the unary and binary operators. The implementation for the operand types is the
    /// best fitting of the operator class's own static PrimitiveOperator overloads and the
    /// operand types' own operator methods (op_Addition and the like).
    /// </summary>
    public abstract class OperatorExpression : Expression
    {
        private static readonly ConcurrentDictionary<Type, MethodInfo[]> _primitiveOperators = new ConcurrentDictionary<Type, MethodInfo[]>();

        private Type[] _lastTypes;
        private MethodInfo _lastMethod;

        protected OperatorExpression(string op, IEnumerable<IExpression> operands, int startLine, int startColumn, int endLine, int endColumn)
            : base(operands, startLine, startColumn, endLine, endColumn)
        {
            Operator = op;
        }

        /// <summary>
        /// The operator as written in the source.
        /// </summary>
        public string Operator { get; internal set; }

        /// <summary>
        /// The name of the operator method that operand types may declare, or null.
        /// </summary>
        protected virtual string OperatorMethodName
        {
            get { return null; }
        }

        internal override bool IsConstant
        {
            get { return Children.All(c => c is Expression && ((Expression)c).IsConstant); }
        }

        protected MethodInfo Resolve(Type[] types)
        {
            if (_lastTypes != null && _lastTypes.SequenceEqual(types))
                return _lastMethod;
            IEnumerable<MethodInfo> candidates = _primitiveOperators.GetOrAdd(GetType(), t => t.GetMethods(BindingFlags.Public | BindingFlags.Static).Where(m => m.Name == "PrimitiveOperator").ToArray());
            if (OperatorMethodName != null)
                candidates = candidates.Concat(types.Distinct().SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.Static)).Where(m => m.Name == OperatorMethodName));
            _lastMethod = Conversion.Select(candidates, types, false);
            _lastTypes = types;
            return _lastMethod;
        }

        protected ExpressionTypeException TypeError(Type[] types)
        {
            return new ExpressionTypeException(string.Format("Operator '{0}' cannot be applied to {1}{2}", Operator, string.Join(" and ", types.Select(t => t.Name)), Where));
        }

        public override Type CheckTypes(ExpressionEnvironment environment)
        {
            Type[] types = Children.Select(c => c.CheckTypes(environment)).ToArray();
            if (types.Contains(typeof(object)))
                return typeof(object);
            return CheckOperands(types);
        }

        /// <summary>
        /// Checks operands whose types are all known and gives the result type.
        /// </summary>
        protected virtual Type CheckOperands(Type[] types)
        {
            MethodInfo method = Resolve(types);
            if (method == null)
                throw TypeError(types);
            return method.ReturnType;
        }

        public override object Evaluate(ExpressionEnvironment environment)
        {
            return Apply(Children.Select(c => c.Evaluate(environment)).ToArray());
        }

        /// <summary>
        /// Applies the operator to operand values; a null operand gives null.
        /// </summary>
        protected virtual object Apply(object[] values)
        {
            if (values.Contains(null))
                return null;
            Type[] types = values.Select(v => v.GetType()).ToArray();
            MethodInfo method = Resolve(types);
            if (method == null)
                throw TypeError(types);
            return Conversion.Invoke(method, null, values);
        }

        public override void Reset()
        {
            _lastTypes = null;
            _lastMethod = null;
            base.Reset();
        }
    }

    /// <summary>
    /// An operator between two operands.
    /// </summary>
    public abstract class BinaryOperatorExpression : OperatorExpression, IBinaryOperatorExpression
    {
        protected BinaryOperatorExpression(string op, IExpression lhs, IExpression rhs, int startLine, int startColumn, int endLine, int endColumn)
            : base(op, new[] { lhs, rhs }, startLine, startColumn, endLine, endColumn)
        {
        }

        public IExpression Lhs
        {
            get { return Children[0]; }
        }

        public IExpression Rhs
        {
            get { return Children[1]; }
        }

        public override string ToString()
        {
            return Lhs + " " + Operator + " " + Rhs;
        }
    }

    /// <summary>
    /// An operator before its one operand.
    /// </summary>
    public abstract class UnaryOperatorExpression : OperatorExpression
    {
        protected UnaryOperatorExpression(string op, IExpression operand, int startLine, int startColumn, int endLine, int endColumn)
            : base(op, new[] { operand }, startLine, startColumn, endLine, endColumn)
        {
        }

        public IExpression Operand
        {
            get { return Children[0]; }
        }

        public override string ToString()
        {
            return Operator + (char.IsLetter(Operator[Operator.Length - 1]) ? " " : string.Empty) + Operand;
        }
    }
}
