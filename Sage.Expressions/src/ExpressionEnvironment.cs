/*
 * Holds the fields and functions that an expression can name. Fields are kept by name, ignoring
 * case. Registering a field name again replaces the field and its value. RegisterLibrary turns the
 * public methods of a type into functions. Each function is indexed under its short name and under
 * a full name built from the library type, so functions sharing a name share one overload list. A
 * call converts its arguments to the method's parameter types through Conversion.Invoke before
 * invoking.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Sage.Expressions
{
    /// <summary>
    /// What an expression can name: the fields (named, typed values) and the functions.
    /// </summary>
    public class ExpressionEnvironment
    {
        /// <summary>
        /// Same as passing true, so the three built-in libraries are registered.
        /// </summary>
        public ExpressionEnvironment()
            : this(true)
        {
        }

        /// <param name="registerDefaultLibraries">Whether the built-in function libraries
        /// (date and time, number and text functions) are registered.</param>
        public ExpressionEnvironment(bool registerDefaultLibraries)
        {
            Fields = new FieldCollection();
            Functions = new FunctionCollection();
            if (registerDefaultLibraries)
            {
                Functions.RegisterLibrary(typeof(DefaultLibraries.DateTime));
                Functions.RegisterLibrary(typeof(DefaultLibraries.Math));
                Functions.RegisterLibrary(typeof(DefaultLibraries.String));
            }
        }

        public FieldCollection Fields { get; private set; }

        public FunctionCollection Functions { get; private set; }
    }

    /// <summary>
    /// A named value of a fixed type. Expressions cannot assign a read-only field.
    /// </summary>
    public class ExpressionField
    {
        private object _value;

        /// <summary>
        /// Internal, so fields come into being only through FieldCollection.RegisterField.
        /// </summary>
        internal ExpressionField(string name, Type type, bool readOnly)
        {
            Name = name;
            Type = type;
            ReadOnly = readOnly;
        }

        public string Name { get; private set; }

        public Type Type { get; private set; }

        public bool ReadOnly { get; private set; }

        /// <summary>
        /// The field's value: null until set, and afterwards only a value of the field's type.
        /// </summary>
        public object Value
        {
            get { return _value; }
            set
            {
                // Null is accepted only for reference types and Nullable types. Any other value
                // must already be an instance of Type, because the setter converts nothing: an int
                // 5 given to a double field throws here, which is why assignments convert first
                // with Conversion.To.
                bool valid = (value == null) ? (!Type.IsValueType || Nullable.GetUnderlyingType(Type) != null) : Type.IsInstanceOfType(value);
                if (!valid)
                    throw new InvalidCastException(string.Format("Field '{0}' takes {1} values, not {2}", Name, Type.Name, value == null ? "null" : value.GetType().Name));
                _value = value;
            }
        }
    }

    public class FieldCollection
    {
        /// <summary>
        /// The ordinal case-insensitive comparer makes "Total" and "TOTAL" the same field.
        /// </summary>
        private readonly Dictionary<string, ExpressionField> _fields = new Dictionary<string, ExpressionField>(StringComparer.OrdinalIgnoreCase);

        public void RegisterField(string name, Type type)
        {
            RegisterField(name, type, false);
        }

        public void RegisterField(string name, Type type, bool readOnly)
        {
            // The indexer overwrites, so registering an existing name drops the old field's value
            // and may change its type.
            _fields[name] = new ExpressionField(name, type, readOnly);
        }

        public ExpressionField this[string name]
        {
            get
            {
                // Public lookup that throws, for callers; Find returns null instead.
                ExpressionField field = Find(name);
                if (field == null)
                    throw new ExpressionUndefinedException(string.Format("Field '{0}' is not defined", name));
                return field;
            }
        }

        internal ExpressionField Find(string name)
        {
            ExpressionField field;
            return _fields.TryGetValue(name, out field) ? field : null;
        }
    }

    /// <summary>
    /// The functions of an environment, each found by its name or its full name.
    /// </summary>
    public class FunctionCollection : IEnumerable<IFunction>
    {
        /// <summary>
        /// _functions keeps registration order for enumeration; _byName maps each short name and
        /// each full name to its overloads.
        /// </summary>
        private readonly List<IFunction> _functions = new List<IFunction>();
        private readonly Dictionary<string, List<IFunction>> _byName = new Dictionary<string, List<IFunction>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Registers the public methods of a function library (see
        /// <see cref="FunctionLibraryAttribute"/>); property accessors, operators and the methods
        /// of <see cref="object"/> are left out. Instance methods are called on one instance of
        /// the library made here.
        /// </summary>
        public void RegisterLibrary(Type library)
        {
            if (library == null)
                throw new ArgumentNullException("library");
            FunctionLibraryAttribute attribute = (FunctionLibraryAttribute)Attribute.GetCustomAttribute(library, typeof(FunctionLibraryAttribute));
            // A type without the attribute is still registered, with no options.
            FunctionLibraryOptions options = (attribute == null) ? FunctionLibraryOptions.None : attribute.Options;
            BindingFlags flags = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance;
            // Without ExplicitExport, public methods inherited from base classes (other than those
            // of object) are registered too.
            if ((options & FunctionLibraryOptions.ExplicitExport) != 0)
                flags |= BindingFlags.DeclaredOnly;
            object instance = null;
            // IsSpecialName drops property accessors and operator methods; the DeclaringType test
            // drops ToString, Equals and the other methods of object that the Instance flag would
            // return.
            foreach (MethodInfo method in library.GetMethods(flags).Where(m => !m.IsSpecialName && m.DeclaringType != typeof(object)))
            {
                // The instance is made lazily and once, so a library with only static methods,
                // such as the default ones, is never constructed.
                if (!method.IsStatic && instance == null)
                    instance = Activator.CreateInstance(library);
                Add(new Function(library, method, method.IsStatic ? null : instance, (options & FunctionLibraryOptions.ForceSideEffects) != 0));
            }
        }

        private void Add(IFunction function)
        {
            _functions.Add(function);
            // Math.Sum, for example, is listed under "Sum" and under
            // "Sage$Expressions$DefaultLibraries$Math$Sum".
            foreach (string name in new[] { function.Name, function.FullName })
            {
                List<IFunction> overloads;
                // The first function of a name creates its list; overloads and same-named
                // functions from other libraries are appended to it.
                if (!_byName.TryGetValue(name, out overloads))
                    _byName[name] = overloads = new List<IFunction>();
                overloads.Add(function);
            }
        }

        /// <summary>
        /// The overloads registered under the name, or null.
        /// </summary>
        internal IList<IFunction> Find(string name)
        {
            List<IFunction> overloads;
            // Returns the stored list itself, holding every function registered under the name.
            return _byName.TryGetValue(name, out overloads) ? overloads : null;
        }

        public IEnumerator<IFunction> GetEnumerator()
        {
            return _functions.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private class Function : IFunction
        {
            private readonly Type _library;
            private readonly object _target;

            public Function(Type library, MethodInfo method, object target, bool hasSideEffects)
            {
                _library = library;
                Method = method;
                _target = target;
                HasSideEffects = hasSideEffects;
            }

            public string Name
            {
                get { return Method.Name; }
            }

            public string FullName
            {
                // Dots and the '+' that marks a nested type both become '$': method M of nested
                // type C in A.B gives "A$B$C$M".
                get { return _library.FullName.Replace('.', '$').Replace('+', '$') + "$" + Method.Name; }
            }

            public MethodInfo Method { get; private set; }

            public bool HasSideEffects { get; private set; }

            public object Invoke(object[] arguments)
            {
                // Conversion.Invoke packs any params arguments into an array and rethrows an
                // exception from the method with its own stack trace.
                return Conversion.Invoke(Method, _target, arguments);
            }
        }
    }
}
