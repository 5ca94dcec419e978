using Telerik.Windows.Controls;

namespace Sage.DesignSystem.Theme.Telerik.Telerik.Customised
{
    public class RadioButton : System.Windows.Controls.RadioButton
    {
        /// <summary>
        /// The name "ErrorMessage" must match the CLR property so XAML and bindings resolve it. It
        /// defaults to null until a message is set.
        /// </summary>
        public static readonly System.Windows.DependencyProperty ErrorMessageProperty = System.Windows.DependencyProperty.Register("ErrorMessage", typeof(string), typeof(RadioButton), new System.Windows.FrameworkPropertyMetadata()
        {
            DefaultValue = null
        });

        public RadioButton() : base() { }

        // Description
        //     Identifies the RadioButton.IsReadOnly dependency property.
        //
        // Returns:
        //     The identifier for the RadioButton.IsReadOnly dependency
        //     property.
        public static readonly System.Windows.DependencyProperty IsReadOnlyProperty = System.Windows.DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(RadioButton), new System.Windows.FrameworkPropertyMetadata()
        {
            DefaultValue = false
        });

        // Description
        //     Gets or sets whether changes to the underlying model value are allowed.
        //
        // Returns:
        //     True if changes to the underlying model value are disallowed, otherwise false.
        public bool IsReadOnly
        {
            get
            {
                // The cast holds because the property is registered as bool.
                return (bool)GetValue(IsReadOnlyProperty);
            }
            set
            {
                SetValue(IsReadOnlyProperty, value);
            }
        }

        /// <summary>
        /// Bindings and XAML set the dependency property directly without calling these accessors,
        /// so logic added here would be skipped.
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                return (string)GetValue(ErrorMessageProperty);
            }
            set
            {
                SetValue(ErrorMessageProperty, value);
            }
        }
    }
}
