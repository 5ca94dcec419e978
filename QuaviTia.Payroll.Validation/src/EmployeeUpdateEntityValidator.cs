/*
 * Turns the errors from an employee-update check of a Person into DataAnnotations ValidationResult
 * objects. Each one is wrapped in a ValidationResultHolder, so callers get one list entry per
 * error.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Validation.Extensions;

namespace QuaviTia.Payroll.Validation
{
    public class EmployeeUpdateEntityValidator
    {
        public static ICollection<IValidationResultHolder> Validate(Person person)
        {
            var validationErrors = new List<IValidationResultHolder>();
            var result = PersonValidatorExtension.ValidateEmployeeUpdate(person);
            if (result.Errors.Any() == false)
            {
                // With no errors the caller gets the new empty list, not null.
                return validationErrors;
            }

            foreach (var error in result.Errors)
            {
                // Each result names just the single property its error reports, which keeps
                // message and field paired.
                var memberNames = new List<string> { error.PropertyName };
                validationErrors.Add(
                    new ValidationResultHolder(
                        new ValidationResult(error.ErrorMessage, memberNames)
                    )
                );
            }

            return validationErrors;
        }
    }
}
