/*
 * Builds the review list of cached employee updates of type Update, each paired with its payroll
 * record and checked for what stops it being imported. Handle reads the cache entries (the
 * override date is passed to the repository filter) and loads all their payroll records in one
 * query. It then drops any entry whose payroll record the current user may not see. For each
 * remaining entry it computes field differences and gathers validation errors into one result.
 * Entries with no payroll match stay in the list with a null PayrollEmployee and no differences.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FluentValidation.Results;
using KellermanSoftware.CompareNetObjects;
using MediatR;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Domain.Logic.UseCases.Person.Queries;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Validation;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    /// <summary>
    /// Pairs each cached employee update with its payroll record (the user must be cleared to see
    /// that record), with the differences between them and what stops the update from being
    /// imported.
    /// </summary>
    public class GetUpdatedEmployeesHandler : IRequestHandler<GetUpdatedEmployeesRequest, GetUpdatedEmployeesResponse>
    {
        private readonly ISessionSettings _sessionSettings;
        private readonly IEmployeeUpdateRepository _employeeUpdateRepository;
        private readonly GetPersonListQuery _getPersonListQuery;

        public GetUpdatedEmployeesHandler(ISessionSettings sessionSettings, IEmployeeUpdateRepository employeeUpdateRepository, GetPersonListQuery getPersonListQuery)
        {
            _sessionSettings = sessionSettings;
            _employeeUpdateRepository = employeeUpdateRepository;
            _getPersonListQuery = getPersonListQuery;
        }

        public Task<GetUpdatedEmployeesResponse> Handle(GetUpdatedEmployeesRequest request, CancellationToken cancellationToken)
        {
            var response = new GetUpdatedEmployeesResponse();
            try
            {
                // ToList runs the cache query once, so the loop and the id list below read the
                // same snapshot.
                var cacheEmployees = _employeeUpdateRepository.GetByUpdateType(EmployeeUpdateType.Update, request.OverrideDate).ToList();
                if (cacheEmployees.Any())
                {
                    // Restricting the person query to the cached ids avoids loading the whole
                    // payroll list.
                    IList<Person> payrollEmployees = _getPersonListQuery.WithUuids(cacheEmployees.Select(c => c.Id).ToList()).Execute();
                    foreach (EmployeeUpdate cacheEmployee in cacheEmployees)
                    {
                        Person payrollEmployee = payrollEmployees.FirstOrDefault(p => p.Id == cacheEmployee.Id);
                        // Visibility uses the first employment's sensitivity, and a null
                        // sensitivity hides the entry. For example, with clearance 3 and no
                        // AccessLower, sensitivity 2 is skipped; with AccessLower it is shown.
                        if (payrollEmployee != null && !CheckEmployeeSensitivity(payrollEmployee.Employments?.FirstOrDefault()?.Sensitivity))
                        {
                            continue;
                        }

                        var combinedEmployee = new CombinedEmployee { CacheEmployee = cacheEmployee, PayrollEmployee = payrollEmployee };
                        if (payrollEmployee != null)
                        {
                            var comparer = new CompareLogic(new ComparisonConfig
                            {
                                MaxDifferences = 100,
                                CustomComparers = new List<KellermanSoftware.CompareNetObjects.TypeComparers.BaseTypeComparer> { new EmployeeComparerWrapper() }
                            });
                            // Payroll is the first argument and the cache entry the second, and at
                            // most 100 differences are kept.
                            combinedEmployee.Differences = comparer.Compare(payrollEmployee, cacheEmployee);
                        }

                        // The helper's result is the base, and the entity validator's errors are
                        // appended to it below.
                        combinedEmployee.ValidationResults = UpdateEmployeeHelper.ValidateCacheEmployeeWithPayroll(cacheEmployee, _getPersonListQuery, payrollEmployee);
                        // A null from the validator counts as no errors.
                        foreach (IValidationResultHolder error in EmployeeUpdateEntityValidator.Validate(cacheEmployee) ?? Enumerable.Empty<IValidationResultHolder>())
                        {
                            // The first member name becomes the property name, or an empty string
                            // when there is none.
                            combinedEmployee.ValidationResults.Errors.Add(new ValidationFailure(error.MemberNames?.FirstOrDefault() ?? string.Empty, error.ErrorMessage));
                        }

                        response.CombinedEmployees.Add(combinedEmployee);
                    }
                }

                // If an exception is thrown partway through, entries already added stay in
                // CombinedEmployees although Succeeded is false.
                response.Succeeded = true;
            }
            catch (Exception e)
            {
                response.Succeeded = false;
                response.Messages.Add(e.Message);
            }

            // All the work runs synchronously, and the finished response is wrapped in a completed
            // task.
            return Task.FromResult(response);
        }

        private bool CheckEmployeeSensitivity(int? sensitivity)
        {
            if (!sensitivity.HasValue)
            {
                return false;
            }

            return _sessionSettings.CurrentUser.AccessLower
                ? sensitivity <= _sessionSettings.CurrentUser.SecurityClearance
                : sensitivity == _sessionSettings.CurrentUser.SecurityClearance;
        }
    }
}
