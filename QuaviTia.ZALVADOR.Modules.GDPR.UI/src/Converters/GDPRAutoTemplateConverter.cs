/*
 * WPF value converter that maps a bound value to the application resource named after it, falling
 * back to the "MissingAutoTemplate" resource. Converting back is not supported.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace GDPR.UI.Converters
{
    public class GDPRAutoTemplateConverter : IValueConverter
    {
        private readonly object _missingAutoTemplate;

        public GDPRAutoTemplateConverter()
        {
            // The fallback is looked up once, at construction, so Application.Current must already
            // exist. If the resource is absent, the fallback is null.
            _missingAutoTemplate = Application.Current.TryFindResource("MissingAutoTemplate");
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            object autoTemplate = null;
            // A null value returns null, not the fallback.
            if (value != null)
            {
                // For example, the value "Employee" gives the key "EmployeeAutoTemplate".
                var resourceKey = value + "AutoTemplate";

                try
                {
                    // Any exception from the lookup is swallowed, and the method then returns
                    // null.
                    autoTemplate = Application.Current.TryFindResource(resourceKey) ?? _missingAutoTemplate;
                }
                catch (Exception)
                {
                }
            }

            return autoTemplate;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
