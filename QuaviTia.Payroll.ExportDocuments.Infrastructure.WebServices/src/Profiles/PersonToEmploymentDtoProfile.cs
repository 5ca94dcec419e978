/*
 * Flattens a payroll Person into the EmploymentDto that the employment mapping profiles then turn
 * into the self-service create and update requests. Simple fields are copied directly. Each field
 * drawn from a list takes a single entry chosen by a rule: the email or telephone whose Name
 * matches a CommonNames constant, the first employment, the first address with a non-blank Line1,
 * or the first bank account. Each of these fields repeats its lookup in a PreCondition, so a
 * missing list or entry leaves that member unset instead of throwing. Because the lookups run
 * separately for every member, one address or employment is searched for once per field that uses
 * it.
 */
using QuaviTia.Payroll.Common;
using AutoMapper;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.ExportDocuments.Domain;
using QuaviTia.Payroll.ExportDocuments.Infrastructure.Interfaces;
using QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.Interfaces;
using QuaviTia.Payroll.Persistence.Helpers;
using System.Linq;

namespace QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.Profiles
{
  /// <summary>
  /// Defines the member map for conversion from <see cref="Person"/> to a <see cref="EmploymentDto"/>.
  /// </summary>
  public class PersonToEmploymentDtoProfile : Profile
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="PersonToEmploymentDtoProfile"/> class.
    /// </summary>
    public PersonToEmploymentDtoProfile()
    {
      // Every field read from a list uses the first matching entry only; when a PreCondition fails
      // AutoMapper skips the member, so the destination keeps its default (null, false or zero)
      // rather than throwing.
      this.CreateMap<Person, EmploymentDto>()
          .ForMember(dest => dest.Forenames, opt => opt.MapFrom(src => src.Forename))
          .ForMember(dest => dest.Surname, opt => opt.MapFrom(src => src.Surname))
          .ForMember(dest => dest.Email, opt => { opt.PreCondition(src => src.EmailAddresses != null && src.EmailAddresses.FirstOrDefault(email => email.Name == CommonNames.OnlineServiceEmail) != null);
                                                // If several email addresses share the online
                                                // service name, the first one is used; a matching
                                                // entry whose Value is null still maps and gives a
                                                // null Email.
                                                opt.MapFrom(src => src.EmailAddresses.FirstOrDefault(email => email.Name == CommonNames.OnlineServiceEmail).Value); })
          .ForMember(dest => dest.EmploymentId, opt => opt.MapFrom(src => src.Id))
          .ForMember(dest => dest.RtiPayrollId, opt =>
          {
            // Employment-based fields all take the first employment, so with several employments
            // RtiPayrollId, pay frequency, director, department, cost centre, dates and works
            // number all describe that same one.
            opt.PreCondition(src => src.Employments != null && src.Employments.FirstOrDefault() != null);
            // With an empty Employments list, FirstOrDefault returns null and the precondition
            // fails, so RtiPayrollId is left unset. The list is not sorted here, so its existing
            // order decides which employment counts as first.
            opt.MapFrom(src => src.Employments.FirstOrDefault().RtiId);
          })
          .ForMember(dest => dest.EmployeeReference, opt => opt.MapFrom(src => src.Reference))
          .ForMember(dest => dest.NiNumber, opt => opt.MapFrom(src => src.NiNumber))
          .ForMember(dest => dest.PayFrequency, opt =>
          {
            opt.PreCondition(src => src.Employments != null && src.Employments.FirstOrDefault() != null);
            // The payroll period is copied unchanged; the employment mapping profile later
            // translates it into the service's pay frequency code, and any period it does not list
            // becomes null there.
            opt.MapFrom(src => src.Employments.FirstOrDefault().PaymentFrequency);
          })
          .ForMember(dest => dest.Director, opt =>
          {
            // Without an employment no director value is written, so Director keeps the
            // EmploymentDto default.
            opt.PreCondition(src => src.Employments != null && src.Employments.FirstOrDefault() != null);
            // Any director status other than No counts as a director, so adding a new
            // DirectorStatus value makes it map to true unless this test changes.
            opt.MapFrom(src => (src.Employments.FirstOrDefault().DirectorStatus != DirectorStatus.NonDirector));
          })
          .ForMember(dest => dest.DepartmentReference, opt =>
          {
            // The Department check guards the member access in MapFrom; without it a first
            // employment with no department would throw a NullReferenceException during mapping.
            opt.PreCondition(src => src.Employments != null && src.Employments.FirstOrDefault() != null && src.Employments.FirstOrDefault()?.Department != null);
            // DepartmentReference and DepartmentName share the same condition, so both are set or
            // both are left unset.
            opt.MapFrom(src => src.Employments.FirstOrDefault().Department.DepartmentReference);
          })
          .ForMember(dest => dest.DepartmentName, opt =>
          {
            opt.PreCondition(src => src.Employments != null && src.Employments.FirstOrDefault() != null && src.Employments.FirstOrDefault()?.Department != null);
            opt.MapFrom(src => src.Employments.FirstOrDefault().Department.DepartmentName);
          })
          .ForMember(dest => dest.CostCentreReference, opt =>
          {
            // The CostCentre check plays the same role for the cost centre fields; an employment
            // may have a department and no cost centre, or the reverse, and each pair is skipped
            // independently.
            opt.PreCondition(src => src.Employments != null && src.Employments.FirstOrDefault() != null && src.Employments.FirstOrDefault()?.CostCentre != null);
            // The cost centre reference and name come from the same first employment as the
            // department fields.
            opt.MapFrom(src => src.Employments.FirstOrDefault().CostCentre.CostCentreReference);
          })
          .ForMember(dest => dest.CostCentreName, opt =>
          {
            opt.PreCondition(src => src.Employments != null && src.Employments.FirstOrDefault() != null && src.Employments.FirstOrDefault()?.CostCentre != null);
            opt.MapFrom(src => src.Employments.FirstOrDefault().CostCentre.CostCentreName);
          })
          .ForMember(dest => dest.StartDate, opt =>
          {
            // The precondition covers only the employment; an employment with no end date still
            // maps, giving EndDate its null or default value.
            opt.PreCondition(src => src.Employments != null && src.Employments.FirstOrDefault() != null);
            opt.MapFrom(src => src.Employments.FirstOrDefault().StartDate);
          })
          .ForMember(dest => dest.EndDate, opt =>
          {
            opt.PreCondition(src => src.Employments != null && src.Employments.FirstOrDefault() != null);
            opt.MapFrom(src => src.Employments.FirstOrDefault().EndDate);
          })
          .ForMember(dest => dest.WorksNumber, opt =>
          {
            opt.PreCondition(src => src.Employments != null && src.Employments.FirstOrDefault() != null);
            opt.MapFrom(src => src.Employments.FirstOrDefault().WorksNumber);
          })
          .ForMember(dest => dest.DateOfBirth, opt => opt.MapFrom(src => src.DateOfBirth))
          .ForMember(dest => dest.TelephoneNumber, opt =>
                                                 { opt.PreCondition(src => src.TelephoneNumbers != null && src.TelephoneNumbers.FirstOrDefault(t => t.Name == CommonNames.PersonalTelephone) != null);
                                                 // Only an entry named PersonalTelephone is used
                                                 // here; a person whose only number is a mobile gets
                                                 // no TelephoneNumber, because the mobile is matched
                                                 // separately further down.
                                                 opt.MapFrom(src => src.TelephoneNumbers.FirstOrDefault(t => t.Name == CommonNames.PersonalTelephone).Value); })
          .ForMember(dest => dest.Country, opt =>
                                                { opt.PreCondition(src => src.Addresses != null && src.Addresses.FirstOrDefault(a => !string.IsNullOrWhiteSpace(a.Line1)) != null);
                                                // The chosen address is the first whose Line1 is not
                                                // null, empty or whitespace. For example, with two
                                                // addresses where the first has a whitespace Line1
                                                // and the second has text, the second address
                                                // supplies the country, postcode and all five lines.
                                                // Its CountryCode is passed through
                                                // ISOCountryCodeHelper.GetCountryCodeFromString
                                                // before it is stored.
                                                opt.MapFrom(src => ISOCountryCodeHelper.GetCountryCodeFromString(src.Addresses.FirstOrDefault(a => !string.IsNullOrWhiteSpace(a.Line1)).CountryCode)); })
          .ForMember(dest => dest.WageVerificationOptOut, opt =>
                                                { opt.PreCondition(src => src.WageVerificationStatus != null);
                                                // WageVerificationStatus is nullable: null skips the
                                                // member, true gives an opt-out of false, and false
                                                // gives true, so the value sent is the inverse of
                                                // the status.
                                                opt.MapFrom(src => !src.WageVerificationStatus); })
          .ForMember(dest => dest.Postcode, opt =>
                                                { opt.PreCondition(src => src.Addresses != null && src.Addresses.FirstOrDefault(a => !string.IsNullOrWhiteSpace(a.Line1)) != null);
                                                // The postcode is taken from that same address even
                                                // when the postcode is empty, and an address with a
                                                // postcode but a blank Line1 is never chosen.
                                                opt.MapFrom(src => src.Addresses.FirstOrDefault(a => !string.IsNullOrWhiteSpace(a.Line1)).Postcode); })
          .ForMember(dest => dest.AddressLine1, opt =>
                                                { opt.PreCondition(src => src.Addresses != null && src.Addresses.FirstOrDefault(a => !string.IsNullOrWhiteSpace(a.Line1)) != null);
                                                // Line1 is never blank here, because a non-blank
                                                // Line1 is what selected the address.
                                                opt.MapFrom(src => src.Addresses.FirstOrDefault(a => !string.IsNullOrWhiteSpace(a.Line1)).Line1); })
          .ForMember(dest => dest.AddressLine2, opt =>
                                                { opt.PreCondition(src => src.Addresses != null && src.Addresses.FirstOrDefault(a => !string.IsNullOrWhiteSpace(a.Line1)) != null);
                                                // Address lines two to five are copied from the
                                                // chosen address as they are, whether or not they
                                                // are empty.
                                                opt.MapFrom(src => src.Addresses.FirstOrDefault(a => !string.IsNullOrWhiteSpace(a.Line1)).Line2); })
          .ForMember(dest => dest.AddressLine3, opt =>
                                                { opt.PreCondition(src => src.Addresses != null && src.Addresses.FirstOrDefault(a => !string.IsNullOrWhiteSpace(a.Line1)) != null);
                                                opt.MapFrom(src => src.Addresses.FirstOrDefault(a => !string.IsNullOrWhiteSpace(a.Line1)).Line3); })
          .ForMember(dest => dest.AddressLine4, opt =>
                                                { opt.PreCondition(src => src.Addresses != null && src.Addresses.FirstOrDefault(a => !string.IsNullOrWhiteSpace(a.Line1)) != null);
                                                opt.MapFrom(src => src.Addresses.FirstOrDefault(a => !string.IsNullOrWhiteSpace(a.Line1)).Line4); })
          .ForMember(dest => dest.AddressLine5, opt =>
                                                { opt.PreCondition(src => src.Addresses != null && src.Addresses.FirstOrDefault(a => !string.IsNullOrWhiteSpace(a.Line1)) != null);
                                                opt.MapFrom(src => src.Addresses.FirstOrDefault(a => !string.IsNullOrWhiteSpace(a.Line1)).Line5); })
           .ForMember(dest => dest.BankName, opt =>
                                                 { opt.PreCondition(src => src.BankAccounts != null && (src.BankAccounts?.FirstOrDefault()?.Bank) != null);
                                                 // Only BankName also needs the first account's Bank.
                                                 // If that account has no Bank, the name stays unset
                                                 // while the other bank fields still map, and later
                                                 // accounts are not checked.
                                                 opt.MapFrom(src => src.BankAccounts.FirstOrDefault().Bank.Name); })
            .ForMember(dest => dest.BankAccountName, opt =>
                                                 { opt.PreCondition(src => src.BankAccounts != null && (src.BankAccounts?.FirstOrDefault()) != null);
                                                 // The account name, number and sort code need only a
                                                 // first account to exist.
                                                 opt.MapFrom(src => src.BankAccounts.FirstOrDefault().Name); })
            .ForMember(dest => dest.BankAccountNumber, opt =>
                                                 { opt.PreCondition(src => src.BankAccounts != null && (src.BankAccounts?.FirstOrDefault()) != null);
                                                 opt.MapFrom(src => src.BankAccounts.FirstOrDefault().AccountNumber); })
            .ForMember(dest => dest.BankSortCode, opt =>
                                                 { opt.PreCondition(src => src.BankAccounts != null && (src.BankAccounts?.FirstOrDefault()) != null);
                                                 opt.MapFrom(src => src.BankAccounts.FirstOrDefault().SortCode); })
          .ForMember(dest => dest.MobilePhoneNumber, opt =>
                                                 { opt.PreCondition(src => src.TelephoneNumbers != null && src.TelephoneNumbers.FirstOrDefault(t => t.Name == CommonNames.MobileTelephone) != null);
                                                 // The mobile number uses the same first-match rule
                                                 // as the personal telephone, matched against the
                                                 // MobileTelephone name.
                                                 opt.MapFrom(src => src.TelephoneNumbers.FirstOrDefault(t => t.Name == CommonNames.MobileTelephone).Value); })
          .ForMember(dest => dest.MaritalStatus, opt => opt.MapFrom(src => src.MaritalStatus));
    }
  }
}
