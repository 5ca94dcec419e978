/*
 * Builds the AutoMapper maps that turn a domain Person into a V2CreateEmployeeRequestModel, plus
 * the nested maps for addresses, email addresses, telephone numbers and the External reference.
 * The Person map fills its Addresses, EmailAddresses, PhoneNumbers and External members by handing
 * items to the other maps declared in this constructor, so they are registered together. Every map
 * ends with ForAllOtherMembers(Ignore), so any destination member not named explicitly keeps its
 * default value. Fixed identifiers come from SxpServiceIdentifiers, and type ids derived from item
 * names come from CommonIdentifierHelpers.
 */
namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Profiles
{
    using System.Linq;
    using AutoMapper;
    using Common;
    using QuaviTia.Payroll.Domain.Core.Model;
    using QuaviTia.Payroll.Domain.Core.Model.Enums;
    using Erm;
    using Infrastructure.Interfaces.Enums;

    public class V2CreateEmployeeRequestModelProfile : Profile
    {
        public V2CreateEmployeeRequestModelProfile()
        {
            // Name joins forename and surname with one space, so "Ann" and "Lee" give "Ann Lee",
            // and a null surname gives "Ann " because interpolation turns null into empty text.
            // Phone numbers and email addresses are kept only when their Name resolves to a
            // non-empty type id, so each item that reaches the nested maps below has a type id.
            this.CreateMap<Person, V2CreateEmployeeRequestModel>()
                .ForMember(rm => rm.Name, opt => opt.MapFrom(p => $"{p.Forename} {p.Surname}"))
                .ForMember(rm => rm.EmployeeCode, opt => opt.Ignore())
                .ForMember(
                    rm => rm.WorkStartDate,
                    opt =>
                        {
                            // The precondition skips this member when Employments is null or
                            // empty, or when its first item is null, so the MapFrom never
                            // dereferences a missing employment. Only the first employment's dates
                            // are sent.
                            opt.PreCondition(p => p.Employments?.FirstOrDefault() != null);
                            opt.MapFrom(p => p.Employments.FirstOrDefault().StartDate);
                        })
                .ForMember(
                    rm => rm.WorkEndDate,
                    opt =>
                        {
                            opt.PreCondition(p => p.Employments?.FirstOrDefault() != null);
                            opt.MapFrom(p => p.Employments.FirstOrDefault().EndDate);
                        })
                .ForMember(rm => rm.Position, opt => opt.Ignore())
                .ForMember(rm => rm.PayrollRecordComplete, opt => opt.MapFrom(p => true))
                .ForMember(rm => rm.LocaleCode, opt => opt.MapFrom(p => SxpServiceIdentifiers.LocaleCode))
                .ForMember(rm => rm.SubType, opt => opt.MapFrom(p => new SubType
                {
                    Id = SxpServiceIdentifiers.SxpTypeValues[SxpTypes.Employee].Key
                }))
                .ForMember(rm => rm.Person, opt => opt.MapFrom(p => p))
                .ForMember(
                    rm => rm.Addresses,
                    opt =>
                        {
                            // Only the first address is sent, wrapped in a one-item list and
                            // converted by the Address map. A null or empty list leaves Addresses
                            // unmapped.
                            opt.PreCondition(p => p.Addresses != null && p.Addresses.Any());
                            opt.MapFrom(
                                p =>
                                new System.Collections.Generic.List<Address>
                                {
                                    p.Addresses.FirstOrDefault()
                                });
                        })
                .ForMember(
                    rm => rm.PhoneNumbers,
                    opt => opt.MapFrom(
                        p => p.TelephoneNumbers.Where(t => !string.IsNullOrEmpty(
                                                               CommonIdentifierHelpers.GetTelephoneTypeId(t.Name)))))
                .ForMember(
                    rm => rm.EmailAddresses,
                    opt => opt.MapFrom(
                        p => p.EmailAddresses.Where(
                                                         email => !string.IsNullOrEmpty(
                                                                      CommonIdentifierHelpers
                                                                          .GetEmailTypeId(
                                                                              email.Name)))))
                .ForMember(
                    rm => rm.AdditionalRegistrationNumbers,
                    opt =>
                        {
                            // The registration number entry is built only for a Permanent NI
                            // number status. For any other status, AdditionalRegistrationNumbers
                            // is left unmapped.
                            opt.PreCondition(p => p.NiNumberStatus == NiNumberStatus.Permanent);
                            opt.MapFrom(
                                p =>
                                new System.Collections.Generic.List<AdditionalRegistrationNumbers2>
                                {
                                    new AdditionalRegistrationNumbers2
                                    {
                                        RegistrationNumberType = new RegistrationNumberType
                                                                     {
                                                                         Id = SxpServiceIdentifiers
                                                                             .SxpTypeValues[SxpTypes.RegisterNamesFactor]
                                                                             .Key
                                                                     },
                                        RegistrationNumber = p.NiNumber
                                    }
                                });
                        })
                .ForMember(
                    rm => rm.BankAccounts,
                    opt =>
                        {
                            // Only the first bank account is sent, and its SortCode goes into
                            // BranchCode. Iban and BicSwift are set to null explicitly.
                            opt.PreCondition(
                                p => p.BankAccounts != null && p.BankAccounts.FirstOrDefault() != null);
                            opt.MapFrom(
                                p =>
                                new System.Collections.Generic.List<BankAccounts>
                                {
                                    new BankAccounts
                                    {
                                        // The precondition above ensures that First() finds a
                                        // non-null item in each of these calls.
                                        Name = p.BankAccounts.First().Name,
                                        BranchCode = p.BankAccounts.First().SortCode,
                                        AccountNumber = p.BankAccounts.First().AccountNumber,
                                        Iban = null,
                                        BicSwift = null
                                    }
                                });
                        })
                .ForMember(rm => rm.External, opt => opt.MapFrom(p => p))
                .ForAllOtherMembers(opt => opt.Ignore());

            // Address lines map by position: Line3 becomes City, Line4 Province and Line5 Suburb.
            // Every address gets the same single residence type, the constant main address name
            // and the fixed address locale.
            this.CreateMap<Address, Addresses>()
                .ForMember(
                    a => a.AddressTypes,
                    opt => opt.MapFrom(
                        e => new System.Collections.Generic.List<AddressTypes>
                                 {
                                     new AddressTypes
                                         {
                                             Id = SxpServiceIdentifiers.SxpTypeValues[SxpTypes.Residence].Key
                                         }
                                 }))
                .ForMember(a => a.AddressLine1, opt => opt.MapFrom(e => e.Line1))
                .ForMember(a => a.AddressLine2, opt => opt.MapFrom(e => e.Line2))
                .ForMember(a => a.City, opt => opt.MapFrom(e => e.Line3))
                .ForMember(a => a.Province, opt => opt.MapFrom(e => e.Line4))
                .ForMember(a => a.Suburb, opt => opt.MapFrom(e => e.Line5))
                .ForMember(a => a.PostCode, opt => opt.MapFrom(e => e.Postcode))
                .ForMember(a => a.CountryCode, opt => opt.MapFrom(e => (GetCountryCode(e))))
                .ForMember(a => a.Name, opt => opt.MapFrom(e => CommonNames.MainAddressName))
                .ForMember(
                    a => a.Locale,
                    opt => opt.MapFrom(e => new Locale { Id = SxpServiceIdentifiers.AddressLocaleId }))
                .ForAllOtherMembers(opt => opt.Ignore());
            // IsMainEmail uses ==, so it is true only when the name matches OnlineServiceEmail
            // exactly, with the same case.
            this.CreateMap<EmailAddress, EmailAddresses>()
                .ForMember(
                    ea => ea.EmailType,
                    opt => opt.MapFrom(
                                            e => new EmailType { Id = CommonIdentifierHelpers.GetEmailTypeId(e.Name) }))
                .ForMember(ea => ea.EmailAddress, opt => opt.MapFrom(e => e.Value))
                .ForMember(ea => ea.IsMainEmail, opt => opt.MapFrom(e => e.Name == CommonNames.OnlineServiceEmail))
                .ForAllOtherMembers(opt => opt.Ignore());
            // IsMainNumber compares the name with PersonalTelephone ignoring case, unlike the
            // case-sensitive email check above.
            this.CreateMap<TelephoneNumber, PhoneNumbers>()
                .ForMember(
                    p => p.PhoneNumberType,
                    opt => opt.MapFrom(
                                            tn => new PhoneNumberType
                                                      {
                                                          Id = CommonIdentifierHelpers.GetTelephoneTypeId(tn.Name)
                                                      }))
                .ForMember(p => p.Number, opt => opt.MapFrom(tn => tn.Value))
                .ForMember(
                    p => p.IsMainNumber,
                    opt => opt.MapFrom(tn => string.Compare(tn.Name, CommonNames.PersonalTelephone, true) == 0))
                .ForAllOtherMembers(opt => opt.Ignore());
            // Id is formatted with the "D" specifier, and Source is a fixed constant.
            this.CreateMap<Person, External>()
                .ForMember(e => e.Id, opt => opt.MapFrom(p => p.Id.ToString("D")))
                .ForMember(e => e.Source, opt => opt.MapFrom(p => SxpServiceIdentifiers.ExternalSource))
                .ForAllOtherMembers(opt => opt.Ignore());
        }

        /// <summary>
        /// Turns the address's country description into the ISOCountryCodes member name, or returns
        /// null when no member is found. A null result leaves the request's CountryCode empty.
        /// </summary>
        private static string GetCountryCode(Address e)
        {
            var est = e.CountryCode.GetValueFromDescription<ISOCountryCodes>();

            // A result of zero, the enum's default value, is treated as no match.
            if (est == 0)
            {
                return null;
            }

            // For a defined value, ToString gives the enum member name, not its description or
            // number.
            return est.ToString();
        }
    }
}
