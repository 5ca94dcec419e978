using System;
using System.Reflection;
using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    /// <summary>
    /// Reads the Description and DefaultValue attributes that the enums in this namespace carry.
    /// </summary>
    public static class EnumHelpers
    {
        /// <summary>
        /// gets the description for an enum value
        /// </summary>
        public static string Description(this Enum value)
        {
            // get the field info for this type
            FieldInfo fieldInfo = value.GetType().GetField(value.ToString());

            //retrieve an array of the custom attribute applied to this member
            DescriptionAttribute attribute = Attribute.GetCustomAttribute(fieldInfo,
              typeof(DescriptionAttribute)) as DescriptionAttribute;

            // Every value passed here must carry a Description, and one without throws instead of
            // falling back to its name. A combined flags value such as ChangeReason 12 has no
            // field of its own, so it fails in the attribute lookup before reaching this check.
            if (attribute == null)
            {
                throw new NotImplementedException(String.Format("Trying to read an enum description for an item that doesn't have one.", value.ToString()));
            }

            // return the description
            return attribute.Description;
        }


        /// <summary>
        /// The reverse of Description. It matches the exact, case-sensitive Description text, or
        /// the field name for members that have none.
        /// </summary>
        public static T GetValueFromDescription<T>(string description)
        {
            Type type = typeof(T);
            // Only enum types are accepted, and any other T throws before the fields are scanned.
            if (!type.IsEnum)
            {
                throw new InvalidOperationException();
            }

            // Where two members share a Description, as "Pending" does in CreditorStatus, only one
            // of them can ever be returned.
            foreach (FieldInfo field in type.GetFields())
            {
                DescriptionAttribute descriptionAttribute = Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute)) as DescriptionAttribute;
                if (descriptionAttribute != null)
                {
                    if (descriptionAttribute.Description == description)
                        return (T)field.GetValue(null);
                }
                else
                {
                    // Members without a Description match on their field name, so AbsenceCategory
                    // values are found by "SSP", "Holiday" or "Other".
                    if (field.Name == description)
                        return (T)field.GetValue(null);
                }
            }

            // When nothing matches this returns the zero value, for example AbsenceReason.None,
            // which callers cannot tell from a real match. For AttachmentTypes, which starts at 1,
            // the zero value is not a member at all.
            return default(T);
        }


        /// <summary>
        /// gets the Value on the DefaultValueAttribute for an enum item.
        /// if the item doesn't have one it will throw an exception.
        /// </summary>
        /// <returns>an enum of the same type as the one its declared on.</returns>
        public static Enum Default(this Enum value)
        {

            Type valueType = value.GetType();
            // The default comes from the enum type's DefaultValue attribute, and the value passed
            // in only picks the type.
            DefaultValueAttribute defaultAttribute = GetSingleClassAttribute<DefaultValueAttribute>(valueType);

            if (defaultAttribute != null)
            {
                var defaultValue = defaultAttribute.Value;
                if (IsNullableEnum(valueType) && Enum.IsDefined(Nullable.GetUnderlyingType(valueType), defaultValue))
                {
                    return defaultValue as Enum;
                }
                else if (Enum.IsDefined(valueType, defaultValue))
                {
                    return defaultValue as Enum;
                }
            }
            
            // Enums with no DefaultValue, such as AEProvider, AbsenceReason, AuditAreas and
            // CoinValue, throw here.
            throw new NotImplementedException(string.Format("Trying to use an enum default for an item that doesn't have one.", value.ToString()));
        }

        private static bool IsNullableEnum(Type t)
        {
            Type u = Nullable.GetUnderlyingType(t);
            return (u != null) && u.IsEnum;
        }

        /// <summary>
        /// test to see if the Type is nullable.
        /// </summary>
        static private bool IsNullable(Type t)
        {
            return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Nullable<>);
        }

        /// <summary>
        /// gets the Custom Attribute for a concrete attributeType.
        /// If the attribute is not present it retunrs null.
        /// If the attribute is present multiple time it returns the first one.
        /// </summary>
        static private U GetSingleClassAttribute<U>(Type t) where U : Attribute
        {

            // Unwraps Nullable<T> so the attributes are read from the enum type itself.
            if (IsNullable(t))
            {
                t = Nullable.GetUnderlyingType(t);
            }

            MemberInfo memberInfo = t;
            if (memberInfo != null)
            {
                // Inherited attributes are included, and only the first one found is returned.
                var attributes = memberInfo.GetCustomAttributes(typeof(U), true);
                if (attributes.Length > 0)
                {
                    return (U)attributes[0];
                }
            }

            return null;
        }
    }

}
