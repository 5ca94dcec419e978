/*
 * Picks a template resource by the bound object's type and falls back to "MissingAutoTemplate",
 * which is looked up once at construction and so can itself be null; a null value or a throwing
 * lookup yields null.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace AE.HillValley.Converters
{
	public class AutoTemplateConverter : IValueConverter
	{
		private readonly object _missingAutoTemplate;

		public AutoTemplateConverter()
		{
			_missingAutoTemplate = Application.Current.TryFindResource("MissingAutoTemplate");
		}

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			object result = null;

			if (value != null)
			{
				// Uses the short type name without its namespace: a value of type Employee looks
				// up "EmployeeAutoTemplate".
				var templateName = value.GetType().Name + "AutoTemplate";
				try
				{
					result = Application.Current.TryFindResource(templateName) ?? _missingAutoTemplate;
				}
				catch (Exception)
				{ // Doesn't matter, result will be null already
				}

			}

			return result;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
