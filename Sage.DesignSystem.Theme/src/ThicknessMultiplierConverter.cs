/*
 * Turns the bound value into a thickness and scales every side by a multiplier taken from the
 * string parameter.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace Sage.DesignSystem.Theme
{
    /// <summary>
    /// Converts Margin as a number, thickness, or string into a thickness multiplied by the value in the parameter 
    /// </summary>
    [ValueConversion(typeof(double), typeof(Thickness))]
    public class ThicknessMultiplierConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var thickness = new Thickness();
            if(value is Thickness) {
                var v = (Thickness)value;
                thickness = v;
            } else if(value is int) {
                var v = (int)value;
                thickness = new Thickness(v);
            } else if(value is double) {
                var v = (double)value;
                thickness = new Thickness(v);
            } else if(value != null && Double.TryParse(value.ToString(), out double v)) {
                thickness = new Thickness(v);
            }

            // The multiplier stays 0 unless the parameter is a string, so a non-string parameter
            // yields an all-zero thickness; if the string does not parse, the bound value's own
            // text becomes the multiplier.
            double multiplier = 0.0;
            if(parameter is string str && !Double.TryParse(str, out multiplier)) {
                if(value != null) {
                    Double.TryParse(value.ToString(), out multiplier);
                }
            }
            // For value 4 and parameter "2", each side is 2 × 4 = 8; with parameter "x" the
            // multiplier becomes 4, giving 16.
            var left = multiplier * thickness.Left;
            var right = multiplier * thickness.Right;
            var bottom = multiplier * thickness.Bottom;
            return new Thickness(left, multiplier * thickness.Top, right, bottom);
        }

        public object ConvertBack(object value, Type targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
