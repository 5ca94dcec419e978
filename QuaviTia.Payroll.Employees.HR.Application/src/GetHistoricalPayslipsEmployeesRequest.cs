/*
 * Request for employees with historical payslips in a date range; the dates are stored as given,
 * with no check that FromDate precedes ToDate.
 */
namespace QuaviTia.Payroll.Employees.HR.Application
{
    using MediatR;
    using System;

    public class GetHistoricalPayslipsEmployeesRequest : IRequest<GetHistoricalPayslipsEmployeesResponse>
    {
        public GetHistoricalPayslipsEmployeesRequest(DateTime fromDate, DateTime toDate)
        {
            FromDate = fromDate;
            ToDate = toDate;
        }

        public DateTime FromDate { get; }

        public DateTime ToDate { get; }
    }
}
