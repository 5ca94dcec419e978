/*
 * Registers the AutoMapper maps from the company registration DTOs to the provisioning service
 * models, and from the service's reply back to the registration's DTOs.
 */
using AutoMapper;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.DTOs.ConnectedBridge;
using QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.ConnectedBridge;
using QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Interfaces;
using ProductInstance = QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.DTOs.ConnectedBridge.ProductInstance;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices
{
    /// <summary>
    /// Maps a company registration to the account provisioning request (the provisioning DTOs
    /// member for member) and the provisioned account back to the registration result.
    /// </summary>
    public class ProvisionAccountResponseModelProfile : Profile
    {
        public ProvisionAccountResponseModelProfile()
        {
            // A registration maps only through its ProvisionAccount. ConvertUsing hands that value
            // to the ProvisionAccountDto map below, so the registration's other members never
            // reach the request.
            CreateMap<RegisterCompanyDto, V4ProvisionAccountRequestModel>()
                .ConvertUsing((src, dest, context) => context.Mapper.Map<V4ProvisionAccountRequestModel>(src.ProvisionAccount));

            CreateMap<ProvisionAccountDto, V4ProvisionAccountRequestModel>();
            // These maps serve members of these types inside the mapped objects, since AutoMapper
            // looks up a map for each complex member it copies by name.
            CreateMap<ServiceFabricDto, ServiceFabric>();
            CreateMap<AccountInfoDto, AccountInfo>();
            CreateMap<LicenseDto, License>();
            CreateMap<UserInfoDto, UserInfo>();
            CreateMap<ProductSubscriptionDto, ProductSubscription>();
            CreateMap<ProductLicenseInfoDto, ProductLicenseInfo>();
            CreateMap<BusinessInfoDto, BusinessInfo>();

            // The reply maps back the same way, with ProductInstance being the ConnectedBridge DTO
            // named by the alias above.
            CreateMap<Response4, ProvisionAccountResult>();
            CreateMap<ProductInstances, ProductInstance>();
            CreateMap<ProductLicences, ProductLicence>();
            CreateMap<Auth, AuthIds>();
        }
    }
}
