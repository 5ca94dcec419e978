/*
 * WPF value converter that picks a brush for a notification: red for alerts and orange for
 * everything else. Both brushes are settable properties, so XAML can override the colours for each
 * converter instance.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using AECommon.Wrappers;
using SDK.API.Interfaces.Enumerations;

namespace AE.UI.Converters
{
    public class NotificationTypeToBrushConverter : IValueConverter
    {
        private SolidColorBrush _alertBrush = new SolidColorBrush(Colors.Red);
        private SolidColorBrush _reminderBrush = new SolidColorBrush(Colors.Orange);

        public SolidColorBrush AlertBrush
        {
            get { return _alertBrush; }
            set { _alertBrush = value; }
        }

        public SolidColorBrush ReminderBrush
        {
            get { return _reminderBrush; }
            set { _reminderBrush = value; }
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The reminder brush is the default, so null, values that are not wrappers, and every
            // non-alert type all get it.
            var brush = _reminderBrush;
            if (value is NotificationWrapper)
            {
                if (((NotificationWrapper)value).NotificationType == NotificationType.Alert)
                {
                    brush = _alertBrush;
                }
            }
            return brush;
        }

        [ExcludeFromCodeCoverage]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // One-way only; converting back always throws.
            throw new NotImplementedException();
        }
    }
}
