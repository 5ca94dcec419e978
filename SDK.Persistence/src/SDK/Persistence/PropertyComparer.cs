/*
 * Compares two objects of the same type by reflection and reports which public properties differ,
 * as dotted paths, to an IEntityValidationContext. The public GetDeltas starts an empty list and
 * calls the private recursive overload. That overload reads each property from both objects,
 * records a path when a value-type or string property differs, and descends into class-typed
 * properties with the path extended. Once the recursion finishes, the whole list goes to
 * SetValidationFields in a single call.
 */
using System;
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;
using System.Reflection;

namespace SDK.Persistence
{
    public class PropertyComparer
    {
        public void GetDeltas<T>(T x, T y, ref IEntityValidationContext entityDeltas)
        {
            List<String> deltas = new List<String>();
            GetDeltas(typeof(T), x, y, ref deltas, String.Empty);
            entityDeltas.SetValidationFields(deltas);
        }

        /// <summary>
        /// Only properties declared on the given type itself are inspected (DeclaredOnly), so
        /// inherited properties are never compared; the declared property type, not the runtime
        /// type, drives the recursion.
        /// </summary>
        private void GetDeltas(Type type, Object x, Object y, ref List<String> deltas,
            String hierarchicalName)
        {
            foreach (PropertyInfo info in type.GetProperties(
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
            {
                if (info.GetIndexParameters().Length > 0)
                {
                    continue;
                }
                Type propertyType = info.PropertyType;
                Object xValue = null;
                Object yValue = null;

                // A null parent yields null for every property, so if only one side is null, each
                // primitive property that is non-null on the other side is reported.
                if (x != null)
                {
                    xValue = info.GetValue(x, null);
                }
                if (y != null)
                {
                    yValue = info.GetValue(y, null);
                }

                if (Primitive(propertyType))
                {
                    if (!BoxedEquals(xValue, yValue))
                    {
                        if (String.IsNullOrEmpty(hierarchicalName))
                        {
                            deltas.Add(info.Name);
                        }
                        else
                        {
                            deltas.Add(hierarchicalName + "." + info.Name);
                        }
                    }
                }
                else
                {
                    // Descends when at least one side is non-null. For example, if x.Address is
                    // null and y.Address.Postcode is set, the nested call reports
                    // "Address.Postcode". Interface-typed properties are not classes and are
                    // skipped, as are properties of type Type.
                    if (propertyType.IsClass && !Ignore(propertyType) && (xValue != null || yValue != null))
                    {
                        String nextHierarchicalName = hierarchicalName;
                        if (!String.IsNullOrEmpty(nextHierarchicalName))
                        {
                            nextHierarchicalName += ".";
                        }
                        nextHierarchicalName += info.Name;
                        GetDeltas(propertyType, xValue, yValue, ref deltas,
                            nextHierarchicalName);
                    }
                }
            }
        }

        /// <summary>
        /// Every value type counts as a leaf, including structs and Nullable&lt;T&gt;, so these are
        /// compared with Equals as a whole rather than property by property.
        /// </summary>
        private static Boolean Primitive(Type t)
        {
            // Handled specifically - value types and enums.
            if (t.IsValueType)
            {
                return true;
            }
            // Handled specifically - strings.
            if (t == typeof(String))
            {
                return true;
            }
            // Handled specifically - enums.
            if (t.IsEnum)
            {
                return true;
            }
            return false;
        }

        private static Boolean Ignore(Type t)
        {
            if (t == typeof(Type))
            {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Two nulls are equal, exactly one null is unequal, and otherwise the first value's Equals
        /// decides.
        /// </summary>
        private bool BoxedEquals(Object a, Object b)
        {
            // Are both objects null?  They are effectively equal.
            if (a == null && b == null)
            {
                return true;
            }
            // Does either object a or b value equal to null.
            //  Does an instance of a exists
            //      does an instance of b exists
            //          are both instances equal.
            return (a != null && b != null && a.Equals(b));
        }
    }
}
