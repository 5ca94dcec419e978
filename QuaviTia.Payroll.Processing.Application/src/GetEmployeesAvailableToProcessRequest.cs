/*
 * Carries the pay frequency, process date and account details the handler needs; account info only
 * affects annual pay.
 */
using MediatR;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Processing.Application
{
    public class GetEmployeesAvailableToProcessRequest : IRequest<GetEmployeesAvailableToProcessResponse>
    {
        public EmployeePaymentPeriod EmployeePaymentPeriod { get; set; }
        public System.DateTime ProcessDate { get; set; }
        public IAccountInfo AccountInfo { get; set; }
    }
}
