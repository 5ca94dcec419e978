/*
 * Finds people eligible for auto-enrolment in the pay period around the request's process date and
 * returns their int references. People flagged NonUKWorker, or with no employment lacking an
 * EndDate, are dropped first. The rest are filtered by age against the period bounds. A person is
 * kept only if LastUpdated is null or earlier than the period start.
 */
using MediatR;
using QuaviTia.Payroll.Domain.Logic.Interfaces.Persistence;
using System;
using System.Data.SqlTypes;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.Application
{
    public class GetEmployeesEligibleForAutoEnrolmentHandler : IRequestHandler<GetEmployeesEligibleForAutoEnrolmentRequest, GetEmployeesEligibleForAutoEnrolmentResponse>
    {
        private readonly IPersonRepository _employeeRepository;

        public GetEmployeesEligibleForAutoEnrolmentHandler(IPersonRepository employeeRepository)
        {
            _employeeRepository = employeeRepository;
        }

        public async Task<GetEmployeesEligibleForAutoEnrolmentResponse> Handle(GetEmployeesEligibleForAutoEnrolmentRequest request, CancellationToken cancellationToken)
        {
            // The age and LastUpdated checks follow the first ToList, so they run in memory over
            // the loaded people. A null Employments list is excluded before Any is reached.
            var eligibleEmployees = _employeeRepository.GetAll()
                .Where(ee => ee.NonUKWorker == false)
                .Where(ee => ee.Employments != null && ee.Employments.Any(emp => emp.EndDate.HasValue == false))
                .ToList()
                .Where(ee => IsNotOver75OrUnder16(ee, request.ProcessDate, request.EmployeePaymentPeriod))
                .Where(ee => ee.LastUpdated == null || ee.LastUpdated.Value < request.ProcessDate.GetStartOfPayPeriod(request.EmployeePaymentPeriod))
                .Select(e => e.Reference)
                .ToList();

            return new GetEmployeesEligibleForAutoEnrolmentResponse { Succeeded = true, Data = eligibleEmployees };
        }

        /// <summary>
        /// Returns false if the 75th birthday is on or before the period start, or if the 16th
        /// birthday is after the period end. A missing DateOfBirth counts as eligible. Example:
        /// someone whose 16th birthday is one day after the period end is excluded, while someone
        /// turning 16 on the last day is kept.
        /// </summary>
        private static bool IsNotOver75OrUnder16(Domain.Core.Model.Person employee, DateTime processDate, Common.EmployeePaymentPeriod payFrequency)
        {
            var result = true;
            if(employee.DateOfBirth.HasValue)
            {
                if( employee.DateOfBirth.Value.AddYears(75) <= processDate.GetStartOfPayPeriod(payFrequency))
                {
                    result = false;
                }
                if( employee.DateOfBirth.Value.AddYears(16) > processDate.GetEndOfPayPeriod(payFrequency))
                {
                    result = false;
                }
            }

            return result;
        }
    }
}
