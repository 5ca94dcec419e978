/*
 * AutoMapper mappings that link the payroll tables to the EmployeeUpdate model, and EmployeeUpdate
 * to the domain Person. On read, one employee details row and its personal and bank-account child
 * rows are flattened into a single EmployeeUpdate. On write, the details and personal rows are
 * filled back through ReverseMap, while bank fields go through a separate map with preconditions.
 * Person is built from EmployeeUpdate by four list converters, and flattened back by choosing
 * entries from its telephone, address, bank and email collections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model.UpdateEmployee;
using QuaviTia.Payroll.Persistence.Models;
using Person = QuaviTia.Payroll.Domain.Core.Model.Person;
using TelephoneNumber = QuaviTia.Payroll.Domain.Core.Model.TelephoneNumber;
using Address = QuaviTia.Payroll.Domain.Core.Model.Address;
using BankAccount = QuaviTia.Payroll.Domain.Core.Model.BankAccount;
using EmailAddress = QuaviTia.Payroll.Domain.Core.Model.EmailAddress;

namespace QuaviTia.Payroll.Persistence.Profile
{
    public class EmployeeUpdateProfile : AutoMapper.Profile
    {
        public EmployeeUpdateProfile()
        {
            // EmploymentId comes from the Guid constructor, so a Uuid it cannot parse makes the
            // whole map throw. IncludeMembers fills the remaining EmployeeUpdate members from the
            // personal and bank rows, which needs the two maps below to be registered in this
            // profile. Uuid is ignored on the reverse map, so writing an update never changes the
            // row's identifier.
            CreateMap<SgtblEmployeeDetails, EmployeeUpdate>()
                .ForMember(o => o.EmploymentId, s => s.MapFrom(e => new Guid(e.Uuid)))
                .IncludeMembers(e => e.SgtblEmployeePersonal, e => e.SgtblEmployeeBankAccount)
                .ReverseMap()
                .ForMember(o => o.Uuid, s => s.Ignore());

            // ReverseMap writes every personal field back as it is, so a null name or address in
            // the update overwrites the stored value.
            CreateMap<SgtblEmployeePersonal, EmployeeUpdate>()
                .ForMember(o => o.Firstname, s => s.MapFrom(e => e.Forename))
                .ForMember(o => o.Surname, s => s.MapFrom(e => e.Surname))
                .ForMember(o => o.AddressLine1, s => s.MapFrom(e => e.Address1))
                .ForMember(o => o.AddressLine2, s => s.MapFrom(e => e.Address2))
                .ForMember(o => o.AddressLine3, s => s.MapFrom(e => e.Address3))
                .ForMember(o => o.AddressLine4, s => s.MapFrom(e => e.Address4))
                .ForMember(o => o.Postcode, s => s.MapFrom(e => e.Postcode))
                .ForMember(o => o.MaritalStatus, s => s.MapFrom(e => e.MaritalStatus))
                .ForMember(o => o.Email, s => s.MapFrom(e => e.EmailAddress))
                .ForMember(o => o.Telephone, s => s.MapFrom(e => e.Telephone))
                .ForMember(o => o.MobilePhone, s => s.MapFrom(e => e.MobileTelephone))
                .ReverseMap();

            // Read direction only; the member names differ on each side (BankAcctName to
            // BankAccName, SortCode to BankSortCode), so each is set explicitly.
            CreateMap<SgtblEmployeeBankAccount, EmployeeUpdate>()
                .ForMember(o => o.BankName, s => s.MapFrom(e => e.BankName))
                .ForMember(o => o.BankAccName, s => s.MapFrom(e => e.BankAcctName))
                .ForMember(o => o.BankAccNumber, s => s.MapFrom(e => e.BankAcctNumber))
                .ForMember(o => o.BankSortCode, s => s.MapFrom(e => e.SortCode));

            // This write map is declared separately instead of through ReverseMap so that each
            // bank field can have a precondition.
            CreateMap<EmployeeUpdate, SgtblEmployeeBankAccount>()
                .ForMember(eba => eba.BankName, opt =>
                {
                    // When the value is null or empty, the member is skipped, so mapping onto an
                    // existing row keeps the stored bank value.
                    opt.PreCondition(eu => !string.IsNullOrEmpty(eu.BankName));
                    opt.MapFrom(eu => eu.BankName);
                })
                .ForMember(eba => eba.BankAcctName, opt =>
                {
                    // The same skip rule applies here and to the next two fields: for example,
                    // BankSortCode "" with BankAccNumber "123" writes only the account number and
                    // leaves the stored sort code.
                    opt.PreCondition(eu => !string.IsNullOrEmpty(eu.BankAccName));
                    opt.MapFrom(eu => eu.BankAccName);
                })
                .ForMember(eba => eba.BankAcctNumber, opt =>
                {
                    opt.PreCondition(eu => !string.IsNullOrEmpty(eu.BankAccNumber));
                    opt.MapFrom(eu => eu.BankAccNumber);
                })
                .ForMember(eba => eba.SortCode, opt =>
                {
                    opt.PreCondition(eu => !string.IsNullOrEmpty(eu.BankSortCode));
                    opt.MapFrom(eu => eu.BankSortCode);
                });

            // The identifiers cross over: Person.Id takes EmploymentId, while
            // Person.EmployeeUpdateId takes the update's own Id. Each converter receives the whole
            // EmployeeUpdate (e => e) because its list is assembled from several flat fields.
            CreateMap<EmployeeUpdate, Person>()
                .ForMember(o => o.Id, s => s.MapFrom(e => e.EmploymentId))
                .ForMember(o => o.EmployeeUpdateId, s => s.MapFrom(e => e.Id))
                .ForMember(o => o.Forename, s => s.MapFrom(e => e.Firstname))
                .ForMember(o => o.Surname, s => s.MapFrom(e => e.Surname))
                .ForMember(o => o.MaritalStatus, s => s.MapFrom(e => e.MaritalStatus))
                .ForMember(o => o.TelephoneNumbers, s => s.ConvertUsing(new EmployeeUpdateToTelephoneListConverter(), e => e))
                .ForMember(o => o.Addresses, s => s.ConvertUsing(new EmployeeUpdateToAddressListConverter(), e => e))
                .ForMember(o => o.EmailAddresses, s => s.ConvertUsing(new EmployeeUpdateToEmailAddressesConverter(), e => e))
                .ForMember(o => o.BankAccounts, s => s.ConvertUsing(new EmployeeUpdateToBankListConverter(), e => e));


            // The inverse of the map above, with the same Id swap. Members not set here are filled
            // through IncludeMembers from the four collection maps that follow, so each of those
            // maps must stay registered.
            CreateMap<Person, EmployeeUpdate>()
                .ForMember(o => o.Id, s => s.MapFrom(e => e.EmployeeUpdateId))
                .ForMember(o => o.EmploymentId, s => s.MapFrom(e => e.Id))
                .ForMember(o => o.Firstname, s => s.MapFrom(e => e.Forename))
                .ForMember(o => o.Surname, s => s.MapFrom(e => e.Surname))
                .ForMember(o => o.MaritalStatus, s => s.MapFrom(e => e.MaritalStatus))
                .IncludeMembers(q => q.TelephoneNumbers, x => x.Addresses, y => y.BankAccounts, z => z.EmailAddresses);

            // Telephone and MobilePhone are chosen by entry Name, not by position. AutoMapper's
            // expression MapFrom handles a null in the member chain, so when no entry has the
            // wanted Name the field stays null.
            CreateMap<ICollection<TelephoneNumber>, EmployeeUpdate>()
                .ForMember(o => o.Telephone, s => s.MapFrom(e => e.DefaultIfEmpty().FirstOrDefault(x => x.Name == CommonNames.PersonalTelephone).Value))
                .ForMember(o => o.MobilePhone, s => s.MapFrom(e => e.DefaultIfEmpty().FirstOrDefault(x => x.Name == CommonNames.MobileTelephone).Value));

            // Only the first address in the collection is used, whatever kind it is; if a person
            // has two addresses, all five fields come from the first and the second is dropped.
            CreateMap<ICollection<Address>, EmployeeUpdate>()
                .ForMember(x => x.AddressLine1, x => x.MapFrom(e => e.FirstOrDefault().Line1))
                .ForMember(x => x.AddressLine2, x => x.MapFrom(e => e.FirstOrDefault().Line2))
                .ForMember(x => x.AddressLine3, x => x.MapFrom(e => e.FirstOrDefault().Line3))
                .ForMember(x => x.AddressLine4, x => x.MapFrom(e => e.FirstOrDefault().Line4))
                .ForMember(x => x.Postcode, x => x.MapFrom(e => e.FirstOrDefault().Postcode));

            // The first bank account supplies all four fields, and the bank name is read through
            // its nested Bank object.
            CreateMap<ICollection<BankAccount>, EmployeeUpdate>()
                .ForMember(x => x.BankAccName, x => x.MapFrom(e => e.FirstOrDefault().Name))
                .ForMember(x => x.BankName, x => x.MapFrom(e => e.FirstOrDefault().Bank.Name))
                .ForMember(x => x.BankSortCode, x => x.MapFrom(e => e.FirstOrDefault().SortCode))
                .ForMember(x => x.BankAccNumber, x => x.MapFrom(e => e.FirstOrDefault().AccountNumber));

            // The email is chosen by the PersonalEmail name, so other email entries are never
            // copied onto the update.
            CreateMap<ICollection<EmailAddress>, EmployeeUpdate>()
                .ForMember(x => x.Email, x => x.MapFrom(e => e.FirstOrDefault(n=>n.Name == CommonNames.PersonalEmail).Value));
        }
    }
}
