/*
 * Checks an import-cache employee against its payroll record and returns the problems as
 * FluentValidation failures instead of throwing. A missing or non-matching payroll record and an
 * empty id are errors. An existing leave date is only a warning, yet any entry makes the result's
 * IsValid false, so callers that allow warnings must inspect Severity.
 */
using FluentValidation;
using FluentValidation.Results;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Domain.Logic.UseCases.Person.Queries;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaviTia.Payroll.Employees.Application
{
    public static class LeaverHelper
    {
        public static ValidationResult ValidateCacheEmployeeWithPayroll(Person cacheEmployee, GetPersonListQuery query, Person payrollEmployee = null)
        {
            var validationResult = new ValidationResult();
            // The database is queried only when the caller passes no payroll employee; the lookup
            // is by the cache employee's id, so a found record always matches that id.
            if (payrollEmployee == null)
            {
                //Get the employee from Db
                List<Guid> uuids = new List<Guid> { cacheEmployee.Id };
                payrollEmployee = query.WithUuids(uuids).Execute().FirstOrDefault(p => p.Id == cacheEmployee.Id);
            }
            if (payrollEmployee == null)
            {
                // Employee key field do not match.
                validationResult.Errors.Add(new ValidationFailure("Payroll Employee", "Unique ID for imported Employee does not match with Payroll.") { Severity = Severity.Error });
            }
            else
            {
                // Employee key field do not match.
                if (cacheEmployee.Id != payrollEmployee.Id)
                {
                    // Employee key field do not match.
                    validationResult.Errors.Add(new ValidationFailure("Payroll Employee", "Unique ID for imported Employee does not match with Payroll.") { Severity = Severity.Error });
                }
                //Leaving date exists.
                if (payrollEmployee.Employments?.FirstOrDefault(x => x.EndDate.HasValue) != null)
                {
                    //Leaving date exists.
                    validationResult.Errors.Add(new ValidationFailure("Payroll Employee", "Leave date already exists.") { Severity = Severity.Warning });
                }
            }

            // Checked independently of the lookup, so an empty id that finds no record yields two
            // errors.
            if (cacheEmployee.Id == Guid.Empty)
            {
                //Employee key field not known.
                validationResult.Errors.Add(new ValidationFailure("Payroll Employee", "Unique identifier not known.") { Severity = Severity.Error });
            }
            return validationResult;
        }
    }
}
