using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using Druid.MVVM.WPF.Helpers;

namespace Druid.MVVM.WPF.Converters
{
    /// <summary>
    /// Shows a value of enum T as its [Description] text (its name where it has none), and turns such
    /// a text back into the value.
    /// </summary>
    public class EnumToDescriptionConverter<T> : IValueConverter where T : struct
    {
        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is Enum enumValue ? EnumHelper.GetEnumDescription(enumValue) : string.Empty;
        }

        public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var text = value as string;
            if (string.IsNullOrEmpty(text))
            {
                return default(T);
            }
            foreach (var candidate in Enum.GetValues(typeof(T)).Cast<Enum>())
            {
                if (string.Equals(EnumHelper.GetEnumDescription(candidate), text, StringComparison.CurrentCulture))
                {
                    return candidate;
                }
            }
            return Enum.TryParse<T>(text, out var parsed) ? (object)parsed : default(T);
        }
    }
}
