/*
 * Static checks that turn an imported cache absence into FluentValidation results. One checks the
 * cache employee id and whether a matching payroll person was found. The other checks the text
 * fields against allowed-character patterns and checks that both dates are present. Each failed
 * check adds its own error rather than returning early, so a caller sees every problem at once.
 */
using FluentValidation.Results;
using QuaviTia.Payroll.Absence.Domain.Model;
using QuaviTia.Payroll.Domain.Core.Model;
using System;
using System.Text.RegularExpressions;

namespace QuaviTia.Payroll.Absence.Application.Helpers
{
    public static class ImportEmployeeAbsenceHelper
    {
        /// <summary>
        /// payrollEmployee defaults to null, so a call that omits it always gets the not-found
        /// error; an empty Guid adds a second error.
        /// </summary>
        public static ValidationResult ValidateCacheEmployeeAbsenceWithPayroll(Guid cacheEmployeeId, Person payrollEmployee = null)
        {
            var results = new ValidationResult();

            if (cacheEmployeeId == Guid.Empty)
            {
                results.Errors.Add(new ValidationFailure("Payroll Employee", "Unique identifier not known."));
            }

            if (payrollEmployee == null)
            {
                results.Errors.Add(new ValidationFailure("Payroll Employee", "A payroll record cannot be found for the employee with this absence notification."));
            }

            return results;
        }

        public static ValidationResult ValidateCacheEmployeeAbsenceAgainstRegex(CacheEmployeeAbsence cacheEmployee)
        {
            var results = new ValidationResult();

            // Absence type must be 1 to 255 characters, and request type and units 1 to 90, drawn
            // from letters, digits, listed accented letters, whitespace and listed punctuation. A
            // null field makes Regex.IsMatch throw rather than add an error.
            if (!Regex.IsMatch(cacheEmployee.AbsenceType, "^[a-zA-Z0-9_.ÁÉÍÓÚÑáéíóúñçÇÀÈÌÒÙàèìòùÂÊÎÔÛâêîôûÄËÏÖÜäëïöü\\s()£%\\\",@‘\\-:;/!&+?$=*~#<>']{1,255}$"))
            {
                results.Errors.Add(new ValidationFailure("Absence Type", "Absence type is invalid."));
            }

            if (!Regex.IsMatch(cacheEmployee.RequestType, "^[a-zA-Z0-9_.ÁÉÍÓÚÑáéíóúñçÇÀÈÌÒÙàèìòùÂÊÎÔÛâêîôûÄËÏÖÜäëïöü\\s()£%\\\",@‘\\-:;/!&+?$=*~#<>']{1,90}$"))
            {
                results.Errors.Add(new ValidationFailure("Request Type", "Request type is invalid."));
            }

            if (!Regex.IsMatch(cacheEmployee.Units, "^[a-zA-Z0-9_.ÁÉÍÓÚÑáéíóúñçÇÀÈÌÒÙàèìòùÂÊÎÔÛâêîôûÄËÏÖÜäëïöü\\s()£%\\\",@‘\\-:;/!&+?$=*~#<>']{1,90}$"))
            {
                results.Errors.Add(new ValidationFailure("Units", "Units format is invalid."));
            }

            if (cacheEmployee.StartDate.HasValue)
            {
                // The pattern tests text this code itself produces with the yyyy-MM-dd format, not
                // a raw input string; a missing date is reported separately as required.
                if (!Regex.IsMatch(cacheEmployee.StartDate.Value.ToString("yyyy-MM-dd"), "^\\d{4}-[01]\\d-[0-3]\\d$"))
                {
                    results.Errors.Add(new ValidationFailure("Start Date", "Start date format is invalid."));
                }
            }
            else
            {
                results.Errors.Add(new ValidationFailure("Start Date", "Start date is required."));
            }

            if (cacheEmployee.EndDate.HasValue)
            {
                if (!Regex.IsMatch(cacheEmployee.EndDate.Value.ToString("yyyy-MM-dd"), "^\\d{4}-[01]\\d-[0-3]\\d$"))
                {
                    results.Errors.Add(new ValidationFailure("End Date", "End date format is invalid."));
                }
            }
            else
            {
                results.Errors.Add(new ValidationFailure("End Date", "End date is required."));
            }

            return results;
        }
    }
}
