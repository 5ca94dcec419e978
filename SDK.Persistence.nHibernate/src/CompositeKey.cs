/*
 * Holds the ordered string parts of a key made of several values, built either from two to four
 * separate values or by splitting one semicolon-delimited string. ToString joins the parts back
 * into that delimited form, and Get<T> converts one part to a requested type through To<T>.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SDK.Persistence.nHibernate
{
    /// <summary>
    /// This class is used to created and decompose composite keys
    /// </summary>
    public class CompositeKey
    {
        /// <summary>
        /// Split and ToString both use this delimiter, so changing it changes parsing and output
        /// together.
        /// </summary>
        char delimiter = ';';
        List<string> _values = new List<string>();

        public CompositeKey(string value)
        {
            // A null value throws NullReferenceException from string.Split.
            Split(value);
        }

        public CompositeKey(string value1, string value2)
        {
            _values = new List<string> { value1, value2 };
        }

        public CompositeKey(string value1, string value2, string value3)
        {
            _values = new List<string> { value1, value2, value3 };
        }

        public CompositeKey(string value1, string value2, string value3, string value4)
        {
            _values = new List<string> { value1, value2, value3, value4 };
        }

        /// <summary>
        /// Get part of the composite key
        /// </summary>
        /// <param name="index">index of part of the key</param>
        public T Get<T>(int index)
        {
            // Only the upper bound is checked here; a negative index reaches the list indexer,
            // which throws ArgumentOutOfRangeException instead.
            if (index >= _values.Count)
                throw new IndexOutOfRangeException("Error when trying to decompose composite key");
            return To<T>(_values[index]);
        }

        public override string ToString()
        {
            if (_values == null || _values.Count == 0) return string.Empty;

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < _values.Count; i++)
            {
                sb.Append(_values[i]);
                // The delimiter goes only between parts, so {"7","A"} becomes "7;A". An empty part
                // gives two adjacent delimiters, which Split later drops because of
                // RemoveEmptyEntries.
                if (i != _values.Count - 1)
                {
                    sb.Append(delimiter);
                }
            }

            return sb.ToString();
        }

        private void Split(string value)
        {
            // RemoveEmptyEntries means "7;;A" yields two parts, so indexes shift past an empty
            // segment, and an empty string yields zero parts.
            _values = value.Split(new char[] { delimiter }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        private T To<T>(string text)
        {
            T converted;
            try
            {
                // Null or empty parts become default(T), for example 0 for int and null for int?.
                if (string.IsNullOrEmpty(text)) return default(T);

                Type type = typeof(T);
                // Convert.ChangeType cannot target Nullable<> directly, so "5" read as int? is
                // converted to int and the boxed result is cast to int?.
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>))
                {
                    converted = (T)Convert.ChangeType(text, Nullable.GetUnderlyingType(typeof(T)));
                }
                else
                {
                    converted = (T)Convert.ChangeType(text, type);
                }
            }
            catch (Exception)
            {
                // Format, overflow and cast failures all surface as this one exception type, and
                // the original exception is not attached.
                throw new InvalidOperationException("Error converting a component of a composite key");
            }
            return converted;
        }
    }

}
