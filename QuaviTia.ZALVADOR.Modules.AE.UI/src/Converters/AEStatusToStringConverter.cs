/*
 * Turns AutoEnrolmentStatus values into their description text through the base enum converter,
 * but shows HasJoined as EnrolledAiExistingTypeA; ConvertBack passes straight to the base.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using UK.Payroll.Common.Theme.Converters;
using SDK.API.Interfaces.Enumerations;

namespace AE.UI.Converters
{
    /// <summary>
    /// Shows an AutoEnrolmentStatus as its description text.
    /// </summary>
    public class AEStatusToStringConverter : EnumToDescriptionConverter<AutoEnrolmentStatus>, IValueConverter
    {
        /// <summary>
        /// The value is cast before any check, so a null or a value that is not an
        /// AutoEnrolmentStatus throws instead of reaching the base converter.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            //if it is a Joiner show the status for preExisting
            if (((AutoEnrolmentStatus)value) == AutoEnrolmentStatus.HasJoined) {
                return base.Convert(AutoEnrolmentStatus.EnrolledAiExistingTypeA, targetType, parameter, culture);
            }
            return base.Convert(value, targetType, parameter, culture);
        }

        public new object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return base.ConvertBack(value, targetType, parameter, culture);
        }
    }
}
