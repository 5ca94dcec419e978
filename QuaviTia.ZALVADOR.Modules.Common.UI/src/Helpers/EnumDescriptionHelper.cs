namespace Common.UI.Helpers
{
    using System;
    using Druid.MVVM.WPF.Helpers;

    /// <summary>
    /// The description of an enum value given with its enum type.
    /// </summary>
    public static class EnumDescriptionHelper
    {
        /// <summary>
        /// The member's Description attribute, else its name; the value may be the member itself
        /// or its number.
        /// </summary>
        public static string GetDescription(Type enumType, object value)
        {
            return EnumHelper.GetEnumDescription((Enum)Enum.ToObject(enumType, value));
        }
    }
}
