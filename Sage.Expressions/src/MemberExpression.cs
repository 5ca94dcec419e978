/*
 * Evaluates member access and method calls on an object by reflection, or hands a chain of plain
 * names over to a registered function. Children hold the target first and then the arguments.
 * CheckTypes and Evaluate first ask AsFunction whether the chain of names, joined by $, is a
 * registered function. If it is, a FunctionExpression over the same argument nodes is built once
 * and does all the work. Otherwise members are looked up on the target's static type when checking
 * and on its run-time type when evaluating, and assignment through IAssignable sets a property or
 * field after converting the value.
 */
using System;
using System.Linq;
using System.Reflection;

namespace Sage.Expressions
{
    /// <summary>
    /// A property, field or method of the value of an expression: <c>Object$Name</c> or
    /// <c>Object->Name</c>, with arguments for a method call. A call whose whole name is the full
    /// name of a registered function (<c>Library$Type$Function(...)</c>) calls that function.
    /// </summary>
    public class MemberExpression : Expression, IAssignable
    {
        private FunctionExpression _function;

        public MemberExpression(IExpression target, string member, IExpression[] arguments = null, string separator = "$", int startLine = 0, int startColumn = 0, int endLine = 0, int endColumn = 0)
            : base(new[] { target }.Concat(arguments ?? new IExpression[0]), startLine, startColumn, endLine, endColumn)
        {
            Member = member;
            // A null argument array means a property or field access (a$b), while an empty one
            // means a call with no arguments (a$b()).
            IsCall = arguments != null;
            Separator = separator;
        }

        public string Member { get; private set; }

        public bool IsCall { get; private set; }

        public string Separator { get; private set; }

        public IExpression Target
        {
            get { return Children[0]; }
        }

        private IExpression[] Arguments
        {
            // Builds a new array on every read.
            get { return Children.Skip(1).ToArray(); }
        }

        /// <summary>
        /// The names of the chain joined by $, where the chain is names alone.
        /// </summary>
        private string QualifiedName
        {
            get
            {
                // Example: for Lib$Util$Max(1, 2) the parser nests member Util on field Lib inside
                // member Max, so the inner name is Lib$Util and this one is Lib$Util$Max. A field
                // whose text contains [ or any call in the chain gives null.
                if (Target is FieldExpression && !Target.ToString().Contains("["))
                    return ((FieldExpression)Target).FieldName + "$" + Member;
                MemberExpression target = Target as MemberExpression;
                return (target != null && !target.IsCall && target.QualifiedName != null) ? target.QualifiedName + "$" + Member : null;
            }
        }

        private FunctionExpression AsFunction(ExpressionEnvironment environment)
        {
            // Built only once: a later environment that lacks the function still gets the same
            // FunctionExpression until Reset.
            if (_function == null && IsCall && environment != null && QualifiedName != null && environment.Functions.Find(QualifiedName) != null)
                _function = new FunctionExpression(QualifiedName, Arguments, StartLine, StartColumn, EndLine, EndColumn);
            return _function;
        }

        private MemberInfo FindMember(Type type)
        {
            // A property is preferred over a field of the same name, and only public instance
            // members count.
            MemberInfo member = (MemberInfo)type.GetProperty(Member, BindingFlags.Public | BindingFlags.Instance) ?? type.GetField(Member, BindingFlags.Public | BindingFlags.Instance);
            if (member == null)
                throw new ExpressionUndefinedException(string.Format("{0} has no member '{1}'{2}", type.Name, Member, Where));
            return member;
        }

        private MethodInfo FindMethod(Type type, Type[] types)
        {
            MethodInfo[] methods = type.GetMethods(BindingFlags.Public | BindingFlags.Instance).Where(m => m.Name == Member).ToArray();
            if (methods.Length == 0)
                throw new ExpressionUndefinedException(string.Format("{0} has no method '{1}'{2}", type.Name, Member, Where));
            MethodInfo method = Conversion.Select(methods, types, true);
            if (method == null)
                throw new ExpressionTypeException(string.Format("{0}.{1} does not take ({2}){3}", type.Name, Member, string.Join(", ", types.Select(t => t.Name)), Where));
            return method;
        }

        public override Type CheckTypes(ExpressionEnvironment environment)
        {
            if (AsFunction(environment) != null)
                return _function.CheckTypes(environment);
            Type type = Target.CheckTypes(environment);
            // Arguments are checked before the early return for an object-typed target, so errors
            // in them still surface.
            Type[] types = Arguments.Select(a => a.CheckTypes(environment)).ToArray();
            if (type == typeof(object))
                return type;
            if (IsCall)
                return FindMethod(type, types).ReturnType;
            MemberInfo member = FindMember(type);
            return (member is PropertyInfo) ? ((PropertyInfo)member).PropertyType : ((FieldInfo)member).FieldType;
        }

        public override object Evaluate(ExpressionEnvironment environment)
        {
            if (AsFunction(environment) != null)
                return _function.Evaluate(environment);
            object target = Target.Evaluate(environment);
            // A null target gives null without evaluating the arguments.
            if (target == null)
                return null;
            if (IsCall)
            {
                object[] values = Arguments.Select(a => a.Evaluate(environment)).ToArray();
                // The overload is picked from the run-time types of the values, with a null value
                // counting as object.
                MethodInfo method = FindMethod(target.GetType(), values.Select(v => v == null ? typeof(object) : v.GetType()).ToArray());
                return Conversion.Invoke(method, target, values);
            }
            MemberInfo member = FindMember(target.GetType());
            return (member is PropertyInfo) ? ((PropertyInfo)member).GetValue(target, null) : ((FieldInfo)member).GetValue(target);
        }

        object IAssignable.Assign(ExpressionEnvironment environment, object value)
        {
            object target = Target.Evaluate(environment);
            if (target == null || IsCall)
                throw new ExpressionTypeException(string.Format("Cannot assign to '{0}'{1}", this, Where));
            MemberInfo member = FindMember(target.GetType());
            if (member is PropertyInfo)
            {
                value = Conversion.To(value, ((PropertyInfo)member).PropertyType);
                ((PropertyInfo)member).SetValue(target, value, null);
            }
            else
            {
                value = Conversion.To(value, ((FieldInfo)member).FieldType);
                ((FieldInfo)member).SetValue(target, value);
            }
            // Returns the converted value, whose type may differ from the value that was assigned.
            return value;
        }

        public override void Reset()
        {
            _function = null;
            base.Reset();
        }

        public override string ToString()
        {
            // Keeps the separator as written, $ or ->, so the text round-trips.
            return Target + Separator + Member + (IsCall ? "(" + string.Join(", ", Arguments.Select(a => a.ToString())) + ")" : string.Empty);
        }
    }
}
