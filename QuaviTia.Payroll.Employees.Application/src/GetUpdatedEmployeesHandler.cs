/*
 * Builds the list of cached employee updates to show for review, each paired with its matching
 * payroll record, a field-by-field difference list and validation results. Cached updates are
 * read, optionally only those since an override date, mapped to Person, and matched by Id to
 * payroll people loaded in one query. Each update then passes through date, watermark and
 * sensitivity filters. Updates that pass are compared and validated, then added to the result. Any
 * exception makes the whole call fail and returns no partial list.
 */
using AutoMapper;
using KellermanSoftware.CompareNetObjects;
using MediatR;
using QuaviTia.Cache.Domain.Logic.UseCases.EmployeeUpdates.Queries;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Domain.Logic.UseCases.Person.Queries;
using QuaviTia.Payroll.Validation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.Application
{
    public class GetUpdatedEmployeesHandler : IRequestHandler<GetUpdatedEmployeesRequest, GetUpdatedEmployeesResponse>
    {
        private readonly IMapper _mapper;
        private readonly ISessionSettings _sessionSettings;
        private readonly GetEmployeeUpdatesListQuery _getEmployeeUpdatesListQuery;
        private readonly GetPersonListQuery _getPersonListQuery;
        private readonly GetEmployeeImportWatermarkQuery _getEmployeeImportWatermarkQuery;

        public GetUpdatedEmployeesHandler(
            IMapper mapper, 
            ISessionSettings sessionSettings,
            GetEmployeeUpdatesListQuery getEmployeeUpdatesListQuery,
            GetPersonListQuery getPersonListQuery,
            GetEmployeeImportWatermarkQuery getEmployeeImportWatermarkQuery)
        {
            _mapper = mapper;
            _sessionSettings = sessionSettings;
            _getEmployeeUpdatesListQuery = getEmployeeUpdatesListQuery;
            _getEmployeeImportWatermarkQuery = getEmployeeImportWatermarkQuery;
            _getPersonListQuery = getPersonListQuery;
        }

        public async Task<GetUpdatedEmployeesResponse> Handle(GetUpdatedEmployeesRequest request, CancellationToken cancellationToken)
        {
            var response = new GetUpdatedEmployeesResponse();
            try
            {
                var employees = new List<CombinedEmployee>();
                // Both branches chain WithLatestUpdate; only the override branch also adds
                // WithLastUpdatedSince with the override date.
                var allUpdateEmployees = request.OverrideDate.HasValue
                    ? await _getEmployeeUpdatesListQuery.WithLastUpdatedSince(request.OverrideDate.Value).WithLatestUpdate()
                        .ExecuteAsync()
                    : await _getEmployeeUpdatesListQuery.WithLatestUpdate().ExecuteAsync();

                // A null or empty cache result skips all work and still returns success with an
                // empty list.
                if (allUpdateEmployees != null && allUpdateEmployees.Any())
                {
                    var iMappedUpdateEmployees = _mapper.Map<IList<Person>>(allUpdateEmployees);
                    var watermarks = _getEmployeeImportWatermarkQuery.Execute();

                    // The Ids of the mapped updates drive a single payroll lookup, so each loop
                    // step searches this in-memory list instead of querying again.
                    var payrollGuids = iMappedUpdateEmployees.Select(c => c.Id).ToList();
                    var getPersonListQuery = _getPersonListQuery.WithUuids(payrollGuids);
                    var fullPayrollEmployees = getPersonListQuery.Execute();

                    foreach (var emp in iMappedUpdateEmployees)
                    {
                        var combinedEmp = new CombinedEmployee()
                        {
                            CacheEmployee = emp
                        };

                        // This is null when the cache update has no payroll match, and the
                        // watermark, sensitivity and comparison steps are then skipped for it.
                        var payrollEmployee = fullPayrollEmployees.FirstOrDefault(p => p.Id == emp.Id);

                        // Only calendar dates are compared, so an update from earlier on the
                        // override day is kept and one from the day before is dropped. A null
                        // LastUpdated makes the lifted comparison false, so that entry is kept.
                        if (request.OverrideDate.HasValue && emp.LastUpdated?.Date < request.OverrideDate?.Date)
                        {
                            continue;
                        }

                        //SDG-2273: Ignore employees who have not been modified since the last watermark to prevent infinity loop
                        if (request.OverrideDate == null && payrollEmployee != null && watermarks != null && watermarks.Any())
                        {
                            // The newest watermark for this employee is used, and the update is
                            // skipped when that watermark's ActionDate is at or after the update's
                            // LastUpdated.
                            var watermark = watermarks.Where(e => e.EmployeeId == payrollEmployee.Id)
                                .OrderByDescending(w => w.ActionDate).FirstOrDefault();

                            //SDG-3344: Added LastUpdated null check incase update is from import field suppressions
                            if (watermark != null && watermark.ActionDate >= emp.LastUpdated)
                            {
                                continue;
                            }
                        }
                        
                        //SDG-3582: Ignore employees who have a higher sensitivity to the current user
                        var empSensitivity = payrollEmployee?.Employments?.FirstOrDefault()?.Sensitivity;
                        // A payroll employee whose first employment has no sensitivity is skipped,
                        // because CheckEmployeeSensitivity returns false for null.
                        if (payrollEmployee != null && !CheckEmployeeSensitivity(empSensitivity))
                        {
                            continue;
                        }                        

                        //Compare data
                        if (payrollEmployee != null)
                        {
                            combinedEmp.PayrollEmployee = payrollEmployee;

                            // A fresh comparer is built for each employee. It reports at most 100
                            // differences and uses EmployeeComparerWrapper as a custom type
                            // comparer. The payroll record is passed first and the cached update
                            // second.
                            var comparer = new CompareLogic(new ComparisonConfig()
                            {
                                MaxDifferences = 100,
                                CustomComparers = new List<KellermanSoftware.CompareNetObjects.TypeComparers.BaseTypeComparer>()
                                {
                                    new EmployeeComparerWrapper()
                                }
                            });
                            combinedEmp.Differences = comparer.Compare(payrollEmployee, emp);
                        }

                        //Validate data
                        if (combinedEmp.CacheEmployee != null)
                        {
                            // The known payroll record is passed in, so the helper queries payroll
                            // again only when that record is null.
                            combinedEmp.ValidationResults = UpdateEmployeeHelper.ValidateCacheEmployeeWithPayroll(combinedEmp.CacheEmployee, _getPersonListQuery, payrollEmployee);
                            var validationResults = EmployeeUpdateEntityValidator.Validate(emp);

                            if (validationResults != null && validationResults.Any())
                            {
                                foreach (var err in validationResults)
                                {
                                    // Errors from the entity validator are appended to the
                                    // helper's result as FluentValidation failures, using the
                                    // first member name as the property name, or an empty one if
                                    // there is none.
                                    combinedEmp.ValidationResults.Errors.Add(new FluentValidation.Results.ValidationFailure(err.MemberNames?.FirstOrDefault() ?? string.Empty, err.ErrorMessage));
                                }
                            }

                            // Only updates that passed every filter reach the response.
                            employees.Add(combinedEmp);
                        }
                    }
                }

                response.CombinedEmployees = employees;
                response.Succeeded = true;
            }
            catch (Exception ex)
            {
                response.Succeeded = false;
                // Interpolating the exception includes its full ToString text, not just the
                // message.
                response.Messages.Add($"Could not fetch employees to update from the service - {ex}");
            }

            return response;
        }

        /// <summary>
        /// Decides visibility from the current user's clearance: with AccessLower, a sensitivity at
        /// or below the clearance passes, and otherwise it must match exactly. For example, with
        /// clearance 3, sensitivity 2 passes with AccessLower and fails without it. A null
        /// sensitivity always fails.
        /// </summary>
        private bool CheckEmployeeSensitivity(int? sensitivity)
        {
            if (!sensitivity.HasValue)
                return false;

            return _sessionSettings.CurrentUser.AccessLower
                ? sensitivity <= _sessionSettings.CurrentUser.SecurityClearance
                : sensitivity == _sessionSettings.CurrentUser.SecurityClearance;
        }
    }
}
