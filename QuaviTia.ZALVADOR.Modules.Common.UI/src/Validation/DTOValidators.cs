namespace Common.UI.Validation
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Globalization;
    using System.Linq;
    using SDK.API.Interfaces;

    /// <summary>
    /// The property validators that a service sends with a DTO (required, length, range, pattern,
    /// as the DTO's data annotations give them), checked against the same-named properties of a
    /// wrapper of type T. A validator without its own error text gives the data annotation's.
    /// </summary>
    public class DTOValidators<T> where T : class
    {
        private readonly List<IPropertyValidator> _validators;

        public DTOValidators(IEnumerable<IPropertyValidator> validators)
        {
            _validators = validators?.ToList() ?? new List<IPropertyValidator>();
        }

        /// <summary>
        /// One result per validator of the property; with checkAll false the check stops at the
        /// first rule that is not met.
        /// </summary>
        public List<ValidationResult> CheckValidatorsAreSatisfied(T item, string propertyName, bool checkAll)
        {
            var results = new List<ValidationResult>();
            var property = item?.GetType().GetProperty(propertyName);
            if (property == null)
            {
                return results;
            }

            var value = property.GetValue(item, null);
            var context = new ValidationContext(item) { MemberName = propertyName, DisplayName = propertyName };
            foreach (var validator in _validators.Where(v => v.Name == propertyName))
            {
                var attribute = ToAttribute(validator);
                var outcome = attribute?.GetValidationResult(value, context);
                var result = new ValidationResult
                {
                    PropertyName = propertyName,
                    IsSatisfied = outcome == null || outcome == System.ComponentModel.DataAnnotations.ValidationResult.Success,
                };
                if (!result.IsSatisfied)
                {
                    result.Error = outcome.ErrorMessage;
                }
                results.Add(result);

                if (!result.IsSatisfied && !checkAll)
                {
                    break;
                }
            }
            return results;
        }

        /// <summary>The errors of the rules not met, one a line; empty when all are met.</summary>
        public string GetResultsString(IEnumerable<ValidationResult> results)
        {
            return results == null
                ? string.Empty
                : string.Join(Environment.NewLine, results.Where(r => !r.IsSatisfied && !string.IsNullOrEmpty(r.Error)).Select(r => r.Error));
        }

        private static ValidationAttribute ToAttribute(IPropertyValidator validator)
        {
            ValidationAttribute attribute;
            switch (validator)
            {
                case IPropertyValidatorRequired _:
                    attribute = new RequiredAttribute();
                    break;
                case IPropertyValidatorStringLength length:
                    attribute = new StringLengthAttribute(length.MaxLength ?? int.MaxValue) { MinimumLength = length.MinLength ?? 0 };
                    break;
                case IPropertyValidatorRange range:
                    attribute = new RangeAttribute(Convert.ToDouble(range.MinValue, CultureInfo.InvariantCulture), Convert.ToDouble(range.MaxValue, CultureInfo.InvariantCulture));
                    break;
                case IPropertyValidatorPattern pattern:
                    attribute = new RegularExpressionAttribute(pattern.Pattern);
                    break;
                default:
                    return null;
            }
            if (!string.IsNullOrEmpty(validator.Error))
            {
                attribute.ErrorMessage = validator.Error;
            }
            return attribute;
        }
    }
}
