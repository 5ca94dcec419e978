using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
namespace QuaviTia.Payroll.UI.Employees.HR.Converters
{
	public class UppercaseToTitleCaseConverter : IValueConverter
	{
		/// <summary>
		/// Converts a value. 
		/// </summary>
		/// <param name="value">The value produced by the binding source.</param>
		/// <param name="targetType">The type of the binding target property.</param>
		/// <param name="parameter">The converter parameter to use.</param>
		/// <param name="culture">The culture to use in the converter.</param>
		/// <returns>
		/// A converted value.
		/// </returns>
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Lower-cased first because ToTitleCase leaves all-capital words unchanged. After
			// lowering, "JOHN SMITH" becomes "John Smith".
			var lowerCaseString = value?.ToString().ToLowerInvariant();

			if (!string.IsNullOrWhiteSpace(lowerCaseString))
			{
				// Falls back to the current culture when the binding supplies none.
				var cultureInfo = culture ?? CultureInfo.CurrentCulture;

				return cultureInfo.TextInfo.ToTitleCase(lowerCaseString);
			}

			// Null, empty and whitespace values give an empty string, never null.
			return string.Empty;
		}

		/// <summary>
		/// Converts a value. 
		/// </summary>
		/// <param name="value">The value that is produced by the binding target.</param>
		/// <param name="targetType">The type to convert to.</param>
		/// <param name="parameter">The converter parameter to use.</param>
		/// <param name="culture">The culture to use in the converter.</param>
		/// <returns>
		/// A converted value. If the method returns null, the valid null value is used.
		/// </returns>
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException("This is a one way binding.");
		}
	}
}
