/*
 * Builds the list of leavers for review. It queries cached employee records narrowed with
 * WithLeaverId and with the pay frequencies the current user may access, and pairs each record
 * with its payroll person record. A record is skipped if it was updated before an override date,
 * if an import watermark already covers it, or if its payroll sensitivity is outside the user's
 * clearance. Each kept record carries a property comparison against payroll and the merged
 * validation results. Any exception is caught and returned as a message with Succeeded false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using KellermanSoftware.CompareNetObjects;
using KellermanSoftware.CompareNetObjects.TypeComparers;
using MediatR;
using QuaviTia.Cache.Domain.Logic.UseCases.Employees.Queries;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Domain.Logic.UseCases.Person.Queries;
using QuaviTia.Payroll.Validation;
using QuaviTia.Services.Licencing.Interfaces;

namespace QuaviTia.Payroll.Employees.Application
{
    public class GetLeaversHandler : IRequestHandler<GetLeaversRequest, GetLeaversResponse>
    {
        private readonly ILicencingService _licencingService;
        private readonly ISessionSettings _sessionSettings;
        private readonly GetEmployeesListQuery _getEmployeesListQuery;
        private readonly GetPersonListQuery _getPersonListQuery;
        private readonly GetEmployeeImportWatermarkQuery _getEmployeeImportWatermarkQuery;

        public GetLeaversHandler(ILicencingService licensingService,
            ISessionSettings sessionSettings,
            GetEmployeesListQuery getEmployeesListQuery,
            GetPersonListQuery getPersonListQuery,
            GetEmployeeImportWatermarkQuery getEmployeeImportWatermarkQuery)
        {
            _licencingService = licensingService;
            _sessionSettings = sessionSettings;
            _getEmployeesListQuery = getEmployeesListQuery;
            _getPersonListQuery = getPersonListQuery;
            _getEmployeeImportWatermarkQuery = getEmployeeImportWatermarkQuery;
        }

        public async Task<GetLeaversResponse> Handle(GetLeaversRequest request, CancellationToken cancellationToken)
        {
            var response = new GetLeaversResponse();
            try
            {
                var combinedEmployees = new List<CombinedEmployee>();

                // The frequency list is built from the session user's access flags and always
                // includes Unknown, so records with an unknown pay period are never filtered out
                // by frequency.
                var employeeQuery = _getEmployeesListQuery.WithLeaverId().WithPayFrequencies(GetPayFrequenciesForUser(request.AccountInfo));

                // When an override date is given, it narrows the query here and also replaces the
                // watermark check inside the loop.
                if (request.OverrideDate != null)
                {
                    employeeQuery = employeeQuery.WithLastUpdatedSince(request.OverrideDate.Value);
                }

                var employees = employeeQuery.Execute();

                // A null or empty result still reaches the end and gives a successful response
                // with an empty list.
                if (employees != null && employees.Any())
                {
                    // Watermarks are read once, and person records are loaded in one batch by the
                    // employee ids. Each employee is then matched to its payroll record by Id with
                    // FirstOrDefault, so it may have no match.
                    var watermarks = _getEmployeeImportWatermarkQuery.Execute();

                    var ids = employees.Select(c => c.Id).ToList();
                    var allFullEmployees = _getPersonListQuery.WithUuids(ids).Execute();

                    foreach (var emp in employees)
                    {
                        var combinedEmp = new CombinedEmployee { CacheEmployee = emp };

                        var payrollEmployee = allFullEmployees.FirstOrDefault(p => p.Id == emp.Id);

                        if (request.OverrideDate != null)
                        {
                            // Only calendar dates are compared, so a record updated earlier on the
                            // same day as the override is kept. A null LastUpdated makes the
                            // lifted comparison false, so that record is also kept.
                            if (emp.LastUpdated?.Date < request.OverrideDate.Value.Date)
                            {
                                continue;
                            }
                        }
                        else if (payrollEmployee != null && watermarks != null && watermarks.Any())
                        {
                            // Takes the latest watermark by ActionDate for this employee. If it is
                            // at or after LastUpdated, the change counts as already imported and
                            // is skipped. A null LastUpdated makes the comparison false, so the
                            // record is not skipped.
                            var lastWatermark = watermarks.Where(e => e.EmployeeId == payrollEmployee.Id).OrderByDescending(w => w.ActionDate).FirstOrDefault();
                            if (lastWatermark != null && lastWatermark.ActionDate >= emp.LastUpdated)
                            {
                                continue;
                            }
                        }

                        // Sensitivity is read from the first employment only. A payroll record
                        // with no employments or a null sensitivity fails the check and is
                        // dropped. Employees with no payroll match bypass this check entirely.
                        if (payrollEmployee != null && !CheckEmployeeSensitivity(payrollEmployee.Employments?.FirstOrDefault()?.Sensitivity))
                        {
                            continue;
                        }

                        if (payrollEmployee != null)
                        {
                            combinedEmp.PayrollEmployee = payrollEmployee;
                            if (payrollEmployee?.Employments != null && payrollEmployee.Employments.Any())
                            {
                                if (combinedEmp?.CacheEmployee?.Employments != null &&
                                    combinedEmp.CacheEmployee.Employments.Any())
                                {
                                    // The cache's first employment takes the payroll start date
                                    // before the comparison below, so that field cannot show up as
                                    // a difference.
                                    var ee = combinedEmp.CacheEmployee.Employments.FirstOrDefault();
                                    ee.StartDate = payrollEmployee?.Employments.FirstOrDefault().StartDate;
                                }
                            }

                            // A missing date of birth on the cache record is filled from payroll,
                            // so it is also excluded from the differences.
                            if (combinedEmp == null || combinedEmp.CacheEmployee?.DateOfBirth == null)
                            {
                                combinedEmp.CacheEmployee.DateOfBirth = payrollEmployee.DateOfBirth;
                            }

                            // The comparison stops after 100 differences and uses
                            // EmployeeComparerWrapper as a custom comparer. It runs only when a
                            // payroll match exists; otherwise Differences stays unset.
                            var compareLogic = new CompareLogic(new ComparisonConfig()
                            {
                                MaxDifferences = 100, 
                                CustomComparers = new List<BaseTypeComparer> {new EmployeeComparerWrapper()}
                            });
                            combinedEmp.Differences = compareLogic.Compare(payrollEmployee, emp);
                        }

                        if (combinedEmp.CacheEmployee != null)
                        {
                            // Payroll-based validation runs first. Entity-level validation
                            // failures are then appended to the same result as FluentValidation
                            // failures, keyed by their first member name or an empty string.
                            combinedEmp.ValidationResults = LeaverHelper.ValidateCacheEmployeeWithPayroll(combinedEmp.CacheEmployee, _getPersonListQuery, payrollEmployee);
                            var results = LeaverEntityValidator.Validate(combinedEmp.CacheEmployee);
                            if (results != null && results.Any())
                            {
                                foreach (var result in results)
                                {
                                    combinedEmp.ValidationResults.Errors.Add(new FluentValidation.Results.ValidationFailure(result.MemberNames?.FirstOrDefault() ?? string.Empty, result.ErrorMessage));
                                }
                            }

                            combinedEmployees.Add(combinedEmp);
                        }
                    }
                }

                response.CombinedEmployees = combinedEmployees;
                response.Succeeded = true;
            }
            catch (Exception ex)
            {
                response.Succeeded = false;
                response.Messages.Add(ex.Message);
            }
            return response;
        }

        /// <summary>
        /// Adds descriptions in a fixed order: Monthly, Weekly, FourWeekly, Fortnightly, then
        /// Annually if licensed, then Unknown. accountInfo is used only for the annual licence
        /// check.
        /// </summary>
        private List<string> GetPayFrequenciesForUser(IAccountInfo accountInfo)
        {
            var result = new List<string>();
            var payrollUser = _sessionSettings.CurrentUser;

            if (payrollUser.AccessMonthly)
                 result.Add(GetDescriptionFromEnumValue(EmployeePaymentPeriod.Monthly));
             
            if (payrollUser.AccessWeekly)
                 result.Add(GetDescriptionFromEnumValue(EmployeePaymentPeriod.Weekly));
             
            if (payrollUser.AccessFour)
                 result.Add(GetDescriptionFromEnumValue(EmployeePaymentPeriod.FourWeekly));
             
            if (payrollUser.AccessFort)
                 result.Add(GetDescriptionFromEnumValue(EmployeePaymentPeriod.Fortnightly));
             
            if (CheckUserHasAnnualAccess(accountInfo))
                 result.Add(GetDescriptionFromEnumValue(EmployeePaymentPeriod.Annually));
             
            result.Add(GetDescriptionFromEnumValue(EmployeePaymentPeriod.Unknown));
             
            return result;
        }

        /// <summary>
        /// Returns false without calling the service when either the licencing service or the
        /// account info is null.
        /// </summary>
        private bool CheckUserHasAnnualAccess(IAccountInfo accountInfo)
        {
            return _licencingService != null && accountInfo != null && _licencingService.HasAnnualAccess(accountInfo.AccountNumber, accountInfo.SerialNumber);
        }

        /// <summary>
        /// A null sensitivity always fails. Without AccessLower, the value must equal the clearance
        /// exactly; with it, any value at or below passes. For example, with clearance 3, a
        /// sensitivity of 2 passes only when AccessLower is set.
        /// </summary>
        private bool CheckEmployeeSensitivity(int? sensitivity)
        {
            if (!sensitivity.HasValue) return false;

            return !_sessionSettings.CurrentUser.AccessLower ? (sensitivity == _sessionSettings.CurrentUser.SecurityClearance) : (sensitivity <= _sessionSettings.CurrentUser.SecurityClearance);
        }

        /// <summary>
        /// Reads the DescriptionAttribute on the enum field by reflection and falls back to the
        /// enum member name when there is none.
        /// </summary>
        private string GetDescriptionFromEnumValue(Enum value)
        {
            var attribute = value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false).SingleOrDefault() as DescriptionAttribute;
            return attribute == null ? value.ToString() : attribute.Description;
        }
    }
}
