/*
 * Contract for building the ESS client's create-company and register-services request bodies from
 * this service's company and services DTOs.
 */
namespace QuaviTia.Services.WebServices
{
    using ESSClient.Client;
    using ESSClient.Model;
    using QuaviTia.Services.WebServices.Interfaces.Dto;

    public interface ICompanyRequestCreator
    {
        CreateCompanyRequest GetCreateCompanyRequest(EssCompanyDto company);

        CompanyRegisterServicesRequest GetRegisterServicesRequest(EssRegisterServicesDto serviceRequests);
    }
}
