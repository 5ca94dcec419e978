// Stand-in for Prism (Prism.Common; not served here): the key/value list behind navigation and
// dialog parameters.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Prism.Common
{
    public abstract class ParametersBase : IEnumerable<KeyValuePair<string, object>>
    {
        private readonly List<KeyValuePair<string, object>> _entries = new List<KeyValuePair<string, object>>();

        public int Count => _entries.Count;

        public IEnumerable<string> Keys => _entries.Select(e => e.Key);

        /// <summary>The value of the first entry with <paramref name="key"/>, or null.</summary>
        public object this[string key] => _entries.FirstOrDefault(e => e.Key == key).Value;

        public void Add(string key, object value) => _entries.Add(new KeyValuePair<string, object>(key, value));

        public bool ContainsKey(string key) => _entries.Any(e => e.Key == key);

        /// <summary>The value under <paramref name="key"/> as a <typeparamref name="T"/>; default when there is none.</summary>
        public T GetValue<T>(string key) => TryGetValue(key, out T value) ? value : default;

        /// <summary>
        /// True when an entry with <paramref name="key"/> holds a <typeparamref name="T"/> (or a
        /// value convertible to it, such as an enum's name or a number's text).
        /// </summary>
        public bool TryGetValue<T>(string key, out T value)
        {
            value = default;
            foreach (var entry in _entries.Where(e => e.Key == key))
            {
                if (entry.Value is T typed)
                {
                    value = typed;
                    return true;
                }
                if (entry.Value == null)
                    return !typeof(T).IsValueType || Nullable.GetUnderlyingType(typeof(T)) != null;
                if (TryConvert(entry.Value, out value))
                    return true;
            }
            return false;
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator() => _entries.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        private static bool TryConvert<T>(object raw, out T value)
        {
            value = default;
            var target = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            try
            {
                if (target.IsEnum)
                    value = (T)(raw is string text ? Enum.Parse(target, text) : Enum.ToObject(target, raw));
                else if (raw is IConvertible && typeof(IConvertible).IsAssignableFrom(target))
                    value = (T)Convert.ChangeType(raw, target);
                else
                    return false;
                return true;
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException || e is ArgumentException)
            {
                return false;
            }
        }
    }
}
