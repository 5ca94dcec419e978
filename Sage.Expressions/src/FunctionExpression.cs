/*
 * Resolves a named function call against an environment's function registry and evaluates it. Bind
 * looks the name up, type-checks every argument, picks the overload for those types, and remembers
 * that choice together with the environment it was made for. CheckTypes and Evaluate both go
 * through Bind, so whichever runs first does the binding, and a later call with a different
 * environment object rebinds. Evaluate keeps the result only when IsConstant holds; Reset clears
 * both the binding and that stored value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Sage.Expressions
{
    /// <summary>
    /// A call of a function registered in the environment, by its name or its full name. The
    /// overload is chosen from the argument types when the call is first checked or evaluated
    /// against an environment. A call without side effects whose arguments are constant is
    /// worked out once; Reset drops that value.
    /// </summary>
    public class FunctionExpression : Expression
    {
        /// <summary>
        /// The environment the cached _function was chosen in; it is compared by reference, so any
        /// other environment instance forces a fresh lookup.
        /// </summary>
        private ExpressionEnvironment _boundTo;
        private IFunction _function;
        private bool _hasValue;
        private object _value;

        public FunctionExpression(string name, IExpression[] arguments, int startLine = 0, int startColumn = 0, int endLine = 0, int endColumn = 0)
            : base(arguments, startLine, startColumn, endLine, endColumn)
        {
            Name = name;
        }

        public string Name { get; private set; }

        internal override bool IsConstant
        {
            get { return _function != null && !_function.HasSideEffects && Children.All(c => c is Expression && ((Expression)c).IsConstant); }
        }

        private IFunction Bind(ExpressionEnvironment environment)
        {
            if (_function != null && _boundTo == environment)
                return _function;
            // A null environment ends in the same undefined-function error as a name that is not
            // registered.
            IList<IFunction> candidates = (environment == null) ? null : environment.Functions.Find(Name);
            if (candidates == null)
                throw new ExpressionUndefinedException(string.Format("Function '{0}' is not defined{1}", Name, Where));
            Type[] types = Children.Select(c => c.CheckTypes(environment)).ToArray();
            MethodInfo method = Conversion.Select(candidates.Select(f => f.Method), types, true);
            if (method == null)
                throw new ExpressionTypeException(string.Format("Function '{0}' does not take ({1}){2}", Name, string.Join(", ", types.Select(t => t.Name)), Where));
            // If several registered functions share the chosen method, the first one in the
            // registry's order is taken.
            _function = candidates.First(f => f.Method == method);
            _boundTo = environment;
            // A stored value belongs to the previous binding, so it is dropped whenever the call
            // is bound again.
            _hasValue = false;
            return _function;
        }

        public override Type CheckTypes(ExpressionEnvironment environment)
        {
            return (environment == null) ? typeof(object) : Bind(environment).Method.ReturnType;
        }

        public override object Evaluate(ExpressionEnvironment environment)
        {
            IFunction function = Bind(environment);
            if (_hasValue)
                return _value;
            object value = function.Invoke(Children.Select(c => c.Evaluate(environment)).ToArray());
            if (IsConstant)
            {
                _value = value;
                _hasValue = true;
            }
            return value;
        }

        public override void Reset()
        {
            _function = null;
            _boundTo = null;
            _hasValue = false;
            _value = null;
            base.Reset();
        }

        public override string ToString()
        {
            return Name + "(" + string.Join(", ", Children) + ")";
        }
    }
}
