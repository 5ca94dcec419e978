/*
 * Immutable input for fetching P60 upload data. It holds the employees, the tax year end, the
 * publish status and optional publish date to apply, and the company, user and authentication
 * token to act with.
 */
namespace QuaviTia.Payroll.ExportDocuments.Application
{
    #region

    using Domain.Enums;
    using MediatR;
    using System;
    using System.Collections.Generic;

    #endregion

    public class GetP60UploadDataRequest : IRequest<GetP60UploadDataResponse>
    {
        public GetP60UploadDataRequest(IReadOnlyCollection<int> employeeReferences, int endOfTaxYear, 
            ExportDocumentPublishStatus p60Status, string companyId, int userReference, string token,
            DateTime? publishDate = null)
        {
            // Fails fast at construction, so consumers can rely on at least one employee
            // reference. Unlike the summaries request, there is no all-employees fallback.
            if (employeeReferences == null ||employeeReferences.Count == 0)
            {
                throw new ArgumentException("Employee references cannot be null or empty.", nameof(employeeReferences));
            }
            EmployeeReferences = employeeReferences;
            EndOfTaxYear = endOfTaxYear;
            P60Status = p60Status;
            PublishDate = publishDate;
            CompanyId = companyId;
            UserReference = userReference;
            AuthenticationToken = token;
        }

        public IReadOnlyCollection<int> EmployeeReferences { get; }

        public int EndOfTaxYear { get; }

        public ExportDocumentPublishStatus P60Status { get; }

        /// <summary>
        /// Null when no publish date is given.
        /// </summary>
        public DateTime? PublishDate { get; }

        public string CompanyId { get; }

        public int UserReference { get;}

        public string AuthenticationToken { get;}
    }
}
