using System;
using System.ComponentModel;
using Omu.ValueInjecter;

namespace SDK.AppServices
{
    /// <summary>
    /// Nullable Enum Conversion
    /// </summary>
    public class NullableEnumValueMapper : SmartConventionInjection
    {
        /// <summary>
        /// Matches on Nullable Enum to Nullable Enum
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        protected override bool Match(SmartConventionInfo c)
        {
            return c.SourceProp.Name == c.TargetProp.Name
                   && IsNullableEnum(c.SourceProp.PropertyType)
                   && IsNullableEnum(c.TargetProp.PropertyType);
        }

        protected override void SetValue(PropertyDescriptor prop, object component, object value)
        {
            // A null source gives a null target instead of failing the int cast.
            if (value == null)
            {
                prop.SetValue(component, null);
                return;
            }
            // The int value is rebuilt as the target's underlying enum type, so the enums line up
            // by number. For example, source value 2 becomes the target member whose value is 2,
            // whatever its name.
            var tgtEnum = Enum.ToObject(Nullable.GetUnderlyingType(prop.PropertyType), (int)value);
            prop.SetValue(component, tgtEnum);
        }

        /// <summary>
        /// Checks if the given type is a Nullable Enum type
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        private static bool IsNullableEnum(Type t)
        {
            // GetUnderlyingType returns null for non-nullable types, so a plain enum is not
            // matched here.
            Type u = Nullable.GetUnderlyingType(t);
            return (u != null) && u.IsEnum;
        }
    }
}
