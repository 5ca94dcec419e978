/*
 * Returns the DescriptionAttribute text of an enum value, or its name when no such attribute is
 * applied.
 */
using System;
using System.Reflection;
using System.ComponentModel;

namespace SDK.DataProvision
{
    public static class EnumExtensions
    {
        /// <summary> 
        /// A generic extension method that aids in reflecting  
        /// and retrieving any attribute that is applied to an `Enum`. 
        /// </summary> 
        public static string GetDescription<T>(this T enumerationValue) where T : struct
        {
            Type type = enumerationValue.GetType();
            // The struct constraint also admits value types that are not enums, so the enum check
            // happens at run time.
            if (!type.IsEnum)
            {
                throw new ArgumentException("EnumerationValue must be of Enum type", "enumerationValue");
            }

            // A value with no single named member, such as a flags combination, gives a ToString
            // result that matches no member, so that string is returned as is.
            var memberInfo = type.GetMember(enumerationValue.ToString());
            if (memberInfo != null && memberInfo.Length > 0)
            {
                var attrs = memberInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);

                if (attrs != null && attrs.Length > 0)
                {
                    return ((DescriptionAttribute)attrs[0]).Description;
                }
            }

            return enumerationValue.ToString();
        }
    }
}
