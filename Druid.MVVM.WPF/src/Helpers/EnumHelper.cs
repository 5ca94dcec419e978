/*
 * Turns enum values into display text. EnumHelper looks up the field named by the value's ToString
 * and reads its [Description], falling back to the name. EnumInfo pairs a value with that text for
 * bound lists and compares by value alone.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace Druid.MVVM.WPF.Helpers
{
    /// <summary>An enum value with the text to show for it.</summary>
    public class EnumInfo<T>
    {
        /// <summary>
        /// A T that is not an Enum becomes null through the cast and so gets an empty description.
        /// </summary>
        public EnumInfo(T value) : this(value, EnumHelper.GetEnumDescription(value as Enum))
        {
        }

        public EnumInfo(T value, string description)
        {
            Value = value;
            Description = description;
        }

        public T Value { get; }

        public string Description { get; }

        public override string ToString() => Description;

        /// <summary>
        /// Two infos with the same value but different descriptions count as equal.
        /// </summary>
        public override bool Equals(object obj) => obj is EnumInfo<T> other && EqualityComparer<T>.Default.Equals(Value, other.Value);

        public override int GetHashCode() => EqualityComparer<T>.Default.GetHashCode(Value);
    }

    /// <summary>Descriptions of enum values: the [Description] text, else the value's name.</summary>
    public static class EnumHelper
    {
        public static string GetEnumDescription(this Enum value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            var attribute = GetAttribute<DescriptionAttribute>(value);
            return attribute != null ? attribute.Description : value.ToString();
        }

        public static IEnumerable<string> GetEnumDescriptions<T>(IEnumerable<T> values)
        {
            // Each item is converted as an Enum, so non-enum items give empty strings. The list is
            // built at once, not lazily.
            return values == null ? Enumerable.Empty<string>() : values.Select(v => GetEnumDescription(v as Enum)).ToList();
        }

        /// <summary>Every value of the enum with its description, in declaration order.</summary>
        public static ObservableCollection<EnumInfo<T>> GetEnumInfo<T>()
        {
            // Distinct keeps one EnumInfo for each underlying value, so aliases such as Get = GET
            // give a single entry.
            return new ObservableCollection<EnumInfo<T>>(Enum.GetValues(typeof(T)).Cast<T>().Distinct().Select(v => new EnumInfo<T>(v)));
        }

        public static TAttribute GetAttribute<TAttribute, TEnum>(this TEnum value) where TAttribute : Attribute
        {
            return GetAttribute<TAttribute>(value as Enum);
        }

        public static TAttribute GetAttribute<TAttribute>(Enum value) where TAttribute : Attribute
        {
            if (value == null)
            {
                return null;
            }
            // A combination of flags (ToString "A, B") or an undeclared number has no field of
            // that name, so the result is null.
            var field = value.GetType().GetField(value.ToString());
            return field?.GetCustomAttributes(typeof(TAttribute), false).OfType<TAttribute>().FirstOrDefault();
        }
    }
}
