/*
 * Chooses a WPF template resource by the runtime type name of the bound value plus "AutoTemplate".
 * For example, an EmployeeRow value looks up "EmployeeRowAutoTemplate". When no such resource
 * exists, the cached "MissingAutoTemplate" is used instead, and a null value yields null.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace ImportTimesheets.UI.Converters
{
    public class AutoTemplateConverter : IValueConverter
    {
        private readonly object _missingAutoTemplate;

        public AutoTemplateConverter()
        {
            // Looked up once, at construction; it is null if the resource is absent.
            _missingAutoTemplate = Application.Current.TryFindResource("MissingAutoTemplate");
        }


        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            object resultTemplate = null;

            if (value != null)
            {
                // Name leaves out the namespace, so types with the same short name share one
                // template.
                var resourceName = value.GetType().Name + "AutoTemplate";
                try
                {
                    resultTemplate = Application.Current.TryFindResource(resourceName) ?? _missingAutoTemplate;
                }
                catch (Exception)
                {
                }
            }

            return resultTemplate;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            // The conversion is one-way only.
            throw new NotImplementedException();
        }
    }
}
