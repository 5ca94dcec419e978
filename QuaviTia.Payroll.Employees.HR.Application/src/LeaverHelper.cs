/*
 * Checks an imported leaver from the cache against the matching payroll person and gathers every
 * problem into one FluentValidation result instead of throwing. If the caller passes no payroll
 * person, it is fetched through the query by the cached id. A missing match or mismatched id is an
 * error, an existing leave date is a warning, and an empty cached id is an error.
 */
namespace QuaviTia.Payroll.Employees.HR.Application
{
    using System;
    using System.Linq;
    using FluentValidation;
    using FluentValidation.Results;
    using QuaviTia.Payroll.Domain.Core.Model;
    using QuaviTia.Payroll.Domain.Logic.UseCases.Person.Queries;
    
    public static class LeaverHelper
    {
        public static ValidationResult ValidateCacheEmployeeWithPayroll(Person cacheEmployee,
                                                                        GetPersonListQuery query, 
                                                                        Person payrollEmployee = null)
        {
            var result = new ValidationResult();

            if (payrollEmployee is null)
            {
                // Only runs when the caller did not supply a payroll person; FirstOrDefault leaves
                // null if the query returns no person with that id.
                payrollEmployee = query.WithUuids((new[] { cacheEmployee.Id }).ToList())
                                       .Execute().FirstOrDefault(p => p.Id == cacheEmployee.Id);
            }

            if (payrollEmployee is null)
            {

                var validationError = new ValidationFailure("Payroll Employee", 
                                                            "Unique ID for imported Employee does not match with Payroll.")
                                          {
                                              Severity = Severity.Error
                                          };
                result.Errors.Add(validationError);
            }
            else
            {
                // A looked-up person is already filtered to the same id, so this can only fail for
                // a caller-supplied payroll employee.
                if (cacheEmployee.Id != payrollEmployee.Id)
                {
                    var validationError = new ValidationFailure("Payroll Employee", 
                                                                "Unique ID for imported Employee does not match with Payroll.")
                                          {
                                              Severity = Severity.Error
                                          };
                    result.Errors.Add(validationError);
                }

                // A null Employments list counts as no leave date, and one employment with an end
                // date is enough to raise the warning.
                if (payrollEmployee.Employments?.FirstOrDefault(x => x.EndDate.HasValue) != null)
                {
                    var validationError = new ValidationFailure("Payroll Employee", 
                                                                "Leave date already exists.")
                                          {
                                              Severity = Severity.Warning
                                          };
                    result.Errors.Add(validationError);
                }
            }

            // This check does not depend on the branches above, so an empty id with no payroll
            // match adds two errors.
            if (cacheEmployee.Id == Guid.Empty) // Employee Id wasn't set when leaver was imported.
            {
                var validationError = new ValidationFailure("Payroll Employee", 
                                                            "Unique identifier not known.")
                                          {
                                              Severity = Severity.Error
                                          };
                result.Errors.Add(validationError);
            }

            // Warnings also go into Errors, so IsValid is false for a warning-only result.
            return result;
        }

    }
}
