/*
 * Query for historical payslip upload data of the listed employees between FromDate and ToDate.
 */
namespace QuaviTia.Payroll.ExportDocuments.Application.Requests
{
    using MediatR;
    using System;
    using System.Collections.Generic;
    using QuaviTia.Payroll.ExportDocuments.Application.Responses;

    public class GetHistoricalPayslipUploadDataRequest : IRequest<GetHistoricalPayslipUploadDataResponse>
    {
        /// <summary>
        /// This empty default is always replaced in the constructor, so a null argument leaves the
        /// property null.
        /// </summary>
        public IReadOnlyCollection<int> EmployeeReferences { get; } = new List<int>();

        public GetHistoricalPayslipUploadDataRequest(IReadOnlyCollection<int> employeeReferences, DateTime fromDate, DateTime toDate)
        {
            EmployeeReferences = employeeReferences;
            FromDate = fromDate;
            ToDate = toDate;
        }

        /// <summary>
        /// Nothing here checks that FromDate is not after ToDate.
        /// </summary>
        public DateTime FromDate { get; }

        public DateTime ToDate { get; }
    }
}
