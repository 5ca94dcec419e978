/*
 * Reflection helpers that read custom attributes, including inherited ones, from types, public
 * instance properties and public instance fields. The single-lookup methods return the first match
 * or null. The pair-list methods call them once per member and keep only the members where an
 * attribute was found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace SDK.Persistence.nHibernate
{
    internal class Attributes
    {
        internal static bool IsNullable(Type t)
        {
            return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Nullable<>);
        }

        internal static U GetSingleClassAttribute<U>(Type t) where U : Attribute
        {
            // A Nullable<T> such as int? is unwrapped to int, so attributes are read from the
            // underlying struct; GetClassAttributes does not unwrap.
            if (IsNullable(t))
            {
                t = Nullable.GetUnderlyingType(t);
            }

            var td = t as MemberInfo;
            if (td != null)
            {
                var attribs = td.GetCustomAttributes(typeof(U), true);
                if (attribs.Length > 0)
                {
                    // When several attributes of this type are applied, only the first one
                    // returned by reflection is used.
                    return ((U)attribs[0]);
                }
            }
            // U is constrained to Attribute, a reference type, so default(U) is null and means no
            // match.
            return default(U);
        }

        internal static List<U> GetClassAttributes<U>(Type t) where U : Attribute
        {
            // Passing true also collects attributes declared on base classes; the result is an
            // empty list, never null, when nothing matches.
            return t.GetCustomAttributes(typeof(U), true).OfType<U>().Select(item => item).ToList();
        }

        internal static U GetSinglePropertyAttribute<U>(PropertyInfo propertyInfo) where U : Attribute
        {
            var attribs = (propertyInfo.GetCustomAttributes(typeof(U), true));
            if (attribs.Length > 0)
            {
                return ((U)attribs[0]);
            }
            return default(U);
        }

        internal static List<U> GetPropertyAttributes<U>(PropertyInfo propertyInfo) where U : Attribute
        {
            return propertyInfo.GetCustomAttributes(typeof(U), true).OfType<U>().Select(item => item).ToList();
        }


        internal static U GetSingleFieldAttribute<U>(FieldInfo fieldInfo) where U : Attribute
        {
            var attribs = (fieldInfo.GetCustomAttributes(typeof(U), true));
            if (attribs.Length > 0)
            {
                return ((U)attribs[0]);
            }
            return default(U);
        }

        internal static List<Tuple<PropertyInfo, T>>
            GetPropertyInfoAttributes<T>(Type t) where T : Attribute
        {

            var returnList = new List<Tuple<PropertyInfo, T>>();

            // modified to get public and instance.
            foreach (var propertyInfo in t.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                var foundAttribute = GetSinglePropertyAttribute<T>(propertyInfo);
                // A null result means the property lacks the attribute, so it is skipped; the list
                // holds only annotated properties, paired with their first matching attribute.
                if (foundAttribute != default(T))
                {
                    returnList.Add(new Tuple<PropertyInfo, T>(propertyInfo, foundAttribute));
                }
            }
            return returnList;
        }

        internal static List<Tuple<FieldInfo, T>> GetFieldInfoAttributes<T>(Type t) where T : Attribute
        {

            var returnList = new List<Tuple<FieldInfo, T>>();

            // modified to get public and instance.
            foreach (var fieldInfo in t.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                var foundAttribute = GetSingleFieldAttribute<T>(fieldInfo);
                // Fields without the attribute are skipped the same way, so static and non-public
                // fields never appear.
                if (foundAttribute != default(T))
                {
                    returnList.Add(new Tuple<FieldInfo, T>(fieldInfo, foundAttribute));
                }
            }
            return returnList;
        }
        #region Latest helper method
        internal static List<PropertyInfo> GetPropertyInfoAsList(Type t)
        {
            // Uses the same public-instance filter as GetPropertyInfoAttributes, so both see the
            // same set of properties.
            var propertyInfoList = new List<PropertyInfo>(t.GetProperties(BindingFlags.Public | BindingFlags.Instance));
            return propertyInfoList;
        }
        #endregion
    }
}
