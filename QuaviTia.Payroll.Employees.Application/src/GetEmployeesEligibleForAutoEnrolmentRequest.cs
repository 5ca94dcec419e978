/*
 * MediatR request giving the pay frequency and process date that together fix the pay period
 * checked for auto-enrolment eligibility.
 */
using MediatR;
using QuaviTia.Payroll.Common;
using System;

namespace QuaviTia.Payroll.Employees.Application
{
    public class GetEmployeesEligibleForAutoEnrolmentRequest : IRequest<GetEmployeesEligibleForAutoEnrolmentResponse>
    {
        public EmployeePaymentPeriod EmployeePaymentPeriod { get; set; }
        public DateTime ProcessDate { get; set; }
    }
}
