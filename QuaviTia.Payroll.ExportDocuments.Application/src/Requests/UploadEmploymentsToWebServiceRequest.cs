/*
 * Immutable MediatR request naming employees by integer reference, together with the service types
 * to register, an email-suppression flag, a company id and an authentication token. The
 * constructor's token argument fills AuthenticationToken. Both read-only collections are stored as
 * passed, with no null or empty checks.
 */
using System.Collections.Generic;
using MediatR;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.ExportDocuments.Application.Responses;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;

namespace QuaviTia.Payroll.ExportDocuments.Application.Requests;

public class UploadEmploymentsToWebServiceRequest : IRequest<UploadEmploymentsToWebServiceResponse>
{
	public IReadOnlyCollection<int> EmployeeReferences { get; }

	public UploadEmploymentsToWebServiceRequest(IReadOnlyCollection<int> employeeReferences, bool suppressEmails, IReadOnlyCollection<ServiceType> servicesToRegister, string companyId, string token)
	{
		EmployeeReferences = employeeReferences;
		SuppressEmails = suppressEmails;
		ServicesToRegister = servicesToRegister;
		CompanyId = companyId;
		AuthenticationToken = token;
	}

	public bool SuppressEmails { get; }
	public IReadOnlyCollection<ServiceType> ServicesToRegister { get; }
	public string CompanyId { get; }
	public string AuthenticationToken { get; }
}
