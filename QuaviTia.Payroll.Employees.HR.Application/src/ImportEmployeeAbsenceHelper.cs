/*
 * Validation helpers for absences waiting in the import cache; they return FluentValidation
 * results instead of throwing. One method checks that a cache item can be tied to a payroll
 * person. The other checks the item's text fields against allowed characters and lengths and
 * requires both dates. Every check runs on its own and adds an error-severity failure, so a single
 * call can report several problems, and any failure makes IsValid false.
 */
using FluentValidation;
using FluentValidation.Results;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Employees.HR.Domain;
using System;
using System.Text.RegularExpressions;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public static class ImportEmployeeAbsenceHelper
    {
        /// <summary>
        /// Both checks always run, so an empty Guid with no person gives two failures. Because
        /// payrollEmployee defaults to null, a call that passes only the id always gets the "cannot
        /// be found" failure. The person is only tested for null and none of its fields are read.
        /// </summary>
        public static ValidationResult ValidateCacheEmployeeAbsenceWithPayroll(Guid cacheEmployeeId, Person payrollEmployee = null)
        {
            ValidationResult results = new ValidationResult();

            if (cacheEmployeeId == Guid.Empty)
            {
                results.Errors.Add(
                    new ValidationFailure(
                        propertyName: "Payroll Employee",
                        errorMessage: "Unique identifier not known.",
                        attemptedValue: null)
                { Severity = Severity.Error });
            }

            if (payrollEmployee is null)
            {
                results.Errors.Add(
                    new ValidationFailure(
                        propertyName: "Payroll Employee",
                        errorMessage: "A payroll record cannot be found for the employee with this absence notification.",
                        attemptedValue: null)
                { Severity = Severity.Error });
            }

            return results;
        }

        /// <summary>
        /// cacheEmployee and its AbsenceType, RequestType and Units must not be null, because a
        /// null input makes Regex.IsMatch throw ArgumentNullException instead of adding a failure.
        /// </summary>
        public static ValidationResult ValidateCacheEmployeeAbsenceAgainstRegex(CacheEmployeeAbsence cacheEmployee)
        {
            // Anchored at both ends, this pattern allows letters, digits, the listed accented
            // letters, whitespace and the listed punctuation, for 1 to 255 characters. An empty
            // string fails because at least one character is needed.
            const string typedDetailsRegexPattern = @"^[a-zA-Z0-9_.ÁÉÍÓÚÑáéíóúñçÇÀÈÌÒÙàèìòùÂÊÎÔÛâêîôûÄËÏÖÜäëïöü\s()£%\"",@‘\-:;/!&+?$=*~#<>']{1,255}$";
            // Uses the same character set but caps the length at 90. RequestType and Units both
            // use it, so a 91-character RequestType fails while a 91-character AbsenceType passes.
            const string typedUnitsPattern = @"^[a-zA-Z0-9_.ÁÉÍÓÚÑáéíóúñçÇÀÈÌÒÙàèìòùÂÊÎÔÛâêîôûÄËÏÖÜäëïöü\s()£%\"",@‘\-:;/!&+?$=*~#<>']{1,90}$";
            // Four digits, a dash, a month starting with 0 or 1, a dash and a day starting with 0
            // to 3. It checks the shape of the date, not whether it is a real calendar date.
            const string typedDatePattern = @"^\d{4}-[01]\d-[0-3]\d$";
            ValidationResult results = new ValidationResult();

            if (!Regex.IsMatch(cacheEmployee.AbsenceType, typedDetailsRegexPattern))
            {
                results.Errors.Add(
                    new ValidationFailure(
                        propertyName: "Absence Type",
                        errorMessage: "Absence type is invalid.",
                        attemptedValue: null)
                { Severity = Severity.Error });
            }

            if (!Regex.IsMatch(cacheEmployee.RequestType, typedUnitsPattern))
            {
                results.Errors.Add(
                    new ValidationFailure(
                        propertyName: "Request Type",
                        errorMessage: "Request type is invalid.",
                        attemptedValue: null)
                { Severity = Severity.Error });
            }

            if (!Regex.IsMatch(cacheEmployee.Units, typedUnitsPattern))
            {
                results.Errors.Add(
                    new ValidationFailure(
                        propertyName: "Units",
                        errorMessage: "Units format is invalid.",
                        attemptedValue: null)
                { Severity = Severity.Error });
            }

            // A missing start date gets a "required" failure, which is separate from the format
            // failure for a date that is present. The date is formatted as yyyy-MM-dd before
            // matching, so only its date part is checked.
            if (cacheEmployee.StartDate.HasValue)
            {
                string actualDate = cacheEmployee.StartDate.Value.ToString("yyyy-MM-dd");
                if (!Regex.IsMatch(actualDate, typedDatePattern))
                {
                    results.Errors.Add(
                        new ValidationFailure(
                            propertyName: "Start Date",
                            errorMessage: "Start date format is invalid.",
                            attemptedValue: null)
                    { Severity = Severity.Error });
                }
            }
            else
            {
                results.Errors.Add(
                        new ValidationFailure(
                            propertyName: "Start Date",
                            errorMessage: "Start date is required.",
                            attemptedValue: null)
                { Severity = Severity.Error });
            }

            // The end date follows the same rules. No check compares the two dates, so an end date
            // before the start date is not reported here.
            if (cacheEmployee.EndDate.HasValue)
            {
                string actualDate = cacheEmployee.EndDate.Value.ToString("yyyy-MM-dd");
                if (!Regex.IsMatch(actualDate, typedDatePattern))
                {
                    results.Errors.Add(
                        new ValidationFailure(
                            propertyName: "End Date",
                            errorMessage: "End date format is invalid.",
                            attemptedValue: null)
                    { Severity = Severity.Error });
                }
            }
            else
            {
                results.Errors.Add(
                        new ValidationFailure(
                            propertyName: "End Date",
                            errorMessage: "End date is required.",
                            attemptedValue: null)
                { Severity = Severity.Error });
            }

            return results;
        }
    }
}
