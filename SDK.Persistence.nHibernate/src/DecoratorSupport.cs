/*
 * Defines attributes that mark entity classes and metadata fields with database column rules, and
 * static helpers that read those marks through reflection. Most helpers resolve the metadata class
 * named by the entity's MetadataTypeAttribute, collect the DatabaseAttribute on each public field
 * of that class, and match those fields to entity properties by name, falling back to a shared
 * default attribute. MetaData resolves that class and also writes Range minimums and DefaultValue
 * values onto a new object. GetKey(object) and HasCompositeKey instead ask Attributes for the
 * entity type's own annotated properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;

namespace SDK.Persistence.nHibernate
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class DatabaseTableAttribute : Attribute
    {
        private DataSource _dataSource;

        public DatabaseTableAttribute(DataSource dataSource)
        {
            _dataSource = dataSource;
        }

        public DataSource Source
        {
            get { return _dataSource; }
            set { _dataSource = value; }
        }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class DatabaseAttribute : Attribute
    {
        public bool StringNotNullable { get; set; }
        public bool StringDontAllowZeroLength { get; set; }

        /// <summary>
        /// Defaults to 2 through the backing field _DecimalPlaces.
        /// </summary>
        public int DecimalPlaces
        {
            get { return _DecimalPlaces; }
            set { _DecimalPlaces = value; }
        }

        public bool AutoNumber { get; set; }
        public bool AutoNumberConstraint { get; set; }
        public bool PrimaryKey { get; set; }
        public bool CompositeKey { get; set; }
        public bool Ignore { get; set; }
        public bool SetNullIfEmpty { get; set; }

        /// <summary>
        /// Retrieve the named attribute information and return a default implied attribute set
        /// </summary>
        private static DatabaseAttribute Get(PropertyInfo propertyInfo)
        {
            // Without a DatabaseAttribute, the shared Default instance comes back with every flag
            // false and DecimalPlaces 2. Because it is shared, changing it would change the
            // fallback for every later lookup.
            DatabaseAttribute attribute = Attributes.GetSinglePropertyAttribute<DatabaseAttribute>(propertyInfo);
            return attribute ?? Default;
        }

        public static void GetKey(object o, out string keyName, out object keyData)
        {
            keyData = null;
            keyName = string.Empty;
            // A null object leaves the name empty and the data null.
            if (o == null) return;

            foreach (Tuple<PropertyInfo, DatabaseAttribute> t in Attributes.GetPropertyInfoAttributes<DatabaseAttribute>(o.GetType()))
            {
                // The first property flagged PrimaryKey wins; if none is flagged, the outputs stay
                // empty and null.
                if (!t.Item2.PrimaryKey) continue;
                keyName = t.Item1.Name;
                keyData = t.Item1.GetValue(o, null);
                break;
            }
        }

        public static bool GetAutonumber(object o, out PropertyInfo autonumber, out List<PropertyInfo> autonumberConstraints)
        {
            autonumber = null;
            autonumberConstraints = new List<PropertyInfo>();

            if (o == null) return false;
            // Only properties with a matching annotated metadata field are seen. If several carry
            // AutoNumber, the last one is kept, and a property flagged with both AutoNumber and
            // AutoNumberConstraint counts only as the autonumber.
            foreach (var tu in GetDatabaseProperties(o.GetType()))
            {
                if (tu.Item1.AutoNumber)
                {
                    autonumber = tu.Item2;
                }
                else if (tu.Item1.AutoNumberConstraint)
                {
                    autonumberConstraints.Add(tu.Item2);
                }
            }

            // The constraint list is filled even when false is returned.
            return autonumber != null;
        }

        public static bool HasCompositeKey<T>()
        {
            return Attributes.GetPropertyInfoAttributes<DatabaseAttribute>(typeof(T)).Any<Tuple<PropertyInfo, DatabaseAttribute>>(t => t.Item2.CompositeKey);
        }

        public static string GetKey<T>()
        {
            Type t = typeof(T);
            PropertyInfo[] properties = t.GetProperties(BindingFlags.Instance | BindingFlags.Public);
            Dictionary<string, DatabaseAttribute> attributes = GetMetadataAttributes(t);
            // An entity without a metadata class gives an empty dictionary, so it throws here as
            // well.
            if (attributes == null || attributes.Count == 0)
            {
                throw new InvalidOperationException("Attempted to add an object to the database that is not valid");
            }

            // The loop returns on its first match, so the first public instance property named
            // like a PrimaryKey field gives the key name.
            foreach (PropertyInfo p in properties.Where(p => Get(p.Name, attributes).PrimaryKey))
            {
                return p.Name;
            }

            return string.Empty;
        }

        public static string GetKeyValue<T>(object o)
        {
            Type t = typeof(T);
            PropertyInfo[] properties = t.GetProperties(BindingFlags.Instance | BindingFlags.Public);
            Dictionary<string, DatabaseAttribute> attributes = GetMetadataAttributes(t);
            if (attributes == null || attributes.Count == 0)
            {
                throw new InvalidOperationException("Attempted to add an object to the database that is not valid");
            }

            foreach (PropertyInfo p in properties.Where(p => Get(p.Name, attributes).PrimaryKey))
            {
                // The object must expose the property taken from T, and a null key value throws on
                // ToString.
                return p.GetValue(o, null).ToString();
            }

            return string.Empty;
        }

        public static DatabaseAttribute Get(string name, Dictionary<string, DatabaseAttribute> attributes)
        {
            // Names without an annotated metadata field get the shared Default, whose PrimaryKey
            // is false.
            return attributes.ContainsKey(name) ? attributes[name] : Default;
        }

        public static bool HasAutonumber(Type t)
        {
            // GetMetaDataType returns null when there is no metadata class, and GetFields then
            // throws; the check looks for a DatabaseAttribute with AutoNumber set.
            Type metaData = MetaData.GetMetaDataType(t, false);
            // The result is true when at least one metadata field carries a DatabaseAttribute with
            // AutoNumber set; inherited attributes are included.
            return metaData.GetFields().Count(
                a => a.GetCustomAttributes(typeof(DatabaseAttribute), true).Cast<DatabaseAttribute>().Any(d => d.AutoNumber)) > 0;
        }

        public static Dictionary<string, DatabaseAttribute> GetMetadataAttributes(Type t)
        {
            Dictionary<string, DatabaseAttribute> attributes = new Dictionary<string, DatabaseAttribute>();
            // No metadata class gives an empty dictionary, not null.
            Type metaDataClassType = MetaData.GetMetaDataType(t, false);

            if (metaDataClassType != null)
            {
                FieldInfo[] dbFields = metaDataClassType.GetFields();

                foreach (FieldInfo dbField in dbFields)
                {
                    DatabaseAttribute att = Attributes.GetSingleFieldAttribute<DatabaseAttribute>(dbField);
                    if (att != null)
                    {
                        // The indexer assignment keeps the last attribute seen when two fields
                        // share a name, instead of throwing.
                        attributes[dbField.Name] = att;
                    }
                }
            }

            return attributes;
        }

        public static List<Tuple<DatabaseAttribute, PropertyInfo>> GetDatabaseProperties(Type t)
        {
            List<Tuple<DatabaseAttribute, PropertyInfo>> tuple = new List<Tuple<DatabaseAttribute, PropertyInfo>>();
            Dictionary<string, DatabaseAttribute> attributes = GetMetadataAttributes(t);

            foreach (PropertyInfo p in Attributes.GetPropertyInfoAsList(t))
            {
                // Entity properties without an annotated metadata field are left out of the
                // result.
                if (attributes.ContainsKey(p.Name))
                {
                    tuple.Add(new Tuple<DatabaseAttribute, PropertyInfo>(attributes[p.Name], p));
                }
            }

            return tuple;
        }

        private int _DecimalPlaces = 2;

        private static readonly DatabaseAttribute Default = new DatabaseAttribute();
    }

    /// <summary>
    /// Provides the capability to specify a custom default value for a class 
    /// property.
    /// </summary>
    public class CustomValueAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CustomValueAttribute"/> class, 
        /// using the supplied default value.
        /// </summary>
        /// <param name="value">
        /// The object to use as the default value.
        /// </param>
        public CustomValueAttribute(object value)
        {
            Value = value;
        }

        /// <summary>
        /// Gets or sets the default value of the attribute.
        /// </summary>
        public object Value { get; set; }
    }

    // Various methods for retrieving and processing metadta information
    internal class MetaData
    {
        /// <summary>
        /// This method applies metadata attributes usch as range checking and required fields by setting
        /// the default value.
        /// </summary>
        internal static T SetMetadataAttributes<T>(ref T obj)
        {
            if (obj == null)
            {
                // A null object comes back unchanged.
                return obj;
            }

            Type type = obj.GetType();
            Type metaType = GetMetaDataType(type, false);
            // With no metadata class, the object is returned untouched and nothing throws, because
            // bThrow is false.
            if (metaType != null)
            {
                List<PropertyInfo> allProps = Attributes.GetPropertyInfoAsList(type);
                List<Tuple<FieldInfo, RangeAttribute>> propsWithRange = Attributes.GetFieldInfoAttributes<RangeAttribute>(metaType);
                foreach (var meta in propsWithRange)
                {
                    PropertyInfo matchingProperty = allProps.FirstOrDefault(s => s.Name == meta.Item1.Name);
                    if (matchingProperty != null)
                    {
                        // Only non-nullable properties are set: [Range(1, 12)] on a field Month
                        // sets an int Month to 1, while an int? Month stays null. The minimum is
                        // converted to the property type first.
                        if (!matchingProperty.IsNullable())
                        {
                            Object min = Convert.ChangeType(meta.Item2.Minimum, matchingProperty.PropertyType);

                            matchingProperty.SetValue(obj, min, null);
                        }
                    }
                }

                // If default value specified then set
                var withDefaults = Attributes.GetFieldInfoAttributes<DefaultValueAttribute>(metaType);
                // Defaults are applied after the range minimums, so a field with both ends up with
                // its DefaultValue. The value is not converted, so it must already fit the
                // property type or SetValue throws.
                foreach (var meta in withDefaults)
                {
                    PropertyInfo matchingProperty = allProps.FirstOrDefault(s => s.Name == meta.Item1.Name);
                    if (matchingProperty != null)
                    {
                        matchingProperty.SetValue(obj, meta.Item2.Value, null);
                    }
                }
            }

            return obj;
        }

        /// <summary>
        /// Get meta data type class based upon the name from a particular type
        /// This will throw if class type not found
        /// </summary>
        internal static Type GetMetaDataType(object obj, bool bThrow)
        {
            List<string> msgs = new List<string>();
            // These overloads drop the collected messages, keeping only the returned type or the
            // exception.
            return GetMetaDataType(obj, bThrow, ref msgs);
        }

        internal static Type GetMetaDataType(Type instanceType, bool bThrow)
        {
            List<string> msgs = new List<string>();
            return GetMetaDataType(instanceType, bThrow, ref msgs);
        }

        /// <summary>
        /// Get meta data type class based upon the name from a particular type
        /// This will throw if class type not found
        /// </summary>
        internal static Type GetMetaDataType(object obj, bool bThrow, ref List<string> messages)
        {
            // A null object throws NullReferenceException here.
            return GetMetaDataType(obj.GetType(), bThrow, ref messages);
        }

        internal static Type GetMetaDataType(Type instanceType, bool bThrow, ref List<string> messages)
        {
            // There are two failures: a missing attribute, or one whose MetadataClassType is null.
            // Each adds a message naming the type, then throws only when bThrow is true and
            // otherwise returns null.
            MetadataTypeAttribute attrib = Attributes.GetSingleClassAttribute<MetadataTypeAttribute>(instanceType);
            if (attrib == null)
            {
                messages.Add(string.Format("Cannot validate object, no metadata associated with the specified type {0}", instanceType.Name));

                if (bThrow)
                {
                    throw new InvalidOperationException("Cannot validate object, no metadata associated with the specified type");
                }

                return null;
            }

            Type metaDataType = attrib.MetadataClassType;

            if (metaDataType == null)
            {
                messages.Add(string.Format("Cannot validate object, no metadata associated with the specified type {0}", instanceType.Name));

                if (bThrow)
                {
                    throw new InvalidOperationException("Cannot validate object, no metadata associated with the specified type");
                }

                return null;
            }

            return metaDataType;
        }
    }

    // Extension methods
    internal static class PropertyInfoExtensions
    {
        #region PropertyInfo Helper Methods

        /// <summary>
        /// Check for Nullable Type
        /// </summary>
        /// <param name="p">The property info object being tested</param>
        /// <returns>True if Nullable</returns>
        internal static bool IsNullable(this PropertyInfo p)
        {
            return Attributes.IsNullable(p.PropertyType);
        }
        #endregion
    }
}
