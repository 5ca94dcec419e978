/*
 * Picks a resource for a bound value by looking up its runtime type name followed by
 * "AutoTemplate". When no resource has that key, it falls back to the "MissingAutoTemplate"
 * resource, which is read once at construction. A null value yields null.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace ED.UI.Converters
{
    public class AutoTemplateConverter : IValueConverter
    {
        private readonly object _missingAutoTemplate;

        public AutoTemplateConverter()
        {
            _missingAutoTemplate = Application.Current.TryFindResource("MissingAutoTemplate");
        }

        #region Implementation of IValueConverter

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            object resource = null;

            if (value != null)
            {
                // Only the simple type name is used, so a value of type Foo.EmployeeRow looks up
                // "EmployeeRowAutoTemplate" whatever its namespace.
                var keyName = $"{value.GetType().Name}AutoTemplate";

                try
                {
                    // If the lookup throws, the exception is swallowed before resource is
                    // assigned, so Convert returns null.
                    resource = Application.Current.TryFindResource(keyName) ?? _missingAutoTemplate;
                }
                catch (Exception)
                {
                    // ignored
                }

            }

            return resource;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
