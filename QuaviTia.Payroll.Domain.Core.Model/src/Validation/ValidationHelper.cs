using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;

namespace QuaviTia.Payroll.Domain.Core.Model.Validation
{
    /// <summary>
    /// Helper Class For Entity Validation
    /// </summary>
    public static class ValidationHelper
    {
        /// <summary>
        /// Validates an entity
        /// </summary>
        /// <typeparam name="T">The type of entity to validate.
        /// Must implement the IEntity interface</typeparam>
        /// <param name="obj">The object to validate. Cannot be null.</param>
        /// <param name="validateAll">If set to <c>true</c> all properties are validated; otherwise only the required properties are validated.</param>
        /// <returns>
        /// Collection of validation errors
        /// </returns>
        /// <exception cref="System.ArgumentNullException">obj</exception>
        public static ICollection<ValidationResult> ValidateEntity<T>(this T obj, bool validateAll = true) where T : IEntity
        {
            // ValidationContext throws ArgumentNullException when obj is null, which is the
            // exception the summary documents.
            var context = new ValidationContext(obj);
            var results = new List<ValidationResult>();

            // The bool return is ignored on purpose, because the filled results list carries the
            // outcome. An empty list means the entity passed. With validateAll false, only
            // [Required] attributes are checked.
            Validator.TryValidateObject(obj, context, results, validateAll);

            // The list is returned to the caller, so the caller may add further results to it.
            return results;
        }

        /// <summary>
        /// Transforms the validation results to collection of strings
        /// </summary>
        /// <param name="validationResults">The validation results.</param>
        /// <returns>Collection os string messages</returns>
        public static ICollection<string> ToStringCollection(this ICollection<ValidationResult> validationResults)
        {
            // A null collection gives an empty message list rather than an exception, so callers
            // can chain this straight after validation.
            if (validationResults is null) return new List<string>();

            // The messages keep the same order as the results, one message per result.
            return validationResults.Select(e => e.ErrorMessage).ToList();
        }

        /// <summary>
        /// Transforms the validation results to collection of strings
        /// </summary>
        /// <param name="validationResults">The validation results.</param>
        /// <returns>Collection os string messages</returns>
        public static ICollection<string> ToStringCollection(this ICollection<ValidationResultHolder> validationResults)
        {
            // This overload does the same for holders, taking each message from the holder's
            // Result.
            return validationResults is null ? new List<string>() : validationResults.Select(e => e.Result.ErrorMessage).ToList();
        }
    }
}
