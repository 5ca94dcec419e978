/*
 * Checks that a cached employee can be tied to a payroll record and returns validation errors
 * rather than throwing. An empty Guid fails at once, without a lookup. Otherwise a supplied
 * payrollEmployee is accepted as given. Only when none is supplied is the query filtered by that
 * id and searched. A result with no errors means the record was found.
 */
using FluentValidation.Results;
using QuaviTia.Payroll.Domain.Logic.UseCases.Person.Queries;
using QuaviTia.Payroll.Domain.Core.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public static class UpdateEmployeeHelper
    {
        public static ValidationResult ValidateCacheEmployeeWithPayroll(Person cacheEmployee, GetPersonListQuery _getPersonListQuery, Person payrollEmployee = null)
        {

            var validationResult = new ValidationResult();

            if (cacheEmployee.Id == Guid.Empty)
            {
                validationResult.Errors.Add(new ValidationFailure("Payroll Employee",
                    "Unique identifier not known."));
            }
            else
            {
                if (payrollEmployee == null)
                {
                    var ids = new List<Guid> { cacheEmployee.Id };
                    payrollEmployee = _getPersonListQuery.WithUuids(ids).Execute().FirstOrDefault(p => p.Id == cacheEmployee.Id);
                }

                if (payrollEmployee == null)
                {
                    validationResult.Errors.Add(new ValidationFailure("Payroll Employee", "A payroll record cannot be found for this employee."));
                }
            }
            return validationResult;
        }
    }
}
