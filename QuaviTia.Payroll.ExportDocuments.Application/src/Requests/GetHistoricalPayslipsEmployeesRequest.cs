/*
 * Query for the historical-payslip employees over the FromDate to ToDate range. The constructor
 * accepts any pair of dates without checking their order.
 */
namespace QuaviTia.Payroll.ExportDocuments.Application.Requests
{
    using MediatR;
    using System;
    using QuaviTia.Payroll.ExportDocuments.Application.Responses;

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
