/*
 * Builds client-side validation and display descriptors for an entity type by reading its
 * data-annotation attributes through reflection. Attributes come from two places: the entity's
 * public properties, and the public fields of the class named by a MetadataTypeAttribute on the
 * entity. GetPropertyValidators gathers both sources through GetAllAttributes and turns each
 * attribute into a plain validator object. GetDtoDescriptor reads an EntityDescriptorAttribute in
 * the same way, trying the entity first and then its metadata class.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;

using SDK.API.Interfaces;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace SDK.AppServices
{
    public static class DTOHelpers
    {
        /// <summary>
        /// Name is the property or metadata field the attribute was found on, and Error is the
        /// attribute's ErrorMessage, which stays null when the attribute sets none.
        /// </summary>
        public class PropertyValidator : IPropertyValidator
        {
            public string Name { get; set; }
            public string Error { get; set; }
        }

        public class PropertyValidatorPattern : PropertyValidator, IPropertyValidatorPattern
        {
            public string Pattern { get; set; }
        }

        public class PropertyValidatorStringLength : PropertyValidator, IPropertyValidatorStringLength
        {
            public int? MinLength { get; set; }
            public int? MaxLength { get; set; }
        }

        public class PropertyValidatorRange : PropertyValidator, IPropertyValidatorRange
        {
            /// <summary>
            /// The bounds are objects because RangeAttribute keeps them as objects: [Range(1, 10)]
            /// gives the ints 1 and 10, and the double overload gives doubles.
            /// </summary>
            public object MinValue { get; set; }
            public object MaxValue { get; set; }
        }
        

        public class PropertyValidatorRequired : PropertyValidator, IPropertyValidatorRequired
        {
        }

        /// <summary>
        /// Results are grouped by kind in a fixed order (pattern, string length, range, required),
        /// with entity-property hits before metadata-field hits within each kind. For example, a
        /// Name property with [Required] plus a metadata field Name with [StringLength(50)] gives
        /// two entries, StringLength first. A type with no such attributes yields an empty
        /// collection.
        /// </summary>
        public static ICollection<IPropertyValidator> GetPropertyValidators<T>() where T : IEntity
        {
            Collection<IPropertyValidator> retval = new Collection<IPropertyValidator>();

            // 1. Pattern
            foreach (var attribute in GetAllAttributes<RegularExpressionAttribute>(typeof(T)))
            {
                retval.Add(new PropertyValidatorPattern
                {
                    Name = attribute.Item1,
                    Pattern = attribute.Item2.Pattern,
                    Error = attribute.Item2.ErrorMessage
                });
            }

            // 2. StringLength
            foreach (var attribute in GetAllAttributes<StringLengthAttribute>(typeof(T)))
            {
                // StringLengthAttribute.MinimumLength is a plain int, so MinLength is 0 rather
                // than null when no minimum was set.
                retval.Add(new PropertyValidatorStringLength
                {
                    Name = attribute.Item1,
                    MinLength = attribute.Item2.MinimumLength,
                    MaxLength = attribute.Item2.MaximumLength,
                    Error = attribute.Item2.ErrorMessage
                });
            }

            // 3. Range
            foreach (var attribute in GetAllAttributes<RangeAttribute>(typeof(T)))
            {
                retval.Add(new PropertyValidatorRange
                {
                    Name = attribute.Item1,
                    MinValue = attribute.Item2.Minimum,
                    MaxValue = attribute.Item2.Maximum,
                    Error = attribute.Item2.ErrorMessage
                });
            }

            // 4. Required
            foreach (var attribute in GetAllAttributes<RequiredAttribute>(typeof(T)))
            {
                retval.Add(new PropertyValidatorRequired
                {
                    Name = attribute.Item1,
                    Error = attribute.Item2.ErrorMessage
                });
            }

            return retval;
        }

        /// <summary>
        /// DtoName is the name the caller passes in, and the format string and parameter list come
        /// from EntityDescriptorAttribute.
        /// </summary>
        public class DtoDescriptor : IDtoDescriptor
        {
            public string DtoName { get; set; }
            public string FormattedString { get; set; }
            public List<string> Parameters { get; set; }
        }

        /// <summary>
        /// Appends metadata results after entity results without removing duplicates. An attribute
        /// declared on both the property and the matching metadata field therefore produces two
        /// validators.
        /// </summary>
        private static List<Tuple<string, T>> GetAllAttributes<T>(Type t) where T : Attribute
        {
            var attributes = GetAttributes<T>(t);
            attributes.AddRange(GetMetadataAttributes<T>(t));
            return attributes;
        }

        private static List<Tuple<string, T>> GetAttributes<T>(Type t) where T : Attribute
        {
            var output = new List<Tuple<string, T>>();

            // GetProperties returns only public properties, so attributes on non-public properties
            // are never read.
            PropertyInfo[] properties = t.GetProperties();

            foreach (var propInfo in properties)
            {
                // The Cast cannot fail because GetCustomAttributes already filters to T and its
                // subclasses, so subclasses of the requested attribute are reported too.
                foreach (var attr in propInfo.GetCustomAttributes(typeof(T), false).Cast<T>())
                {
                    output.Add(new Tuple<string, T>(propInfo.Name, attr));
                }
            }
            return output;
        }

        private static List<Tuple<string, T>> GetMetadataAttributes<T>(Type t) where T : Attribute
        {
            var output = new List<Tuple<string, T>>();

            var metaType = GetMetaDataType(t);

            if (metaType != null)
            {
                // Only public fields of the metadata class are scanned, so attributes placed on
                // its properties are not collected. The field name is reported as the property
                // name.
                FieldInfo[] properties = metaType.GetFields();

                foreach (var propInfo in properties)
                {
                    foreach (var attr in propInfo.GetCustomAttributes(typeof(T), false).Cast<T>())
                    {
                        output.Add(new Tuple<string, T>(propInfo.Name, attr));
                    }
                }
            }
            return output;
        }

        /// <summary>
        /// Returns null when neither the type nor any base class carries MetadataTypeAttribute.
        /// </summary>
        internal static Type GetMetaDataType(Type instanceType)
        {
            var metadataAttribute = GetSingleClassAttribute<MetadataTypeAttribute>(instanceType);
            return metadataAttribute == null ? null : metadataAttribute.MetadataClassType;
        }

        internal static U GetSingleClassAttribute<U>(Type t) where U : Attribute
        {
            // Unwraps Nullable<X> so that a nullable struct type is looked up through X's own
            // attributes.
            if (IsNullable(t))
            {
                t = Nullable.GetUnderlyingType(t);
            }

            // The inherit flag is true, so base classes are searched as well. When several matches
            // exist, only the first one returned is used.
            var attributes = t.GetCustomAttributes(typeof(U), true);

            if (attributes.Length > 0)
            {
                return ((U)attributes[0]);
            }

            return null;
        }

        internal static bool IsNullable(Type t)
        {
            return t.IsGenericType && (t.GetGenericTypeDefinition() == typeof(Nullable<>));
        }

        /// <summary>
        /// Returns null when no EntityDescriptorAttribute is found. Otherwise Parameters is the
        /// attribute's PropertyNames list, assigned directly.
        /// </summary>
        public static IDtoDescriptor GetDtoDescriptor<T>(string dtoName) where T : IEntity
        {
            var type = typeof(T);
            var descriptorReferences = type.GetCustomAttributes(typeof(EntityDescriptorAttribute), true);
            // The metadata class is consulted only when the entity and its base classes carry no
            // descriptor at all.
            if (descriptorReferences.Length == 0)
            {
                var metaType = GetMetaDataType(type);
                if (metaType != null)
                {
                    descriptorReferences = metaType.GetCustomAttributes(typeof(EntityDescriptorAttribute), true);
                }
            }
            if (descriptorReferences.Length > 0)
            {
                var descriptor = descriptorReferences[0] as EntityDescriptorAttribute;
                if (descriptor != null)
                {
                    return new DtoDescriptor
                    {
                        DtoName = dtoName,
                        FormattedString = descriptor.FormattedString,
                        Parameters = descriptor.PropertyNames
                    };
                }
            }
            return null;
        }
    }
}
