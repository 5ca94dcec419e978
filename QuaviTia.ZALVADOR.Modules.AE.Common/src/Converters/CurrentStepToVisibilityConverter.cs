using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Common.UI.Steps;

namespace AECommon.Converters
{
    /// <summary>
    /// A converter that converts an int value representing the current step into one representing a step that is required for a specific
    /// view.  If the required step matches the current step the result is returned as a <see cref="Visibility.Visible" />.
    /// </summary>
    public class CurrentStepToVisibilityConverter : IValueConverter
    {
        #region Public Methods

        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <param name="value">The value produced by the binding source.</param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The required step.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// A converted value.If the method returns null, the valid null value is used.
        /// </returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything that is not a StepWrapper, or a missing parameter, falls through to
            // Visible, so unbound views stay shown.
            var step = value as StepWrapper;

            if (step != null && parameter != null)
            {
                int requiredStep = 0;

                if (parameter is int)
                {
                    requiredStep = (int)parameter;
                }
                else if (parameter is string)
                {
                    // int.Parse throws on text that is not a whole number, so a mistyped parameter
                    // in XAML fails at binding time.
                    requiredStep = int.Parse(parameter.ToString());
                }
                else if (parameter.GetType().IsEnum)
                {
                    // Casting a boxed enum straight to int only works when the enum's underlying
                    // type is int.
                    requiredStep = (int)parameter;
                }
                else
                {
                    throw new ArgumentOutOfRangeException("parameter", "The parameter representing the required step must be an integer in the form of a string or an enum");
                }

                // Only the view whose required step equals the current step is shown; all others
                // collapse, e.g. parameter "2" shows only while step 2 is current.
                return requiredStep == step.ValueAsInt ? Visibility.Visible : Visibility.Collapsed;
            }

            return Visibility.Visible;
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
        [ExcludeFromCodeCoverage]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
