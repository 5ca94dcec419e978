/*
 * Declares marker and data attributes for enums, plus extension methods that read them by
 * reflection. Get, Is, IsCritical and IsUnknown read attributes on the individual enum member's
 * field. Attribute and Category read attributes on the enum type itself, so a Category placed on a
 * single member is not seen by Category().
 */
using System;
using System.Linq;

namespace Common.Workflow.WorkflowModel
{
    public class Critical : Attribute
    {
    }

    public class Category : Attribute
    {
        public string Value { get; set; }
    }

    public class ResourceStringAttribute : Attribute
    {
        public string Description { get; set; }
    }

    public class UnknownAttribute : Attribute
    {
    }

    public static class AttributeExtensions
    {
        /// <summary>
        /// Looks up the field named after the value and returns its one attribute of type T, or
        /// null when the field has none.
        /// </summary>
        public static T Get<T>(this Enum value) where T : Attribute
        {
            if (value == null)
            {
                return null;
            }
            Type type = value.GetType();
            string name = Enum.GetName(type, value);
            return type.
                 GetField(name).
                 GetCustomAttributes(false).
                 OfType<T>().
                 SingleOrDefault();
        }

        /// <summary>
        /// A null value counts as not carrying the attribute.
        /// </summary>
        public static bool Is<T>(this Enum value) where T : Attribute
        {
            if (value == null)
            {
                return false;
            }
            T attr = value.Get<T>();
            return attr != null;
        }

        public static bool IsCritical(this Enum value)
        {
            return value.Is<Critical>();
        }

        public static bool IsUnknown(this Enum value)
        {
            return value.Is<UnknownAttribute>();
        }

        /// <summary>
        /// Convert.ToInt32 converts the enum's underlying value. Any failure, such as a uint- or
        /// long-based value above Int32.MaxValue, yields 0, which cannot be told apart from a real
        /// zero member.
        /// </summary>
        public static int ToInt(this Enum value)
        {
            try
            {
                return Convert.ToInt32(value);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public static string EnumTypeName(this Enum value)
        {
            return value.GetType().Name;
        }

        public static string EnumValueName(this Enum value)
        {
            return value.ToString();
        }

        /// <summary>
        /// Reads type-level attributes, including inherited ones, and returns the first match or
        /// null.
        /// </summary>
        public static T Attribute<T>(this Enum value) where T : Attribute
        {
            return (T)(value.GetType().
                           GetCustomAttributes(typeof(T), true).
                           FirstOrDefault());
        }

        /// <summary>
        /// Returns an empty string, not null, when the enum type has no Category attribute.
        /// </summary>
        public static string Category(this Enum value)
        {
            Category categoryAttribute = value.Attribute<Category>();
            if (categoryAttribute == null)
                return string.Empty;
            return categoryAttribute.Value;
        }
    }
}
