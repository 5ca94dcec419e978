/*
 * Maps a bound value to a Visibility: an empty string collapses the element, a non-empty string
 * shows it, and any non-string value shows it.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
namespace QuaviTia.Payroll.UI.Employees.HR.Converters
{
	/// <summary>
	/// Converts strings to visibility elements.
	/// </summary>
	/// <seealso cref="System.Windows.Data.IValueConverter" />
	internal class StringToVisibilityConverter : IValueConverter
	{
		#region IValueConverter members

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value is string)
			{
				return !string.IsNullOrEmpty((string)value) ? Visibility.Visible : Visibility.Collapsed;
			}

			// A null value fails the string type test, so it also leaves the element visible.
			return Visibility.Visible;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException("This is a one way binding from source");
		}

		#endregion
	}
}
