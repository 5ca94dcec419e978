using System;
using System.ComponentModel;
using System.Reflection;

namespace QuaviTia.Payroll.Common
{
    public static class EnumConversionExtensions
    {
        /// <summary>
        /// The member whose Description (or, without one, whose name) equals the text, as the
        /// payroll database holds it; the given default when the text is empty or names no member.
        /// </summary>
        public static T ToEnum<T>(this string value, T defaultValue) where T : struct
        {
            if (string.IsNullOrEmpty(value))
            {
                return defaultValue;
            }

            foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                DescriptionAttribute attribute = (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
                if ((attribute?.Description ?? field.Name) == value)
                {
                    return (T)field.GetValue(null);
                }
            }

            return defaultValue;
        }
    }
}
