/*
 * Builds AutoMapper maps that turn an employee record from the web service into the domain Person,
 * and a Person-to-Person map that copies only non-null values. Nested person details are
 * flattened, one Employment is built from the work dates, and telephone, email and bank entries
 * are projected one for one. The private helpers run inside MapFrom during each mapping: one picks
 * the main address, one converts country codes, and one reads the NI number from the registration
 * numbers. Both service type lookups go through SxpServiceIdentifiers.SxpTypeValues.
 */
using QuaviTia.Payroll.Common;
using AutoMapper;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.Enums;
using QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Erm;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Domain.Core.Model.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Profiles;

public class PersonProfile : Profile
{
    public PersonProfile()
    {
        //Switch off and null mapping
        CreateMap<Person, Person>().ReverseMap()
            .ForAllMembers(opts => opts.Condition((src, dest, srcMember) =>
            {
                // A null source value leaves the destination's existing value in place, so mapping
                // one Person onto another merges only the values that were given. Non-nullable
                // value-type members are boxed and are never null, so they are always copied.
                return srcMember != null; //only map if a value is provided
            }));

        CreateMap<V2GetEmployeeResponseModel, Person>()
            .ForMember(target => target.Id, opt => opt.MapFrom(src => src.Id))
            .ForMember(target => target.LeaverId, opt => opt.MapFrom(src => src.WorkEndDate.HasValue ? src.Id : Guid.Empty))
            .ForMember(target => target.EmployeeUpdateId, opt => opt.MapFrom(src => src.Id))
            .ForMember(target => target.Title, opt => opt.MapFrom(src => src.Person.Title))
            .ForMember(target => target.Forename, opt => opt.MapFrom(src => src.Person.FirstNames))
            .ForMember(target => target.Surname, opt => opt.MapFrom(src => src.Person.LastNames))
            .ForMember(target => target.DateOfBirth, opt =>
            {
                // The date is skipped when Person is null, when it has no date, or when it equals
                // DateTimeOffset.MinValue, so the destination keeps its default.
                // DateTimeOffset.Date drops the time and keeps the calendar day in the value's own
                // offset, so 1990-05-01T23:30+02:00 becomes 1990-05-01.
                opt.PreCondition(src => src.Person != null && src.Person.DateOfBirth.HasValue && src.Person.DateOfBirth.Value != DateTimeOffset.MinValue);
                opt.MapFrom(src => src.Person.DateOfBirth.Value.Date);
            })
            .ForMember(target => target.MaritalStatus, opt =>
            {
                // This guard stops the Id lookup below from reading a null Person or
                // MaritalStatus. When it fails, MaritalStatus is not mapped.
                opt.PreCondition(p => p.Person != null && p.Person.MaritalStatus != null);
                opt.MapFrom(src => CommonIdentifierHelpers.GetMaritalStatusFromServiceId(src.Person.MaritalStatus.Id));
            })
            .ForMember(target => target.Gender, opt =>
            {
                // Same guard as marital status: without a Gender object the member is left
                // unmapped.
                opt.PreCondition(p => p.Person != null && p.Person.Gender != null);
                opt.MapFrom(src => CommonIdentifierHelpers.GetGenderFromServiceId(src.Person.Gender.Id));
            })
            .ForMember(target => target.Reference, opt => opt.Ignore())   //In the entity...no where to map it from
            .ForMember(target => target.Employments, opt => opt.MapFrom(src =>
                new List<Employment>
                {
                    new Employment
                    {
                        // Employments always holds exactly one entry. When the start date is
                        // missing it is today's date, the end date stays null when absent, and
                        // IsOnHold is the inverse of IsActive.
                        StartDate = (src.WorkStartDate.HasValue ? src.WorkStartDate.Value.Date : DateTime.Today), //Service requires a value (assuming current date if not provided)
                        EndDate = (src.WorkEndDate.HasValue ? src.WorkEndDate.Value.Date : (DateTime?)null),
                        IsOnHold = !src.IsActive,
                        RightToWork = null
                    }
                }))
            .ForMember(target => target.TelephoneNumbers, opt => opt.MapFrom(src =>
                    src.PhoneNumbers.Select(tn => new TelephoneNumber
                    {
                        Id = tn.Id,
                        Value = tn.Number,
                        Name = CommonIdentifierHelpers.GetTelephoneCommonNameFromServiceId(tn.PhoneNumberType.Name)
                    }).ToList()))
            .ForMember(target => target.Addresses, opt => opt.MapFrom(src => GetMainAddress(src.Addresses)))
            .ForMember(target => target.EmailAddresses, opt => opt.MapFrom(src =>
                  src.EmailAddresses.Select(ea => new EmailAddress
                  {
                      Id = ea.Id,
                      Value = ea.EmailAddress,
                      Name = CommonIdentifierHelpers.GetEmailCommonNameFromServiceId(ea.EmailType.Id)
                  }).ToList()))
            .ForMember(target => target.NiNumber, opt => opt.MapFrom(src => GetValueFromRegistrationNumbers(SxpTypes.SxpEmployeeNINO, src.AdditionalRegistrationNumbers)))
            .ForMember(target => target.BankAccounts, opt => opt.MapFrom(src =>
                   src.BankAccounts.Select(ba => new BankAccount
                   {
                       Id = ba.Id,
                       AccountNumber = ba.AccountNumber,
                       SortCode = ba.BranchCode,
                       Name = ba.Name
                   }).ToList()))
            .ForMember(target => target.LastUpdated, opt =>
            {
                // UpdatedAt.Value is read only when the PreCondition on LastUpdated holds. That
                // PreCondition is set by the next ForMember call on the same member, and it skips
                // the member when UpdatedAt has no value. The result is converted to a UTC
                // DateTime.
                opt.MapFrom(src => src.UpdatedAt.Value.UtcDateTime);
            })
            .ForMember(target => target.LastUpdated, opt => opt.PreCondition(src => src.UpdatedAt.HasValue))
            .ForMember(target => target.Initials, opt => opt.Ignore())   //Not passed in from entity...calc'ed internally
            .ForMember(target => target.PreviousSurname, opt => opt.Ignore())   //Not passed in from mapper   
            .ForMember(target => target.Nationality, opt => opt.Ignore())  //Not passed in from mapper
            .ForMember(target => target.EthnicOrigin, opt => opt.Ignore()) //Not passed in from mapper
            .ForMember(target => target.NiCategory, opt => opt.Ignore())   //Not passed in from mapper
            .ForMember(target => target.HasVeteran, opt => opt.Ignore())   //Not passed in from mapper
            .ForMember(target => target.Veteran, opt => opt.Ignore())      //Not passed in from mapper
            .ForMember(target => target.HasDisability, opt => opt.Ignore())//Not passed in from mapper
            .ForMember(target => target.Disability, opt => opt.Ignore())//Not passed in from mapper
            .ForMember(target => target.HasApprenticeship, opt => opt.Ignore())   //Not passed in from mapper
            .ForMember(target => target.Apprenticeship, opt => opt.Ignore())      //Not passed in from mapper
            .ForMember(target => target.HasStudentLoan, opt => opt.Ignore())   //Not passed in from mapper
            .ForMember(target => target.StudentLoan, opt => opt.Ignore())      //Not passed in from mapper
            .ForMember(target => target.HasPostgraduateLoan, opt => opt.Ignore())   //Not passed in from mapper
            .ForMember(target => target.PostGraduateLoan, opt => opt.Ignore())      //Not passed in from mapper
            .ForMember(target => target.Deceased, opt => opt.Ignore())      //Not passed in from mapper
            .ForMember(target => target.NonUKWorker, opt => opt.Ignore())      //Not passed in from mapper
            .ForMember(target => target.WageVerificationStatus, opt => opt.Ignore())      //Not passed in from mapper
            .ForMember(target => target.StarterId, opt => opt.Ignore())      //Not passed in from mapper
            .ReverseMap();
    }

    /// <summary>
    /// Scans the addresses in order and returns a one-item list for the first one tagged with the
    /// main-address type. Later matches are ignored. If nothing matches it returns an empty
    /// sequence, so Person.Addresses is empty and never null.
    /// </summary>
    private IEnumerable<Address> GetMainAddress(ICollection<Addresses10> addresses)
    {
        // The indexer throws KeyNotFoundException if the main-address key is absent from
        // SxpTypeValues. The registration-number helper checks ContainsKey instead.
        var mainAddr = SxpServiceIdentifiers.SxpTypeValues[SxpTypes.SxpMainAddress];
        foreach (var e in addresses)
        {
            if (e.AddressTypes.Any(t => t.Id == mainAddr.Value))
            {
                return new List<Address>
                {
                    new Address
                    {
                        // City, Province and Suburb fill Line3, Line4 and Line5 in that order.
                        // Keep this order when changing the reverse map or any code that reads
                        // these lines.
                        Id = e.Id,
                        Line1 = e.AddressLine1,
                        Line2 = e.AddressLine2,
                        Line3 =  e.City,
                        Line4 = e.Province,
                        Line5 = e.Suburb,
                        Postcode = e.PostCode,
                        CountryCode = GetCountryCode(e),
                    }
                };
            }
        }
        return Enumerable.Empty<Address>();
    }

    private static string GetCountryCode(Addresses10 address)
    {
        // Enum.TryParse accepts a member name or numeric text. The enum's default (zero) value is
        // rejected too, so empty, unknown or zero codes all give a null CountryCode. A valid code
        // is returned as its description text.
        if (Enum.TryParse(address.CountryCode, out ISOCountryCodes countryCode) && countryCode != default)
        {
            return EnumHelper.GetDescriptionFromValue(countryCode);
        }
        return null;
    }

    /// <summary>
    /// Returns null when the type has no entry in SxpTypeValues or when no registration number
    /// carries that type's id.
    /// </summary>
    private static string GetValueFromRegistrationNumbers(SxpTypes regNumberType, IEnumerable<AdditionalRegistrationNumbers7> regNumbers)
    {
        if (!SxpServiceIdentifiers.SxpTypeValues.ContainsKey(regNumberType))
        {
            return null;
        }

        var regNumberGuid = SxpServiceIdentifiers.SxpTypeValues[regNumberType].Value;
        // The null-conditional skips entries that have no RegistrationNumberType. If several
        // entries share the type, the first one in the sequence wins.
        var regNumber = regNumbers.FirstOrDefault(rn => rn.RegistrationNumberType?.Id == regNumberGuid);
        if (regNumber != null)
        {
            return regNumber.RegistrationNumber;
        }
        return null;
    }

}
