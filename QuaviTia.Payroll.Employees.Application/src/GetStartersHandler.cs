/*
 * Builds the list of starters to show the current user, pairing each cached employee with a
 * matching payroll person and the differences between them. The cache query is limited to
 * employees with a starter id and a pay frequency the user may access. When OverrideDate is given,
 * it is also limited to employees updated since that date. An employee is then skipped if it
 * predates the override date. Without an override, it is skipped if the matched person's latest
 * import watermark is at or after its LastUpdated. It is also skipped if the matched person's
 * sensitivity fails the user's clearance. Errors become a failed response.
 */
namespace QuaviTia.Payroll.Employees.Application
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using AutoMapper;
    using KellermanSoftware.CompareNetObjects;
    using KellermanSoftware.CompareNetObjects.TypeComparers;
    using MediatR;
    using QuaviTia.Cache.Domain.Logic.UseCases.Employees.Queries;
    using QuaviTia.Payroll.Common;
    using QuaviTia.Payroll.Domain.Core.Model;
    using QuaviTia.Payroll.Domain.Logic.UseCases.Person.Queries;
    using QuaviTia.Services.Licencing.Interfaces;

    public class GetStartersHandler : IRequestHandler<GetStartersRequest, GetStartersResponse>
    {
        private readonly ILicencingService _licencingService;
        private readonly ISessionSettings _sessionSettings;
        private readonly GetEmployeesListQuery _getEmployeesListQuery;
        private readonly GetPersonListQuery _getPersonListQuery;
        private readonly GetEmployeeImportWatermarkQuery _getEmployeeImportWatermarkQuery;
        private readonly IMapper _mapper;

        public GetStartersHandler(ILicencingService licensingService, ISessionSettings sessionSettings, GetEmployeesListQuery getEmployeesListQuery, GetPersonListQuery getPersonListQuery, GetEmployeeImportWatermarkQuery getEmployeeImportWatermarkQuery, IMapper mapper)
        {
            _licencingService = licensingService;
            _sessionSettings = sessionSettings;
            _getEmployeesListQuery = getEmployeesListQuery;
            _getPersonListQuery = getPersonListQuery;
            _getEmployeeImportWatermarkQuery = getEmployeeImportWatermarkQuery;
            _mapper = mapper;
        }

        public async Task<GetStartersResponse> Handle(GetStartersRequest request, CancellationToken cancellationToken)
        {
            var response = new GetStartersResponse();

            try
            {
                var combinedEmployeesList = new List<CombinedEmployee>();

                // Annual access here comes from request.AccountInfo, not from the session
                // settings.
                var query = _getEmployeesListQuery.WithStarterId().WithPayFrequencies(GetPayFrequenciesForUser(_sessionSettings.CurrentUser, request.AccountInfo));

                if (request.OverrideDate != null)
                {
                    query = query.WithLastUpdatedSince((DateTime)request.OverrideDate);
                }

                var employeeList = query.Execute();

                // A null or empty result leaves the response with an empty list and Succeeded set
                // to true.
                if (employeeList != null && employeeList.Any())
                {
                    // Watermarks and payroll people are each loaded once as whole lists and
                    // searched in memory for every employee.
                    var employeeWatermarks = this._getEmployeeImportWatermarkQuery.Execute();
                    var personList = this._getPersonListQuery.Execute();
                    
                    foreach (var emp in employeeList)
                    {
                        var combinedEmployee = new CombinedEmployee
                        {
                            CacheEmployee = emp
                        };

                        // The first payroll person that Matches wins. A null personList throws
                        // here and ends in the catch block.
                        var payrollEmployee = personList.FirstOrDefault(p => Matches(p, emp));

                        if (request.OverrideDate != null)
                        {
                            // Ignore if the cache employee was last updated on a date before the override date.
                            if (emp.LastUpdated?.Date < ((DateTime)request.OverrideDate).Date)
                            {
                                // Only dates are compared, so an employee updated at 23:00 on the
                                // override day is kept. A null LastUpdated makes the lifted
                                // comparison false, and the employee is kept.
                                combinedEmployee = null;
                                continue;
                            }
                        }
                        else
                        {
                            // Compare watermark stuff
                            if (payrollEmployee != null && employeeWatermarks != null && employeeWatermarks.Any())
                            {
                                // Picks the newest watermark recorded for this payroll person's
                                // Id.
                                var watermark = employeeWatermarks.Where(e => e.EmployeeId == payrollEmployee.Id).OrderByDescending(w => w.ActionDate).FirstOrDefault();

                                // Skips the employee when the cache record has no change newer
                                // than that watermark. With a null LastUpdated the comparison is
                                // false, and the employee is kept.
                                if (watermark != null && watermark.ActionDate >= emp.LastUpdated)
                                {
                                    combinedEmployee = null;
                                    continue;
                                }
                            }
                        }

                        // With no matching payroll person, the employee is kept with only
                        // CacheEmployee set, and Differences stays unset.
                        if (payrollEmployee != null)
                        {
                            var fullEmployee = payrollEmployee;

                            // Ignore if the payroll Person has a version with a higher sensitivity than the current user.
                            if (!CheckEmployeeSensitivity(payrollEmployee.Employments?.FirstOrDefault()?.Sensitivity, _sessionSettings.CurrentUser))
                            {
                                // Only the first employment is checked. No employments or a null
                                // Sensitivity give null, which CheckEmployeeSensitivity rejects,
                                // so such people are skipped too.
                                combinedEmployee = null;
                                continue;
                            }

                            if (fullEmployee != null)
                            {
                                combinedEmployee.PayrollEmployee = fullEmployee;

                                // A fresh CompareLogic is built for each employee, capped at 100
                                // differences, with EmployeeComparerWrapper handling the Person
                                // pair.
                                var compareLogic = new CompareLogic(new ComparisonConfig() { MaxDifferences = 100, CustomComparers = new List<BaseTypeComparer>() { new EmployeeComparerWrapper() } });

                                combinedEmployee.Differences = compareLogic.Compare(fullEmployee, emp);
                            }
                        }

                        // CacheEmployee is null only for a null entry in the employee list; such
                        // entries are not added.
                        if (combinedEmployee.CacheEmployee != null)
                        {
                            combinedEmployeesList.Add(combinedEmployee);
                        }
                    }
                }

                response.CombinedEmployees = combinedEmployeesList;
                response.Succeeded = true;
            }
            catch (Exception ex)
            {
                response.Succeeded = false;
                // Unlike AddStartersHandler, this assumes Messages is not null.
                response.Messages.Add(ex.Message);
            }

            return response;
        }

        /// <summary>
        /// Builds the list in the same order as CountStartersHandler: Monthly, Weekly, FourWeekly
        /// and Fortnightly as the flags allow, then Annually when licensed, then Unknown always.
        /// </summary>
        private List<string> GetPayFrequenciesForUser(IPayrollUser currentUser, IAccountInfo accountInfo)
        {
            var payFrequencies = new List<string>();

            if (currentUser.AccessMonthly)
            {
                payFrequencies.Add(GetDescriptionFromEnumValue(EmployeePaymentPeriod.Monthly));
            }

            if (currentUser.AccessWeekly)
            {
                payFrequencies.Add(GetDescriptionFromEnumValue(EmployeePaymentPeriod.Weekly));
            }

            if (currentUser.AccessFour)
            {
                payFrequencies.Add(GetDescriptionFromEnumValue(EmployeePaymentPeriod.FourWeekly));
            }

            if (currentUser.AccessFort)
            {
                payFrequencies.Add(GetDescriptionFromEnumValue(EmployeePaymentPeriod.Fortnightly));
            }

            if (CheckUserHasAnnualAccess(accountInfo))
            {
                payFrequencies.Add(GetDescriptionFromEnumValue(EmployeePaymentPeriod.Annually));
            }

            payFrequencies.Add(GetDescriptionFromEnumValue(EmployeePaymentPeriod.Unknown));

            return payFrequencies;
        }

        private bool CheckUserHasAnnualAccess(IAccountInfo accountInfo)
        {
            return _licencingService != null && accountInfo != null && _licencingService.HasAnnualAccess(accountInfo.AccountNumber, accountInfo.SerialNumber);
        }

        /// <summary>
        /// Example with clearance 3: sensitivity 3 passes, sensitivity 2 passes only when
        /// AccessLower is set, and sensitivity 4 or null never passes.
        /// </summary>
        private bool CheckEmployeeSensitivity(int? sensitivity, IPayrollUser currentUser)
        {
            if (sensitivity == null)
            {
                return false;
            }
            else
            {
                if (!currentUser.AccessLower)
                {
                    return sensitivity == currentUser.SecurityClearance;
                }
                else
                {
                    return sensitivity <= currentUser.SecurityClearance;
                }
            }
        }

        /// <summary>
        /// Falls back to the member name when the enum member has no DescriptionAttribute.
        /// </summary>
        private string GetDescriptionFromEnumValue(Enum value)
        {
            DescriptionAttribute attribute = value.GetType()
                .GetField(value.ToString())
                .GetCustomAttributes(typeof(DescriptionAttribute), false)
                .SingleOrDefault() as DescriptionAttribute;
            return attribute == null ? value.ToString() : attribute.Description;
        }

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, two people match when their Ids are equal, or
        /// when the NiNumber matches together with the surname, forename or date of birth. An NI
        /// number match on its own is not enough, and a null on either side never matches.
        /// </summary>
        private static bool Matches(Person first, Person other)
        {
            if (first != null && other != null)
            {
                if (first.Id.Equals(other.Id) 
                    || first.NiNumber.Matches(other.NiNumber) && first.Surname.Matches(other.Surname)
                    || first.NiNumber.Matches(other.NiNumber) && first.Forename.Matches(other.Forename)
                    || (first.NiNumber.Matches(other.NiNumber) && other.DateOfBirth.Equals(first.DateOfBirth)))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
