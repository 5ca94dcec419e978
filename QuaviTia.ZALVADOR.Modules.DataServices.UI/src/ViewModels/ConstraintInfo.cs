namespace DataServices.UI.ViewModels
{
    using System.Collections.Generic;
    using System.Linq;
    using Druid.MVVM.WPF.ViewModel;
    using PensionProviders.AppServices.Interfaces;
    using Summary = PensionProviders.AppServices.Interfaces.Summary;

    /// <summary>
    /// One constraint entry whose Value is required. It is invalid while null, and any non-null
    /// object passes.
    /// </summary>
    public class ConstraintInfo: ViewModelBase
    {
        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; set; }

        public string Text { get; set; }

        public List<ListItemViewModel> Options { get; set; }

        /// <summary>
        /// The value
        /// </summary>
        private object _value;

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
        [Druid.MVVM.WPF.Validation.MethodValidation]
        public object Value
        {
            get => _value;

            set => Set(() => Value, ref _value, value);
        }
        
        /// <summary>
        /// Gets or sets the additional item.
        /// </summary>
        /// <value>The additional item.</value>
        public string AdditionalItem { get; set; }

        /// <summary>
        /// Gets or sets the validation.
        /// </summary>
        /// <value>The validation.</value>
        public string Validation { get; set; }

        public PreviewFieldType? PreviewType { get; set; }

        public string Format { get; set; }

        public string DefaultValue { get; set; }

        /// <summary>
        /// Validation is enabled on construction. Options starts as an empty list, and
        /// LinkedSummaries stays null unless a grouping is passed.
        /// </summary>
        public ConstraintInfo(IGrouping<string, Summary> linkedSummaries = null)
        {
            EnableValidation(true);
            LinkedSummaries = linkedSummaries;
            Options = new List<ListItemViewModel>();
        }


        /// <summary>
        /// Fixed at construction by the private setter.
        /// </summary>
        public IGrouping<string,Summary> LinkedSummaries { get; private set; }

        /// <summary>
        /// Returns whether this property's value is valid.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        public override string IsPropertyValid(string propertyName)
        {
            // Only Value gets a rule here, and every other property falls back to the base check.
            // The content of a non-null Value is not inspected.
            if (propertyName == "Value") // is the entered value still valid
            {
                if (Value is null)
                {
                    return "Please enter a value";
                }

                return string.Empty;
            }

            return base.IsPropertyValid(propertyName);
        }

        /// <summary>
        /// Gets a value indicating whether this instance is valid.
        /// </summary>
        /// <value><c>true</c> if this instance is valid; otherwise, <c>false</c>.</value>
        public override bool IsValid => Value != null;
    }
}
