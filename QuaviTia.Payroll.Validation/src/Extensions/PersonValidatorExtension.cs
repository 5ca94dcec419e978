/*
 * Provides extension methods that validate a Person or an Employment. Each method builds a new
 * validator for its scenario and returns the ValidationResult without throwing. Person has three
 * entry points: full, leaver and employee-update validation. Employment has its own Validate
 * overload, and the compiler picks between the two Validate methods by the argument's static type.
 */
using FluentValidation.Results;
using QuaviTia.Payroll.Domain.Core.Model;


namespace QuaviTia.Payroll.Validation.Extensions
{
    public static class PersonValidatorExtension
    {
        public static ValidationResult Validate(this Person employee)
        {
            var validator = new PersonValidator();

            return validator.Validate(employee);
        }

        public static ValidationResult ValidateLeaver(this Person employee)
        {
            var validator = new LeaverValidator();

            return validator.Validate(employee);
        }

        public static ValidationResult ValidateEmployeeUpdate(this Person employee)
        {
            var validator = new EmployeeUpdateValidator();

            return validator.Validate(employee);
        }

        //Because employment is a part of a Person instance it should be separated out from the above PersonValidatorExtension
        public static ValidationResult Validate(this Employment employment)
        {
            // A new validator is built on every call, so no state is shared between calls.
            var validator = new EmploymentValidator();

            return validator.Validate(employment);
        }
    }
}
