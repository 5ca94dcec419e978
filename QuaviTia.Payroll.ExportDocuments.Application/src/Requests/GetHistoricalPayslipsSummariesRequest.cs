/*
 * Query for historical payslip summaries of the listed employees over FromDate to ToDate.
 */
namespace QuaviTia.Payroll.ExportDocuments.Application.Requests
{
    using MediatR;
    using System;
    using System.Collections.Generic;
    using QuaviTia.Payroll.ExportDocuments.Application.Responses;

    public class GetHistoricalPayslipsSummariesRequest : IRequest<GetHistoricalPayslipsSummariesResponse>
    {
        public GetHistoricalPayslipsSummariesRequest(IReadOnlyCollection<int> employeeReferences, DateTime fromDate, DateTime toDate)
        {
            EmployeeReferences = employeeReferences;
            FromDate = fromDate;
            ToDate = toDate;
        }

        /// <summary>
        /// Holds exactly the collection passed to the constructor, null included; no empty default
        /// is declared here.
        /// </summary>
        public IReadOnlyCollection<int> EmployeeReferences { get; }

        /// <summary>
        /// The two dates are not checked for order.
        /// </summary>
        public DateTime FromDate { get; }

        public DateTime ToDate { get; }
    }
}
