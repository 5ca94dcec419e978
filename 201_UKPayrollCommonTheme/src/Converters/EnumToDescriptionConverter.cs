using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace UK.Payroll.Common.Theme.Converters
{
    /// <summary>
    /// Shows a value of enum T as its [Description] text (its name where it has none), and turns such
    /// a text back into the value.
    /// </summary>
    public class EnumToDescriptionConverter<T> : IValueConverter where T : struct
    {
        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return string.Empty;
            }
            return Describe(value);
        }

        public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var text = value as string;
            if (string.IsNullOrEmpty(text))
            {
                return default(T);
            }
            foreach (var candidate in Enum.GetValues(typeof(T)).Cast<object>())
            {
                if (string.Equals(Describe(candidate), text, StringComparison.CurrentCulture))
                {
                    return candidate;
                }
            }
            return Enum.TryParse<T>(text, out var parsed) ? (object)parsed : default(T);
        }

        private static string Describe(object value)
        {
            var name = Enum.GetName(typeof(T), value);
            if (name == null)
            {
                return value.ToString();
            }
            var description = typeof(T).GetField(name)
                                       .GetCustomAttributes(typeof(DescriptionAttribute), false)
                                       .OfType<DescriptionAttribute>()
                                       .FirstOrDefault();
            return description?.Description ?? name;
        }
    }
}
