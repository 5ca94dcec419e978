using System.Collections.Generic;
using AutoMapper;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.DTOs.Org;
using QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Org;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices
{
    /// <summary>
    /// Maps Swagger-generated Business Info response models to Application DTOs.
    /// </summary>
    public class BusinessInfoResultDtoProfile : Profile
    {
        // Explicit status mapping dictionary keyed by swagger ProductInstances7Status,
        // because some source values map to differently-named target values
        // (NoLicense → InactiveMissingLicense).
        private static readonly IReadOnlyDictionary<ProductInstances7Status, ProductInstanceStatusDto> _statusMap =
            new Dictionary<ProductInstances7Status, ProductInstanceStatusDto>
            {
                { ProductInstances7Status.Active, ProductInstanceStatusDto.Active },
                { ProductInstances7Status.NoLicense, ProductInstanceStatusDto.InactiveMissingLicense },
                { ProductInstances7Status.Cancelled, ProductInstanceStatusDto.Cancelled },
                { ProductInstances7Status.Expired, ProductInstanceStatusDto.Expired },
                { ProductInstances7Status.Blocked, ProductInstanceStatusDto.Blocked },
                { ProductInstances7Status.Pending, ProductInstanceStatusDto.Pending },
                { ProductInstances7Status.Reset, ProductInstanceStatusDto.Reset },
            };

        /// <summary>
        /// Every map here is registered when the profile is built, so each source and target type
        /// pair appears only once per configuration. Other members are left to MapAtRuntime, so a
        /// renamed or missing property surfaces while mapping rather than at configuration
        /// validation.
        /// </summary>
        public BusinessInfoResultDtoProfile()
        {
            // Business5 → BusinessDto (RelatedPartners not mapped)
            CreateMap<Business5, BusinessDto>()
                .ForMember(dest => dest.RelatedPartners, opt => opt.Ignore())
                .ForAllOtherMembers(opt => opt.MapAtRuntime());

            // RelatedAccountants → RelatedBusinessDto
            CreateMap<RelatedAccountants, RelatedBusinessDto>()
                .ForAllOtherMembers(opt => opt.MapAtRuntime());

            // Addresses → BusinessAddressDto
            CreateMap<Addresses, BusinessAddressDto>()
                .ForAllOtherMembers(opt => opt.MapAtRuntime());

            // BusinessSettings → BusinessSettingDto
            CreateMap<BusinessSettings, BusinessSettingDto>()
                .ForAllOtherMembers(opt => opt.MapAtRuntime());

            // Owner → OwnerDto
            CreateMap<Owner, OwnerDto>()
                .ForAllOtherMembers(opt => opt.MapAtRuntime());

            // UserAuths9 → UserAuthDto
            CreateMap<UserAuths9, UserAuthDto>()
                .ForAllOtherMembers(opt => opt.MapAtRuntime());

            // ProductInstances7 → ProductInstanceDto
            // Custom Status mapping via explicit method; ProductType and UpdatedAt are not mapped.
            CreateMap<ProductInstances7, ProductInstanceDto>()
                .ForMember(dest => dest.Status, opt => opt.MapFrom(src => MapProductInstanceStatus(src.Status)))
                .ForMember(dest => dest.ProductType, opt => opt.Ignore())
                .ForMember(dest => dest.UpdatedAt, opt => opt.Ignore())
                .ForAllOtherMembers(opt => opt.MapAtRuntime());

            // Subscriptions2 → SubscriptionDto
            CreateMap<Subscriptions2, SubscriptionDto>()
                .ForAllOtherMembers(opt => opt.MapAtRuntime());

            // Licenses3 → OrgLicenseDto
            CreateMap<Licenses3, OrgLicenseDto>()
                .ForAllOtherMembers(opt => opt.MapAtRuntime());

            // Top-level response: V1GetBusinessInformationResponseModel → BusinessInfoResultDto
            // Only Business, Owner and ProductInstances are mapped; all other members are ignored.
            CreateMap<V1GetBusinessInformationResponseModel, BusinessInfoResultDto>()
                .ForMember(dest => dest.Business, opt => opt.MapFrom(src => src.Business))
                .ForMember(dest => dest.Owner, opt => opt.MapFrom(src => src.Owner))
                .ForMember(dest => dest.ProductInstances, opt => opt.MapFrom(src => src.ProductInstances))
                .ForAllOtherMembers(opt => opt.Ignore());
        }

        /// <summary>
        /// Explicit status mapping to handle renames between the API and DTO enums.
        /// </summary>
        /// <param name="status">Raw status from the Swagger ProductInstances7 model.</param>
        /// <returns>Mapped status, or InactiveMissingLicense as fallback for unmapped values.</returns>
        private ProductInstanceStatusDto MapProductInstanceStatus(ProductInstances7Status status)
        {
            // Any status absent from the dictionary, including one added to the API enum later, is
            // treated as unlicensed rather than throwing. A new API status therefore needs an
            // entry here, or it will silently show as InactiveMissingLicense.
            return _statusMap.TryGetValue(status, out var dtoStatus)
                ? dtoStatus
                : ProductInstanceStatusDto.InactiveMissingLicense;
        }
    }
}
