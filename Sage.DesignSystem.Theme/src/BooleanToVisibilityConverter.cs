using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace Sage.DesignSystem.Theme
{
    /// <summary>
    /// Convert a true or false statement to Visibility.Collapsed or Visibility.Visible
    /// </summary>
    /// <remarks>
    /// Occasionally we need a converter that is an alias for the default binding behavior. Don't remove this class, even if it doesn't do much.
    /// </remarks>
    public class BooleanToVisibilityConverter : IValueConverter
    {
        /// <summary>
        ///     Convert boolean to a Visibility enumeration value
        /// </summary>
        /// <param name="value">a boolean value</param>
        /// <param name="targetType">the target type. Should be an object, but we don't need it to be</param>
        /// <param name="parameter">
        ///     To customize the behavior of the converter: true (to invert the mapping) and/or hide (to hide
        ///     instead of collapse)
        /// </param>
        /// <param name="culture">unused</param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var reverse = false;
            var hiddenState = Visibility.Collapsed;

            if (parameter != null)
            {
                // Parameter is split on semicolons and lowercased, so "True;Hide" and "hide;true"
                // both invert and use Hidden.
                var par = new System.Collections.Generic.List<string>(parameter.ToString().ToLower().Split(';'));

                if (par.Contains("true"))
                {
                    reverse = true;
                }

                if (par.Contains("hide"))
                {
                    hiddenState = Visibility.Hidden;
                }
            }

            // With "true", a true input gives the hidden state and false gives Visible.
            if (reverse)
            {
                // The cast throws if the value is null or not a bool; no fallback is applied.
                return (bool)value ? hiddenState : Visibility.Visible;
            }

            // Default mapping: true is Visible, false is Collapsed, or Hidden when "hide" was
            // passed.
            return (bool)value ? Visibility.Visible : hiddenState;
        }

        /// <summary>
        ///     Converting back is not supported; this always returns null.
        /// </summary>
        /// <param name="value">unused</param>
        /// <param name="targetType">unused</param>
        /// <param name="parameter">unused</param>
        /// <param name="culture">unused</param>
        /// <returns></returns>
        [ExcludeFromCodeCoverage]
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
