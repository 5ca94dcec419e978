/*
 * Immutable MediatR request carrying a company id, bearer token, serial number and account number
 * for updating company details on the web service. Values are stored without validation, so a null
 * or empty argument reaches the handler unchanged.
 */
using MediatR;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.ExportDocuments.Application.Responses;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;

namespace QuaviTia.Payroll.ExportDocuments.Application.Requests;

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
