using System;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace Sage.DesignSystem.Theme
{
    /// <summary>
    /// Converts CornerRadius as a number, thickness, or string into a cornerradius multiplied by the minimum of the bound values
    /// </summary>
    [ValueConversion(typeof(double), typeof(CornerRadius))]
    public class CornersByValueConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var cornerRadius = new CornerRadius();
            if(parameter is CornerRadius) {
                var v = (CornerRadius)parameter;
                cornerRadius = v;
            } else if(parameter is int) {
                var v = (int)parameter;
                cornerRadius = new CornerRadius(v);
            } else if(parameter is double) {
                var v = (double)parameter;
                cornerRadius = new CornerRadius(v);
            } else if(Double.TryParse(parameter.ToString(), out double v)) {
                cornerRadius = new CornerRadius(v);
            }

            // A bound value that is not a boxed double, such as an unresolved binding, yields a
            // default radius; an empty array makes Min throw. The smallest value scales all corners.
            if(values.Any(x => !(x is double))) {
                return new CornerRadius();
            }
            var m = values.Select(v => (double)v).Min();
            var tl = m * cornerRadius.TopLeft;
            var tr = m * cornerRadius.TopRight;
            var bl = m * cornerRadius.BottomLeft;
            // Example: parameter 0.5 with bound values 40 and 30 gives 15 on every corner.
            return new CornerRadius(tl, tr, m * cornerRadius.BottomRight, bl);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
