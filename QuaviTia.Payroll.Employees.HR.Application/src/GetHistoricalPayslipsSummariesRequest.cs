/*
 * Request for historical payslip summaries of the given employees between two dates; no argument
 * is checked, so null references or reversed dates pass through unchanged.
 */
namespace QuaviTia.Payroll.Employees.HR.Application
{
    using System;
    using System.Collections.Generic;
    using MediatR;

    public class GetHistoricalPayslipsSummariesRequest : IRequest<GetHistoricalPayslipsSummariesResponse>
    {
        public GetHistoricalPayslipsSummariesRequest(IReadOnlyCollection<int> employeeReferences, DateTime fromDate, DateTime toDate)
        {
            EmployeeReferences = employeeReferences;
            FromDate = fromDate;
            ToDate = toDate;
        }

        public IReadOnlyCollection<int> EmployeeReferences { get; }

        public DateTime FromDate { get; }

        public DateTime ToDate { get; }
    }
}
