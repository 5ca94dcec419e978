/*
 * Maps a bool to a font weight: true gives Bold; false, null or a non-bool value gives Normal.
 * Both weights are fixed, and ConvertBack throws.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Common.UI.UserControls
{
    public class BooleanToFontWeightConverter : IValueConverter
    {
        private FontWeight _false = FontWeights.Normal;
        private FontWeight _true = FontWeights.Bold;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            FontWeight font = _false;
            if (value is bool && (bool)value)
            {
                font = _true;
            }
            return font;
        }

        [ExcludeFromCodeCoverage]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
