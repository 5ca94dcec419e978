using System;
using System.ComponentModel;
using System.Reflection;

namespace QuaviTia.Payroll.Common
{
    /// <summary>
    /// Converts enum values to and from the text in their Description attributes, which is the
    /// form the payroll database and the services hold. A member without a Description goes by
    /// its name.
    /// </summary>
    public static class EnumHelper
    {
        public static string GetDescriptionFromValue<T>(this T value)
        {
            FieldInfo field = typeof(T).GetField(value.ToString());
            DescriptionAttribute attribute = field == null
                ? null
                : (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));

            return attribute?.Description ?? value.ToString();
        }

        /// <summary>
        /// The member whose Description (or, without one, whose name) equals the text; the zero
        /// value when none does.
        /// </summary>
        public static T GetValueFromDescription<T>(this string description)
        {
            foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                DescriptionAttribute attribute = (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
                if ((attribute?.Description ?? field.Name) == description)
                {
                    return (T)field.GetValue(null);
                }
            }

            return default(T);
        }

        /// <summary>
        /// The member whose Description or name equals the text, ignoring case; the given default
        /// when the text is empty or names no member.
        /// </summary>
        public static T MapStringToEnum<T>(string value, T defaultValue)
        {
            if (!string.IsNullOrWhiteSpace(value))
            {
                var enumType = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
                foreach (FieldInfo field in enumType.GetFields(BindingFlags.Public | BindingFlags.Static))
                {
                    DescriptionAttribute attribute = (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
                    if (string.Equals(attribute?.Description, value.Trim(), StringComparison.OrdinalIgnoreCase)
                        || string.Equals(field.Name, value.Trim(), StringComparison.OrdinalIgnoreCase))
                    {
                        return (T)field.GetValue(null);
                    }
                }
            }

            return defaultValue;
        }

        /// <summary>
        /// The Description (or name) of the value; that of the given default when the value is
        /// null or no member of its enum.
        /// </summary>
        public static string MapEnumToString<T>(T value, T defaultValue)
        {
            var enumType = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            object member = value != null && Enum.IsDefined(enumType, value) ? (object)value : defaultValue;
            if (member == null)
            {
                return null;
            }

            FieldInfo field = enumType.GetField(Enum.GetName(enumType, member) ?? member.ToString());
            DescriptionAttribute attribute = field == null
                ? null
                : (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));

            return attribute?.Description ?? member.ToString();
        }
    }
}
