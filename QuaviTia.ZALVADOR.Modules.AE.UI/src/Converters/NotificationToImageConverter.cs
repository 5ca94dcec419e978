/*
 * WPF value converter that turns a NotificationWrapper into a system icon image. Alerts get the
 * exclamation icon and every other notification type gets the asterisk icon. Any value that is not
 * a NotificationWrapper, including null, yields null, and conversion works in one direction only.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using AECommon.Wrappers;
using SDK.API.Interfaces.Enumerations;

namespace AE.UI.Converters
{
    /// <summary>
    /// gives back a system icon as BitmapSource based on the NotificationType of a NotificationWrapper value
    /// </summary>
    [ValueConversion(typeof(string), typeof(BitmapSource))]
    public class NotificationToImageConverter : IValueConverter
    {
        /// <summary>
        /// Converts a notification value to an image
        /// </summary>
        public object Convert(object value, Type type, object parameter, CultureInfo culture)
        {
            BitmapSource retVal = null;

            var notificationWrapper = value as NotificationWrapper;            
            if (notificationWrapper != null)
            {
                Icon ico = null;
                if (notificationWrapper.NotificationType == NotificationType.Alert)
                {
                    ico = SystemIcons.Exclamation;
                }
                else
                {
                    ico = SystemIcons.Asterisk;
                }
                // A new BitmapSource is built from the icon handle on each call. Int32Rect.Empty
                // takes the whole icon at its own size, with default size options.
                retVal = Imaging.CreateBitmapSourceFromHIcon(ico.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            }

            return retVal;
        }

        /// <summary>
        /// Not Supported
        /// </summary>
        [ExcludeFromCodeCoverage]
        public object ConvertBack(object value, Type type, object parameter, CultureInfo culture)
        {
            // An image cannot be mapped back to a notification, so two-way bindings are rejected.
            throw new NotSupportedException();
        }

    }
}
