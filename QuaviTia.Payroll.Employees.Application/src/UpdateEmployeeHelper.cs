/*
 * Checks that a cached employee can be tied to a payroll record. An empty Id gives one "Unique
 * identifier not known" error and no lookup is made. Otherwise the given payroll record is used,
 * or one is looked up by Id, and a missing record adds one error. An empty result means the link
 * holds.
 */
using FluentValidation.Results;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Domain.Logic.UseCases.Person.Queries;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaviTia.Payroll.Employees.Application
{
	public static class UpdateEmployeeHelper
	{
		public static ValidationResult ValidateCacheEmployeeWithPayroll(Person cacheEmployee,
			GetPersonListQuery _getPersonListQuery,
			Person payrollEmployee = null)
		{
			var validationResults = new ValidationResult();

			if (cacheEmployee.Id == Guid.Empty)
			{
				validationResults.Errors.Add(new ValidationFailure("Payroll Employee",
					"Unique identifier not known."));
			}
			else
			{
				if (payrollEmployee == null)
				{
					var guids = new List<Guid> {cacheEmployee.Id};
					payrollEmployee = _getPersonListQuery.WithUuids(guids).Execute().FirstOrDefault(p => p.Id == cacheEmployee.Id);
				}

				if (payrollEmployee == null)
				{
					validationResults.Errors.Add(new ValidationFailure("Payroll Employee",
						"A payroll record cannot be found for this employee."));
				}
			}

			return validationResults;
		}
	}
}
