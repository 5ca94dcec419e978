/*
 * Extension helpers that translate between enum members and the text of their
 * DescriptionAttribute, and that read an enum type's DefaultValueAttribute. All lookups use
 * reflection on the enum's fields or on the type itself; the private helpers support Default by
 * unwrapping Nullable<T> and fetching the first matching attribute.
 */
using System;
using System.Reflection;
using System.ComponentModel;

namespace SDK.Persistence.nHibernate
{
	public static class EnumHelpers
    {
        /// <summary>
        /// Finds the field whose name equals value.ToString() and returns its description; a member
        /// without a DescriptionAttribute throws NotImplementedException instead of falling back to
        /// the name.
        /// </summary>
        public static string Description(this Enum value)
        {
            var attribute = Attribute.GetCustomAttribute(
                            value.GetType().GetField(value.ToString()),
                            typeof(DescriptionAttribute))
                            as DescriptionAttribute;


            if (attribute == null)
            {
                throw new NotImplementedException(String.Format("Trying to read an enum description for an item that doesn't have one : {0}", value));
            }

            return attribute.Description;
        }

        /// <summary>
        /// Scans the enum's public fields in reflection order and returns the first match. Fields
        /// with a DescriptionAttribute match on that text only, and fields without one match on
        /// their name. No match throws ArgumentException, and a non-enum T throws
        /// InvalidOperationException.
        /// </summary>
        public static T GetValueFromDescription<T>(string description)
        {
            var type = typeof(T);
            if (!type.IsEnum) throw new InvalidOperationException();
            foreach (var field in type.GetFields())
                if (Attribute.GetCustomAttribute(field,
                    typeof(DescriptionAttribute)) is DescriptionAttribute attribute)
                {
                    if (attribute.Description == description)
                        return (T)field.GetValue(null);
                }
                else
                {
                    if (field.Name == description)
                        return (T)field.GetValue(null);
                }
            throw new ArgumentException("Not found.", nameof(description));
        }

        /// <summary>
        /// Reads a DefaultValueAttribute placed on the enum type itself, not on a member, and
        /// returns its Value when Enum.IsDefined accepts it for that type; a missing attribute or
        /// an undefined value throws NotImplementedException.
        /// </summary>
        public static Enum Default(this Enum value)
        {
            Type type = value.GetType();
            DefaultValueAttribute attribute = GetSingleClassAttribute<DefaultValueAttribute>(type);

            if (attribute != null)
            {
                Object input = attribute.Value;

                // There cant actually be a nullable enum - you cant initialise an enum to null;  odd.
                if (IsNullableEnum(type) && Enum.IsDefined(Nullable.GetUnderlyingType(type), input))
                {
                    return input as Enum;
                }
                else if (Enum.IsDefined(type, input))
                {
                    return input as Enum;
                }
            }

            throw new NotImplementedException(String.Format("Trying to use an enum default for an item that doesn't have one: {0}", value));
        }

        private static Boolean IsNullableEnum(Type t)
        {
            Type underlyingType = Nullable.GetUnderlyingType(t);
            return (underlyingType != null) && underlyingType.IsEnum;
        }

        private static Boolean IsNullable(Type t)
        {
            return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Nullable<>);
        }

        /// <summary>
        /// Returns the first U attribute found on the type, including inherited attributes, or null
        /// when there is none.
        /// </summary>
        private static U GetSingleClassAttribute<U>(Type t) where U : Attribute
        {
            if (IsNullable(t))
            {
                t = Nullable.GetUnderlyingType(t);
            }

            MemberInfo info = t as MemberInfo;

            if (info != null)
            {
                object[] attributes = info.GetCustomAttributes(typeof(U), true);

                if (attributes.Length > 0)
                {
                    return (U)attributes[0];
                }
            }
            return null;
        }
    }
}
