/*
 * Extension methods convert a long or a string into a value of an enum type. Target types of the
 * form Nullable<E> are unwrapped first, so the non-generic overloads also accept nullable enum
 * types.
 */
using System;

namespace SDK.AppServices
{
    using SDK.API.Interfaces;

    public static class EnumUtil
    {
        static Type Normalise(Type @in)
        {
            return Nullable.GetUnderlyingType(@in) ?? @in;
        }

        public static object ToEnumByValue(this long x, Type @out)
        {
            @out = Normalise(@out);
            // Enum.ToObject does not check that the value is defined: 99 becomes an enum holding
            // 99 even when no member has that value.
            return Enum.ToObject(@out, x);
        }

        public static T ToEnumByValue<T>(this long x)
            where T : struct
        {
            return (T)x.ToEnumByValue(typeof(T));
        }

        public static object ToEnumByName(this string x, Type @out)
        {
            @out = Normalise(@out);
            // Enum.Parse is case-sensitive here and throws ArgumentException for a name it cannot
            // match.
            return Enum.Parse(@out, x);
        }

        public static T ToEnumByName<T>(this string x)
            where T : struct
        {
            return (T)x.ToEnumByName(typeof(T));
        }
    }
}
