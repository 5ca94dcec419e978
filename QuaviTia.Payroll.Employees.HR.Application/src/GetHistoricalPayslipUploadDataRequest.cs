/*
 * Request for historical payslip upload data for the given employees between FromDate and ToDate.
 */
namespace QuaviTia.Payroll.Employees.HR.Application
{
	using System;
	using System.Collections.Generic;
	using MediatR;

	public class GetHistoricalPayslipUploadDataRequest : IRequest<GetHistoricalPayslipUploadDataResponse>
	{
		/// <summary>
		/// The constructor replaces this empty default, so a null argument is kept as null.
		/// </summary>
		public IReadOnlyCollection<int> EmployeeReferences { get; } = new List<int>();

		public GetHistoricalPayslipUploadDataRequest(IReadOnlyCollection<int> employeeReferences, DateTime fromDate, DateTime toDate)
		{
			EmployeeReferences = employeeReferences;
			FromDate = fromDate;
			ToDate = toDate;
		}

		public DateTime FromDate { get; }

		public DateTime ToDate { get; }
	}
}
