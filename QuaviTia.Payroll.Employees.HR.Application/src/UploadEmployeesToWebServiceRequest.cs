/*
 * Request to upload the given employees to the web service with an authentication token.
 */
using MediatR;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Application
{
	public class UploadEmployeesToWebServiceRequest : IRequest<UploadEmployeesToWebServiceResponse>
	{
		public IReadOnlyCollection<int> EmployeeReferences { get; }

		public string AuthenticationToken { get; }

		/// <summary>
		/// The page size is nullable, so a caller may leave it out; no range check is made here.
		/// </summary>
		public int? ItemsPerPage { get; }

		public UploadEmployeesToWebServiceRequest(IReadOnlyCollection<int> employeeReferences, string token, int? itemsPerPage)
		{
			EmployeeReferences = employeeReferences;
			AuthenticationToken = token;
			ItemsPerPage = itemsPerPage;
		}
	}
}
