/*
 * Request for payslip upload data for the given employees, with the publish status, an optional
 * publish date and a flag to suppress notifications.
 */
namespace QuaviTia.Payroll.Employees.HR.Application
{
    using System;
    using System.Collections.Generic;
    using Domain;
    using MediatR;

    public class GetPayslipUploadDataRequest : IRequest<GetPayslipUploadDataResponse>
    {
        /// <summary>
        /// PayslipStatus defaults to UpdatePending and PublishDate to null; unlike the P60 request,
        /// the employee references are not checked for null or empty.
        /// </summary>
        public GetPayslipUploadDataRequest(IReadOnlyCollection<int> employeeReferences, bool suppressNotifications, ExportDocumentPublishStatus payslipStatus = ExportDocumentPublishStatus.UpdatePending, DateTime? publishDate = null)
        {
            EmployeeReferences = employeeReferences;
            PayslipStatus = payslipStatus;
            PublishDate = publishDate;
            SuppressNotifications = suppressNotifications;
        }

        public IReadOnlyCollection<int> EmployeeReferences { get; }

        public ExportDocumentPublishStatus PayslipStatus { get; }

        public DateTime? PublishDate { get; }

        public bool SuppressNotifications { get; }
    }
}
