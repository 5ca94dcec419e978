/*
 * Configures AutoMapper maps for the shared presentation layer: mostly one-way maps from DTOs to
 * domain model types, plus same-type maps for each listed DTO. Most maps pass MemberList.None,
 * which turns off configuration validation of unmapped members, so a misnamed or missing property
 * is left at the destination's default without an error.
 */
using AutoMapper;

namespace QuaviTia.Payroll.Shared.Presentation
{
    using shared = QuaviTia.Payroll.Shared.Domain;
    using persistance = QuaviTia.Payroll.Persistence.Models;
    using domain = QuaviTia.Payroll.Domain.Core.Model;

    /// <summary>
    /// When creating profiles for Automapper, it doesn't work when they are in a different namespace,
    /// even if the namespace is within what is specified in the assembly that is scanned for
    /// profiles.
    /// </summary>
    public class SharedProfile : Profile
    {
        public SharedProfile()
        {
            // Maps shared-domain activities outward to ActivityDto, opposite in direction to the
            // DTO-to-domain maps below.
            CreateMap<shared.Activity, ActivityDto>(MemberList.None);
            // ReverseMap also creates the Person to PersonDto map, making this the only pair here
            // configured in both directions.
            CreateMap<PersonDto, domain.Person>(MemberList.None).ReverseMap();
            CreateMap<AddressDto, domain.Address>(MemberList.None);
            CreateMap<TelephoneNumberDto, domain.TelephoneNumber>(MemberList.None);
            CreateMap<BankAccountDto, domain.BankAccount>(MemberList.None);
            CreateMap<PensionDto, domain.Pension>(MemberList.None);
            CreateMap<SalaryDto, domain.Salary>(MemberList.None);
            CreateMap<BankDto, domain.Bank>(MemberList.None);
            CreateMap<EmailAddressDto, domain.EmailAddress>(MemberList.None);
            CreateMap<DisabilityDto, domain.Disability>(MemberList.None);
            CreateMap<StudentLoanDto, domain.StudentLoan>(MemberList.None);
            CreateMap<PostGraduateLoanDto, domain.PostGraduateLoan>(MemberList.None);
            CreateMap<EmploymentDto, domain.Employment>(MemberList.None);
            CreateMap<ApprenticeshipDto, domain.Apprenticeship>(MemberList.None);
            CreateMap<VeteranDto, domain.Veteran>(MemberList.None);
            CreateMap<StarterChecklistDto, domain.StarterChecklist>(MemberList.None);
            CreateMap<P45Dto, domain.P45>(MemberList.None);

            CreateMap<DepartmentDto, domain.Department>(MemberList.None);
            CreateMap<TaxCodeHistoryDto, domain.TaxCodeHistory>(MemberList.None);
            // Without MemberList.None the default destination check applies, so
            // AssertConfigurationIsValid fails if a TaxParameters member has no matching source
            // member; the next map is checked the same way.
            CreateMap<TaxParametersDto, domain.TaxParameters>();
            // The only map here whose source is a persistence model rather than a DTO or domain
            // type.
            CreateMap<persistance.SgtblTaxParameters, domain.TaxParameters>();

            // Same-type maps let Map produce a new DTO from an existing one; nested members whose
            // DTO type is also listed here become new objects instead of sharing the reference.
            CreateMap<PersonDto, PersonDto>(MemberList.None);
            CreateMap<AddressDto, AddressDto>(MemberList.None);
            CreateMap<TelephoneNumberDto, TelephoneNumberDto>(MemberList.None);
            CreateMap<BankAccountDto, BankAccountDto>(MemberList.None);
            CreateMap<PensionDto, PensionDto>(MemberList.None);
            CreateMap<SalaryDto, SalaryDto>(MemberList.None);
            CreateMap<BankDto, BankDto>(MemberList.None);
            CreateMap<EmailAddressDto, EmailAddressDto>(MemberList.None);
            CreateMap<DisabilityDto, DisabilityDto>(MemberList.None);
            CreateMap<StudentLoanDto, StudentLoanDto>(MemberList.None);
            CreateMap<PostGraduateLoanDto, PostGraduateLoanDto>(MemberList.None);
            CreateMap<EmploymentDto, EmploymentDto>(MemberList.None);
            CreateMap<ApprenticeshipDto, ApprenticeshipDto>(MemberList.None);
            CreateMap<VeteranDto, VeteranDto>(MemberList.None);
            CreateMap<StarterChecklistDto, StarterChecklistDto>(MemberList.None);
            CreateMap<DepartmentDto, DepartmentDto>(MemberList.None);
            CreateMap<P45Dto, P45Dto>(MemberList.None);
            CreateMap<TaxCodeHistoryDto, TaxCodeHistoryDto>(MemberList.None);
        }
    }
}
