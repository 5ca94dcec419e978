/*
 * Supplies a full enum value list for WPF binding. An enum value yields every value of its own
 * type, while null or a non-enum yields every WageVerificationReminder value. Conversion back
 * throws NotSupportedException, because binding is one way.
 */
using QuaviTia.Payroll.WageVerification.Presentation;
using System;
using System.Globalization;
using System.Windows.Data;

namespace QuaviTia.Payroll.UI.WageVerification.Converters
{
    public class EnumToWVReminderListConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null && value is Enum)
            {
                return Enum.GetValues(value.GetType());
            }
            return Enum.GetValues(typeof(WageVerificationReminder));
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException("This is a one way binding from source");
        }
    }
}
