/*
 * Configures AutoMapper conversions between the employee persistence rows and the UpdateablePerson
 * domain model, in both directions. Reading starts from the employee details row, which fills Id,
 * the e-mail list and the telephone list directly. Through IncludeMembers, the remaining members
 * come from the personal and bank account rows, using the maps registered further down. Writing
 * back splits the person's lists into flat columns: named e-mail and telephone entries are found
 * by their CommonNames label, only the first address is kept, and the first two bank accounts fill
 * the main and second bank column sets. The two public builder methods turn nullable columns into
 * named list entries for the read direction.
 */
using AutoMapper;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Persistence.Models;

using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaviTia.Payroll.Employees.HR.Persistence
{
    /// <summary>
    /// The class holds no fields; it contributes only the maps registered by its constructor and
    /// the two list builders that those maps call.
    /// </summary>
    public class UpdateablePersonProfile : Profile
    {
        /// <summary>
        /// The builder calls sit inside MapFrom expressions, so they run each time a row is mapped,
        /// not when the profile is constructed.
        /// </summary>
        public UpdateablePersonProfile()
        {
            // Id is parsed from the Uuid text with the Guid constructor, which accepts the braced
            // form that the reverse map writes, so a round trip keeps the same value. A null Uuid
            // makes the constructor throw ArgumentNullException, and text that is not a GUID
            // throws FormatException. IncludeMembers lets the personal and bank account maps
            // supply every member not set here.
            CreateMap<SgtblEmployeeDetails, UpdateablePerson>()
                .ForMember(e => e.EmailAddresses,
                    opt => opt.MapFrom(ed => BuildEmailList(
                        ed.SgtblEmployeePersonal.EmailAddress,
                        ed.ElectronicPayslipsEmail,
                        ed.SgtblEmployeeDocumentHosting.Login)))
                .ForMember(e => e.Id, opt => opt.MapFrom(ed => new Guid(ed.Uuid)))
                .ForMember(e => e.TelephoneNumbers, opt => opt.MapFrom(
                    ed => BuildTelephoneNumberList(ed.SgtblEmployeePersonal.Telephone, ed.SgtblEmployeePersonal.MobileTelephone)))
                .IncludeMembers(dest => dest.SgtblEmployeePersonal, dest => dest.SgtblEmployeeBankAccount)
                .ReverseMap()
                .ForPath(ed => ed.Uuid, opt => opt.MapFrom(e => e.Id.ToString("B").ToUpperInvariant()))
                .ForPath(e => e.SgtblEmployeeDocumentHosting.Login, opt =>
                {
                    // In the reverse direction, Uuid is written in the braced, upper-case form, so
                    // 3f2504e0-4f89-11d3-9a0c-0305e82c3301 becomes
                    // {3F2504E0-4F89-11D3-9A0C-0305E82C3301}. The hosting login is written only
                    // when the person carries an entry named OnlineServiceEmail. Otherwise the
                    // Login path is left unmapped, so an existing value is not overwritten.
                    opt.Condition(e => e.Source.EmailAddresses != null
                        && e.Source.EmailAddresses.Any(ad => ad.Name == CommonNames.OnlineServiceEmail));
                    // SingleOrDefault allows at most one online service entry; two entries with
                    // that name make it throw InvalidOperationException. The condition above
                    // guarantees at least one match, so there is an entry whose Value can be read.
                    opt.MapFrom(ed => ed.EmailAddresses.SingleOrDefault(e => e.Name == CommonNames.OnlineServiceEmail).Value);
                });

            //Employee Personal
            CreateMap<SgtblEmployeePersonal, UpdateablePerson>()
                .ForMember(e => e.MaritalStatus, opt => opt.MapFrom(x => EnumHelper.MapStringToEnum<MaritalStatus>(x.MaritalStatus, MaritalStatus.Other)))
                .ForMember(e => e.Surname, opt => opt.MapFrom(ep => ep.Surname))
                .ForMember(e => e.Forename, opt => opt.MapFrom(ep => ep.Forename))
                .ForMember(e => e.Addresses, opt => opt.MapFrom(ep => new List<Address>()
                    {
                        new Address()
                        {
                            // Exactly one address is produced, even when every line and the
                            // postcode are null, because the array is built from the flat columns
                            // without checks. In the reverse map only the first address is written
                            // back and any further addresses are dropped. A null or empty address,
                            // telephone or e-mail list writes string.Empty to the matching
                            // columns. Telephone and e-mail columns are picked by their
                            // CommonNames label, not by position. Names are trimmed, and the
                            // marital status is stored as its enum name.
                            Line1 = ep.Address1,
                            Line2 = ep.Address2,
                            Line3 = ep.Address3,
                            Line4 = ep.Address4,
                            Line5 = ep.Address5,
                            Postcode = ep.Postcode
                        }

                    }.ToArray()))
                .ReverseMap()
                .ForPath(ep => ep.Surname, opt => opt.MapFrom(e => e.Surname.Trim()))
                .ForPath(ep => ep.Forename, opt => opt.MapFrom(e => e.Forename.Trim()))
                .ForPath(ep => ep.Telephone, opt => opt.MapFrom(e => e.TelephoneNumbers != null && e.TelephoneNumbers.Count > 0
                    ? e.TelephoneNumbers.FirstOrDefault(t => t.Name != null && t.Name.Equals(CommonNames.PersonalTelephone)).Value
                    : string.Empty))
                .ForPath(ep => ep.MobileTelephone, opt => opt.MapFrom(e => e.TelephoneNumbers != null && e.TelephoneNumbers.Count > 0
                    ? e.TelephoneNumbers.FirstOrDefault(t => t.Name != null && t.Name.Equals(CommonNames.MobileTelephone)).Value
                    : string.Empty))
                .ForPath(ep => ep.EmailAddress, opt => opt.MapFrom(e => e.EmailAddresses != null && e.EmailAddresses.Count > 0
                    ? e.EmailAddresses.FirstOrDefault(t => t.Name != null && t.Name.Equals(CommonNames.PersonalEmail)).Value
                    : string.Empty))
                .ForPath(ep => ep.MaritalStatus, opt => opt.MapFrom(e => e.MaritalStatus.ToString()))
                .ForPath(ep => ep.Address1, opt => opt.MapFrom(e => e.Addresses != null && e.Addresses.Count > 0
                    ? e.Addresses.First().Line1
                    : string.Empty))
                .ForPath(ep => ep.Address2, opt => opt.MapFrom(e => e.Addresses != null && e.Addresses.Count > 0
                    ? e.Addresses.First().Line2
                    : string.Empty))
                .ForPath(ep => ep.Address3, opt => opt.MapFrom(e => e.Addresses != null && e.Addresses.Count > 0
                    ? e.Addresses.First().Line3
                    : string.Empty))
                .ForPath(ep => ep.Address4, opt => opt.MapFrom(e => e.Addresses != null && e.Addresses.Count > 0
                    ? e.Addresses.First().Line4
                    : string.Empty))
                .ForPath(ep => ep.Address5, opt => opt.MapFrom(e => e.Addresses != null && e.Addresses.Count > 0
                    ? e.Addresses.First().Line5
                    : string.Empty))
                .ForPath(ep => ep.Postcode, opt => opt.MapFrom(e => e.Addresses != null && e.Addresses.Count > 0
                    ? e.Addresses.First().Postcode
                    : string.Empty))
                ;

            //Employee Bank
            // Domain = Person
            // Data = Bank

            CreateMap<SgtblEmployeeBankAccount, UpdateablePerson>()
                .ForMember(e => e.BankAccounts, opt => opt.MapFrom(src => BankAccountMappingHelper.BuildEmployeeBankAccounts(src)));

            // Here the domain list of bank accounts is spread over two fixed column sets: the
            // first account fills the main columns and the second fills the Second columns.
            // Accounts after the second are not stored. For the first account the BACS reference,
            // IBAN and BIC columns are ignored, while for the second account all three are
            // written.
            CreateMap<UpdateablePerson, SgtblEmployeeBankAccount>()
                .ForMember(x => x.SortCode, opt =>
                {
                    // PreCondition is checked before the source value is resolved. When the list
                    // is null or empty, First() is never called and the member is left unmapped
                    // instead of throwing.
                    opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Any());
                    opt.MapFrom(b => b.BankAccounts.First().SortCode);
                })
                .ForMember(x => x.BankAcctName, opt =>
                {
                    opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Any());
                    opt.MapFrom<string>(b => b.BankAccounts.First().Name);
                })
                .ForMember(x => x.BankAcctNumber, opt =>
                {
                    opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Any());
                    opt.MapFrom<string>(b => b.BankAccounts.First().AccountNumber);
                })
                .ForMember(x => x.BankAcctType, opt =>
                {
                    opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Any());
                    // The account type is stored as text, with a bank account passed as the fallback
                    // value.
                    opt.MapFrom(x => EnumHelper.MapEnumToString(x.BankAccounts.First().AccountType, BankAccountType.BankAccount));
                })
                .ForMember(x => x.Bacsreference, opt => opt.Ignore())
                .ForMember(x => x.Iban, opt => opt.Ignore())
                .ForMember(x => x.BldSocNumber, opt =>
                {
                    // The account's roll number is stored in the building society number column.
                    opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Any());
                    opt.MapFrom(b => b.BankAccounts.First().RollNumber);
                })
                .ForMember(x => x.Bic, opt => opt.Ignore())
                .ForMember(x => x.BankName, opt =>
                {
                    // Each bank column repeats the list check and adds a null check on Bank before
                    // reading through it. An account with no Bank still gets its sort code, name,
                    // number, type and roll number written.
                    opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Any() && p.BankAccounts.First().Bank != null);
                    opt.MapFrom(b => b.BankAccounts.First().Bank.Name);
                })
                .ForMember(x => x.BankAddress1, opt =>
                {
                    // The address columns also need Bank.Address, so a bank with a name but no
                    // address writes BankName and leaves all six address columns unmapped.
                    opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Any()
                        && p.BankAccounts.First().Bank != null && p.BankAccounts.First().Bank.Address != null);
                    opt.MapFrom(b => b.BankAccounts.First().Bank.Address.Line1);
                })
                .ForMember(x => x.BankAddress2, opt =>
                {
                    opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Any()
                        && p.BankAccounts.First().Bank != null && p.BankAccounts.First().Bank.Address != null);
                    opt.MapFrom(b => b.BankAccounts.First().Bank.Address.Line2);
                })
                .ForMember(x => x.BankAddress3, opt =>
                {
                    opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Any()
                        && p.BankAccounts.First().Bank != null && p.BankAccounts.First().Bank.Address != null);
                    opt.MapFrom(b => b.BankAccounts.First().Bank.Address.Line3);
                })
                .ForMember(x => x.BankAddress4, opt =>
                {
                    opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Any()
                        && p.BankAccounts.First().Bank != null && p.BankAccounts.First().Bank.Address != null);
                    opt.MapFrom(b => b.BankAccounts.First().Bank.Address.Line4);
                })
                .ForMember(x => x.BankAddress5, opt =>
                {
                    opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Any()
                        && p.BankAccounts.First().Bank != null && p.BankAccounts.First().Bank.Address != null);
                    opt.MapFrom(b => b.BankAccounts.First().Bank.Address.Line5);
                })
                .ForMember(x => x.BankPostcode, opt =>
                {
                    opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Any()
                        && p.BankAccounts.First().Bank != null && p.BankAccounts.First().Bank.Address != null);
                    opt.MapFrom(b => b.BankAccounts.First().Bank.Address.Postcode);
                })
                .ForMember(x => x.BankTelephone, opt =>
                {
                    opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Any()
                        && p.BankAccounts.First().Bank != null && p.BankAccounts.First().Bank.TelephoneNumbers != null);
                    // Only the bank's first telephone number is stored, taken without any name
                    // filter, unlike the person's numbers.
                    opt.MapFrom(b => b.BankAccounts.First().Bank.TelephoneNumbers.FirstOrDefault().Value);
                })
                .ForMember(x => x.SecondSortCode, opt =>
                {
                    // Second-account columns need at least two accounts. With one account, Count
                    // is 1, every Second column is skipped and only the main columns change. With
                    // three accounts, Skip(1).First() reads index 1 and the third account is not
                    // stored.
                    opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Count > 1);
                    opt.MapFrom(b => b.BankAccounts.Skip(1).First().SortCode);
                })
                .ForMember(x => x.SecondBankAcctName, opt =>
                {
                    opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Count > 1);
                    opt.MapFrom(b => b.BankAccounts.Skip(1).First().Name);
                })
                .ForMember(x => x.SecondBankAcctNumber, opt =>
                {
                    opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Count > 1);
                    opt.MapFrom(b => b.BankAccounts.Skip(1).First().AccountNumber);
                })
                .ForMember(x => x.SecondBankAcctType, opt =>
                {
                    opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Count > 1);
                    // The second account's type uses the same EnumHelper conversion and
                    // BankAccount fallback as the first account's type.
                    opt.MapFrom(x => EnumHelper.MapEnumToString(x.BankAccounts.Skip(1).First().AccountType, BankAccountType.BankAccount));
                })
                .ForMember(x => x.SecondBacsreference, opt =>
                {
                    opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Count > 1);
                    opt.MapFrom(b => b.BankAccounts.Skip(1).First().BacsReference);
                })
                .ForMember(x => x.SecondAcctIban, opt =>
                {
                    opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Count > 1);
                    opt.MapFrom(b => b.BankAccounts.Skip(1).First().InternationalBankAccountNumber);
                })
                .ForMember(x => x.SecondBldSocNumber, opt =>
                {
                    opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Count > 1);
                    opt.MapFrom(b => b.BankAccounts.Skip(1).First().RollNumber);
                })
                .ForMember(x => x.SecondAcctBic, opt =>
                {
                    // The nested checks mirror those for the first account. With two accounts
                    // where the second has no Bank, its sort code, name, number, type, BACS
                    // reference, IBAN and roll number are written, while its BIC, bank name,
                    // address and telephone columns are skipped.
                    opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Count > 1
                        && p.BankAccounts.Skip(1).First().Bank != null);
                    opt.MapFrom(b => b.BankAccounts.Skip(1).First().Bank.BankIdentifierCode);
                })
                .ForMember(x => x.SecondBankName, opt =>
                {
                    opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Count > 1
                        && p.BankAccounts.Skip(1).First().Bank != null);
                    opt.MapFrom(b => b.BankAccounts.Skip(1).First().Bank.Name);
                })
                .ForMember(x => x.SecondBankAddress1, opt =>
                {
                    opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Count > 1
                        && p.BankAccounts.Skip(1).First().Bank != null
                        && p.BankAccounts.Skip(1).First().Bank.Address != null);
                    opt.MapFrom(b => b.BankAccounts.Skip(1).First().Bank.Address.Line1);
                })
                .ForMember(x => x.SecondBankAddress2, opt =>
                {
                    opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Count > 1
                        && p.BankAccounts.Skip(1).First().Bank != null
                        && p.BankAccounts.Skip(1).First().Bank.Address != null);
                    opt.MapFrom(b => b.BankAccounts.Skip(1).First().Bank.Address.Line2);
                })
                .ForMember(x => x.SecondBankAddress3, opt =>
                {
                    opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Count > 1
                        && p.BankAccounts.Skip(1).First().Bank != null
                        && p.BankAccounts.Skip(1).First().Bank.Address != null);
                    opt.MapFrom(b => b.BankAccounts.Skip(1).First().Bank.Address.Line3);
                })
                .ForMember(x => x.SecondBankAddress4, opt =>
                {
                    opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Count > 1
                        && p.BankAccounts.Skip(1).First().Bank != null
                        && p.BankAccounts.Skip(1).First().Bank.Address != null);
                    opt.MapFrom(b => b.BankAccounts.Skip(1).First().Bank.Address.Line4);
                })
                .ForMember(x => x.SecondBankAddress5, opt =>
                {
                    opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Count > 1
                        && p.BankAccounts.Skip(1).First().Bank != null
                        && p.BankAccounts.Skip(1).First().Bank.Address != null);
                    opt.MapFrom(b => b.BankAccounts.Skip(1).First().Bank.Address.Line5);
                })
                .ForMember(x => x.SecondBankPostcode, opt =>
                {
                    opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Count > 1
                        && p.BankAccounts.Skip(1).First().Bank != null
                        && p.BankAccounts.Skip(1).First().Bank.Address != null);
                    opt.MapFrom(b => b.BankAccounts.Skip(1).First().Bank.Address.Postcode);
                })
                .ForMember(x => x.SecondBankTelephone, opt =>
                {
                    // The same first-number rule as the main bank telephone applies here, read
                    // from the second account's bank.
                    opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Count > 1
                        && p.BankAccounts.Skip(1).First().Bank != null
                        && p.BankAccounts.Skip(1).First().Bank.TelephoneNumbers != null);
                    opt.MapFrom(b => b.BankAccounts.Skip(1).First().Bank.TelephoneNumbers.FirstOrDefault().Value);
                });

            ;
        }



        /// <summary>
        /// Builds the forward map's e-mail list in a fixed order: online service login, then
        /// electronic payslips address, then personal address. Each value is added only when it is
        /// neither null nor empty, so whitespace-only text still becomes an entry. Example:
        /// personal "p", payslips null and online "o" give two entries, OnlineServiceEmail "o"
        /// first and PersonalEmail "p" second.
        /// </summary>
        public EmailAddress[] BuildEmailList(string personal, string electronicPayslips, string onlineService)
        {
            var emails = new List<EmailAddress>();
            // The reverse map looks for this label when writing the document hosting login, so
            // this entry must keep the name CommonNames.OnlineServiceEmail.
            if (!string.IsNullOrEmpty(onlineService))
            {
                emails.Add(new EmailAddress()
                {
                    Name = CommonNames.OnlineServiceEmail,
                    Value = onlineService
                });
            }

            if (!string.IsNullOrEmpty(electronicPayslips))
            {
                emails.Add(new EmailAddress()
                {
                    Name = CommonNames.ElectronicPayslipsEmail,
                    Value = electronicPayslips
                });
            }

            if (!string.IsNullOrEmpty(personal))
            {
                emails.Add(new EmailAddress()
                {
                    Name = CommonNames.PersonalEmail,
                    Value = personal
                });
            }

            // With all three values missing the result is a zero-length array, not null. The
            // reverse maps treat that like a null list: they write string.Empty for the personal
            // address and leave the login unmapped.
            return emails.ToArray();
        }

        /// <summary>
        /// Builds the forward map's telephone list, personal number first and mobile second. Unlike
        /// the e-mail builder it uses IsNullOrWhiteSpace, so a number made only of spaces is
        /// dropped. Each entry gets a new random Guid, so mapping the same row twice gives
        /// different Ids. The reverse map matches numbers by Name and never reads those Ids.
        /// </summary>
        public TelephoneNumber[] BuildTelephoneNumberList(string personal, string mobile)
        {
            var telephoneList = new List<TelephoneNumber>();

            if (!string.IsNullOrWhiteSpace(personal))
            {
                telephoneList.Add(new TelephoneNumber()
                {
                    Id = Guid.NewGuid(),
                    Name = CommonNames.PersonalTelephone,
                    Value = personal
                });
            }

            if (!string.IsNullOrWhiteSpace(mobile))
            {
                telephoneList.Add(new TelephoneNumber()
                {
                    Id = Guid.NewGuid(),
                    Name = CommonNames.MobileTelephone,
                    Value = mobile
                });
            }

            // The array is empty when both numbers are blank, and the reverse map then writes
            // string.Empty to both telephone columns.
            return telephoneList.ToArray();
        }
    }
}
