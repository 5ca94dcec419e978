/*
 * Sets up AutoMapper conversions between the ESS web-service DTOs, the ESSClient API models,
 * presentation DTOs and the domain Person and employee-update types. Most pairs copy properties by
 * matching names and are registered both ways with ReverseMap. The employee-update DTO maps one
 * way into the domain update model. Person maps one way into the flat ESS person DTO, collapsing
 * its collections to single fields.
 */
using AutoMapper;
using QuaviTia.Payroll.Common;
using System.Linq;
using ESSModel = ESSClient.Model;
using EssDtos = QuaviTia.Services.WebServices.Interfaces.Dto;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Shared.Presentation;


namespace QuaviTia.Services.WebServices
{
    public class EssMappingProfile : Profile
    {
        /// <summary>
        /// Maps exist only once this constructor has run, so AutoMapper has to build this profile
        /// into its configuration before any of these pairs can be mapped.
        /// </summary>
        public EssMappingProfile()
        {

            // ReverseMap also registers the ESSClient-to-DTO direction. Both directions match
            // members by name, so renaming a property on either side drops that value from the
            // mapping unless a ForMember is added.
            CreateMap<EssDtos.EssBankDto, ESSModel.Bank>().ReverseMap();
            CreateMap<EssDtos.EssContractedHoursDto, ESSModel.ContractedHours>().ReverseMap();
            CreateMap<EssDtos.EssEmployeeUpdateDto, ESSModel.EmployeeUpdate>().ReverseMap();
            CreateMap<EssDtos.EssRateOfPayDto, ESSModel.RateOfPay>().ReverseMap();
            CreateMap<EssDtos.EssStarterDto, ESSModel.Starter>().ReverseMap();
            CreateMap<EssDtos.EssLeaverDto, ESSModel.Leaver>().ReverseMap();

            // These link the ESS DTOs to the presentation DTOs, also in both directions and by
            // name.
            CreateMap<EssDtos.EssPersonDto, PersonDto>().ReverseMap();
            CreateMap<EssDtos.EssEmploymentDto, EmploymentDto>().ReverseMap();
            CreateMap<EssDtos.EssDepartmentDto, DepartmentDto>().ReverseMap();
            CreateMap<EssDtos.EssEmailAddressDto, EmailAddressDto>().ReverseMap();
            // Unlike the pairs above, this has no ReverseMap, so only DTO-to-domain mapping is set
            // up; going back needs its own CreateMap.
            CreateMap<EssDtos.EssEmployeeUpdateDto, QuaviTia.Payroll.Domain.Core.Model.UpdateEmployee.EmployeeUpdate>();


            // One-way flattening: only the first address, email, bank account and employment are
            // read, and later entries are dropped. Telephone and MobilePhone take the first number
            // whose Name equals the matching CommonNames constant. Each null-conditional chain
            // gives null, rather than throwing, when a collection or nested object is null or
            // empty. WvOptOut is the inverse of WageVerificationStatus: true becomes false, false
            // becomes true, and null stays null.
            CreateMap<Person, EssDtos.EssPersonDto>()
                .ForMember(x => x.Id, x => x.MapFrom(e => e.Id))
                .ForMember(x => x.Reference, x => x.MapFrom(e => e.Reference))
                .ForMember(x => x.Forename, x => x.MapFrom(e => e.Forename))
                .ForMember(x => x.Surname, x => x.MapFrom(e => e.Surname))
                .ForMember(x => x.AddressLine1, x => x.MapFrom((e,dest) => e.Addresses?.FirstOrDefault()?.Line1))
                .ForMember(x => x.AddressLine2, x => x.MapFrom((e,dest) => e.Addresses?.FirstOrDefault()?.Line2))
                .ForMember(x => x.AddressLine3, x => x.MapFrom((e,dest) => e.Addresses?.FirstOrDefault()?.Line3))
                .ForMember(x => x.AddressLine4, x => x.MapFrom((e,dest) => e.Addresses?.FirstOrDefault()?.Line4))
                .ForMember(x => x.AddressLine5, x => x.MapFrom((e,dest) => e.Addresses?.FirstOrDefault()?.Line5))
                .ForMember(x => x.Postcode, x => x.MapFrom((e,dest) => e.Addresses?.FirstOrDefault()?.Postcode))
                .ForMember(x => x.Country, x => x.MapFrom((e,dest) => e.Addresses?.FirstOrDefault()?.Country))
                .ForMember(x => x.CountryCode, x => x.MapFrom((e,dest) => e.Addresses?.FirstOrDefault()?.CountryCode))

                .ForMember(x => x.EmailAddress, x => x.MapFrom((e,dest) => e.EmailAddresses?.FirstOrDefault()?.Value))
                .ForMember(x => x.Telephone, x => x.MapFrom((e,dest) => e.TelephoneNumbers?.FirstOrDefault(t => t.Name == QuaviTia.Payroll.Common.CommonNames.PersonalTelephone)?.Value))
                .ForMember(x => x.MobilePhone, x => x.MapFrom((e,dest) => e.TelephoneNumbers?.FirstOrDefault(t => t.Name == QuaviTia.Payroll.Common.CommonNames.MobileTelephone)?.Value))

                .ForMember(x => x.BankName, x => x.MapFrom((e,dest) => e.BankAccounts?.FirstOrDefault()?.Bank?.Name))
                .ForMember(x => x.BankAccName, x => x.MapFrom((e,dest) => e.BankAccounts?.FirstOrDefault()?.Name))
                .ForMember(x => x.BankAccNumber, x => x.MapFrom((e,dest) => e.BankAccounts?.FirstOrDefault()?.AccountNumber))
                .ForMember(x => x.BankSortCode, x => x.MapFrom((e,dest) => e.BankAccounts?.FirstOrDefault()?.SortCode))

                .ForMember(x => x.MaritalStatus, x => x.MapFrom((e,dest) => e.MaritalStatus))
                .ForMember(x => x.DateOfBirth, x => x.MapFrom(e => e.DateOfBirth))

                .ForMember(x => x.WvOptOut, x => x.MapFrom((e,dest) => e.WageVerificationStatus != null ? !e.WageVerificationStatus : null))
                          
                .ForMember(x => x.EmploymentStartDate, x => x.MapFrom((e,dest) => e.Employments?.FirstOrDefault()?.StartDate))
                .ForMember(x => x.EmploymentEndDate, x => x.MapFrom((e,dest) => e.Employments?.FirstOrDefault()?.EndDate))
                .ForMember(x => x.PaymentFrequency, x => x.MapFrom((e,dest) => e.Employments?.FirstOrDefault()?.PaymentFrequency))
                .ForMember(x => x.RtiId, x => x.MapFrom((e,dest) => e.Employments?.FirstOrDefault()?.RtiId))
                .ForMember(x => x.DirectorStatus, x => x.MapFrom((e,dest) => e.Employments?.FirstOrDefault()?.DirectorStatus))
                .ForMember(x => x.DepartmentReference, x => x.MapFrom((e,dest) => e.Employments?.FirstOrDefault()?.Department?.DepartmentReference))
                .ForMember(x => x.DepartmentName, x => x.MapFrom((e,dest) => e.Employments?.FirstOrDefault()?.Department?.DepartmentName))
                .ForMember(x => x.CostCentreReference, x => x.MapFrom((e,dest) => e.Employments?.FirstOrDefault()?.CostCentre?.CostCentreReference))
                .ForMember(x => x.CostCentreName, x => x.MapFrom((e,dest) => e.Employments?.FirstOrDefault()?.CostCentre?.CostCentreName))                
                .ForMember(x => x.WorksNumber, x => x.MapFrom((e,dest) => e.Employments?.FirstOrDefault()?.WorksNumber));
       
        }
    }
}
