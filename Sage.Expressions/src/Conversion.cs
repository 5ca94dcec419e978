using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace Sage.Expressions
{
    /// <summary>
    /// The type rules shared by operators, functions and assignments: which conversions are
    /// allowed, what they cost when choosing between overloads, and how values are converted.
    /// </summary>
    internal static class Conversion
    {
        /// <summary>
        /// Orders the numeric types by width; 0 for any other type.
        /// </summary>
        private static int Rank(Type type)
        {
            if (type.IsEnum)
                return 0;
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.SByte:
                case TypeCode.Byte:
                    return 1;
                case TypeCode.Int16:
                case TypeCode.UInt16:
                    return 2;
                case TypeCode.Int32:
                case TypeCode.UInt32:
                    return 3;
                case TypeCode.Int64:
                case TypeCode.UInt64:
                    return 4;
                case TypeCode.Single:
                    return 5;
                case TypeCode.Double:
                    return 6;
                case TypeCode.Decimal:
                    return 7;
                default:
                    return 0;
            }
        }

        public static bool IsNumeric(Type type)
        {
            return Rank(type) > 0;
        }

        public static bool IsImplicit(Type from, Type to)
        {
            int f = Rank(from), t = Rank(to);
            // Integers widen to any wider number; float widens to double; nothing widens from or
            // (apart from integers) to decimal.
            return f > 0 && t > 0 && f <= t && f != 7 && !(t == 7 && f > 4);
        }

        /// <summary>
        /// The cost of converting a value of type <paramref name="from"/> to
        /// <paramref name="to"/>, or -1 where it cannot be done. Operators take implicit
        /// conversions only; functions and assignments (<paramref name="lenient"/>) also narrow
        /// numbers, turn text into enum values and take values whose type is known only at run
        /// time.
        /// </summary>
        public static int Cost(Type from, Type to, bool lenient)
        {
            if (from == to)
                return 0;
            if (to.IsAssignableFrom(from))
                return 1;
            if (IsImplicit(from, to))
                return 2;
            if (!lenient)
                return -1;
            if ((IsNumeric(from) && IsNumeric(to)) || (to.IsEnum && from == typeof(string)))
                return 3;
            return from == typeof(object) ? 4 : -1;
        }

        /// <summary>
        /// Picks the method whose parameters take the argument types at the lowest cost, or null.
        /// A trailing params array takes any number of further arguments.
        /// </summary>
        public static MethodInfo Select(IEnumerable<MethodInfo> methods, Type[] types, bool lenient)
        {
            MethodInfo best = null;
            int bestCost = int.MaxValue;
            foreach (MethodInfo method in methods)
            {
                int cost = Cost(method, types, lenient);
                if (cost >= 0 && cost < bestCost)
                {
                    best = method;
                    bestCost = cost;
                }
            }
            return best;
        }

        private static int Cost(MethodInfo method, Type[] types, bool lenient)
        {
            ParameterInfo[] parameters = method.GetParameters();
            bool isParams = IsParams(parameters);
            int fixedCount = isParams ? parameters.Length - 1 : parameters.Length;
            if (types.Length < fixedCount || (!isParams && types.Length != fixedCount))
                return -1;
            int total = isParams ? 1 : 0;
            for (int i = 0; i < types.Length; i++)
            {
                Type parameter = (i < fixedCount) ? parameters[i].ParameterType : parameters[fixedCount].ParameterType.GetElementType();
                int cost = Cost(types[i], parameter, lenient);
                if (cost < 0)
                    return -1;
                total += cost;
            }
            return total;
        }

        private static bool IsParams(ParameterInfo[] parameters)
        {
            return parameters.Length > 0 && parameters[parameters.Length - 1].IsDefined(typeof(ParamArrayAttribute), false);
        }

        /// <summary>
        /// Calls the method with the arguments converted to its parameter types.
        /// </summary>
        public static object Invoke(MethodInfo method, object target, object[] arguments)
        {
            ParameterInfo[] parameters = method.GetParameters();
            int fixedCount = IsParams(parameters) ? parameters.Length - 1 : parameters.Length;
            object[] call = new object[parameters.Length];
            for (int i = 0; i < fixedCount; i++)
                call[i] = To(arguments[i], parameters[i].ParameterType);
            if (fixedCount < parameters.Length)
            {
                Type element = parameters[fixedCount].ParameterType.GetElementType();
                Array rest = Array.CreateInstance(element, arguments.Length - fixedCount);
                for (int i = fixedCount; i < arguments.Length; i++)
                    rest.SetValue(To(arguments[i], element), i - fixedCount);
                call[fixedCount] = rest;
            }
            try
            {
                return method.Invoke(target, call);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>
        /// Converts a value to the given type (null stays null).
        /// </summary>
        public static object To(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value))
                return value;
            try
            {
                if (type.IsEnum && value is string)
                    return Enum.Parse(type, (string)value, true);
                if (IsNumeric(type) && IsNumeric(value.GetType()))
                    return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            }
            catch (ArgumentException)
            {
            }
            catch (OverflowException)
            {
            }
            throw new ExpressionTypeException(string.Format("Cannot convert {0} ({1}) to {2}", value, value.GetType().Name, type.Name));
        }

        /// <summary>
        /// The type that values of both types convert to, for branches of one expression.
        /// </summary>
        public static Type Common(Type a, Type b)
        {
            if (a == b || IsImplicit(b, a))
                return a;
            if (IsImplicit(a, b))
                return b;
            return typeof(object);
        }
    }
}
