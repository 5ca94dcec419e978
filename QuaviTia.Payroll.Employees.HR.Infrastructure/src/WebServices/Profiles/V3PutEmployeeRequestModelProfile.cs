/*
 * Converts a domain Person and its addresses, emails, phones and bank accounts into the V3
 * put-employee request model, with AutoMapper rules. The Person map sends its nested collections
 * through the Address, EmailAddress, TelephoneNumber and BankAccount maps declared after it, so
 * all of them must be registered in this one profile. Phone numbers and emails are filtered before
 * mapping, keeping only entries whose Name resolves to a non-empty type id. The same helper then
 * supplies that id as the entry's type.
 */
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.Enums;
using QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Erm;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Profiles
{
    public class V3PutEmployeeRequestModelProfile : Profile
    {
       public V3PutEmployeeRequestModelProfile()
        {
            // Name joins forename and surname with one space, so "Jane" and "Doe" give "Jane Doe".
            // PayrollRecordComplete is always set to true, and LastPayRun takes the person's
            // LastUpdated value.
            this.CreateMap<Person, V3PutEmployeeRequestModel>()
                .ForMember(v3e => v3e.Name, opt => opt.MapFrom(p => $"{p.Forename} {p.Surname}"))
                .ForMember(v3e => v3e.EmployeeCode, opt => opt.Ignore())
                .ForMember(v3e => v3e.WorkStartDate, opt =>
                    {
                        // When there is no employment, or Employments is null, the precondition
                        // skips the member and the destination keeps its current value. This also
                        // stops FirstOrDefault().StartDate from dereferencing null. Only the first
                        // employment is used, here and for the end date below.
                        opt.PreCondition(p => p.Employments?.FirstOrDefault() != null);
                        opt.MapFrom(p => p.Employments.FirstOrDefault().StartDate);
                    })
                .ForMember(v3e => v3e.WorkEndDate, opt =>
                    {
                        opt.PreCondition(p => p.Employments?.FirstOrDefault() != null);
                        opt.MapFrom(p => p.Employments.FirstOrDefault().EndDate);
                    })
                .ForMember(v3e => v3e.Position, opt => opt.Ignore())
                .ForMember(v3e => v3e.PayrollRecordComplete, opt => opt.MapFrom(p => true))
                .ForMember(v3e => v3e.LastPayRun, opt => opt.MapFrom(p => p.LastUpdated))
                .ForMember(v3e => v3e.LocaleCode, opt => opt.MapFrom(p => SxpServiceIdentifiers.LocaleCode))
                .ForMember(v3e => v3e.Person, opt => opt.MapFrom(p => p))
                .ForMember(v3e => v3e.Addresses, opt => {
                    // Only the first address is sent, wrapped in a one-item list. A null or empty
                    // address list leaves the destination's Addresses unmapped.
                    opt.PreCondition(p => p.Addresses != null && p.Addresses.Any());
                    opt.MapFrom(p => new List<Address>{p.Addresses.FirstOrDefault()});
                })
                .ForMember(v3e => v3e.PhoneNumbers, opt => opt.MapFrom(p => p.TelephoneNumbers.Where(t => !string.IsNullOrEmpty(CommonIdentifierHelpers.GetTelephoneTypeId(t.Name)))))
                .ForMember(v3e => v3e.EmailAddresses, opt => opt.MapFrom(p => p.EmailAddresses.Where(email => !string.IsNullOrEmpty(CommonIdentifierHelpers.GetEmailTypeId(email.Name)))))
                .ForMember(v3e => v3e.AdditionalRegistrationNumbers, opt =>
                {
                    // The National Insurance number goes out as an additional registration number
                    // only when its status is Permanent. For any other status the member is
                    // skipped.
                    opt.PreCondition(p => p.NiNumberStatus == NiNumberStatus.Permanent);
                    opt.MapFrom(p => new List<AdditionalRegistrationNumbers4>
                    {
                       new AdditionalRegistrationNumbers4
                        {
                            RegistrationNumberType = new RegistrationNumberType { Id = SxpServiceIdentifiers.SxpTypeValues[SxpTypes.NationalInsurance].Key },
                            RegistrationNumber = p.NiNumber
                        }
                    });
                })
                .ForMember(v3e => v3e.BankAccounts, opt => 
                {
                    // As with addresses, a null or empty bank account list skips the member. A
                    // non-empty list is mapped item by item through the BankAccount map below.
                    opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Any());
                    opt.MapFrom(p => p.BankAccounts);
                });

            // The numbered address lines go to fixed fields in order: Line3 to City, Line4 to
            // Province and Line5 to Suburb. Every mapped address gets the same single address
            // type, name and locale.
            this.CreateMap<Address, Addresses3>()
                .ForMember(a => a.Id, opt => opt.Ignore())
                .ForMember(a => a.AddressTypes, opt => opt.MapFrom(e => new List<AddressTypes>
                {
                    new AddressTypes
                    {
                        Id = SxpServiceIdentifiers.SxpTypeValues[SxpTypes.AddressType].Key
                    }
                }))
                .ForMember(a => a.AddressLine1, opt => opt.MapFrom(e => e.Line1))
                .ForMember(a => a.AddressLine2, opt => opt.MapFrom(e => e.Line2))
                .ForMember(a => a.City, opt => opt.MapFrom(e => e.Line3))
                .ForMember(a => a.Province, opt => opt.MapFrom(e => e.Line4))
                .ForMember(a => a.Suburb, opt => opt.MapFrom(e => e.Line5))
                .ForMember(a => a.PostCode, opt => opt.MapFrom(e => e.Postcode))
                .ForMember(a => a.CountryCode, opt => opt.MapFrom(e => e.CountryCode))
                .ForMember(a => a.Name, opt => opt.MapFrom(e => CommonNames.MainAddressName))
                .ForMember(a => a.Locale, opt => opt.MapFrom(e => new Locale { Id = SxpServiceIdentifiers.AddressLocaleId }));

            // IsMainEmail uses ==, so the name must match the online-service email name exactly,
            // case included.
            this.CreateMap<EmailAddress, EmailAddresses3>()
                .ForMember(ea => ea.Id, opt => opt.Ignore())
                .ForMember(ea => ea.EmailType, opt => opt.MapFrom(e => new EmailType { Id = CommonIdentifierHelpers.GetEmailTypeId(e.Name)}))
                .ForMember(ea => ea.EmailAddress, opt => opt.MapFrom(e => e.Value))
                .ForMember(ea => ea.IsMainEmail, opt => opt.MapFrom(e => e.Name == CommonNames.OnlineServiceEmail));

            // IsMainNumber compares ignoring case, unlike the email check above. So "personal…" in
            // any casing marks the main number.
            this.CreateMap<TelephoneNumber, PhoneNumbers3>()
                .ForMember(p => p.Id, opt => opt.Ignore())
                .ForMember(p => p.PhoneNumberType, opt => opt.MapFrom(tn => new PhoneNumberType { Id = CommonIdentifierHelpers.GetTelephoneTypeId(tn.Name)}))
                .ForMember(p => p.Number, opt => opt.MapFrom(tn => tn.Value))
                .ForMember(p => p.IsMainNumber, opt => opt.MapFrom(tn => string.Compare(tn.Name, CommonNames.PersonalTelephone, true) == 0));

            // SortCode fills BranchCode, and Iban and BicSwift are never populated.
            this.CreateMap<BankAccount, BankAccounts2>()
                .ForMember(ba => ba.Id, opt => opt.Ignore())
                .ForMember(ba => ba.Name, opt => opt.MapFrom(b => b.Name))
                .ForMember(ba => ba.AccountNumber, opt => opt.MapFrom(b => b.AccountNumber))
                .ForMember(ba => ba.BranchCode, opt => opt.MapFrom(b => b.SortCode))
                .ForMember(ba => ba.Iban, opt => opt.Ignore())
                .ForMember(ba => ba.BicSwift, opt => opt.Ignore());
        }
    }
}
