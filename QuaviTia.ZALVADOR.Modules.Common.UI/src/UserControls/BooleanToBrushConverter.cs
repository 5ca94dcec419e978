/*
 * Maps a bool to one of two brushes: true gives TrueBrush (dark gray by default). Anything else,
 * including false, null or a value that is not a bool, gives FalseBrush (gainsboro by default).
 * Both brushes can be replaced through their properties. The conversion is one-way, since
 * ConvertBack throws.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Data;
using System.Windows.Media;

namespace Common.UI.UserControls
{
    public class BooleanToBrushConverter : IValueConverter
    {
        private SolidColorBrush _falseBrush = new SolidColorBrush(Colors.Gainsboro);
        private SolidColorBrush _trueBrush = new SolidColorBrush(Colors.DarkGray);

        public SolidColorBrush FalseBrush
        {
            get => _falseBrush;
            set => _falseBrush = value;
        }

        public SolidColorBrush TrueBrush
        {
            get => _trueBrush;
            set => _trueBrush = value;
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            SolidColorBrush brush = _falseBrush;

            // The type check comes before the cast, so a null or non-bool value falls back to
            // FalseBrush instead of throwing.
            if (value is bool && (bool)value)
            {
                brush = _trueBrush;
            }
            return brush;
        }

        [ExcludeFromCodeCoverage]
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
