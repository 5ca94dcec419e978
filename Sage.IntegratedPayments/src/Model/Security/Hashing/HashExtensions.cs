/*
 * Computes a Base64 hash over an object's public instance properties marked Hashable. GetValues
 * walks those properties in name order and builds one string from them. It appends simple values
 * as text, recurses into nested objects and array elements, and skips nulls. computeHash then
 * UTF-8 encodes that string and runs the chosen algorithm over it. The public methods only pick
 * the algorithm: plain hashes by type, keyed hashes with a caller's key, and GetChecksum as SHA-1.
 */
namespace Sage.IntegratedPayments.Model.Security.Hashing
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Security.Cryptography;
    using System.Text;

    public static class HashExtensions
    {
        /// <summary>
        /// SHA-1 yields 20 bytes, so the checksum is a 28-character Base64 string.
        /// </summary>
        public static string GetChecksum(this object instance)
        {
            return GetSHA1Hash(instance);
        }

        public static string GetHash<T>(this object instance)
            where T : HashAlgorithm, new()
        {
            T cryptoServiceProvider = Activator.CreateInstance<T>();
            return computeHash(instance, cryptoServiceProvider);
        }

        public static string GetKeyedHash<T>(this object instance, byte[] key)
            where T : KeyedHashAlgorithm, new()
        {
            // Key is assigned before computeHash runs, so a different key changes the result for
            // the same object.
            T cryptoServiceProvider = new T { Key = key };
            return computeHash(instance, cryptoServiceProvider);
        }

        public static string GetMD5Hash(this object instance)
        {
            return GetHash<MD5CryptoServiceProvider>(instance);
        }

        public static string GetSHA1Hash(this object instance)
        {
            return GetHash<SHA1CryptoServiceProvider>(instance);
        }

        public static string GetHMACSHA1KeyedHash(this object instance, byte[] key)
        {
            return GetKeyedHash<HMACSHA1>(instance, key);
        }

        public static string GetHMACMD5KeyedHash(this object instance, byte[] key)
        {
            return GetKeyedHash<HMACMD5>(instance, key);
        }

        private static string computeHash<T>(object instance, T cryptoServiceProvider)
            where T : HashAlgorithm, new()
        {
            string values = GetValues(instance);

            // The returned array is ignored; the Hash property holds the same bytes once
            // ComputeHash finishes.
            cryptoServiceProvider.ComputeHash(Encoding.UTF8.GetBytes(values));

            return Convert.ToBase64String(cryptoServiceProvider.Hash);
        }

        private static string GetValues(object instance)
        {
            StringBuilder values = new StringBuilder();

            // Only properties whose attribute type is exactly HashableAttribute count, not
            // subclasses of it. Ordering by name keeps the text independent of reflection order.
            var properties = from p in instance.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                             where p.GetCustomAttributes(false).Any(a => a.GetType() == typeof(HashableAttribute))
                             orderby p.Name
                             select p;

            foreach (var property in properties)
            {
                object value = property.GetValue(instance, null);
                // A null property adds nothing, so null and an empty string produce the same text.
                if (value != null)
                {
                    Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                    if (type.IsPrimitive || type == typeof(String) || type.IsEnum || type == typeof(Guid)
                        || type == typeof(decimal) || type == typeof(DateTime) || type == typeof(DateTimeOffset) || type == typeof(TimeSpan))
                    {
                        // Values are appended with no separator, using each type's ToString.
                        values.Append(value.ToString());
                    }
                    else
                    {
                        // Strings are IEnumerable too but are caught by the branch above. Other
                        // collection values are cast to Array and ordered by UUID when possible.
                        // Each element is then flattened through GetValues, so it contributes only
                        // its own Hashable properties.
                        if (typeof(System.Collections.IEnumerable).IsAssignableFrom(type))
                        {
                            IEnumerable enumerableValues = OrderArrayByUUID((Array)value);
                            foreach (var v in enumerableValues)
                            {
                                values.Append(GetValues(v));
                            }
                        }
                        else
                        {
                            values.Append(GetValues(value));
                        }
                    }
                }
            }

            return values.ToString();
        }

        private static Array OrderArrayByUUID(Array property)
        {
            // The element type comes from the array's IEnumerable<T> interface. Array.Sort works
            // in place, so the object's own array is left in UUID order.
            Type itemType = GetItemsTypes(property).FirstOrDefault();

            if(itemType != null && itemType.GetProperty("UUID") != null)
            {
                UUIDComparer compare = new UUIDComparer();
                Array.Sort(property, compare);
            }

            return property;
        }

        private static IEnumerable<Type> GetItemsTypes(Object o)
        {
            return from t in o.GetType().GetInterfaces()
                   where t.IsGenericType
                   && t.GetGenericTypeDefinition() == typeof(IEnumerable<>)
                   select t.GetGenericArguments()[0];
        }

        public class UUIDComparer : IComparer
        {
            public int Compare(Object a, Object b)
            {
                // Each element must expose a UUID property holding a Guid, since the value is
                // unboxed to Guid before comparing.
                Guid aUUID = (Guid)a.GetType().GetProperty("UUID").GetValue(a, null);
                Guid bUUID = (Guid)b.GetType().GetProperty("UUID").GetValue(b, null);
                return aUUID.CompareTo(bUUID);
            }
        }
    }
}
