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
        public static T GetValueFromDescription<T>(string description)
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
    }
}
