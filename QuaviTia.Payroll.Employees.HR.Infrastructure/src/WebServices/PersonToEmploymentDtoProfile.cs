/*
 * Configures AutoMapper to flatten a Person aggregate into one flat EmploymentDto. Scalar identity
 * fields are copied directly. Employment, bank and address fields each come from a single chosen
 * child record. Each member that reaches into a collection is guarded by a PreCondition, so a
 * missing collection or a missing match leaves that destination member untouched instead of
 * throwing a null reference during mapping. The profile is only a definition; AutoMapper reads it
 * when its configuration is built, and it has no state of its own.
 */
using AutoMapper;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces;
using QuaviTia.Payroll.Persistence.Helpers;
using System.Linq;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices
{
    /// <summary>
    /// Every child lookup picks one record. For employments and bank accounts it is the first item,
    /// whatever its content. For email and telephones it is the first entry whose Name equals a
    /// CommonNames constant. For addresses it is the first entry whose Line1 is not blank. Because
    /// Country, Postcode and AddressLine1 to AddressLine5 all repeat the same address filter, they
    /// always describe the same address and are never mixed from several.
    /// </summary>
    public class PersonToEmploymentDtoProfile : Profile
    {
        /// <summary>
        /// Each guarded member states its condition twice: once in PreCondition and again in the
        /// MapFrom expression. If a new guarded member is added, both must use the same filter.
        /// Otherwise the PreCondition can pass while MapFrom selects a different or null record.
        /// For example, BankName checks both the first account and its Bank, while BankAccountName
        /// checks only the first account.
        /// </summary>
        public PersonToEmploymentDtoProfile()
        {
            // When a PreCondition is false, AutoMapper skips the member, and the DTO keeps its
            // default value. For example, a Person with an empty Employments list gets no
            // RtiPayrollId, PayFrequency, Director, department, cost-centre, date or WorksNumber
            // values. Director maps to true for any DirectorStatus other than NonDirector.
            // WageVerificationOptOut is the negation of the nullable WageVerificationStatus: true
            // becomes false, false becomes true, and null is skipped. Country passes the raw
            // CountryCode through ISOCountryCodeHelper.GetCountryCodeFromString rather than
            // copying it.
            CreateMap<Person, EmploymentDto>()
                .ForMember(dest => dest.Forenames, opt => opt.MapFrom(src => src.Forename))
                .ForMember(dest => dest.Surname, opt => opt.MapFrom(src => src.Surname))
                .ForMember(dest => dest.Email, opt => { opt.PreCondition(src => src.EmailAddresses != null && src.EmailAddresses.FirstOrDefault(email => email.Name == CommonNames.OnlineServiceEmail) != null); opt.MapFrom(src => src.EmailAddresses.FirstOrDefault(email => email.Name == CommonNames.OnlineServiceEmail).Value); })
                .ForMember(dest => dest.EmploymentId, opt => opt.MapFrom(src => src.Id))
                .ForMember(dest => dest.RtiPayrollId, opt => { opt.PreCondition(src => src.Employments != null && src.Employments.FirstOrDefault() != null); opt.MapFrom(src => src.Employments.FirstOrDefault().RtiId); })
                .ForMember(dest => dest.EmployeeReference, opt => opt.MapFrom(src => src.Reference))
                .ForMember(dest => dest.NiNumber, opt => opt.MapFrom(src => src.NiNumber))
                .ForMember(dest => dest.PayFrequency, opt => { opt.PreCondition(src => src.Employments != null && src.Employments.FirstOrDefault() != null); opt.MapFrom(src => src.Employments.FirstOrDefault().PaymentFrequency); })
                .ForMember(dest => dest.Director, opt => { opt.PreCondition(src => src.Employments != null && src.Employments.FirstOrDefault() != null); opt.MapFrom(src => src.Employments.FirstOrDefault().DirectorStatus != DirectorStatus.NonDirector); })
                .ForMember(dest => dest.DepartmentReference, opt => { opt.PreCondition(src => src.Employments != null && src.Employments.FirstOrDefault() != null && src.Employments.FirstOrDefault().Department != null); opt.MapFrom(src => src.Employments.FirstOrDefault().Department.DepartmentReference); })
                .ForMember(dest => dest.DepartmentName, opt => { opt.PreCondition(src => src.Employments != null && src.Employments.FirstOrDefault() != null && src.Employments.FirstOrDefault().Department != null); opt.MapFrom(src => src.Employments.FirstOrDefault().Department.DepartmentName); })
                .ForMember(dest => dest.CostCentreReference, opt => { opt.PreCondition(src => src.Employments != null && src.Employments.FirstOrDefault() != null && src.Employments.FirstOrDefault().CostCentre != null); opt.MapFrom(src => src.Employments.FirstOrDefault().CostCentre.CostCentreReference); })
                .ForMember(dest => dest.CostCentreName, opt => { opt.PreCondition(src => src.Employments != null && src.Employments.FirstOrDefault() != null && src.Employments.FirstOrDefault().CostCentre != null); opt.MapFrom(src => src.Employments.FirstOrDefault().CostCentre.CostCentreName); })
                .ForMember(dest => dest.StartDate, opt => { opt.PreCondition(src => src.Employments != null && src.Employments.FirstOrDefault() != null); opt.MapFrom(src => src.Employments.FirstOrDefault().StartDate); })
                .ForMember(dest => dest.EndDate, opt => { opt.PreCondition(src => src.Employments != null && src.Employments.FirstOrDefault() != null); opt.MapFrom(src => src.Employments.FirstOrDefault().EndDate); })
                .ForMember(dest => dest.WorksNumber, opt => { opt.PreCondition(src => src.Employments != null && src.Employments.FirstOrDefault() != null); opt.MapFrom(src => src.Employments.FirstOrDefault().WorksNumber); })
                .ForMember(dest => dest.DateOfBirth, opt => opt.MapFrom(src => src.DateOfBirth))
                .ForMember(dest => dest.TelephoneNumber, opt => { opt.PreCondition(src => src.TelephoneNumbers != null && src.TelephoneNumbers.FirstOrDefault(t => t.Name == CommonNames.PersonalTelephone) != null); opt.MapFrom(src => src.TelephoneNumbers.FirstOrDefault(t => t.Name == CommonNames.PersonalTelephone).Value); })
                .ForMember(dest => dest.Country, opt => { opt.PreCondition(src => src.Addresses != null && src.Addresses.FirstOrDefault(a => !string.IsNullOrWhiteSpace(a.Line1)) != null); opt.MapFrom(src => ISOCountryCodeHelper.GetCountryCodeFromString(src.Addresses.FirstOrDefault(a => !string.IsNullOrWhiteSpace(a.Line1)).CountryCode)); })
                .ForMember(dest => dest.WageVerificationOptOut, opt => { opt.PreCondition(src => src.WageVerificationStatus.HasValue); opt.MapFrom(src => !src.WageVerificationStatus); })
                .ForMember(dest => dest.Postcode, opt => { opt.PreCondition(src => src.Addresses != null && src.Addresses.FirstOrDefault(a => !string.IsNullOrWhiteSpace(a.Line1)) != null); opt.MapFrom(src => src.Addresses.FirstOrDefault(a => !string.IsNullOrWhiteSpace(a.Line1)).Postcode); })
                .ForMember(dest => dest.AddressLine1, opt => { opt.PreCondition(src => src.Addresses != null && src.Addresses.FirstOrDefault(a => !string.IsNullOrWhiteSpace(a.Line1)) != null); opt.MapFrom(src => src.Addresses.FirstOrDefault(a => !string.IsNullOrWhiteSpace(a.Line1)).Line1); })
                .ForMember(dest => dest.AddressLine2, opt => { opt.PreCondition(src => src.Addresses != null && src.Addresses.FirstOrDefault(a => !string.IsNullOrWhiteSpace(a.Line1)) != null); opt.MapFrom(src => src.Addresses.FirstOrDefault(a => !string.IsNullOrWhiteSpace(a.Line1)).Line2); })
                .ForMember(dest => dest.AddressLine3, opt => { opt.PreCondition(src => src.Addresses != null && src.Addresses.FirstOrDefault(a => !string.IsNullOrWhiteSpace(a.Line1)) != null); opt.MapFrom(src => src.Addresses.FirstOrDefault(a => !string.IsNullOrWhiteSpace(a.Line1)).Line3); })
                .ForMember(dest => dest.AddressLine4, opt => { opt.PreCondition(src => src.Addresses != null && src.Addresses.FirstOrDefault(a => !string.IsNullOrWhiteSpace(a.Line1)) != null); opt.MapFrom(src => src.Addresses.FirstOrDefault(a => !string.IsNullOrWhiteSpace(a.Line1)).Line4); })
                .ForMember(dest => dest.AddressLine5, opt => { opt.PreCondition(src => src.Addresses != null && src.Addresses.FirstOrDefault(a => !string.IsNullOrWhiteSpace(a.Line1)) != null); opt.MapFrom(src => src.Addresses.FirstOrDefault(a => !string.IsNullOrWhiteSpace(a.Line1)).Line5); })
                .ForMember(dest => dest.BankName, opt => { opt.PreCondition(src => src.BankAccounts != null && src.BankAccounts.FirstOrDefault() != null && src.BankAccounts?.FirstOrDefault()?.Bank != null); opt.MapFrom(src => src.BankAccounts.FirstOrDefault().Bank.Name); })
                .ForMember(dest => dest.BankAccountName, opt => { opt.PreCondition(src => src.BankAccounts != null && src.BankAccounts.FirstOrDefault() != null); opt.MapFrom(src => src.BankAccounts.FirstOrDefault().Name); })
                .ForMember(dest => dest.BankAccountNumber, opt => { opt.PreCondition(src => src.BankAccounts != null && src.BankAccounts.FirstOrDefault() != null); opt.MapFrom(src => src.BankAccounts.FirstOrDefault().AccountNumber); })
                .ForMember(dest => dest.BankSortCode, opt => { opt.PreCondition(src => src.BankAccounts != null && src.BankAccounts.FirstOrDefault() != null); opt.MapFrom(src => src.BankAccounts.FirstOrDefault().SortCode); })
                .ForMember(dest => dest.MobilePhoneNumber, opt => { opt.PreCondition(src => src.TelephoneNumbers != null && src.TelephoneNumbers.FirstOrDefault(t => t.Name == CommonNames.MobileTelephone) != null); opt.MapFrom(src => src.TelephoneNumbers.FirstOrDefault(t => t.Name == CommonNames.MobileTelephone).Value); })
                .ForMember(dest => dest.MaritalStatus, opt => opt.MapFrom(src => src.MaritalStatus));
        }
    }
}
