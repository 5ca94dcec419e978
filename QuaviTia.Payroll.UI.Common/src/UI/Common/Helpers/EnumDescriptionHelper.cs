/*
 * Reads an enum member's [Description] text, giving an empty string when the member has none.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace QuaviTia.Payroll.UI.Common.Helpers
{
    public static class EnumDescriptionHelper
    {
        public static string GetDescription(FieldInfo fieldInfo)
        {
            var attributes =
                fieldInfo.GetCustomAttributes(typeof(DescriptionAttribute), false);
            return attributes.Length > 0 ? (attributes[0] as DescriptionAttribute)?.Description : string.Empty;
        }

        public static string GetDescription(this Enum value)
        {
            // Finds the field by ToString(), so the value must equal one declared member.
            return GetDescription(value.GetType().GetField(value.ToString()));
        }
    }
}
