/*
 * Request to update a company's details on the web service, with the company id, bearer token,
 * serial number and account number as plain strings stored without checks.
 */
using MediatR;

namespace QuaviTia.Payroll.Employees.HR.Application
{
	public class UpdateCompanyDetailsOnWebServiceRequest : IRequest<UpdateCompanyDetailsOnWebServiceResponse>
	{
		public UpdateCompanyDetailsOnWebServiceRequest(string companyId, string bearerToken, string serialNumber, string accountNumber)
		{
			CompanyId = companyId;
			BearerToken = bearerToken;
			SerialNumber = serialNumber;
			AccountNumber = accountNumber;
		}

		public string CompanyId { get; }

		public string BearerToken { get; }
		
		public string SerialNumber { get; }

		public string AccountNumber { get; }
	}
}
