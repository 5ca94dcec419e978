using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Omu.ValueInjecter;

namespace SDK.AppServices
{
    /// <summary>
    /// Nested Property Mapper that also handles when null is passed to an Enum
    /// </summary>
    public class NestedPropertyMapper : ConventionInjection
    {
        protected override bool Match(ConventionInfo c)
        {
            // Null sources are never matched, so a null never overwrites the target, and that
            // includes enum targets.
            return c.SourceProp.Name == c.TargetProp.Name && c.SourceProp.Value != null;
        }

        protected override object SetValue(ConventionInfo c)
        {
            // if it's a value type return it directly
            // in this alghoritm strings are being treated as value types
            if (c.SourceProp.Type.IsValueType || c.SourceProp.Type == typeof(string) || c.TargetProp.Type.IsValueType || c.TargetProp.Type == typeof(string))
                return c.SourceProp.Value;

            // if its an array create a new instance of it, loop thought it and apply the mapping
            if (c.SourceProp.Type.IsArray)
            {
                var sourceArray = c.SourceProp.Value as Array;
                // The target array has the source length; value-type and string items are
                // copied as they are.
                var targetArray = Activator.CreateInstance(c.TargetProp.Type, sourceArray.Length) as Array;
                var targetElementType = c.TargetProp.Type.GetElementType();

                var index = 0;
                foreach (var item in sourceArray)
                {
                    // treat strings as value type (read the comment form some lines above)
                    if (!item.GetType().IsValueType && !(item is string))
                    {
                        var newDestinationObject = Activator.CreateInstance(targetElementType);
                        // recursion
                        StaticValueInjecter.InjectFrom<NullableEnumValueMapper>(StaticValueInjecter.InjectFrom(newDestinationObject, item), item);

                        targetArray.SetValue(newDestinationObject, index);
                    }
                    else
                    {
                        targetArray.SetValue(item, index);
                    }
                    index++;
                }

                return targetArray;
            }

            // if its a generic type, construct the destination from the generic arguments of the target
            if (c.SourceProp.Type.IsGenericType)
            {
                // Interfaces are read from the open generic definition, so Dictionary<,> counts as
                // IDictionary and List<> as IEnumerable.
                var tTypes = c.SourceProp.Type.GetGenericTypeDefinition().GetInterfaces();

                // if its a dictionary convert it to a dictionary
                if (tTypes.Contains(typeof(IDictionary)))
                {
                    var args = c.TargetProp.Type.GetGenericArguments();
                    if (args.Length < 2)
                    {
                        return c.SourceProp.Value;
                    }

                    var keyType = args[0];
                    var valueType = args[1];
                    // Only string-to-object target dictionaries are rebuilt; every other
                    // dictionary reference is shared with the source as it stands.
                    if (keyType != typeof(string) || valueType != typeof(object))
                    {
                        return c.SourceProp.Value;
                    }

                    var dict = new Dictionary<string, object>();
                    // This loop expects KeyValuePair<string, object> items; any other source
                    // dictionary type makes it throw.
                    foreach (KeyValuePair<string, object> prop in c.SourceProp.Value as IEnumerable)
                    {
                        dict[prop.Key] = prop.Value;
                    }

                    return dict;
                }

                // if its a one dimensional collection 
                // apply mapping for source and target items
                if (tTypes.Contains(typeof(IEnumerable)))
                {
                    // The result is always a List of the target element type, so the target
                    // property must be able to take a List.
                    var targetElementType = c.TargetProp.Type.GetGenericArguments()[0];
                    if (targetElementType.IsValueType || targetElementType == typeof(string))
                    {
                        return c.SourceProp.Value;
                    }

                    var destCollType = typeof(List<>).MakeGenericType(targetElementType);
                    var destColl = Activator.CreateInstance(destCollType);
                    var addMethod = destCollType.GetMethod("Add");

                    foreach (var sourceItem in c.SourceProp.Value as IEnumerable)
                    {
                        var destItem = StaticValueInjecter.InjectFrom<NestedPropertyMapper>(Activator.CreateInstance(targetElementType), sourceItem); // recursion
                        addMethod.Invoke(destColl, new[] { destItem });
                    }

                    return destColl;
                }

                // Any other generic type is shared by reference and not copied.
                return c.SourceProp.Value;
            }

            // standard procedure for non generic 
            // reference types: create new instance 
            return StaticValueInjecter.InjectFrom<NestedPropertyMapper>(Activator.CreateInstance(c.TargetProp.Type), c.SourceProp.Value); // recursion
        }
    }
}
