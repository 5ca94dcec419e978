/*
 * Builds the list of cached starter updates awaiting review and pairs each one with a matching
 * payroll person where one exists. Starters come from the update repository, filtered by an
 * optional override date. Each is matched against the full person list, screened by the current
 * user's clearance, and diffed through CompareLogic with EmployeeComparerWrapper. An exception is
 * caught and returned as a failed response carrying its message.
 */
using KellermanSoftware.CompareNetObjects;
using KellermanSoftware.CompareNetObjects.TypeComparers;
using MediatR;
using Microsoft.EntityFrameworkCore;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Logic.UseCases.Person.Queries;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Employees.HR.Domain;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class GetStartersHandler : IRequestHandler<GetStartersRequest, GetStartersResponse>
    {

        private readonly ISessionSettings _sessionSettings;
        private readonly GetPersonListQuery _getPersonListQuery;
        private readonly IEmployeeUpdateRepository _employeeUpdateRepository;

        public GetStartersHandler(
            ISessionSettings sessionSettings,
            IEmployeeUpdateRepository employeeUpdateRepository,
            GetPersonListQuery getPersonListQuery)
        {
            _sessionSettings = sessionSettings;
            _employeeUpdateRepository = employeeUpdateRepository;
            _getPersonListQuery = getPersonListQuery;
        }


        public async Task<GetStartersResponse> Handle(GetStartersRequest request, CancellationToken cancellationToken)
        {

            var response = new GetStartersResponse();

            try
            {
                var employees = new List<CombinedEmployee>();

                // Get all changes to Employee records.
                var cachedEmployees = await _employeeUpdateRepository.GetByUpdateType(EmployeeUpdateType.Starter, request.OverrideDate).ToListAsync();


                // The person list is loaded only when at least one cached starter exists;
                // otherwise the response succeeds with an empty list.
                if (cachedEmployees != null && cachedEmployees.Any())
                {
                    // Get all Personal Employee records.
                    var payrollEmployees = _getPersonListQuery.Execute();

                    foreach (var emp in cachedEmployees)
                    {
                        var employee = new CombinedEmployee
                        {
                            CacheEmployee = emp
                        };

                        // The first person that Matches wins, so when several qualify, the order
                        // of the list decides.
                        var payrollEmployee = payrollEmployees.FirstOrDefault(p => Matches(p, emp));

                        // Check to see if the date is inside the specified override date range.
                        if (request.OverrideDate != null && emp.LastUpdated?.Date < request.OverrideDate?.Date)
                        {
                            // Skips entries last updated on a calendar day before the override
                            // day. Times are dropped, so an update at 23:59 on the override day is
                            // kept. A null LastUpdated makes the comparison false, so that entry
                            // stays.
                            continue;
                        }

                        // Only matched starters are screened; an unmatched starter has no
                        // sensitivity to check and is kept.
                        if (payrollEmployee != null)
                        {
                            // Check employee sensitivity if there's a payroll match.
                            var isValidSensitivity =
                                CheckEmployeeSensitivity(payrollEmployee?.Employments?.FirstOrDefault()?.Sensitivity, _sessionSettings.CurrentUser);

                            // Sensitivity comes from the first employment only. A person with no
                            // employments yields null, which is rejected, so that starter is
                            // hidden.
                            if (!isValidSensitivity)
                            {
                                continue;
                            }
                        }


                        if (payrollEmployee != null)
                        {
                            employee.PayrollEmployee = payrollEmployee;
                            // Builds a fresh CompareLogic for each starter. The wrapper handles
                            // Person pairs of the same type, and at most 100 differences are
                            // collected.
                            var compareLogic = new CompareLogic(new ComparisonConfig
                            {
                                MaxDifferences = 100,
                                CustomComparers = new List<BaseTypeComparer>
                                {
                                    new EmployeeComparerWrapper()
                                }
                            });
                            // The payroll record is Object1 and the cached update is Object2, so
                            // each difference reads from payroll to cache.
                            employee.Differences = compareLogic.Compare(payrollEmployee, emp);
                        }

                        // CacheEmployee is always set above, so every starter that passes the
                        // filters is added, whether matched or not.
                        if (employee.CacheEmployee != null)
                        {
                            employees.Add(employee);
                        }

                    }
                }

                response.CombinedEmployees = employees;
                response.Succeeded = true;
            }
            catch (Exception ex)
            {
                response.Succeeded = false;
                // Any partial list is discarded, and CombinedEmployees keeps the empty list
                // created by the response constructor.
                response.Messages.Add(ex.Message);
            }

            return response;
        }

        /// <summary>
        /// A null sensitivity hides the record. Without AccessLower, the clearance must equal the
        /// sensitivity; with it, any lower or equal level passes. Example: with clearance 3 and
        /// sensitivity 2, the result is false without AccessLower and true with it.
        /// </summary>
        private static bool CheckEmployeeSensitivity(int? sensitivity, IPayrollUser currentUser)
        {
            if (sensitivity == null)
            {
                return false; // No Sensitivity level.
            }

            if (!currentUser.AccessLower)
            {
                // Payroll user is not able to view all public records of a lower accesss level.
                return sensitivity == currentUser.SecurityClearance;
            }

            // Payroll user can view all public records of a lower accesss level.
            return sensitivity <= currentUser.SecurityClearance;
        }

        /// <summary>
        /// Equal ids match outright. When ids differ, the NI numbers must match together with the
        /// surname, the forename or the date of birth. A null argument gives false. Example:
        /// different ids and the same NI and forename but different surnames matches through the
        /// second rule.
        /// </summary>
        private static bool Matches(Person first, Person other)
        {
            if (first is not null && other is not null)
            {
                // check id
                var id = !first.Id.Equals(other.Id);

                // if id doesn't match, ni and sn need to match
                if (id
                    && first.NiNumber.Matches(other.NiNumber)
                    && first.Surname.Matches(other.Surname)
                    )
                {
                    return true;
                }


                // if id doesn't match, ni and fn need to match
                if (id
                    && first.NiNumber.Matches(other.NiNumber)
                    && first.Forename.Matches(other.Forename)
                    )
                {
                    return true;
                }

                // if id doesn't match, ni and dob need to match
                if (id)
                {
                    return first.NiNumber.Matches(other.NiNumber)
                        && other.DateOfBirth.Equals(first.DateOfBirth);
                }

                return true;
            }

            return false;

        }
    }
}
