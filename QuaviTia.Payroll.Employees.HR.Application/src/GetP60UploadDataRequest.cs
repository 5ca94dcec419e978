/*
 * Request for P60 upload data, carrying the employees, the tax year, the publish status to apply,
 * the acting user, a flag to suppress notifications and an optional publish date.
 */
namespace QuaviTia.Payroll.Employees.HR.Application
{
	using Common;
	using MediatR;
	using QuaviTia.Payroll.Employees.HR.Domain;
	using System;
	using System.Collections.Generic;

	public class GetP60UploadDataRequest : IRequest<GetP60UploadDataResponse>
	{
		public GetP60UploadDataRequest(
			IReadOnlyCollection<int> employeeReferences,
			int endOfTaxYear,
			ExportDocumentPublishStatus p60Status,
			int userReference,
			bool suppressNotifications,
			DateTime? publishDate = null)
		{
			// A null or empty reference list throws ArgumentException before anything is stored,
			// so construction fails unless at least one reference is given.
			if(employeeReferences == null || employeeReferences.Count == 0)
			{
				throw new ArgumentException("Employee references cannot be null or empty.", nameof(employeeReferences));
			}

			EmployeeReferences = employeeReferences;
			EndOfTaxYear = endOfTaxYear;
			P60Status = p60Status;
			PublishDate = publishDate;
			UserReference = userReference;
			SuppressNotifications = suppressNotifications;
		}

		public IReadOnlyCollection<int> EmployeeReferences { get; }

		public int EndOfTaxYear { get; }

		public ExportDocumentPublishStatus P60Status { get; }

		public DateTime? PublishDate { get; }

		public int UserReference { get; }

		public bool SuppressNotifications { get; }
	}
}
