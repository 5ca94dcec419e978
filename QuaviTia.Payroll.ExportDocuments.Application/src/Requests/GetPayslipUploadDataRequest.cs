/*
 * Query for the payslip data to upload for the listed employees. It also carries the publish
 * status and optional publish date the payslips should carry.
 */
namespace QuaviTia.Payroll.ExportDocuments.Application.Requests
{
    using MediatR;
    using System;
    using System.Collections.Generic;
    using QuaviTia.Payroll.ExportDocuments.Application.Responses;
    using QuaviTia.Payroll.ExportDocuments.Domain.Enums;

    public class GetPayslipUploadDataRequest : IRequest<GetPayslipUploadDataResponse>
    {
        /// <summary>
        /// By default the payslips go as pending, with no publish date.
        /// </summary>
        public GetPayslipUploadDataRequest(IReadOnlyCollection<int> employeeReferences,
            ExportDocumentPublishStatus payslipStatus = ExportDocumentPublishStatus.PENDING, DateTime? publishDate = null)
        {
            EmployeeReferences = employeeReferences;
            PayslipStatus = payslipStatus;
            PublishDate = publishDate;
        }

        /// <summary>
        /// Stored as passed; null or empty is not rejected here, unlike the P60 upload-data
        /// request.
        /// </summary>
        public IReadOnlyCollection<int> EmployeeReferences { get; }

        public ExportDocumentPublishStatus PayslipStatus { get; }

        /// <summary>
        /// Null means no publish date was supplied.
        /// </summary>
        public DateTime? PublishDate { get; }
    }
}
